/*
 * Builds comparison operators, each a code plus a French label, for search filters. Most codes and
 * labels come from two parallel arrays, which give the full list, a lookup by code, or single
 * entries picked by index. A separate method builds a three-entry list whose greater-or-equal and
 * lower-or-equal codes are not in those arrays. Each call creates new Operateur objects.
 */
using System;
using System.Collections.Generic;
using sime.commun.business;

namespace sime.commun.dao
{
    /// <summary>
    /// Description résumée de OperateurDAO
    /// </summary>
    public class OperateurDAO
    {
        public static readonly String[] CODES = new String[] { "EGAL", "DIFFERENT", "CONTIENT", "COMMENCE", "TERMINE","EST_DANS" };
        /// <summary>
        /// Parallel to CODES: index i holds the label for CODES[i]. Both arrays must keep the same
        /// length and order, or getListe and getCritereTypeByCode pair the wrong labels or throw an
        /// index error.
        /// </summary>
        public static readonly String[] LIBELLES = new String[] { "égal à", "différent de", "contient", "commence par", "se termine par","est dans" };

        public List<Operateur> getListe()
        {
            List<Operateur> listOperateur = new List<Operateur>();

            for (int i = 0; i < CODES.Length; i++)
            {
                Operateur operateur = new Operateur();
                operateur.Code = CODES[i];
                operateur.Libelle = LIBELLES[i];
                listOperateur.Add(operateur);
            }
            return listOperateur;
        }

        /// <summary>
        /// SUPERIEUR and INFERIEUR exist only in this list, so getCritereTypeByCode returns null
        /// for them.
        /// </summary>
        public List<Operateur> getSupEtInf()
        {
            List<Operateur> listOperateur = new List<Operateur>();
            Operateur egal = new Operateur();
            egal.Code = "EGAL";
            egal.Libelle = "égal à";
            listOperateur.Add(egal);
            Operateur gt = new Operateur();
            gt.Code = "SUPERIEUR";
            gt.Libelle = "supérieur ou égal à";
            listOperateur.Add(gt);
            Operateur lt = new Operateur();
            lt.Code = "INFERIEUR";
            lt.Libelle = "inférieur ou égal à";
            listOperateur.Add(lt);
            return listOperateur;
        }

        /// <summary>
        /// These getters pick their code by index into CODES (0, 2 and 5) but write the label
        /// literally, so reordering CODES would change the codes without changing the labels.
        /// </summary>
        public Operateur getEgal() {
            return new Operateur() {Code = CODES[0], Libelle = "égal à", };
        }

        public Operateur getContains()
        {
            return new Operateur() { Code = CODES[2], Libelle = "contient", };
        }

        public Operateur getInto()
        {
            return new Operateur() { Code = CODES[5], Libelle = "est dans", };
        }

        /// <summary>
        /// Linear search over CODES. It returns null when nothing matches, and a null code throws
        /// NullReferenceException at the first Equals call.
        /// </summary>
        public Operateur getCritereTypeByCode(String code)
        {
            Operateur operateur = null;
            for (int i = 0; i < CODES.Length; i++)
            {
                if (code.Equals(CODES[i]))
                {
                    operateur = new Operateur();
                    operateur.Code = CODES[i];
                    operateur.Libelle = LIBELLES[i];
                    break;
                }
            }
            return operateur;
        }

    }
}

/*
 * Fixed catalogue of product exit codes, held as parallel arrays CODES and LIBELLES where index i
 * pairs a code with its label. getListe builds new ProduitSortieCode objects for every entry. The
 * code lookup returns one for an exact, case-sensitive match, or null for a null or unknown code.
 */
using System;
using System.Collections.Generic;
using sime.sanitaire.business;

namespace sime.sanitaire.dao
{
    class ProduitSortieCodeDAO
    {
        /// <summary>
        /// Both arrays must keep the same length and order, since the treatment DAOs look up
        /// "VIDE", "JETE" and "EN_STOCK" here by code.
        /// </summary>
        public static string[] CODES = { "EN_STOCK", "VIDE", "PERIME", "JETE", "CASSE", "AUTRE", "RETOUR" };
        public static string[] LIBELLES = { "En stock", "Vide", "Périmé", "Jeté", "Cassé", "Autre", "Retour fournisseur" };

        public static List<ProduitSortieCode> getListe()
        {
            List<ProduitSortieCode> list = new List<ProduitSortieCode>();
            for (int i=0; i<CODES.Length; i++)
            {
                ProduitSortieCode at = new ProduitSortieCode();
                at.Code = CODES[i];
                at.Libelle = LIBELLES[i];
                list.Add(at);
            }
            return list;
        }

        public static ProduitSortieCode getProduitSortieCodeeByCode(string code)
        {
            ProduitSortieCode produitSortieCode = null;
            for (int i = 0; i < CODES.Length; i++)
            {
                if (code != null && code.Equals(CODES[i]))
                {
                    produitSortieCode = new ProduitSortieCode();
                    produitSortieCode.Code = CODES[i];
                    produitSortieCode.Libelle = LIBELLES[i];
                    break;
                }
            }
            return produitSortieCode;
        }
    }
}

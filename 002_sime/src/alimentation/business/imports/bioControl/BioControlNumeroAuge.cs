using System;
using System.Collections.Generic;
using System.Linq;
using sime.alimentation.business.distribution.consommation;
using sime.commun.helper;
using sime.commun_alimentation.business.animal;

namespace sime.alimentation.business.imports.bioControl
{
    /// <summary>
    /// Classe métier représentant le numéro d'auge d'une offre/le numéro d'un animal pour pouvoir faire l'export bio control Auge
    /// </summary>
    public class BioControlNumeroAuge : AbstractNumeroBioControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="valeur">Le numéro</param>
        public BioControlNumeroAuge(int valeur) : base(valeur)
        {
        }

        /// <summary>
        /// Renvoi un numéro Bio Control Auge à partir d'un lieu de consommation
        /// </summary>
        /// <param name="lieuConsommation">Le lieu de consommation</param>
        /// <returns>Le numéro Bio Control Auge correspondant ou null si le lieu de consommation ne permet pas d'en avoir un</returns>
        public static BioControlNumeroAuge GetBioControlNumeroAuge(LieuConsommation lieuConsommation)
        {
            // Only a place whose Nom parses as an int has a trough number; for a null place or a
            // name like "A3" the result is null.
            int numero;
            return lieuConsommation != null && int.TryParse(lieuConsommation.Nom, out numero)
                    ? new BioControlNumeroAuge(numero)
                    : null;
        }

        /// <summary>
        /// Renvoi les numeros bio control auge à partir d'une liste de lieux de consommation
        /// </summary>
        /// <param name="lieuxConsommations">Les lieux de consommation</param>
        /// <returns>Une liste de numéros Bio Control Auge</returns>
        public static ISet<BioControlNumeroAuge> GetBioControlNumerosAuges(IEnumerable<LieuConsommation> lieuxConsommations)
        {
            // A set, so places that share a trough number give that number only once.
            ISet<BioControlNumeroAuge> result = new HashSet<BioControlNumeroAuge>();
            foreach (LieuConsommation lieuConsommation in lieuxConsommations)
            {
                //Numero Auge
                BioControlNumeroAuge numAuge = GetBioControlNumeroAuge(lieuConsommation);
                // Places without a numeric name are skipped.
                if (numAuge != null)
                {
                    result.Add(numAuge);
                }
            }
            return result;
        }

        /// <summary>
        /// Obtenir le libellé du numéro
        /// </summary>
        /// <param name="numsAuges">Les numéros auges</param>
        /// <param name="nbChiffresAuges">Le nombre minimum de chiffres des numéros</param>
        /// <returns>Le libellé des numéros</returns>
        public static string GetLibelle(IEnumerable<BioControlNumeroAuge> numsAuges, int nbChiffresAuges = 1)
        {
            //Résultat
            string result = "";
            // The "D" format pads with zeros to at least nbChiffresAuges digits; with 3, the
            // number 7 becomes "007".
            string nbChiffres = "D" + nbChiffresAuges;

            //Sépare les numéros d'auge en tableau ordonné par intervalles
            IList<IList<int>> nums = new List<IList<int>>();
            //Creation du premier intervalle
            int num = -1;
            // -1 together with num < 0 forces a first interval on the first number; empty input
            // gives an empty label.
            int precedent = -1;
            // Sorting is needed because intervals are cut wherever a value is more than one past
            // the one before it.
            foreach (BioControlNumeroAuge n in numsAuges.OrderBy(n => n.Valeur))
            {
                //Création d'un intervalle
                if (num < 0 || n.Valeur > precedent + 1)
                {
                    // A new interval starts on the first value or on a gap; a repeated value stays
                    // in the current interval.
                    nums.Add(new List<int>());
                    num++;
                }

                //Ajout du numéro dans l'intervalle
                nums[num].Add(n.Valeur);
                //Enregistrement du précédent
                precedent = n.Valeur;
            }

            //Construction de la liste sous forme de string
            //Interval
            string inter = "";
            //Fonctionnement brique par brique
            //Brique (séparateur de numéros)
            foreach (IList<int> interval in nums)
            {
                //Conversion en chaîne
                string chaine = "";
                // Runs of one or two numbers are listed; runs of three or more become
                // "first-last". With 1,2,3,5,6,9 and 2 digits the label is "01-03, 05, 06, 09".
                if (interval.Count < 3)
                {
                    string brique = "";
                    foreach (int i in interval)
                    {
                        chaine += brique + i.ToString(nbChiffres);
                        brique = ", ";
                    }
                }
                else
                {
                    //Premiere et dernière valeur
                    chaine = string.Format("{0}-{1}", interval.First().ToString(nbChiffres), interval.Last().ToString(nbChiffres));
                }
                //Mise à jours sur result
                result += inter + chaine;
                // The separator is empty before the first interval, so the label never starts with
                // ", ".
                inter = ", ";
            }
            //Renvoi du résultat
            return result;
        }

        /// <summary>
        /// Redéfinition de l'opérateur égal
        /// </summary>
        /// <param name="obj">L'objet à comparer avec ce numero</param>
        /// <returns>True si l'objet est égal à ce numéro</returns>
        public override bool Equals(object obj)
        {
            BioControlNumeroAuge n = obj as BioControlNumeroAuge;
            // The type check stops a trough number from being equal to a feed or animal number
            // with the same value.
            return !ReferenceEquals(null, n) && base.Equals(obj);
        }

        /// <summary>
        /// Redéfinition du hash code
        /// </summary>
        public override int GetHashCode()
        {
            // Kept consistent with Equals, which adds only a type check to the base equality.
            return base.GetHashCode();
        }
    }
}

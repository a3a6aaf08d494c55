/*
 * Carries sample counts for one group, labelled by Unite, Elevage, Filtre and Recherche, and
 * orders instances by Unite, then Elevage, then Recherche, so sorting a list groups rows by those
 * keys. Each count is set on its own, and nothing checks that NbPositif, NbNegatif and
 * NbSansResultat add up to NbPrelevement.
 */
using System;
namespace sime.sanitaire.report
{
    public class StatutSanitaireData : IComparable<StatutSanitaireData>
    {
        private string unite;
        private string elevage;
        private string filtre;
        private string filtreFrancais;
        private string recherche;
        /// <summary>
        /// The counts default to zero until set.
        /// </summary>
        private int nbPrelevement;
        private int nbPositif;
        private int nbNegatif;
        private int nbSansResultat;

        public string Unite
        {
            get { return unite; }
            set { unite = value; }
        }

        public string Elevage
        {
            get { return elevage; }
            set { elevage = value; }
        }

        public string Filtre
        {
            get { return filtre; }
            set { filtre = value; }
        }

        public string Recherche
        {
            get { return recherche; }
            set { recherche = value; }
        }

        public int NbPrelevement
        {
            get { return nbPrelevement; }
            set { nbPrelevement = value; }
        }

        public int NbPositif
        {
            get { return nbPositif; }
            set { nbPositif = value; }
        }

        public int NbNegatif
        {
            get { return nbNegatif; }
            set { nbNegatif = value; }
        }

        public int NbSansResultat
        {
            get { return nbSansResultat; }
            set { nbSansResultat = value; }
        }

        public string FiltreFrancais
        {
            get { return filtreFrancais; }
            set { filtreFrancais = value; }
        }

        /// <summary>
        /// Filtre, FiltreFrancais and the counts never affect order. A null key on this instance,
        /// or a null other, throws. Example: ("A","X","r1") sorts before ("A","Y","a") because
        /// Elevage decides before Recherche is reached.
        /// </summary>
        public int CompareTo(StatutSanitaireData other)
        {
            // When a key differs, its comparison runs twice, once to test and once to return.
            if (Unite.CompareTo(other.Unite)!= 0)
            {
                return Unite.CompareTo(other.Unite);
            }
            else if (Elevage.CompareTo(other.Elevage) != 0)
            {
                return Elevage.CompareTo(other.Elevage);
            }
            else
                return Recherche.CompareTo(other.Recherche);
        }
    }
}

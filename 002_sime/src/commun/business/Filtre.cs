/*
 * Holds one filter condition as a criterion, an operator and a string value; nothing here checks
 * that all three are set or that the value suits the operator.
 */
namespace sime.commun.business
{
    public class Filtre
    {
        private Critere critere;

        public Critere Critere
        {
            get { return critere; }
            set { critere = value; }
        }

        private Operateur operateur;

        public Operateur Operateur
        {
            get { return operateur; }
            set { operateur = value; }
        }

        private string valeur;

        public string Valeur
        {
            get { return valeur; }
            set { valeur = value; }
        }
    }
}

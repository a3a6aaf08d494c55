/*
 * A single column setting with a name, a display order and a visibility flag. All three can be set
 * by the three-argument constructor or one at a time.
 */
namespace sime.sanitaire.business.perso
{
    public class PersoColonne
    {
        private string nom;

        public string Nom
        {
            get { return nom; }
            set { nom = value; }
        }

        private int ordre;

        public int Ordre
        {
            get { return ordre; }
            set { ordre = value; }
        }

        private bool visible;

        public bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }
        /// <summary>
        /// This leaves Nom null, Ordre 0 and Visible false until the properties are assigned.
        /// </summary>
        public PersoColonne()
        {
        }
        public PersoColonne(string nom, int ordre, bool visible)
        {
            this.Nom = nom;
            this.Ordre = ordre;
            this.Visible = visible;
        }
    }
}

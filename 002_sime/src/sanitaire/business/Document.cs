using System;
using draverex;

namespace sime.sanitaire.business
{
    /// <summary>
    /// Document joint, par exemple le rapport d'analyse d'un prélèvement (TypeDoc « PRELEVEMENT_RAPPORT
    /// ») : le fichier lui-même (Blob, moins de 16 Mo), son nom, son extension et le chemin d'où il a
    /// été chargé.
    /// </summary>
    public class Document : DRAVEREXBusiness
    {
        private int id;
        public virtual int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        private string nom;
        public virtual string Nom
        {
            get { return this.nom; }
            set { this.nom = value; }
        }

        private string cheminSource;
        public virtual string CheminSource
        {
            get { return this.cheminSource; }
            set { this.cheminSource = value; }
        }

        private string typeDoc;
        public virtual string TypeDoc
        {
            get { return this.typeDoc; }
            set { this.typeDoc = value; }
        }

        /// <summary>
        /// Extension du fichier, point compris (par exemple ".pdf").
        /// </summary>
        private string typeFile;
        public virtual string TypeFile
        {
            get { return this.typeFile; }
            set { this.typeFile = value; }
        }

        /// <summary>
        /// Contenu du fichier.
        /// </summary>
        private byte[] blob;
        public virtual byte[] Blob
        {
            get { return this.blob; }
            set { this.blob = value; }
        }

        public override int Icon
        {
            get { return (int)TypeIconEnum.analyse_rap; }
        }

        public override string ToString()
        {
            return Nom;
        }

        /// <summary>
        /// Égalité sur Id. Deux objets pas encore enregistrés (Id 0) ne sont égaux que s'ils sont le
        /// même objet, pour que des lignes neuves restent distinctes dans une liste.
        /// </summary>
        public override bool Equals(object obj)
        {
            Document arg = obj as Document;
            if (arg == null)
                return false;
            else if (this.Id == 0 && arg.Id == 0)
                return object.ReferenceEquals(this, arg);
            else
                return this.Id.Equals(arg.Id);
        }

        /// <summary>
        /// Calculé sur Id seul, comme Equals : par exemple, Id 7 donne le hash de "DOCUMENT" plus 7.
        /// </summary>
        public override int GetHashCode()
        {
            return "DOCUMENT".GetHashCode() + this.Id;
        }
    }
}

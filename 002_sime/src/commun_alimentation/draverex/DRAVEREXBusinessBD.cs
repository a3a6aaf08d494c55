using NHibernate;
using sime.commun_alimentation.form;

namespace sime.commun_alimentation.draverex
{
    /// <summary>
    /// Base des objets de l'alimentation enregistrés en base : identifiant, fenêtre d'édition et égalité
    /// sur l'identifiant.
    /// </summary>
    public abstract class DRAVEREXBusinessBD : DRAVEREXBusiness
    {
        public static string CHAMP_ID = "Id";

        public virtual int Id { get; set; }

        /// <summary>
        /// Fenêtre d'édition de l'objet, aucune par défaut.
        /// </summary>
        public virtual DraverexBusinessBdForm Form
        {
            get { return null; }
        }

        public override bool Equals(object obj)
        {
            DRAVEREXBusinessBD autre = obj as DRAVEREXBusinessBD;
            if (autre == null)
            {
                return false;
            }
            if (ReferenceEquals(this, autre))
            {
                return true;
            }
            return Id != 0 && Id == autre.Id && NHibernateUtil.GetClass(this) == NHibernateUtil.GetClass(autre);
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }
    }
}

/*
 * Stores one access-rights entry that links a Fenetre to a Role_Alimentation, with one flag for
 * display and one for modification. It also supplies its own edit form. Equality and hashing
 * follow the database Id once one is assigned.
 */
using sime.commun_alimentation.helper;
using sime.commun.helper;
using sime.commun_alimentation.draverex;
using System;
using System.Linq.Expressions;
using sime.commun_alimentation.form;

namespace sime.commun_alimentation.business
{
    public class DroitsFenetre : DRAVEREXBusinessBD {
        /// <summary>
        /// These names come from lambda expressions over the properties rather than from string
        /// literals.
        /// </summary>
        public static String CHAMP_FENETRE = Utilitaire.GetPropertyName((DroitsFenetre d) => d.Fenetre);
        public static String CHAMP_ROLE = Utilitaire.GetPropertyName((DroitsFenetre d) => d.Role);
        public static String CHAMP_DROIT_AFFICHAGE = Utilitaire.GetPropertyName((DroitsFenetre d) => d.DroitAffichage);
        public static String CHAMP_DROIT_MODIFICATION = Utilitaire.GetPropertyName((DroitsFenetre d) => d.DroitModification);

        public override Int32 Icon {
            get {
                return 0;
            }
        }

        public override DraverexBusinessBdForm Form {
            get {
                // Each read of this property creates a new form bound to this instance.
                return new DroitsFenetreForm(this);
            }
        }

        public virtual Fenetre Fenetre {
            get;
            set;
        }

        public virtual Role_Alimentation Role {
            get;
            set;
        }

        public virtual Boolean DroitAffichage {
            get;
            set;
        }

        public virtual Boolean DroitModification {
            get;
            set;
        }

        public DroitsFenetre() {}

        public DroitsFenetre(Fenetre fenetre, Role_Alimentation role,
                             Boolean droitAffichage, Boolean droitModification) {
            Fenetre = fenetre;
            Role = role;
            DroitAffichage = droitAffichage;
            DroitModification = droitModification;
        }

        public override bool Equals(Object obj)
        {
            // When both Ids are 0 (unsaved), an entry equals only itself; otherwise Id alone
            // decides, so Id 7 against Id 0 gives false.
            DroitsFenetre other = obj as DroitsFenetre;
            if (other == null) {
                return false;
            } else if (Id == 0 && other.Id == 0) {
                return Object.ReferenceEquals(this, other);
            } else {
                return Id == other.Id;
            }
        }

        /// <summary>
        /// The hash follows Id, so all unsaved entries share the hash of 0 and Equals tells them
        /// apart.
        /// </summary>
        public override int GetHashCode() {
            return Id.GetHashCode();
        }
    }
}

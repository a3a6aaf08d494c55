/*
 * Validates, saves, deletes and lists window-access rights records, each pairing a window with a
 * role, through an injected DAO. It also decides whether a user may display or modify a given
 * window type. Superusers get both rights with no lookup. For other users, the rows matching the
 * window's full name and the roles of the user's active assignments are fetched once. Display is
 * granted when there are no such rows or when any row grants it, while modification needs at least
 * one granting row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sime.commun_alimentation.business;
using sime.commun_alimentation.dao.business;
using sime.commun_alimentation.dao.util;

namespace sime.commun_alimentation.services
{
    public sealed class DroitsFenetreService : IDroitsFenetreService
    {
        /// <summary>
        /// Nothing in this class assigns it, so it must be set from outside before any method that
        /// queries, saves or deletes runs.
        /// </summary>
        private IDroitsFenetreDAO DroitsFenetreDAO { get; set; }

        /// <summary>
        /// Returns the record unchanged; no relations are reloaded here.
        /// </summary>
        public DroitsFenetre LoadDroitsFenetreForm(DroitsFenetre droitsFenetre)
        {
            return droitsFenetre;
        }

        /// <summary>
        /// Every check runs, so missing window and missing role are both reported in one call, and
        /// the warnings dictionary always comes back empty.
        /// </summary>
        public bool IsDroitsFenetreOK(DroitsFenetre droitsFenetre, out IDictionary<string, string> erreurs, out IDictionary<string, string> warnings)
        {
            bool isPointOK = true;
            erreurs = new Dictionary<string, string>();
            warnings = new Dictionary<string, string>();
            if (droitsFenetre.Fenetre == null)
            {
                isPointOK = false;
                erreurs[DroitsFenetre.CHAMP_FENETRE] = "La fenêtre est obligatoire.";
            }
            if (droitsFenetre.Role == null)
            {
                isPointOK = false;
                erreurs[DroitsFenetre.CHAMP_ROLE] = "Le rôle est obligatoire.";
            }
            // The duplicate lookup needs both parts of the pair. Because it only runs when the
            // window is present, its error never collides with the missing-window message under
            // the same key.
            if (droitsFenetre.Fenetre != null && droitsFenetre.Role != null)
            {
                DroitsFenetre droitsFenetreDejaPresent = GetDroitsFenetre(droitsFenetre.Fenetre, droitsFenetre.Role);
                // A row with the same Id is the record being re-saved, so editing an existing pair
                // does not flag itself; any row with a different Id is a duplicate.
                if (droitsFenetreDejaPresent != null && droitsFenetreDejaPresent.Id != droitsFenetre.Id)
                {
                    isPointOK = false;
                    erreurs[DroitsFenetre.CHAMP_FENETRE] = "Il existe déjà des droits pour cette fenêtre et ce rôle.";
                }
            }
            return isPointOK;
        }

        public bool SaveIsNew(DroitsFenetre droitsFenetre)
        {
            return DroitsFenetreDAO.SaveIsNew(droitsFenetre);
        }

        /// <summary>
        /// Deletion is always allowed and the message is left empty.
        /// </summary>
        public bool IsSuppressionPossible(DroitsFenetre droitsFenetre, out string message)
        {
            bool isOk = true;
            message = "";
            return isOk;
        }

        public void Supprimer(DroitsFenetre droitsFenetre)
        {
            DroitsFenetreDAO.Delete(droitsFenetre);
        }

        #region services particuliers

        /// <summary>
        /// Loads the window and role relations with each record, sorting by window full name and
        /// then by role label.
        /// </summary>
        public IList<DroitsFenetre> GetDroitsFenetres()
        {
            Relation relationFenetre = new Relation(DroitsFenetre.CHAMP_FENETRE);
            Relation relationRole = new Relation(DroitsFenetre.CHAMP_ROLE);
            IList<Relation> relations = new List<Relation>{relationFenetre, relationRole};
                
            Tri triFenetre = new Tri(DroitsFenetre.CHAMP_FENETRE + "." + Fenetre.CHAMP_FULL_NAME);
            Tri triRole = new Tri(DroitsFenetre.CHAMP_ROLE + "." + Role_Alimentation.CHAMP_LIBELLE);
            IList<Tri> tris = new List<Tri>{triFenetre, triRole};

            return DroitsFenetreDAO.GetDroitsFenetres(relations, tris);
        }

        public void GetDroitsFenetre(Type typeFenetre, Utilisateur_Alimentation utilisateur, out bool isDroitAffichage, out bool idDroitModification)
        {
            // Superusers short-circuit here, and no rights query is made.
            if (utilisateur.IsSuper)
            {
                isDroitAffichage = true;
                idDroitModification = true;
            }
            else
            {
                // One query feeds both answers, so display and modification are judged from the
                // same set of rows.
                IList<DroitsFenetre> droitsFenetre = GetDroitsFenetre(typeFenetre, utilisateur);
                isDroitAffichage = IsDroitAffichage(droitsFenetre);
                idDroitModification = IsDroitModification(droitsFenetre);
            }
        }

        public bool IsDroitAffichage(Type typeFenetre, Utilisateur_Alimentation utilisateur)
        {
            // The || short-circuits, so the rights query runs only for non-superusers.
            return utilisateur.IsSuper || IsDroitAffichage(GetDroitsFenetre(typeFenetre, utilisateur));
        }

        public bool IsDroitModification(Type typeFenetre, Utilisateur_Alimentation utilisateur)
        {
            return utilisateur.IsSuper || IsDroitModification(GetDroitsFenetre(typeFenetre, utilisateur));
        }

        /// <summary>
        /// Matches the window by comparing the type's FullName with the stored full name, and
        /// matches roles with an IN over the roles of the user's active assignments. For example,
        /// active assignments for roles A and B fetch the rows for (window, A) and (window, B).
        /// </summary>
        private IList<DroitsFenetre> GetDroitsFenetre(Type typeFenetre, Utilisateur_Alimentation utilisateur)
        {
            ICondition conditionFenetre = new ConditionEgal(DroitsFenetre.CHAMP_FENETRE + "." + Fenetre.CHAMP_FULL_NAME, typeFenetre.FullName);
            ICondition conditionRole = new ConditionValeursMultiples(
                    DroitsFenetre.CHAMP_ROLE,
                    OperateurRequeteValeursMultiples.IN,
                    ((IEnumerable<Affectation>)utilisateur.AffectationsActives).Select(a => a.Role)
                );
            return DroitsFenetreDAO.GetDroitsFenetre(new ICondition[] {conditionFenetre, conditionRole});
        }

        /// <summary>
        /// Exact window-and-role lookup used by duplicate detection; it returns the first matching
        /// row or null.
        /// </summary>
        private DroitsFenetre GetDroitsFenetre(Fenetre fenetre, Role_Alimentation role)
        {
            ICondition conditionFenetre = new ConditionEgal(DroitsFenetre.CHAMP_FENETRE, fenetre);
            ICondition conditionRole = new ConditionEgal(DroitsFenetre.CHAMP_ROLE, role);
            IList<DroitsFenetre> droits = DroitsFenetreDAO.GetDroitsFenetre(new ICondition[] {conditionFenetre, conditionRole});
            return droits.Count == 0 ? null : droits[0];
        }

        /// <summary>
        /// Open by default: with no rights row for the user's roles the window is visible (read-only,
        /// see IsDroitModification); otherwise at least one of those rows must grant display.
        /// </summary>
        private bool IsDroitAffichage(IList<DroitsFenetre> droits)
        {
            bool isDroitAffichage = false; // si aucune droit correspondant à l'utilisateur alors l'accès à la fenêtre est refusé
            if (droits.Count == 0)
                isDroitAffichage = true; // si aucun droit pour cette fenêtre alors l'accès est autorisé
            else
            {
                // One granting row among the user's roles is enough, so the loop stops at the
                // first.
                foreach (DroitsFenetre droitsFenetre in droits)
                {
                    if (droitsFenetre.DroitAffichage)
                    {
                        isDroitAffichage = true;
                        break;
                    }
                }
            }
            return isDroitAffichage;
        }

        /// <summary>
        /// Rights from several roles combine as a union: a single row granting modification enables
        /// it, and an empty list denies it.
        /// </summary>
        private bool IsDroitModification(IList<DroitsFenetre> droits)
        {
            bool isDroitModification = false; // interdiction de modifier par défaut (même si le droit d'affichage a donné accès à la fenêtre)
            foreach (DroitsFenetre droitsFenetre in droits)
            {
                if (droitsFenetre.DroitModification)
                {
                    isDroitModification = true;
                    break;
                }
            }
            return isDroitModification;
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;

namespace sime.commun_alimentation.treeNode
{
    /// <summary>
    /// Classe permettant d'encapsuler la gestion d'une liste associée à un TreeNode (le TreeNode possède l'intelligence sur la liste).
    /// Le chargement de la liste est obligatoirement fait au premier accès à la liste.
    /// </summary>
    public class TreeNodeListeObjets<TypeObjets>
    {
        /// <summary>
        /// La fonction permettant de charger la liste des objets associée
        /// </summary>
        /// <see cref="Liste"/>
        private Func<IList<TypeObjets>> GetListeObjets;
        /// <summary>
        /// Stays null until the first read of Liste or an assignment.
        /// </summary>
        private IList<TypeObjets> liste;

        /// <summary>
        /// La liste, lors du premier accès la liste est obligatoirement chargée avec la fonction "GetListeObjets" donnée à l'instanciation.
        /// </summary>
        public IList<TypeObjets> Liste
        {
            get
            {
                if (!IsListeChargee)
                {
                    // The flag is set only after the loader returns, so a loader that throws is
                    // called again on the next read. A null result is kept and returned from then
                    // on.
                    liste = GetListeObjets();
                    IsListeChargee = true;
                }

                return liste;
            }
            set
            {
                // Assigning counts as loading, so the loader is never called afterwards, even when
                // the assigned value is null.
                liste = value;
                IsListeChargee = true;
            }

        }

        private bool isListeChargee;
        /// <summary>
        /// Flag indiquant si la liste a été chargée
        /// </summary>
        public bool IsListeChargee
        {
            get { return isListeChargee; }
            private set { isListeChargee = value; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="getListeObjets">Méthode chargeant et retournant la liste</param>
        public TreeNodeListeObjets(Func<IList<TypeObjets>> getListeObjets)
        {
            this.GetListeObjets = getListeObjets;
        }

        /// <summary>
        /// Rajout l'objet donné, à la liste uniquement si elle a été chargée et si l'objet n'est pas déjà présent.
        /// </summary>
        public void AjouterObjet(TypeObjets objet)
        {
            // Before loading, the object is not recorded; the later load provides the list
            // content. Duplicates are skipped by Contains, which uses the objects' equality.
            if (IsListeChargee && !liste.Contains(objet))
            {
                liste.Add(objet);
            }
        }

        /// <summary>
        /// Supprime l'objet donné de la liste uniquement si elle a été chargée.
        /// </summary>
        public void SupprimerObjet(TypeObjets objet)
        {
            if (IsListeChargee)
            {
                // Does nothing before loading, or when the object is absent.
                liste.Remove(objet);
            }
        }

    }
}

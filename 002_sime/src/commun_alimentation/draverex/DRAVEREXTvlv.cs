using BrightIdeasSoftware;
using MetroFramework.Forms;
using sime.commun.helper;
using sime.commun_alimentation.form;
using sime.commun_alimentation.treeNode;
using sime.commun_alimentation.vues.util.interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace sime.commun_alimentation.draverex
{
    /// <summary>
    /// Module de l'alimentation : un arbre (treeViewDraverex) à gauche et une liste
    /// (draverexOlv) à droite, une date de travail et une barre d'outils en en-tête.
    /// La sélection d'un nœud affiche sa liste (ITreeNodeAvecListe) ; les colonnes et le menu
    /// contextuel de la liste sont choisis par le module selon le type des objets listés
    /// (GetColonnes, GetContextMenu) ; le double clic dans la liste sélectionne le nœud de l'objet.
    /// Les modules sont ouverts par DraverexGestionnaire.GetModule, qui appelle Initialiser.
    /// </summary>
    public partial class DRAVEREXTvlv : MetroForm
    {
        #region Attributs

        /// <summary>
        /// Vue du module (date de travail), à caster par les sous-classes dans leur type de vue.
        /// Null avec le constructeur par défaut.
        /// </summary>
        protected IDateTravailVue vue;

        private bool afficherDateTravail;
        private bool afficherCheckBoxDateTravail;

        /// <summary>
        /// Vrai une fois Initialiser appelé : les changements de date rechargent alors le module.
        /// </summary>
        private bool initOK = false;

        /// <summary>
        /// Vrai si Initialiser a été appelé avant la création de la fenêtre : le chargement est
        /// alors fait à son premier affichage, quand l'arbre existe.
        /// </summary>
        private bool chargementDiffere = false;

        /// <summary>
        /// Vrai pendant un chargement, où les événements de sélection de l'arbre (dus à la
        /// reconstruction) sont ignorés.
        /// </summary>
        private bool chargementEnCours = false;

        /// <summary>
        /// Dernier nœud dont la sélection a été traitée (liste affichée).
        /// </summary>
        private TreeNode noeudTraite;

        /// <summary>
        /// Historique des nœuds sélectionnés pour le bouton retour, le dernier est le nœud courant.
        /// </summary>
        private List<TreeNode> historiqueNoeuds = new List<TreeNode>();

        /// <summary>
        /// Vrai pendant un retour arrière, qui ne doit pas allonger l'historique.
        /// </summary>
        private bool retourEnCours = false;

        /// <summary>
        /// Gestion de la liste : images, décoration, recherche.
        /// </summary>
        private SICPAOLVGestionnaire draverexOlvGestionnaire;

        private bool ouvert = true;

        #endregion

        #region Propriétés

        /// <summary>
        /// Faux une fois la fenêtre fermée : DraverexGestionnaire ne réutilise que les modules ouverts.
        /// </summary>
        public bool Ouvert
        {
            get { return ouvert; }
        }

        /// <summary>
        /// Date de travail de la vue, ou date de travail par défaut quand la vue ne l'utilise pas.
        /// </summary>
        public DateTime DateTravail
        {
            get { return vue != null && vue.UtiliserDateTravail ? vue.DateTravail : Gestionnaire.DateTravailDefaut; }
        }

        /// <summary>
        /// Objet dont la liste est affichée (objet lié au nœud sélectionné), null si aucun.
        /// </summary>
        public object CreateurListView
        {
            get { return draverexOlv.CreateurListe; }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Module sans vue : la date de travail n'est pas affichée.
        /// </summary>
        protected DRAVEREXTvlv()
            : this(null, false, false)
        {
        }

        public DRAVEREXTvlv(IDateTravailVue vue, bool afficherDateTravail, bool afficherCheckBoxDateTravail)
            : base()
        {
            this.vue = vue;
            // Sans vue, il n'y a pas de date de travail à afficher.
            this.afficherDateTravail = afficherDateTravail && vue != null;
            this.afficherCheckBoxDateTravail = afficherCheckBoxDateTravail;

            // Les contrôles existent dès le constructeur : les sous-classes y ajoutent leurs
            // boutons de barre d'outils.
            InitializeComponent();

            treeViewDraverex.ImageList = DRAVEREXIconList.ImageList;
            draverexOlvGestionnaire = new SICPAOLVGestionnaire(this, draverexOlv);

            InitialiserDateTravail();
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Charge le module ; appelé une fois par DraverexGestionnaire après la création.
        /// Si la fenêtre n'est pas encore créée, le chargement est fait à son premier affichage.
        /// </summary>
        public void Initialiser()
        {
            initOK = true;
            if (IsHandleCreated)
            {
                ChargerModule();
            }
            else
            {
                chargementDiffere = true;
            }
        }

        /// <summary>
        /// Charge les données du module (construction de l'arbre) ; à redéfinir.
        /// </summary>
        public virtual void Charger()
        {
        }

        /// <summary>
        /// Affiche la liste d'un nœud : ses objets, avec les colonnes et le menu de leur type.
        /// </summary>
        public void AfficherListeObjets(ITreeNodeAvecListe noeud)
        {
            AfficherListeObjets(noeud.GetTypeListe(), noeud.GetListe(), noeud.GetObjetLie());
        }

        public void AfficherListeObjets(Type typeObjets, IEnumerable objets)
        {
            AfficherListeObjets(typeObjets, objets, null);
        }

        /// <summary>
        /// Affiche les objets dans la liste ; les colonnes et le menu contextuel sont choisis
        /// d'après le type des objets et le créateur de la liste (objet dont ils dépendent).
        /// </summary>
        public void AfficherListeObjets(Type typeObjets, IEnumerable objets, object createurListe)
        {
            FormHelper.CurseurAttente();
            FormHelper.InitObjectListView(draverexOlv, objets, GetContextMenu(typeObjets, createurListe), createurListe, GetColonnes(typeObjets, createurListe));
            // La recherche saisie reste appliquée à la nouvelle liste.
            FiltrerRecherche();
        }

        /// <summary>
        /// Ajoute un objet créé à la liste affichée.
        /// </summary>
        public void AjouterObjetListView(object objet)
        {
            // La liste suit aussi les créations de son créateur : l'objet peut y être déjà.
            if (!draverexOlv.Contient(objet))
            {
                draverexOlv.AddObject(objet);
            }
            AfficherNbElements();
        }

        /// <summary>
        /// Retire un objet supprimé de la liste affichée.
        /// </summary>
        public void SupprimerObjetListView(object objet)
        {
            draverexOlv.RemoveObject(objet);
            AfficherNbElements();
        }

        #endregion

        #region Méthodes protégées (à redéfinir)

        /// <summary>
        /// Appelée après la sélection d'un nœud de l'arbre, avant l'affichage de sa liste.
        /// </summary>
        protected virtual void AfterSelect(TreeNode selectedNode)
        {
        }

        /// <summary>
        /// Sélectionne le nœud donné, ou après un rechargement de l'arbre le nœud de même type
        /// lié au même objet ; retourne le nœud sélectionné, null si aucun (nœud null ou introuvable).
        /// </summary>
        protected virtual TreeNode SelectionnerNoeud(TreeNode node)
        {
            TreeNode selection = null;
            if (node != null)
            {
                if (IsNoeudDansArbre(node))
                {
                    selection = node;
                }
                else
                {
                    selection = RetrouverNoeud(node);
                }

                if (selection != null)
                {
                    SelectionnerNoeudTrouve(selection);
                }
            }
            return selection;
        }

        /// <summary>
        /// Double clic dans la liste : sélectionne le nœud fils du nœud courant lié à l'objet
        /// double cliqué, sinon ouvre la fenêtre de l'objet s'il en a une.
        /// </summary>
        protected virtual void DoubleClicListView()
        {
            object objet = draverexOlv.SelectedObject;
            if (objet != null)
            {
                TreeNode noeudCourant = GetNoeudSelectionne();
                if (noeudCourant is ITreeNodeAvecFils)
                {
                    ((ITreeNodeAvecFils)noeudCourant).ConstruireNoeudsFils();
                }
                TreeNode noeud = TrouverNoeud(objet, null, noeudCourant == null ? treeViewDraverex.Nodes : noeudCourant.Nodes);
                if (noeud != null)
                {
                    SelectionnerNoeudTrouve(noeud);
                }
                else
                {
                    OuvrirFenetreObjet(objet);
                }
            }
        }

        /// <summary>
        /// Colonnes de la liste pour le type d'objets donné ; par défaut le nom et l'icône.
        /// </summary>
        protected virtual OLVColumn[] GetColonnes(Type typeObjets, object createurListe)
        {
            OLVColumn colonneNom = new OLVColumn
            {
                AspectName = "ToString",
                ImageAspectName = DRAVEREXBusiness.CHAMP_ICON,
                Text = "Nom"
            };

            return new OLVColumn[] { colonneNom };
        }

        /// <summary>
        /// Menu contextuel de la liste pour le type d'objets donné ; par défaut aucun.
        /// </summary>
        protected virtual ContextMenu GetContextMenu(Type typeObjets, object createurListe)
        {
            return null;
        }

        /// <summary>
        /// Active ou désactive les boutons de la barre d'outils selon le nœud sélectionné (null si
        /// aucun) ; par défaut rien.
        /// </summary>
        protected virtual void GererBoutonsToolStrip(TreeNode treeNode)
        {
        }

        #endregion

        #region Méthodes protégées (outils des sous-classes)

        /// <summary>
        /// Sélectionne dans les nœuds donnés le nœud lié au même objet que le nœud donné.
        /// </summary>
        protected TypeNoeud SelectionnerNoeud<TypeObjet, TypeNoeud>(TypeNoeud noeud, TreeNodeCollection noeuds)
            where TypeObjet : DRAVEREXBusiness
            where TypeNoeud : AbstractDraverexTreeNodeBusiness<TypeObjet>
        {
            return noeud == null ? null : SelectionnerObjet<TypeObjet, TypeNoeud>(noeud.ObjetLie, noeuds);
        }

        /// <summary>
        /// Sélectionne (et déplie) parmi les nœuds donnés, sans descendre dans leurs fils, le
        /// nœud du type donné lié à l'objet ; retourne null s'il n'y en a pas.
        /// </summary>
        protected TypeNoeud SelectionnerObjet<TypeObjet, TypeNoeud>(TypeObjet objet, TreeNodeCollection noeuds)
            where TypeObjet : DRAVEREXBusiness
            where TypeNoeud : AbstractDraverexTreeNodeBusiness<TypeObjet>
        {
            TypeNoeud selection = null;
            if (objet != null && noeuds != null)
            {
                foreach (TreeNode noeud in noeuds)
                {
                    TypeNoeud noeudType = noeud as TypeNoeud;
                    if (noeudType != null && objet.Equals(noeudType.ObjetLie))
                    {
                        selection = noeudType;
                        break;
                    }
                }
                if (selection != null)
                {
                    SelectionnerNoeudTrouve(selection);
                }
            }
            return selection;
        }

        protected DateTime GetDateTravail()
        {
            return DateTravail;
        }

        /// <summary>
        /// Objets sélectionnés dans la liste qui sont du type donné.
        /// </summary>
        protected IList<T> GetElementsSelectionnesListView<T>()
        {
            return draverexOlv.SelectedObjects.OfType<T>().ToList();
        }

        /// <summary>
        /// Objets sélectionnés dans la liste, ou tous ceux qu'elle affiche (après la recherche)
        /// s'il n'y a aucune sélection.
        /// </summary>
        protected IList<T> GetElementsSelectionnesListViewTousSiAucuneSelection<T>()
        {
            IList<T> elements = GetElementsSelectionnesListView<T>();
            if (elements.Count == 0)
            {
                foreach (ListViewItem item in draverexOlv.Items)
                {
                    OLVListItem ligne = item as OLVListItem;
                    if (ligne != null && ligne.RowObject is T)
                    {
                        elements.Add((T)ligne.RowObject);
                    }
                }
            }
            return elements;
        }

        /// <summary>
        /// Affiche la barre d'outils, avec un séparateur à la suite de ses éléments si demandé.
        /// </summary>
        protected void AfficherToolStrip(bool ajouterSeparation = false)
        {
            toolStrip.Show();
            if (ajouterSeparation)
            {
                AddToToolStrip(new ToolStripSeparator());
            }
        }

        protected void AddToToolStrip(ToolStripItem item)
        {
            toolStrip.Items.Add(item);
        }

        /// <summary>
        /// Ajoute un élément avec les marges gauche et droite données ; les marges haute et
        /// basse de l'élément sont gardées.
        /// </summary>
        protected void AddToToolStrip(ToolStripItem item, int margeGaucheDroite)
        {
            Padding marge = item.Margin;
            marge.Left = margeGaucheDroite;
            marge.Right = margeGaucheDroite;
            item.Margin = marge;
            AddToToolStrip(item);
        }

        #endregion

        #region Méthodes privées

        private void InitialiserDateTravail()
        {
            labelDateTravail.Visible = afficherDateTravail;
            checkBoxDateTravail.Visible = afficherDateTravail && afficherCheckBoxDateTravail;
            if (vue != null)
            {
                // Les événements des contrôles ne rechargent rien avant Initialiser (initOK faux).
                if (vue.DateTravail >= DateTimePicker.MinimumDateTime && vue.DateTravail <= DateTimePicker.MaximumDateTime)
                {
                    dateTimePickerDateTravail.Date = vue.DateTravail;
                }
                checkBoxDateTravail.Checked = vue.UtiliserDateTravail;
            }
            dateTimePickerDateTravail.Visible = afficherDateTravail && checkBoxDateTravail.Checked;
        }

        /// <summary>
        /// Appelle Charger, les sélections dues à la reconstruction de l'arbre étant traitées par
        /// SelectionnerNoeud et non par les événements de l'arbre.
        /// </summary>
        private void ChargerModule()
        {
            chargementDiffere = false;
            chargementEnCours = true;
            FormHelper.CurseurAttente();
            try
            {
                Charger();
            }
            finally
            {
                chargementEnCours = false;
                FormHelper.CurseurDefaut();
            }
            // Le bouton retour ne peut revenir qu'aux nœuds de l'arbre rechargé : l'historique
            // repart du nœud sélectionné.
            TreeNode noeudSelectionne = GetNoeudSelectionne();
            historiqueNoeuds.Clear();
            if (noeudSelectionne != null)
            {
                historiqueNoeuds.Add(noeudSelectionne);
            }
            btnRetour.Enabled = false;
            GererBoutonsToolStrip(noeudSelectionne);
            AfficherNbElements();
        }

        /// <summary>
        /// Sélectionne un nœud de l'arbre après avoir construit ses fils, que les sous-classes
        /// parcourent ensuite ; la liste du nœud est affichée même si l'arbre n'a pas signalé la
        /// sélection (arbre pas encore créé, ou événements ignorés pendant un chargement).
        /// </summary>
        private void SelectionnerNoeudTrouve(TreeNode noeud)
        {
            if (noeud is ITreeNodeAvecFils)
            {
                ((ITreeNodeAvecFils)noeud).ConstruireNoeudsFils();
            }
            noeud.Expand();
            treeViewDraverex.SelectedNode = noeud;
            if (noeudTraite != noeud)
            {
                TraiterSelection(noeud);
            }
            noeud.EnsureVisible();
        }

        /// <summary>
        /// Traitement de la sélection d'un nœud : sous-classe, liste, barre d'outils, fil d'Ariane,
        /// historique.
        /// </summary>
        private void TraiterSelection(TreeNode noeud)
        {
            noeudTraite = noeud;
            FormHelper.CurseurAttente();
            try
            {
                AfterSelect(noeud);
                if (noeud is ITreeNodeAvecListe)
                {
                    AfficherListeObjets((ITreeNodeAvecListe)noeud);
                }
                else
                {
                    // Un nœud sans liste vide la liste.
                    FormHelper.InitObjectListView(draverexOlv, (IEnumerable)null, (ContextMenu)null, null);
                    AfficherNbElements();
                }
                GererBoutonsToolStrip(noeud);
                MiseAJourFilAriane(noeud);
                MemoriserNoeudHistorique(noeud);
            }
            finally
            {
                FormHelper.CurseurDefaut();
            }
        }

        private void MemoriserNoeudHistorique(TreeNode noeud)
        {
            if (!retourEnCours && (historiqueNoeuds.Count == 0 || historiqueNoeuds.Last() != noeud))
            {
                historiqueNoeuds.Add(noeud);
            }
            btnRetour.Enabled = historiqueNoeuds.Count >= 2;
        }

        /// <summary>
        /// Nœud sélectionné de l'arbre, null si aucun ou s'il a été retiré par un rechargement.
        /// </summary>
        private TreeNode GetNoeudSelectionne()
        {
            TreeNode noeud = treeViewDraverex.SelectedNode;
            return noeud != null && IsNoeudDansArbre(noeud) ? noeud : null;
        }

        /// <summary>
        /// Indique si le nœud est encore dans l'arbre (un nœud retiré par un rechargement peut
        /// garder sa référence à l'arbre).
        /// </summary>
        private bool IsNoeudDansArbre(TreeNode noeud)
        {
            TreeNode racine = noeud;
            while (racine.Parent != null)
            {
                racine = racine.Parent;
            }
            return treeViewDraverex.Nodes.Contains(racine);
        }

        /// <summary>
        /// Retrouve dans l'arbre rechargé le nœud correspondant à un ancien nœud : de la racine
        /// jusqu'à lui, chaque niveau est cherché par son type et son objet lié parmi les fils du
        /// niveau précédent, construits au passage. Null si un niveau n'est plus trouvé.
        /// </summary>
        private TreeNode RetrouverNoeud(TreeNode ancienNoeud)
        {
            List<TreeNode> chemin = new List<TreeNode>();
            for (TreeNode noeud = ancienNoeud; noeud != null; noeud = noeud.Parent)
            {
                chemin.Insert(0, noeud);
            }

            TreeNodeCollection noeuds = treeViewDraverex.Nodes;
            TreeNode trouve = null;
            foreach (TreeNode noeud in chemin)
            {
                ITreeNodeAvecListe noeudListe = noeud as ITreeNodeAvecListe;
                trouve = noeudListe == null ? null : TrouverNoeud(noeudListe.GetObjetLie(), noeud.GetType(), noeuds);
                if (trouve == null)
                {
                    break;
                }
                if (trouve is ITreeNodeAvecFils)
                {
                    ((ITreeNodeAvecFils)trouve).ConstruireNoeudsFils();
                }
                noeuds = trouve.Nodes;
            }
            return trouve;
        }

        /// <summary>
        /// Cherche parmi les nœuds donnés (sans descendre dans leurs fils) le nœud lié à l'objet,
        /// et du type donné s'il n'est pas null.
        /// </summary>
        private TreeNode TrouverNoeud(object objet, Type typeNoeud, TreeNodeCollection noeuds)
        {
            if (objet != null)
            {
                foreach (TreeNode noeud in noeuds)
                {
                    ITreeNodeAvecListe noeudListe = noeud as ITreeNodeAvecListe;
                    if (noeudListe != null && (typeNoeud == null || typeNoeud.Equals(noeud.GetType())) && objet.Equals(noeudListe.GetObjetLie()))
                    {
                        return noeud;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Ouvre la fenêtre d'un objet enregistré en base, s'il en a une.
        /// </summary>
        private void OuvrirFenetreObjet(object objet)
        {
            DRAVEREXBusinessBD objetBD = objet as DRAVEREXBusinessBD;
            DraverexBusinessBdForm fenetre = objetBD == null ? null : objetBD.Form;
            if (fenetre != null && fenetre.Afficher(this) == DialogResult.OK)
            {
                draverexOlv.UpdateObject(objet);
            }
        }

        /// <summary>
        /// Fil d'Ariane : les libellés du nœud et de ses parents, de la racine au nœud.
        /// </summary>
        private void MiseAJourFilAriane(TreeNode noeud)
        {
            StringBuilder filAriane = new StringBuilder();
            for (TreeNode n = noeud; n != null; n = n.Parent)
            {
                filAriane.Insert(0, filAriane.Length == 0 ? n.Text : n.Text + " > ");
            }
            labelFilAriane.Text = filAriane.ToString();
        }

        private void FiltrerRecherche()
        {
            draverexOlvGestionnaire.FiltrerRecherche(textBoxRecherche.Text);
            AfficherNbElements();
        }

        private void AfficherNbElements()
        {
            int nbElements = draverexOlv.Items.Count;
            labelNbElements.Text = string.Format("{0} élément{1} - Sélection : {2}", nbElements, nbElements > 1 ? "s" : "", draverexOlv.SelectedIndices.Count);
        }

        private void RetirerVues(TreeNodeCollection noeuds)
        {
            foreach (TreeNode noeud in noeuds)
            {
                DraverexController.SUPPR_VUE(noeud);
                RetirerVues(noeud.Nodes);
            }
        }

        #endregion

        #region Evenements

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (chargementDiffere)
            {
                ChargerModule();
            }
        }

        private void treeViewDraverex_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Les fils sont construits au premier dépliage.
            if (ouvert && e.Node is ITreeNodeAvecFils)
            {
                FormHelper.CurseurAttente();
                ((ITreeNodeAvecFils)e.Node).ConstruireNoeudsFils();
            }
        }

        private void treeViewDraverex_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (ouvert && !chargementEnCours && e.Node != null && e.Node != noeudTraite)
            {
                TraiterSelection(e.Node);
            }
        }

        private void btnRetour_Click(object sender, EventArgs e)
        {
            retourEnCours = true;
            try
            {
                // Le nœud courant est retiré, puis le précédent resélectionné ; un nœud qui n'est
                // plus dans l'arbre est retrouvé par son objet, ou sauté s'il a disparu.
                if (historiqueNoeuds.Count > 0)
                {
                    historiqueNoeuds.RemoveAt(historiqueNoeuds.Count - 1);
                }
                while (historiqueNoeuds.Count > 0)
                {
                    TreeNode precedent = historiqueNoeuds.Last();
                    TreeNode selection = SelectionnerNoeud(precedent);
                    if (selection != null)
                    {
                        historiqueNoeuds[historiqueNoeuds.Count - 1] = selection;
                        break;
                    }
                    historiqueNoeuds.RemoveAt(historiqueNoeuds.Count - 1);
                }
            }
            finally
            {
                retourEnCours = false;
            }
            btnRetour.Enabled = historiqueNoeuds.Count >= 2;
            treeViewDraverex.Focus();
        }

        private void checkBoxDateTravail_CheckedChanged(object sender, EventArgs e)
        {
            dateTimePickerDateTravail.Visible = afficherDateTravail && checkBoxDateTravail.Checked;
            if (vue != null && initOK)
            {
                vue.UtiliserDateTravail = checkBoxDateTravail.Checked;
                ChargerModule();
            }
        }

        private void dateTimePickerDateTravail_ValueChanged(object sender, EventArgs e)
        {
            if (vue != null && initOK)
            {
                // Seule la date compte, l'heure du sélecteur est ignorée.
                vue.DateTravail = dateTimePickerDateTravail.Date;
                ChargerModule();
            }
        }

        private void textBoxRecherche_TextChanged(object sender, EventArgs e)
        {
            FiltrerRecherche();
        }

        private void draverexOlv_DoubleClick(object sender, EventArgs e)
        {
            DoubleClicListView();
        }

        private void draverexOlv_SelectedIndexChanged(object sender, EventArgs e)
        {
            AfficherNbElements();
        }

        private void draverexOlv_ColumnReordered(object sender, ColumnReorderedEventArgs e)
        {
            // La première colonne (nom et icône) reste à gauche.
            if ((e.OldDisplayIndex == 0 && e.NewDisplayIndex > 0) || (e.NewDisplayIndex == 0 && e.OldDisplayIndex > 0))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// À la fermeture, le module et ses vues (nœuds, liste) sont retirés des gestionnaires.
        /// </summary>
        private void DRAVEREXTvlv_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (ouvert)
            {
                ouvert = false;
                RetirerVues(treeViewDraverex.Nodes);
                DraverexController.SUPPR_VUE(draverexOlv);
                DraverexGestionnaire.RemoveModule(GetType());
            }
        }

        #endregion
    }
}

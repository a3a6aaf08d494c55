/*
 * Lets the user edit two lists of filter rows, one on animals and one on health events, in two
 * grids, then hands them to the base form to apply. Each list is a BindingList of Filtre bound to
 * a grid with three columns: a criterion combo, an operator combo and a free value. When an
 * operator cell starts editing, the handlers narrow its choices to fit the row's criterion and
 * swap the value cell for a combo or a text box. Applying runs Validation first, then passes a
 * copy of each non-null list, keyed by filter type, along with the state of the reset check box.
 * The event tab is removed when the filters hold no event-type entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using sime.commun.business;
using sime.sanitaire.business;
using sime.sanitaire.dao;
using sime.commun.dao;
using System.Text.RegularExpressions;
using sime.commun;
using sime.commun.filter;
using sime.commun.helper;
using sime.commun_alimentation.filter;
using sime.commun_alimentation.helper;
using sime.sanitaire;
using sime.commun_alimentation.business.animal;
using Animal = sime.commun_alimentation.business.animal.Animal;

namespace sime.commun_alimentation.form
{
    public partial class FiltrerAnimalForm : FiltresForm<Animal>
    {
	/// <summary>
	/// Rows shown in dgvFiltres. Every path of the constructor sets this list, so later code reads
	/// it without a null check.
	/// </summary>
	private BindingList<Filtre> filtresAnimaux;
	/// <summary>
	/// Rows shown in dgvFiltresEvent. It stays null while the event tab has no filters, until the
	/// first Ajouter on that tab creates it.
	/// </summary>
	private BindingList<Filtre> filtresEvenementsSanitaires;
	/// <summary>
	/// The base filters cast with as, which gives null when they are not FiltresAnimaux.
	/// InitialiserFiltresAnimaux reads its Site to fetch the criteria.
	/// </summary>
	public FiltresAnimaux FiltresAnimaux
	{
	    get { return this.Filtres as FiltresAnimaux; }
	}

        /// <summary>
        /// InitializeComponent must run first because the initialisers bind and add columns to
        /// grids it creates. When IsFiltres reports no event filters, the event tab is dropped and
        /// its list stays null, so Validation and AppliquerFiltres skip it.
        /// </summary>
        public FiltrerAnimalForm(FiltresAnimaux filtres)
            : base (filtres)
        {
            InitializeComponent();
	    InitialiserFiltresAnimaux(this.GetFiltres(EnumTypeFiltre.animal));
	    if (this.IsFiltres(EnumTypeFiltre.evenementSanitaire))
	    {
		this.InitialiserFiltresEvenementsSanitaires(this.GetFiltres(EnumTypeFiltre.evenementSanitaire));
	    }
	    else
	    {
		this.tabControl1.TabPages.Remove(this.tabPage2);
	    }
        }

	#region Evenement UI

	/// <summary>
	/// The handlers in this region only forward the designer's events to the operations below.
	/// </summary>
	void UeAjouteFiltreAnimal(object sender, EventArgs e)
	{
	    this.AjouteFiltreAnimal();
	}

	void UeSupprimerFiltreAnimal(object sender, EventArgs e)
	{
	    this.SupprimerFiltreAnimal();
	}

	private void btnAjouterFiltreEvent_Click(object sender, EventArgs e)
	{
	    this.AjouteFiltreEvenementSanitaire();
	}

	private void btnSupprimerFiltreEvent_Click(object sender, EventArgs e)
	{
	    this.SupprimerFiltreEvenementSanitaire();
	}

	void UeAppliquerFiltre(object sender, EventArgs e)
	{
	    this.AppliquerFiltres();
	}

	/// <summary>
	/// Runs on CellBeginEdit for any column of dgvFiltres. The called method checks the column
	/// itself.
	/// </summary>
	void ModifieListeOperateur(object sender, DataGridViewCellCancelEventArgs e)
	{
	    this.ModifierListeOperateur();
	}
	
	private void dgvFiltresEvent_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
	{
	    this.ModifierCelluleEvenementSanitaire();
	}

        private void btnFermer_Click(object sender, EventArgs e)
        {
            this.Close();
        }

	#endregion

	#region Operation

	/// <summary>
	/// With no stored filters, the list starts with one empty row so the grid is not blank. That
	/// row's value is "" rather than null, which Validation accepts.
	/// </summary>
	private void InitialiserFiltresAnimaux(IList<Filtre> filtresAnimaux)
	{
	    if (filtresAnimaux == null) {
		this.filtresAnimaux = new BindingList<Filtre> ();
		Filtre filtre = new Filtre();
		filtre.Valeur = "";
		this.filtresAnimaux.Add(filtre);
	    }
	    else
	    {
		this.filtresAnimaux =
		    new BindingList<Filtre>(filtresAnimaux);
	    }
            // Columns are built here by hand, so automatic generation is off to avoid a second set
            // of columns generated from Filtre's properties.
            dgvFiltres.AutoGenerateColumns = false;
            dgvFiltres.DataSource = this.filtresAnimaux;

            // Criterion column: the items come from the site's database, each item is its own
            // value through Self, and the cell value binds to Filtre.Critere.
            DataGridViewComboBoxColumn div1 = new DataGridViewComboBoxColumn();
            div1.CellTemplate = new CelluleCombo();
            List<Critere> listeCriteres = ServiceReferenceHelper_Alimentation.GetCriteresAnimaux(this.FiltresAnimaux.Site.NomBD);
            foreach (Critere critere in listeCriteres)
            {
                div1.Items.Add(critere);
            }
            div1.HeaderText = "Colonne";
            div1.DataPropertyName = "Critere";
            div1.AutoComplete = false;
            div1.DisplayMember = "Libelle";
            div1.ValueMember = "Self";
            div1.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

            // The operator column starts with both operator lists, so any operator held by a
            // stored row is among the items. ModifierListeOperateur narrows a cell's list when
            // that cell is edited.
            DataGridViewComboBoxColumn div2 = new DataGridViewComboBoxColumn();
            div2.CellTemplate = new CelluleCombo();
	    OperateurDAO operateurDAO = new OperateurDAO();
	    foreach (Operateur operateur in operateurDAO.getListe())
	    {
		Operateur o = operateur;
		div2.Items.Add(o);
	    }
	    foreach (Operateur operateur in operateurDAO.getSupEtInf())
	    {
		Operateur o = operateur;
		div2.Items.Add(o);
	    }
            div2.HeaderText = "Opération";
            div2.DataPropertyName = "Operateur";
            div2.AutoComplete = false;
            div2.DisplayMember = "Libelle";
            div2.ValueMember = "Self";
            div2.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
     
            // Value column bound to Filtre.Valeur. For some criteria its cells are later replaced
            // with combo cells.
            DataGridViewTextBoxColumn div3 = new DataGridViewTextBoxColumn();
            div3.Name = "Valeur";
            div3.DataPropertyName = "Valeur";
            div3.ReadOnly = false;

            this.dgvFiltres.Columns.Add(div1);
            this.dgvFiltres.Columns.Add(div2);
            this.dgvFiltres.Columns.Add(div3);
	}

	/// <summary>
	/// Same three-column layout as the animal grid. When the list is null, the grid is bound to
	/// null and shows no rows.
	/// </summary>
	private void InitialiserFiltresEvenementsSanitaires(IList<Filtre> filtresEvenementsSanitaires)
	{
	    if (filtresEvenementsSanitaires != null)
	    {
		this.filtresEvenementsSanitaires =
		    new BindingList<Filtre>(filtresEvenementsSanitaires);
	    }
            dgvFiltresEvent.AutoGenerateColumns = false;
            dgvFiltresEvent.DataSource = this.filtresEvenementsSanitaires;

            DataGridViewComboBoxColumn div1 = new DataGridViewComboBoxColumn();
            div1.CellTemplate = new CelluleCombo();
	    // An empty Evenement is built only to ask for its criteria. Three more criteria, not
	    // returned by getCriteres, are then appended by code and label.
	    Evenement dummy = new Evenement();
            List<Critere> criteres = dummy.getCriteres();
            foreach (Critere critere in criteres)
            {
                div1.Items.Add(critere);
            }
	    div1.Items.Add(new Critere("NbEventsRec", "Nombre d'évenements récents"));
	    div1.Items.Add(new Critere("NumAnimal", "Numéro animal"));
	    div1.Items.Add(new Critere("Commentaire", "Commentaire"));
            div1.HeaderText = "Colonne";
            div1.DataPropertyName = "Critere";
            div1.AutoComplete = false;
            div1.DisplayMember = "Libelle";
            div1.ValueMember = "Self";
            div1.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;

            DataGridViewComboBoxColumn div2 = new DataGridViewComboBoxColumn();
            div2.CellTemplate = new CelluleCombo();
	    OperateurDAO operateurDAO = new OperateurDAO();
	    foreach (Operateur operateur in operateurDAO.getListe())
	    {
		Operateur o = operateur;
		div2.Items.Add(o);
	    }
	    foreach (Operateur operateur in operateurDAO.getSupEtInf())
	    {
		Operateur o = operateur;
		div2.Items.Add(o);
	    }
            div2.HeaderText = "Opération";
            div2.DataPropertyName = "Operateur";
            div2.AutoComplete = false;
            div2.DisplayMember = "Libelle";
            div2.ValueMember = "Self";
            div2.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
     
            DataGridViewTextBoxColumn div3 = new DataGridViewTextBoxColumn();
            div3.Name = "Valeur";
            div3.DataPropertyName = "Valeur";
            div3.ReadOnly = false;

            this.dgvFiltresEvent.Columns.Add(div1);
            this.dgvFiltresEvent.Columns.Add(div2);
            this.dgvFiltresEvent.Columns.Add(div3);
	}

	/// <summary>
	/// Adds a row with an empty value. The list is bound again and the grid refreshed so the new
	/// row shows.
	/// </summary>
	private void AjouteFiltreAnimal()
	{
	    Filtre filtre = new Filtre();
	    filtre.Valeur = "";
	    this.filtresAnimaux.Add(filtre);
	    dgvFiltres.DataSource = this.filtresAnimaux;
	    dgvFiltres.Refresh();
	}

	/// <summary>
	/// Removes the Filtre behind each selected row. SelectedRows holds only rows selected whole, as
	/// by their header, and MultiSelect is off, so at most one row goes. A selected cell on its own
	/// removes nothing.
	/// </summary>
	private void SupprimerFiltreAnimal()
	{
	    foreach (DataGridViewRow row in this.dgvFiltres.SelectedRows)
	    {
		Filtre filtreToRemove = (Filtre) row.DataBoundItem;
		this.filtresAnimaux.Remove(filtreToRemove);
	    }
	    this.dgvFiltres.DataSource = this.filtresAnimaux;
	    this.dgvFiltres.Refresh();
	}

	/// <summary>
	/// Creates the event list on first use, since it stays null when the form opened with no event
	/// filters.
	/// </summary>
	private void AjouteFiltreEvenementSanitaire()
	{
	    Filtre filtre = new Filtre();
	    filtre.Valeur = "";
	    if (this.filtresEvenementsSanitaires == null)
		this.filtresEvenementsSanitaires = new BindingList<Filtre>();
	    this.filtresEvenementsSanitaires.Add(filtre);
	    dgvFiltresEvent.DataSource = this.filtresEvenementsSanitaires;
	    dgvFiltresEvent.Refresh();
	}

	private void SupprimerFiltreEvenementSanitaire()
	{
	    foreach (DataGridViewRow row in dgvFiltresEvent.SelectedRows)
	    {
		Filtre filtreToRemove = (Filtre) row.DataBoundItem;
		this.filtresEvenementsSanitaires.Remove(filtreToRemove);
	    }
	    dgvFiltresEvent.DataSource = this.filtresEvenementsSanitaires;
	    dgvFiltresEvent.Refresh();
	}

	/// <summary>
	/// Nothing is applied when Validation fails; the error then shows on the Appliquer button. Each
	/// list is copied with ToList, so later grid edits do not change what was passed. A null event
	/// list sends no event entry.
	/// </summary>
	private void AppliquerFiltres()
	{
	    if (this.Validation())
	    {
		IDictionary<EnumTypeFiltre, IList<Filtre>> filtres =
		    new Dictionary<EnumTypeFiltre, IList<Filtre>>();

		if (this.filtresAnimaux != null)
		{
		    filtres.Add(EnumTypeFiltre.animal,
				this.filtresAnimaux.ToList());
		}

		if (this.filtresEvenementsSanitaires != null)
		{
		    filtres.Add(EnumTypeFiltre.evenementSanitaire,
				this.filtresEvenementsSanitaires.ToList());
		}

		this.AppliquerFiltres(filtres, this.reinitList.Checked);
	    }
	}
        /// <summary>
        /// Narrows the operator choices of the edited cell to fit the criterion in column 0 of the
        /// same row, and swaps the value cell in column 2 to match. Because this runs only when an
        /// operator cell starts editing, changing a criterion alone leaves the value cell unchanged
        /// until the operator cell is entered.
        /// </summary>
        private void ModifierListeOperateur()
        {
            //On strocke la DataGridViewCell (cellule) qui vient d'être selectionnée
            //attention c'est une DataGridViewCellCollection, pas une DataGridViewCell
            DataGridViewSelectedCellCollection selCell = this.dgvFiltres.SelectedCells;
            // The cell whose edit is starting is the current cell: the selection can still be
            // empty when binding the grid starts the edit. This handler runs on CellBeginEdit for
            // every column, but only column 1 (the operator) does any work.
            DataGridViewCell cell = this.dgvFiltres.CurrentCell;

            //si l'event vient de la cellule des opérations , on filtre la liste des opérations
            if (cell.ColumnIndex == 1)
            {
                //on en profite pour transtyper la cellule en DataGridViewComboBoxCell
                DataGridViewComboBoxCell combo = ((DataGridViewComboBoxCell)(object)cell);

                // The items are cleared before the criterion is read, so a row with no criterion
                // yet gets an empty operator list.
                combo.Items.Clear();
                OperateurDAO operateurDAO = new OperateurDAO();

                //on récupère l'index de la ligne en cours
                int keyboard = combo.RowIndex;

                //a partir de l'index en cours, on récupère un DataGridViewRow
                DataGridViewRow row = this.dgvFiltres.Rows[keyboard];

                //on stocke la cellule 0 de la ligne sélectionnée c'est à dire celle du critere
                DataGridViewCell select = row.Cells[0];

                //on peut donc stocker le critere
                Critere maSelection = (Critere)select.Value;

                if (maSelection != null)
                {
                    // A criterion code starting with DATE_ or INT_ gets only the getSupEtInf
                    // operators; any other code gets the getListe operators.
                    if (maSelection.Code.StartsWith("DATE_") || maSelection.Code.StartsWith("INT_"))
                    {
                        foreach (Operateur operateur in operateurDAO.getSupEtInf())
                        {
                            Operateur o = operateur;
                            combo.Items.Add(o);
                        }
                    }
                    else
                    {
                        foreach (Operateur operateur in operateurDAO.getListe())
                        {
                            Operateur o = operateur;
                            combo.Items.Add(o);
                        }
                    }

                    // For SEXE the value cell becomes a combo of sexes keyed by Code. A current
                    // value that is not one of SexeDAO.CODES, such as the empty string of a new
                    // row, is first set to "F" so the combo starts on one of its items.
                    if (maSelection.Code.Equals("SEXE"))
                    {
                        if (!SexeDAO.CODES.Contains(this.dgvFiltres[2, keyboard].Value))
                            this.dgvFiltres[2, keyboard].Value = "F";
                        DataGridViewComboBoxCell comboBoxCellContenu = new CelluleCombo();

                        foreach (Sexe sexe in SexeDAO.SEXES())
                        {
                            comboBoxCellContenu.Items.Add(sexe);
                        }

                        comboBoxCellContenu.ValueMember = "Code";
                        comboBoxCellContenu.DisplayMember = "Libelle";
                        this.dgvFiltres[2, keyboard] = comboBoxCellContenu;
                    }
                    else
                    {
                        // Any other criterion gets a plain text cell again, which also replaces a
                        // sex combo left from an earlier criterion on that row.
                        DataGridViewTextBoxCell newTextBox = new DataGridViewTextBoxCell();
                        //et on remplace la cellule valeur par la nouvelle
                        this.dgvFiltres[2, keyboard] = newTextBox;
                    }

                }
            }
        }
        /// <summary>
        /// Checks every row of both lists and returns false if any row fails, without stopping at
        /// the first error. All messages go on the Appliquer button, and each SetError replaces the
        /// one before, so only the last failing row is shown. num is a 1-based row count: a missing
        /// operator in the third animal row reports number 3.
        /// </summary>
        private bool Validation()
        {
            bool ret = true;
            this.errorProviderForm.Clear();
            int num = 0;
            foreach (Filtre filtre in this.filtresAnimaux)
            {
                num++;
                if (filtre.Critere == null || filtre.Operateur == null
                    || filtre.Valeur == null)
                {
                    this.errorProviderForm.SetError(this.btnAppliquer,
                                                "La ligne de filtre Animal numéro "
                        + num + " n'est pas correcte");
                    ret = false;
                }
                else
                {
                    // Animal date criteria are those whose code starts with DATE_. Their value
                    // must be non-blank and match Constantes.FORMAT_DATE; INT_ values are not
                    // checked here.
                    if (filtre.Critere.Code.StartsWith("DATE_"))
                    {
                        Regex regex =
                            new Regex(Constantes.FORMAT_DATE);
                        if (filtre.Valeur == null || filtre.Valeur.Trim().Equals("")
                            || (!regex.IsMatch(filtre.Valeur)))
                        {
                            this.errorProviderForm.SetError(this.btnAppliquer,
                                "La date n'est pas au format jj/mm/aaaa");
                            ret = false;
                        }
                    }
                }
            }
	    // The count restarts so event rows are numbered from 1 in their own messages. The event
	    // list is null when no event filter exists, hence the check.
	    num = 0;
	    if (filtresEvenementsSanitaires != null)
	    {
		foreach (Filtre filtre in this.filtresEvenementsSanitaires)
		{
		    num++;
		    if (filtre.Critere == null || filtre.Operateur == null
			|| filtre.Valeur == null)
		    {
			this.errorProviderForm.SetError(this.btnAppliquer,
						    "La ligne de filtre Evènement numéro "
			    + num + " n'est pas correcte");
			ret = false;
		    }
		    else
		    {
			// Here the date criterion is the one whose code is exactly Date, unlike the DATE_
			// prefix used in the animal grid.
			if (filtre.Critere.Code.Equals("Date"))
			{
			    Regex regex =
				new Regex(Constantes.FORMAT_DATE);
			    if (filtre.Valeur == null || filtre.Valeur.Trim().Equals("")
				|| (!regex.IsMatch(filtre.Valeur)))
			    {
				this.errorProviderForm.SetError(this.btnAppliquer,
				    "La date n'est pas au format jj/mm/aaaa");
				ret = false;
			    }
			}
		    }
		}
	    }
            return ret;
        }

	/// <summary>
	/// Event counterpart of ModifierListeOperateur: it runs on CellBeginEdit for any column of
	/// dgvFiltresEvent but acts only on the operator column.
	/// </summary>
	private void ModifierCelluleEvenementSanitaire()
	{
	    DataGridViewSelectedCellCollection selCell = this.dgvFiltresEvent.SelectedCells;
	    DataGridViewCell cell = this.dgvFiltresEvent.CurrentCell;

	    if (cell.ColumnIndex == 1)
	    {
		DataGridViewComboBoxCell combo = (DataGridViewComboBoxCell)(object)cell;

		combo.Items.Clear();
		OperateurDAO operateurDAO = new OperateurDAO();

		int keyboard = combo.RowIndex;
		DataGridViewRow row = this.dgvFiltresEvent.Rows[keyboard];
		DataGridViewCell select = row.Cells[0];
		Critere maSelection = (Critere)select.Value;

		// With no criterion, the operator list stays cleared and the value cell is left as it is.
		if (maSelection == null)
		    return;

		if (maSelection.Code.Equals("Date"))
		{
		    foreach (Operateur operateur in operateurDAO.getSupEtInf())
		    {
			Operateur o = operateur;
			combo.Items.Add(o);
		    }
		}
		else if (maSelection.Code.Equals("Type")
		    || maSelection.Code.Equals("Valide"))
		{
		    // Type and Valide take only two operators built here, with codes EGAL and DIFFERENT,
		    // instead of a list from the DAO.
		    Operateur eq = new Operateur();
		    eq.Code = "EGAL";
		    eq.Libelle = "égal à";
		    combo.Items.Add(eq);

		    Operateur diff = new Operateur();
		    diff.Code = "DIFFERENT";
		    diff.Libelle = "différent de";
		    combo.Items.Add(diff);
		}
		else
		{
		    foreach (Operateur operateur in operateurDAO.getListe())
		    {
			Operateur o = operateur;
			combo.Items.Add(o);
		    }
		}

		// Type values come from EventTypeDAO and bind by Code; Valide values come from
		// ValideTypeDAO and bind by Value. Unlike SEXE, the current value is not reset before the
		// swap.
		if (maSelection.Code.Equals("Type"))
		{
		    DataGridViewComboBoxCell comboBoxCellContenu = new CelluleCombo();
		    IList<EventType> types = EventTypeDAO.getListe();
		    foreach (EventType type in types)
		    {
			comboBoxCellContenu.Items.Add(type);
		    }
		    comboBoxCellContenu.ValueMember = "Code";
		    comboBoxCellContenu.DisplayMember = "Libelle";
		    this.dgvFiltresEvent[2, keyboard] = comboBoxCellContenu;
		}
		else if (maSelection.Code.Equals("Valide"))
		{
		    DataGridViewComboBoxCell comboBoxCellContenu = new CelluleCombo();
		    IList<ValideType> valides = ValideTypeDAO.getListe();
		    foreach (ValideType valide in valides)
		    {
			comboBoxCellContenu.Items.Add(valide);
		    }
		    comboBoxCellContenu.ValueMember = "Value";
		    comboBoxCellContenu.DisplayMember = "Libelle";
		    this.dgvFiltresEvent[2, keyboard] = comboBoxCellContenu;
		}
		else
		{
		    // Every other criterion, Date included, gets a text cell.
		    DataGridViewTextBoxCell newTextBox = new DataGridViewTextBoxCell();
		    //et on remplace la cellule valeur par la nouvelle
		    this.dgvFiltresEvent[2, keyboard] = newTextBox;
		}
	    }
	}

	#endregion

    }
}

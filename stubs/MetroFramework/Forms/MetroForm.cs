// Stand-in for MetroFramework.Forms.MetroForm, the base of the Sime program's windows.
// It is a plain WinForms Form with the native frame and title bar (nothing is drawn by hand, so
// the top padding the forms keep for a drawn title is just blank space). Resizable=false makes the
// window a fixed-size dialog; BorderStyle is kept as set.
// A MetroButton's DialogResult closes a modal window as on Windows: only once the button's Click
// handlers have run, and not when they set DialogResult back to None (Mono's Form closes as soon as
// the button sets it, before the handlers run). A modal window closes without validating its
// controls, as on Windows. A window that goes past the screen is brought within it, as Windows does.
// The column headers of its grids asking AutoSize grow to their lines, as on Windows.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Forms
{
    public class MetroForm : Form
    {
        private bool resizable = true;
        private bool clicEnCours;
        private DialogResult resultatClic;

        /// <summary>Border of the window as the Designer sets it (always MetroFormBorderStyle.FixedSingle in the program).</summary>
        public BorderStyle BorderStyle { get; set; } = MetroFormBorderStyle.None;

        /// <summary>False gives a fixed-size dialog frame; true (the default) a sizable window.</summary>
        public bool Resizable
        {
            get { return resizable; }
            set
            {
                resizable = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
            }
        }

        /// <summary>Result of the modal window; while a button's Click runs, it is held until the handlers end.</summary>
        public new DialogResult DialogResult
        {
            get { return clicEnCours ? resultatClic : base.DialogResult; }
            set
            {
                if (clicEnCours)
                {
                    resultatClic = value;
                }
                else
                {
                    base.DialogResult = value;
                }
            }
        }

        /// <summary>Runs a button's click with its result held, then applies the result the handlers left.</summary>
        internal void Cliquer(DialogResult resultat, Action clic)
        {
            bool clicEnglobant = clicEnCours;
            DialogResult resultatEnglobant = resultatClic;
            clicEnCours = true;
            resultatClic = resultat;
            try
            {
                clic();
            }
            finally
            {
                DialogResult resultatFinal = resultatClic;
                clicEnCours = clicEnglobant;
                resultatClic = resultatEnglobant;
                if (resultatFinal != DialogResult.None && !IsDisposed && Visible && base.DialogResult == DialogResult.None)
                {
                    base.DialogResult = resultatFinal;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            AgrandirEntetesGrilles(this);
            base.OnLoad(e);
        }

        /// <summary>Windows sizes the column headers of a grid asking AutoSize to their text; Mono keeps them
        /// one line high and never resizes them, so a two-line header (Environment.NewLine) showed its first line
        /// only. The headers of such grids grow to each column added.</summary>
        private static void AgrandirEntetesGrilles(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                DataGridView grille = control as DataGridView;
                if (grille != null && grille.ColumnHeadersHeightSizeMode == DataGridViewColumnHeadersHeightSizeMode.AutoSize)
                {
                    foreach (DataGridViewColumn colonne in grille.Columns)
                    {
                        AgrandirEntetes(grille, colonne);
                    }
                    grille.ColumnAdded += (sender, e) => AgrandirEntetes(grille, e.Column);
                }
                AgrandirEntetesGrilles(control);
            }
        }

        private static void AgrandirEntetes(DataGridView grille, DataGridViewColumn colonne)
        {
            // Mono's preferred height is the text's alone; its one-line header is 5 px higher than that.
            int hauteur = colonne.HeaderCell.PreferredSize.Height + 5;
            if (hauteur > grille.ColumnHeadersHeight)
            {
                grille.ColumnHeadersHeight = hauteur;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            // Windows keeps a window within the screen; Mono lets it grow past the screen (its
            // default font scales the windows up by a sixth) and opens each window 22 px lower and
            // further right than the last, sixteen times over, whatever the screen's size.
            Rectangle ecran = Screen.FromControl(this).WorkingArea;
            if (MdiParent == null && !ecran.Contains(Bounds))
            {
                Size = new Size(Math.Min(Width, ecran.Width), Math.Min(Height, ecran.Height));
                Location = new Point(Math.Max(ecran.Left, Math.Min(Left, ecran.Right - Width)), Math.Max(ecran.Top, Math.Min(Top, ecran.Bottom - Height)));
            }
            base.OnShown(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Windows closes a modal window without validating its controls; Mono validates them
            // first and keeps the window open when a data binding cannot write its value back.
            if (Modal)
            {
                e.Cancel = false;
            }
            // Closed from a Click handler: the window returns the button's result, as on Windows.
            if (clicEnCours && resultatClic != DialogResult.None && base.DialogResult == DialogResult.None)
            {
                base.DialogResult = resultatClic;
            }
            base.OnFormClosing(e);
        }
    }
}

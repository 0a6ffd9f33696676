/*
 * Searches and replaces text in the RichTextBox of the frmTextRichBox passed to the constructor.
 * Each handler picks an ordinal comparison, case-sensitive when chkMatchCase is ticked, runs
 * IndexOf over the editor's whole Text, selects what it found, scrolls to it and focuses the
 * owner. Find enables the Find Next picture box, and editing the search term disables it again, so
 * Find Next follows a Find on the current term. Exceptions in the handlers are logged and shown in
 * a message box instead of propagating.
 */
using System;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.RichTextBox
{
    public partial class frmReplace : Form
    {
        /// <summary>
        /// Owner whose RichTextBox every handler reads and edits; only the one-argument constructor
        /// assigns it.
        /// </summary>
        private frmTextRichBox mMain;

        /// <summary>
        /// Taken from the owner and used only to translate the button labels.
        /// </summary>
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        #region " Constructor "

        /// <summary>
        /// Leaves mMain and ctrl unassigned and keeps the designer's label text.
        /// </summary>
        public frmReplace()
        {
            InitializeComponent();
        }

        public frmReplace(frmTextRichBox f)
        {
            InitializeComponent();
            mMain = f;
            this.ctrl = mMain.ctrl;
            // Must run after ctrl is assigned, because translation goes through it.
            ConfigurarIdiomas();
        }

        /// <summary>
        /// Only the four button captions are translated; the title, field labels and checkbox keep
        /// their designer text.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            this.lblFind.Text = ctrl.Traductor("Frm_RichText_Find");
            this.lblFindNext.Text = ctrl.Traductor("Frm_RichText_Find_Next");
            this.lblRemplace.Text = ctrl.Traductor("Frm_RichText_Remplace");
            this.lblRemplaceAll.Text = ctrl.Traductor("Frm_RichText_Remplace_All");
        }
        #endregion


        /// <summary>
        /// Always searches from index 0, so repeated clicks select the same first match; e.g. text
        /// "abcABC" with term "ABC" and Match Case off gives 0 and selects "abc".
        /// </summary>
        private void btnFind_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                var _StringStart = default(int);

                // Buscar la cadena en el control RichTextBox principal
                System.StringComparison compType;
                if ((this.chkMatchCase.Checked))
                {
                    compType = System.StringComparison.Ordinal;
                }
                else
                {
                    compType = System.StringComparison.OrdinalIgnoreCase;
                }
                // With an empty term, IndexOf returns 0, so a zero-length selection is made at the
                // start.
                _StringStart = mMain.RichTextBox.Text.IndexOf(txtSearchTerm.Text, compType);

                // Si se puede encontrar la cadena...
                if (_StringStart < 0)
                {
                    // Returns before scrolling, focusing or enabling Find Next, so a failed search
                    // leaves Find Next as it was.
                    System.Windows.Forms.MessageBox.Show("String: " + txtSearchTerm.Text.ToString() + " not found", "No Matches", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    // Seleccionarlo simplemente
                    mMain.RichTextBox.Select(_StringStart, txtSearchTerm.Text.Length);
                }
                mMain.RichTextBox.ScrollToCaret();

                // Necesario para impedir que el programa principal use el comando
                // Buscar texto.
                mMain.Focus();

                // Habilitar el uso del comando Buscar siguiente.
                picFindNext.Enabled = true;
            }
            catch (Exception ex)
            {
                // Prefixes the entry with the declaring type's full name and the handler name,
                // found by reflection.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());


                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// Continues from the current selection, so it expects a prior Find or Find Next to have
        /// placed SelectionStart on a match.
        /// </summary>
        private void btnFindNext_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                var _StringStart = default(int);

                // La búsqueda comienza en el carácter después del punto de selección actual.
                _StringStart = mMain.RichTextBox.SelectionStart + 1;

                System.StringComparison compType;
                if ((this.chkMatchCase.Checked))
                {
                    compType = System.StringComparison.Ordinal;
                }
                else
                {
                    compType = System.StringComparison.OrdinalIgnoreCase;
                }
                // Starting one past SelectionStart skips the match already selected; e.g. "cat
                // cat" with "cat" selected at 0 searches from 1 and finds 4. The search does not
                // wrap back to the top.
                _StringStart = mMain.RichTextBox.Text.IndexOf(txtSearchTerm.Text, _StringStart, compType);

                // Si se puede encontrar la cadena...
                if (_StringStart == 0 || _StringStart < 0)
                {
                    // A result of 0 is reported the same way as no match.
                    System.Windows.Forms.MessageBox.Show("String: " + txtSearchTerm.Text.ToString() + " not found", "No Matches", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    // Seleccionarlo simplemente
                    mMain.RichTextBox.Select(_StringStart, txtSearchTerm.Text.Length);
                }
                mMain.RichTextBox.ScrollToCaret();

                // Necesario para impedir que el programa principal use el comando
                // Buscar texto.
                mMain.Focus();
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());


                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// Any non-empty selection is overwritten with the replacement, whether or not it equals
        /// the search term; then the first remaining match in the document is selected.
        /// </summary>
        private void btnReplace_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Si el texto seleccionado forma parte de la cadena que desea
                // buscar, reemplaze el texto seleccionado por el texto del
                // cuadro de texto.
                if (mMain.RichTextBox.SelectedText.Length != 0)
                {
                    mMain.RichTextBox.SelectedText = txtReplacementText.Text;
                }

                var _StringStart = default(int);

                // Buscar la siguiente ocurrencia de la cadena.
                System.StringComparison compType;
                if ((this.chkMatchCase.Checked))
                {
                    compType = System.StringComparison.Ordinal;
                }
                else
                {
                    compType = System.StringComparison.OrdinalIgnoreCase;
                }
                // Searches from index 0 again, so with "cat cat", term "cat", replacement "dog"
                // and the first "cat" selected, the text becomes "dog cat" and the match at 4 is
                // selected.
                _StringStart = mMain.RichTextBox.Text.IndexOf(txtSearchTerm.Text, compType);

                // Si se puede encontrar la cadena...
                if (_StringStart < 0)
                {
                    System.Windows.Forms.MessageBox.Show("String: " + txtSearchTerm.Text.ToString() + " not found", "No Matches", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    // Seleccionarlo simplemente
                    mMain.RichTextBox.Select(_StringStart, txtSearchTerm.Text.Length);
                }
                mMain.RichTextBox.ScrollToCaret();

                // Necesario para impedir que el programa principal use el comando
                // Buscar texto.
                mMain.Focus();
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());


                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }

        /// <summary>
        /// Replaces every occurrence left to right through the selection, so each edit goes through
        /// the RichTextBox.
        /// </summary>
        private void btnReplaceAll_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                System.StringComparison compType;
                if ((this.chkMatchCase.Checked))
                {
                    compType = System.StringComparison.Ordinal;
                }
                else
                {
                    compType = System.StringComparison.OrdinalIgnoreCase;
                }
                // Both strings are trimmed here, so leading and trailing spaces in either box are
                // ignored; an empty trimmed term skips the loop entirely.
                var _Term = txtSearchTerm.Text.Trim();
                var _Replacement = txtReplacementText.Text.Trim();
                var _Pos = _Term.Length == 0 ? -1 : mMain.RichTextBox.Text.IndexOf(_Term, compType);
                while (_Pos >= 0)
                {
                    mMain.RichTextBox.Select(_Pos, _Term.Length);
                    mMain.RichTextBox.SelectedText = _Replacement;
                    // Skipping past the inserted text keeps a replacement that contains the term
                    // from being matched again; e.g. term "a", replacement "aa", text "aXa"
                    // becomes "aaXaa", and the next search starts at 5 and returns -1.
                    _Pos += _Replacement.Length;
                    // Stops once the position is past the end, since IndexOf throws for a start
                    // index beyond Text.Length; a position equal to the length is still allowed
                    // and just returns -1.
                    _Pos = _Pos > mMain.RichTextBox.Text.Length ? -1 : mMain.RichTextBox.Text.IndexOf(_Term, _Pos, compType);
                }
                // Selects the first occurrence of the untrimmed replacement anywhere in the text,
                // which need not be one of the replaced spots; with no occurrence, the selection
                // stays where the loop left it.
                var _StringStart = mMain.RichTextBox.Text.IndexOf(txtReplacementText.Text, compType);
                if (_StringStart >= 0)
                    mMain.RichTextBox.Select(_StringStart, txtReplacementText.Text.Length);
                mMain.RichTextBox.ScrollToCaret();

                // Necesario para impedir que el programa principal use el comando
                // Buscar texto.
                mMain.Focus();
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());


                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error");
            }
        }


        /// <summary>
        /// Re-enabled only by a successful Find, so a new term must be found from the top before
        /// Find Next works.
        /// </summary>
        private void txtSearchTerm_TextChanged(System.Object sender, System.EventArgs e)
        {
            // Deshabilitar el comando Buscar siguiente.
            picFindNext.Enabled = false;
        }

        /// <summary>
        /// Closes the dialog; the owner's text keeps whatever edits were made.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

}

using System;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Keyboards
{
    /// <summary>
    /// Asks for one text value (an object name, a variable value, a format name). The characters
    /// in caracteresNoPermitidos cannot be typed and are dropped from pasted text; longitudMaxima
    /// limits the length (0 means no limit). With verMultilinea the user may tick "multi-line" and
    /// write several lines, read back through getMultilinea. SalirYGuardar tells whether accept was
    /// pressed; valor holds the text.
    /// </summary>
    public partial class frmKeyboard : Form
    {
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        private char[] caracteresNoPermitidos;

        public string valor;

        public bool SalirYGuardar;

        public frmKeyboard(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, string titulo, string valorInicial, bool verMultilinea, char[] caracteresNoPermitidos, int longitudMaxima)
        {
            InitializeComponent();
            this.KeyPreview = true;
            this.ctrl = ctrl;
            this.caracteresNoPermitidos = caracteresNoPermitidos ?? new char[0];
            this.Text = titulo;
            this.lblTitulo.Text = titulo;
            this.chkMultilinea.Text = ctrl.Traductor("Frm_Keyboard_Multiline");
            this.chkMultilinea.Visible = verMultilinea;
            if (longitudMaxima > 0)
            {
                this.txtValor.MaxLength = longitudMaxima;
            }
            this.valor = valorInicial ?? string.Empty;
            this.txtValor.Text = this.valor;
            this.SalirYGuardar = false;
        }

        public string getValue()
        {
            return this.valor;
        }

        public bool getMultilinea()
        {
            return this.chkMultilinea.Visible && this.chkMultilinea.Checked;
        }

        private void chkMultilinea_CheckedChanged(object sender, EventArgs e)
        {
            this.txtValor.Multiline = this.chkMultilinea.Checked;
            this.txtValor.AcceptsReturn = this.chkMultilinea.Checked;
            this.txtValor.Height = this.chkMultilinea.Checked ? 90 : 26;
        }

        private void txtValor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Array.IndexOf(this.caracteresNoPermitidos, e.KeyChar) >= 0)
            {
                e.Handled = true;
            }
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            string texto = this.txtValor.Text;
            for (int i = 0; i < this.caracteresNoPermitidos.Length; i++)
            {
                texto = texto.Replace(this.caracteresNoPermitidos[i].ToString(), string.Empty);
            }
            this.valor = texto;
            this.SalirYGuardar = true;
            this.Close();
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            this.SalirYGuardar = false;
            this.Close();
        }

        private void frmKeyboard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                picCancel_Click(null, null);
            }
            else if (e.KeyCode == Keys.Return && !this.txtValor.Multiline)
            {
                e.SuppressKeyPress = true;
                picAccept_Click(null, null);
            }
        }
    }
}

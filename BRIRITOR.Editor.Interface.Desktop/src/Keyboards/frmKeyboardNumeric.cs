using System;
using System.Globalization;
using System.Windows.Forms;

namespace BRIRITOR.Editor.Interface.Desktop.Keyboards
{
    /// <summary>
    /// Asks for one number between valorMinim and valorMaxim (set by the caller before
    /// ShowDialog). Either '.' or ',' is taken as the decimal separator. Accept keeps the dialog
    /// open, with the allowed range shown, while the text is not a number in range. SalirYGuardar
    /// tells whether a value was accepted; getValue returns it.
    /// </summary>
    public partial class frmKeyboardNumeric : Form
    {
        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;

        /// <summary>
        /// Name of the screen or value that asked (for example "canvasWidth").
        /// </summary>
        private string origen;

        private double valor;

        public double valorMaxim = double.MaxValue;

        public double valorMinim = double.MinValue;

        public bool SalirYGuardar;

        public frmKeyboardNumeric(string titulo, string valorInicial, BRIRITOR.Editor.Control.ctrlPrincipal ctrl, string origen, string subtitulo = "")
        {
            InitializeComponent();
            this.KeyPreview = true;
            this.ctrl = ctrl;
            this.origen = origen;
            this.Text = titulo;
            this.lblTitulo.Text = titulo;
            this.lblSubtitulo.Text = subtitulo;
            this.txtValor.Text = valorInicial;
            this.SalirYGuardar = false;
        }

        public double getValue()
        {
            return this.valor;
        }

        /// <summary>
        /// Reads the text as a number with the current culture, after turning either separator
        /// into the culture's own.
        /// </summary>
        private bool LeerValor(out double numero)
        {
            string separador = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string texto = this.txtValor.Text.Trim().Replace(".", separador).Replace(",", separador);
            return double.TryParse(texto, NumberStyles.Float, CultureInfo.CurrentCulture, out numero);
        }

        private void txtValor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',' && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            double numero;
            if (LeerValor(out numero) && numero >= this.valorMinim && numero <= this.valorMaxim)
            {
                this.valor = numero;
                this.SalirYGuardar = true;
                this.lblRango.Text = string.Empty;
                this.Close();
            }
            else
            {
                this.lblRango.Text = this.valorMinim.ToString() + " - " + this.valorMaxim.ToString();
            }
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            this.SalirYGuardar = false;
            this.Close();
        }

        private void frmKeyboardNumeric_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                picCancel_Click(null, null);
            }
            else if (e.KeyCode == Keys.Return)
            {
                e.SuppressKeyPress = true;
                picAccept_Click(null, null);
            }
        }
    }
}

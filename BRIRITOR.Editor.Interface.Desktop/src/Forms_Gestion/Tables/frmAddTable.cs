using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Gestion.Tables
{
    /// <summary>
    /// Asks for a new table: rows and columns (typed or picked on the pnlAgregarTabla grid), width,
    /// height and line width in millimetres. FormMain draws the table from these values, or takes
    /// imagenEditada when the advanced editor (frmAdvancedTablecs) was used (editada).
    /// </summary>
    public partial class frmAddTable : Form
    {
        public Control.ctrlPrincipal ctrl;
        public bool SalirYGuardar;
        public int rows;
        public int columns;
        public double tableWidth;
        public double tableHeight;
        public double LineWidth;
        public bool editada;
        public Bitmap imagenEditada;
        /// <summary>Widest table in mm (the canvas width less the margins).</summary>
        private int anchoMaximo;

        public frmAddTable(Control.ctrlPrincipal ctrl, int rows, int columns, int anchoMaximo)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            this.rows = rows;
            this.columns = columns;
            this.anchoMaximo = anchoMaximo;
            this.tableWidth = anchoMaximo;
            this.tableHeight = 20;
            this.LineWidth = 0.5;
            txtFilas.Text = rows.ToString();
            txtColumnas.Text = columns.ToString();
            txtAncho.Text = tableWidth.ToString(CultureInfo.InvariantCulture);
            txtAlto.Text = tableHeight.ToString(CultureInfo.InvariantCulture);
            txtGrosor.Text = LineWidth.ToString(CultureInfo.InvariantCulture);
            pnlTabla.dibujarTaulaEvent += new frmTableAllergensControls.pnlAgregarTabla.DibujarTaula(pnlTabla_dibujarTaula);
            ConfigurarIdiomas();
        }

        private void ConfigurarIdiomas()
        {
            lblFilas.Text = ctrl.Traductor("Frm_Add_Table_Row_Number");
            lblColumnas.Text = ctrl.Traductor("Frm_Add_Table_Num,ber_Column");
        }

        private void pnlTabla_dibujarTaula(Int32 filas, Int32 columnas)
        {
            txtFilas.Text = filas.ToString();
            txtColumnas.Text = columnas.ToString();
        }

        private static bool LeerMilimetros(string texto, out double valor)
        {
            return double.TryParse(texto.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out valor) && valor > 0;
        }

        /// <summary>
        /// Copies the boxes into the public fields. Rows and columns must be whole numbers of at
        /// least 1 and the sizes positive, with the width no wider than anchoMaximo; otherwise the
        /// user is told and nothing is taken.
        /// </summary>
        private bool LeerValores()
        {
            int filas, columnas;
            double ancho, alto, grosor;
            if (int.TryParse(txtFilas.Text.Trim(), out filas) && filas >= 1
                && int.TryParse(txtColumnas.Text.Trim(), out columnas) && columnas >= 1
                && LeerMilimetros(txtAncho.Text, out ancho) && ancho <= anchoMaximo
                && LeerMilimetros(txtAlto.Text, out alto)
                && LeerMilimetros(txtGrosor.Text, out grosor))
            {
                rows = filas;
                columns = columnas;
                tableWidth = ancho;
                tableHeight = alto;
                LineWidth = grosor;
                return true;
            }
            frmMensajeUnicoOk frm = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"), "Rows and columns: 1 or more. Width (up to " + anchoMaximo + " mm), height and line width: millimetres greater than 0.", 1, true);
            frm.ShowDialog();
            return false;
        }

        private void picAccept_Click(object sender, EventArgs e)
        {
            if (!LeerValores())
                return;
            SalirYGuardar = true;
            Close();
        }

        private void picCancel_Click(object sender, EventArgs e)
        {
            SalirYGuardar = false;
            Close();
        }

        /// <summary>
        /// Opens the advanced editor on the current values; if it is accepted its picture is the
        /// table and this dialog closes as accepted.
        /// </summary>
        private void btnAvanzado_Click(object sender, EventArgs e)
        {
            if (!LeerValores())
                return;
            frmAdvancedTablecs frm = new frmAdvancedTablecs(ctrl, rows, columns, tableWidth, tableHeight, LineWidth, null);
            frm.ShowInTaskbar = false;
            frm.ShowDialog();
            if (frm.salirYGuardar)
            {
                editada = true;
                imagenEditada = frm.imagenEditada;
                SalirYGuardar = true;
                Close();
            }
        }

        private void frmAddTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                picCancel_Click(null, null);
            else if (e.KeyCode == Keys.Enter)
                picAccept_Click(null, null);
        }
    }
}

using System;
using System.Globalization;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion
{
    /// <summary>
    /// Clase UserControl para las propiedades del CIRCULO (ancho de linea, ancho, alto, nombre y
    /// relleno), igual que pnlInfoFrame para el marco. Las medidas del circulo ya llegan en
    /// milimetros: FormMain las convierte antes de abrir las propiedades.
    /// </summary>
    public partial class pnlInfoCercle : UserControl
    {
        #region Atributos
        private ctrlPrincipal ctrl;
        private CercleAplink objCercle;
        #endregion

        #region Propiedades
        /// <summary>
        /// Filled by guardarEnPropiedades from the text fields.
        /// </summary>
        public double pLineWidth { get; set; }
        public double pCercleWidth { get; set; }
        public double pCercleHeight { get; set; }
        public string pName { get; set; }
        public bool pRellenoHR { get; set; }
        #endregion

        #region constructores
        public pnlInfoCercle(CercleAplink objeto, ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.objCercle = objeto;
            this.ctrl = ctrl;
            this.ConfigurarIdiomas();
            this.AplicarValores();
            this.ComprobarHR();
        }
        #endregion

        #region Metodos Privados

        /// <summary>
        /// Muestra los valores del circulo en los campos.
        /// </summary>
        private void AplicarValores()
        {
            txtValueLineWidth.Text = Math.Round(objCercle.LineWidth, 2).ToString();
            txtValueCercleHeight.Text = Math.Round(objCercle.CercleHeight, 2).ToString();
            txtValueCercleWidth.Text = Math.Round(objCercle.CercleWidth, 2).ToString();
            txtValueName.Text = objCercle.Name != null ? objCercle.Name : String.Empty;

            if (objCercle.HRrelleno == false)
            {
                picShapeFill.Tag = "off";
                picShapeFill.BackgroundImage = Resources.switch_x;
            }
            else
            {
                picShapeFill.Tag = "on";
                picShapeFill.BackgroundImage = Resources.switch_ok;
            }
            this.guardarEnPropiedades();
        }

        private void ConfigurarIdiomas()
        {
            lblLineWidth.Text = ctrl.Traductor("Frm_Prop_Frame_Width_Line");
            lblCercleHeigth.Text = ctrl.Traductor("Frm_Prop_Frame_Height");
            lblCercleWidth.Text = ctrl.Traductor("Frm_Prop_Frame_Width");
            lblName.Text = ctrl.Traductor("Frm_Prop_Frame_Name");
        }

        /// <summary>
        /// Pasa lo escrito en los campos a las propiedades. Un valor que no sea positivo se
        /// cambia por 1 y se avisa, como en pnlInfoFrame.
        /// </summary>
        public void guardarEnPropiedades()
        {
            try
            {
                pLineWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueLineWidth.Text));
                pCercleHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueCercleHeight.Text));
                pCercleWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueCercleWidth.Text));

                bool corregido = false;
                if (pLineWidth <= 0) { pLineWidth = 1; corregido = true; }
                if (pCercleHeight <= 0) { pCercleHeight = 1; corregido = true; }
                if (pCercleWidth <= 0) { pCercleWidth = 1; corregido = true; }
                if (corregido)
                {
                    frmMensajeUnicoOk msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Frame_ERRORS"), ctrl.Traductor("Frm_Prop_Frame_Error_Conversion"), 1);
                    msj.ShowDialog();
                }

                pName = txtValueName.Text;
                this.pRellenoHR = !(picShapeFill.Tag == null || picShapeFill.Tag.Equals("off"));
            }
            catch
            {
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Frame_ERRORS"), ctrl.Traductor("Frm_Prop_Frame_Error_Conversion"), 1);
                mensaje.ShowDialog();
            }
        }

        /// <summary>
        /// Digits, control keys and one decimal separator of the current culture.
        /// </summary>
        private void txtValorNumerico_KeyPress(object sender, KeyPressEventArgs e)
        {
            char decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (e.KeyChar.Equals(decimalSeparator))
            {
                e.Handled = ((TextBox)sender).Text.Contains(Convert.ToString(decimalSeparator));
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtValueName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals(Convert.ToChar(" ")))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The fill toggle is offered only for laser printers, as for frames.
        /// </summary>
        private void ComprobarHR()
        {
            bool ver = ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo;
            this.lblShapeFill.Visible = ver;
            this.picShapeFill.Visible = ver;
            this.pnlLine.Size = new System.Drawing.Size(1, ver ? 300 : 250);
        }

        private void picShapeFill_Click(object sender, EventArgs e)
        {
            if (picShapeFill.Tag == null || picShapeFill.Tag.Equals("off"))
            {
                picShapeFill.Tag = "on";
                picShapeFill.BackgroundImage = Resources.switch_ok;
            }
            else
            {
                picShapeFill.Tag = "off";
                picShapeFill.BackgroundImage = Resources.switch_x;
            }
        }
        #endregion
    }
}

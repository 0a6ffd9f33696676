/*
 * Shows and edits the properties of one frame object. The constructor keeps the frame and the
 * controller, sets the label texts from `ctrl.Traductor`, and fills the boxes from the frame. It
 * then shows the shape-fill switch only for the `Externo` printer type. `AplicarValores` writes
 * rounded values into the text boxes, then calls `guardarEnPropiedades`, which parses them back
 * into the public `p*` properties and replaces zero or negative sizes. The switch state lives in
 * `picShapeFill.Tag` as "on" or "off": the click handler flips it and `guardarEnPropiedades` reads
 * it. The key-press handlers limit the numeric boxes to digits, control keys and one decimal
 * separator, and block spaces in the name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion
{
    /// <summary>
    /// Clase UserControl para las propiedades del FRAME
    /// </summary>
    public partial class pnlInfoFrame : System.Windows.Forms.UserControl
    {
        #region Atributos
        /// <summary>
        /// Controlador principal de la aplicación
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Objeto frame cuyas propiedades se editan
        /// </summary>
        private FrameAplink objFrame;
        #endregion

        #region Propiedades

        /// <summary>
        /// Propiedad para guardar el valor del LineWidth del frame.
        /// </summary>
        public double pLineWidth { get; set; }
        /// <summary>
        /// These values are only as current as the last call to `guardarEnPropiedades`, which
        /// overwrites them from the text boxes, not from `objFrame`.
        /// </summary>
        public double pFrameWidth { get; set; }
        public double pFrameHeight { get; set; }
        public string pName { get; set; }
        public bool pRellenoHR { get; set; }
        #endregion

        #region constructores

        /// <summary>
        /// Constructor de la clase.
        /// </summary>
        public pnlInfoFrame(FrameAplink objeto, ctrlPrincipal ctrl)
        {
            // Must run first, because every later step writes to controls that
            // `InitializeComponent` creates.
            InitializeComponent();
            this.objFrame = objeto;
            this.ctrl = ctrl;
            this.ConfigurarIdiomas();
            this.AplicarValores();
            // Runs after `InitializeComponent` so that it overrides the designer defaults: switch
            // hidden, divider 250 high.
            this.ComprobarHR();
        }
        #endregion

        #region Metodos Privados

        /// <summary>
        /// Método que aplica los cálculos y muestra los valores en los campos.
        /// </summary>
        private void AplicarValores()
        {
            // The width and height are recomputed only when the dictionary has exactly four
            // entries, and the result is written back onto `objFrame` itself. Otherwise the
            // frame's stored `FrameWidth` and `FrameHeight` are shown unchanged.
            if (objFrame.dicCuadradPorCanvas != null && objFrame.dicCuadradPorCanvas.Count == 4)
            {
                // Both "height" and "width" keys must be present, and their text must parse as a
                // number in the current culture.
                double height = Convert.ToDouble(objFrame.dicCuadradPorCanvas["height"].ToString());
                double width = Convert.ToDouble(objFrame.dicCuadradPorCanvas["width"].ToString());
                // Worked example: a width of 409 gives 409 * 25.4 / 102.25 = 101.6; a width of
                // 102.25 gives exactly 25.4.
                objFrame.FrameWidth = (width * 25.4) / 102.25;
                objFrame.FrameHeight = (height * 25.4) / 102.25;

                    if (objFrame.HRrelleno == false)
                    {
                        picShapeFill.Tag = "off";
                        picShapeFill.BackgroundImage = Resources.switch_x;
                    }
                    else
                    {
                        picShapeFill.Tag = "on";
                        picShapeFill.BackgroundImage = Resources.switch_ok;
                    }
            }

            //LineWidth
            double LineWidht = (objFrame.LineWidth);
            double RoundLine = Convert.ToDouble(objFrame.LineWidth);
         
            // Rounds to two decimals and formats with the current culture, so the separator
            // matches what the key-press handlers accept. For example, 1.23456 shows as "1.23", or
            // "1,23" where the separator is a comma.
            txtValueLineWidth.Text = Math.Round(RoundLine, 2).ToString();

            //Height
            double heigth = (objFrame.FrameHeight);
            double RoundHeight = Convert.ToDouble(objFrame.FrameHeight);
            txtValueFrameHeight.Text = Math.Round(RoundHeight, 2).ToString();

            //Width
            double frameWidth = (objFrame.FrameWidth);
            double RoundWidth = Convert.ToDouble(objFrame.FrameWidth);
            txtValueFrameWidth.Text = Math.Round(RoundWidth, 2).ToString();

            //ValueName
            if (objFrame.Name != null)
            {
                // A null name is shown as an empty box. `guardarEnPropiedades` then stores it as
                // an empty string, not null.
                txtValueName.Text = objFrame.Name.ToString();
            }
            else
            {
                txtValueName.Text = String.Empty; ;
            }

            // This block runs whether or not the canvas dictionary was used, so it decides the
            // final switch state. It also keeps `pRellenoHR` equal to `HRrelleno`.
            if (objFrame.HRrelleno == false)
            {
                picShapeFill.Tag = "off";
                picShapeFill.BackgroundImage = Resources.switch_x;
                this.pRellenoHR = false;
            }
            else
            {
                picShapeFill.Tag = "on";
                picShapeFill.BackgroundImage = Resources.switch_ok;
                this.pRellenoHR = true;
            }

            // Parses the just-displayed text back, so the public properties start out matching the
            // boxes. A stored size of 0 comes back as 50.
            this.guardarEnPropiedades();
        }

        /// <summary>
        /// Aplica el idioma a los label's dependiendo del idioma.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            lblLineWidth.Text = ctrl.Traductor("Frm_Prop_Frame_Width_Line");    // "Line width"
            lblFrameHeigth.Text = ctrl.Traductor("Frm_Prop_Frame_Height");      // "Frame height"
            lblFrameWidth.Text = ctrl.Traductor("Frm_Prop_Frame_Width");        // "Frame width"
            lblName.Text = ctrl.Traductor("Frm_Prop_Frame_Name"); //  "Name";
        }

        /// <summary>
        /// 
        /// Método que coge de los atributos lo que haya en los campos de ahi mismo y lo guarda en los atributos locales
        /// </summary>
        public void guardarEnPropiedades()
        {
            // Any exception during conversion jumps to the catch block. Properties assigned before
            // the failing line keep their new values; the rest, including `pName` and
            // `pRellenoHR`, keep their old ones.
            try
            {
                //LineWidht
                pLineWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueLineWidth.Text));
                //Frame height
                pFrameHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueFrameHeight.Text));
                //Frame width
                pFrameWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueFrameWidth.Text));

                // A zero width or height is taken as unset and replaced by 50, and the box is
                // updated to match. For example, a width box of "0" becomes `pFrameWidth` 50 and
                // shows "50". A zero line width is not treated this way; it falls through to the
                // check below.
                if (pFrameHeight == 0)
                {
                    pFrameHeight = 50;
                    this.txtValueFrameHeight.Text = pFrameHeight.ToString();

                }
                if (pFrameWidth == 0)
                {
                    pFrameWidth = 50;
                    this.txtValueFrameWidth.Text = pFrameWidth.ToString();
                }

                // At most one dialog appears, even if several values fail. Each failing check
                // builds the same message, so the last one built is shown.
                frmMensajeUnicoOk msj = null;

                // Zero or negative values become 1. Width and height only reach this check when
                // they are negative, since a zero was already replaced by 50.
                if (pLineWidth <= 0)
                {
                    msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Frame_ERRORS"), ctrl.Traductor("Frm_Prop_Frame_Error_Conversion"), 1);  //ERRORS //"Error al convertir el ancho de la línea. El ancho será 1"
                    pLineWidth = 1;
                }
                if (pFrameHeight <= 0)
                {
                    msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Frame_ERRORS"), ctrl.Traductor("Frm_Prop_Frame_Error_Conversion"), 1); //  "Error al convertir el alto. El alto será 1"
                    pFrameHeight = 1;
                }
                if (pFrameWidth <= 0)
                {
                    msj = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Frame_ERRORS"), ctrl.Traductor("Frm_Prop_Frame_Error_Conversion"), 1); //  "Error al convertir el ancho. El ancho será 1"
                    pFrameWidth = 1;
                }
                if (msj != null)
                {
                    msj.ShowDialog();
                }
             
                pName = txtValueName.Text;

                // A null `Tag` counts as off, matching the click handler.
                if (picShapeFill.Tag == null || picShapeFill.Tag.Equals("off"))
                {
                    this.pRellenoHR = false;
                }
                else
                {
                    this.pRellenoHR = true;
                }


            }
            catch
            {
                // Only one generic conversion message is shown, and the properties may be left
                // partly updated.
                frmMensajeUnicoOk mensaje = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Frame_ERRORS"), ctrl.Traductor("Frm_Prop_Frame_Error_Conversion"), 1); //ERRORS  //"Error al convertir."
                mensaje.ShowDialog();
            }
        }

        /// <summary>
        /// Evento para comprobar los keyPress del teclado en el txtLineWidthValue
        /// </summary>
        private void txtValueLineWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the first character of the current culture's separator, for example "," under
            // es-ES. Any other character, including a minus sign, is rejected, so negative values
            // cannot be typed.
            char decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                // permite the B::ckspace key 
                e.Handled = false;
            }
            else if (e.KeyChar.Equals(decimalSeparator))
            {
                // Only one separator is allowed: it is accepted only if the box does not already
                // contain one.
                if (!txtValueLineWidth.Text.Contains(Convert.ToString(decimalSeparator)))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Evento para comprobar los keyPress del teclado en el txtFrameWidthValue
        /// </summary>
        private void txtValueFrameWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filtering as the line-width box, applied to the frame-width text.
            char decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                // permite the B::ckspace key 
                e.Handled = false;
            }
            else if (e.KeyChar.Equals(decimalSeparator))
            {
                if (!txtValueFrameWidth.Text.Contains(Convert.ToString(decimalSeparator)))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Evento para comprobar los keyPress del teclado en el txtFrameHeight
        /// </summary>
        private void txtValueFrameHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filtering as the line-width box, applied to the frame-height text.
            char decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            if (char.IsDigit(e.KeyChar))
            {
                e.Handled = false;
            }
            else if (char.IsControl(e.KeyChar))
            {
                // permite the B::ckspace key 
                e.Handled = false;
            }
            else if (e.KeyChar.Equals(decimalSeparator))
            {
                if (!txtValueFrameHeight.Text.Contains(Convert.ToString(decimalSeparator)))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtValueName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the space key is blocked; every other character is accepted in the name.
            if (e.KeyChar.Equals(Convert.ToChar(" ")))
            {
                e.Handled = true;
            }
        }

        private void ComprobarHR()
        {
            // For `Externo` machines, the shape-fill label and switch are shown and the divider
            // grows from 250 to 300. At 300 it runs from y 10 to 310, past the switch's bottom
            // edge at 306.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
            {
                this.lblShapeFill.Visible = true;
                this.picShapeFill.Visible = true;
                this.pnlLine.Size = new System.Drawing.Size(1, 300);
            }
            else
            {
                this.lblShapeFill.Visible = false;
                this.picShapeFill.Visible = false;
                this.pnlLine.Size = new System.Drawing.Size(1, 250);
            }
        }

        private void picShapeFill_Click(object sender, EventArgs e)
        {
            // Flips the state stored in `Tag` and swaps the image to match. A null `Tag` counts as
            // off, so the first click turns the switch on. The new state reaches `pRellenoHR` only
            // when `guardarEnPropiedades` runs; neither this handler nor that method writes it to
            // `objFrame`.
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

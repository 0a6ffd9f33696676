/*
 * A settings panel for one machine's print speed, cell delay, print direction and encoder switch.
 * Each constructor builds the controls, sets ctrl and translates the labels, then loads starting
 * values. Those values come either from the BaseMachine or from fixed defaults. The picture-box
 * click handlers keep each Tag, image and property in step. Callers run
 * GuardarValoresEnPropiedades to parse and range-check the text boxes before reading pVelocidad
 * and pDelay, catching the translated exception it throws on bad values.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.pnlSpecialNewPrinter
{
    public partial class formSpecialAplink : UserControl
    {
        #region Constructor

        /// <summary>
        /// InitializeComponent must run first so the labels and text boxes exist, and ctrl must be
        /// assigned before ConfigurarIdiomas, which calls ctrl.Traductor.
        /// </summary>
        public formSpecialAplink(ctrlPrincipal ctrl)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            ConfigurarIdiomas();
            CargarValoresIniciales();
        }

        public formSpecialAplink(ctrlPrincipal ctrl, BaseMachine maquina)
        {
            InitializeComponent();
            this.ctrl = ctrl;

            // Assigned before CargarValoresIniciales so that method takes the machine branch
            // instead of the fixed defaults.
            pmaquina = maquina;

            ConfigurarIdiomas();
            CargarValoresIniciales();
        }

        private void CargarValoresIniciales()
        {
            if (pmaquina != null)
            {
                // A zero is treated as unset and replaced on the machine object itself, so the
                // passed BaseMachine is changed just by opening this panel.
                if (pmaquina.PRINT_SPEED == 0) {
                    pmaquina.PRINT_SPEED = 10;
                }

                if (pmaquina.CELL_DELAY == 0) {
                    pmaquina.CELL_DELAY = 50;
                }

                txtValueVelocidad.Text = pmaquina.PRINT_SPEED.ToString();
                txtValueRetrasoDisparo.Text = pmaquina.CELL_DELAY.ToString();

                // A direction other than "DI" falls into the else branch below and is shown and
                // stored as "ID".
                if (pmaquina.PRINT_DIRECTION != null) {
                    picDireccion.Tag = pmaquina.PRINT_DIRECTION.ToString();
                }
                else {
                    picDireccion.Tag = "DI";
                }

                // The Tag is compared with "True" below and then rewritten as lowercase "true" or
                // "false", the form picEncoder_Click tests.
                picEncoder.Tag = pmaquina.ENCODER.ToString();

                //dirección de impresión
                if (picDireccion.Tag.Equals("DI"))
                {
                    picDireccion.Tag = "DI";
                    pDireccion = "DI";
                    picDireccion.BackgroundImage = Resources.DI;
                }
                else
                {
                    picDireccion.Tag = "ID";
                    pDireccion = "ID";
                    picDireccion.BackgroundImage = Resources.ID;
                }

                //encoder
                if (picEncoder.Tag.Equals("True"))
                {
                    // Lowercase is required because picEncoder_Click checks for "true"; leaving
                    // "True" would make the first click keep the switch on.
                    picEncoder.Tag = "true";
                    picEncoder.BackgroundImage = Resources.switch_ok;
                    pEncoder = true;
                }
                else
                {
                    picEncoder.Tag = "false";
                    picEncoder.BackgroundImage = Resources.switch_x;
                    pEncoder = false;
                }

            }
            else
            {
                // With no machine the designer text values are overwritten with 30 and 10.
                txtValueVelocidad.Text = "30";
                txtValueRetrasoDisparo.Text = "10";

                //dirección de impresión
                picDireccion.Tag = "DI";
                // Setting the Tag to "DI" and calling the click handler flips it, so the start
                // state is "ID" with the ID image. Null arguments work because the handler ignores
                // them.
                picDireccion_Click(null, null);

                //encoder
                picEncoder.Tag = "true";
                // Same toggle trick: Tag "true" becomes "false", so the encoder starts off with
                // the switch_x image, replacing the designer's switch_ok.
                picEncoder_Click(null, null);
            }
        }

        private void ConfigurarIdiomas()
        {
            lblVelocidad.Text = ctrl.Traductor("Frm_Special_Aplink_Line_speed");
            lblDireccion.Text = ctrl.Traductor("Frm_Special_Aplink_Address");
            lblDelay.Text = ctrl.Traductor("Frm_Special_Aplink_Cell_delay");
            lblEncoder.Text = ctrl.Traductor("Frm_Special_Aplink_Encoder");
        }
        #endregion

        #region Propiedades
        public bool pEncoder { get; set; }
        public bool pImagenInvertida { get; set; }
        public string pDireccion { get; set; }
        public double pLongitud { get; set; }
        public double pVelocidad { get; set; }
        public double pDelay { get; set; }
        public BaseMachine pmaquina { get; set; }
        #endregion
        #region Metodos
        public void GuardarValoresEnPropiedades()
        {
            pVelocidad = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueVelocidad.Text));
            pDelay = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueRetrasoDisparo.Text));
            if (pVelocidad > 300 || pVelocidad < 0.1)
            {
                throw new Exception(ctrl.Traductor("Frm_Special_Aplink_Line_speed") + ", " + String.Format(ctrl.Traductor("Frm_Special_Aplink_Between"), "300", "0.1"));
            }
            if (pDelay > 999 || pDelay < 0.1)
            {
                throw new Exception(ctrl.Traductor("Frm_Special_Aplink_Cell_delay") + ", " + String.Format(ctrl.Traductor("Frm_Special_Aplink_Between"), "999", "0.1"));
            }
        }
        #endregion

        /// <summary>
        /// Lets through digits, control keys such as Backspace, and the current culture's decimal
        /// separator; every other key is blocked.
        /// </summary>
        private void txtValueLongitud_KeyPress(object sender, KeyPressEventArgs e)
        {
            char dS = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            //si el texto es un dígito:
            bool d = Char.IsDigit(e.KeyChar);

            if (d)
            {
                e.Handled = false;
                return;
            }

            //teclas de control:
            bool c = Char.IsControl(e.KeyChar);

            if (c)
            {
                e.Handled = false;
                return;
            }

            //en caso de no ser ninguno de los anteriores lo bloqueamos
            if (!e.KeyChar.Equals(dS))
                e.Handled = true;
        }

        /// <summary>
        /// Allows at most one decimal place. The loop counts the characters after the separator,
        /// e.g. "12,5" with a comma separator gives decCantidad 1, so a further digit is refused.
        /// </summary>
        private void txtValueVelocidad_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (sender is Control.ColoresTextBox.TextBoxCustomize)
            {

                char dS = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

                bool decSinAsignar = false;
                Int32 decCantidad = 0;

                for (int i = 0; i < ((Control.ColoresTextBox.TextBoxCustomize)sender).Text.Length; i++)
                {
                    if (((Control.ColoresTextBox.TextBoxCustomize)sender).Text[i] == dS)
                        decSinAsignar = true;
                    else
                    {
                        if (decSinAsignar)
                            decCantidad++;
                    }
                }

                if (Char.IsDigit(e.KeyChar) && decCantidad < 1)
                {
                    e.Handled = false;
                    return;

                }

                if (Char.IsControl(e.KeyChar))
                {
                    e.Handled = false;
                    return;
                }

                // A separator is accepted only if the text has none yet, so at most one can be
                // typed.
                if (e.KeyChar.Equals(dS))
                {
                    if (!((Control.ColoresTextBox.TextBoxCustomize)sender).Text.Contains(Convert.ToString(dS)))
                    {
                        e.Handled = false;
                        return;
                    }

                    e.Handled = true;
                    return;
                }

                // Any key not accepted above is blocked.
                if (decSinAsignar && decCantidad >= 1)
                    e.Handled = true;
                else
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Whether the key is blocked is decided entirely by the return value of
        /// ctrl.txtSinDecimales_KeyPress.
        /// </summary>
        private void txtRetrasoDisparo_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ctrl.txtSinDecimales_KeyPress(sender, e);
        }

        /// <summary>
        /// Toggles between "DI" and "ID", updating Tag, pDireccion and the image together; a Tag
        /// holding neither value is left unchanged.
        /// </summary>
        private void picDireccion_Click(object sender, EventArgs e)
        {
            //dirección de impresión
            if (picDireccion.Tag.Equals("DI"))
            {
                picDireccion.Tag = "ID";
                pDireccion = "ID";
                picDireccion.BackgroundImage = Resources.ID;
            }
            else if (picDireccion.Tag.Equals("ID"))
            {
                picDireccion.Tag = "DI";
                pDireccion = "DI";
                picDireccion.BackgroundImage = Resources.DI;
            }
        }

        /// <summary>
        /// Any Tag other than "true", including "false", switches the encoder on.
        /// </summary>
        private void picEncoder_Click(object sender, EventArgs e)
        {
            //encoder
            if (picEncoder.Tag.Equals("true"))
            {
                picEncoder.Tag = "false";
                picEncoder.BackgroundImage = Resources.switch_x;
                pEncoder = false;
            }
            else
            {
                picEncoder.Tag = "true";
                picEncoder.BackgroundImage = Resources.switch_ok;
                pEncoder = true;
            }
        }
    }
}

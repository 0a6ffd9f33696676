/*
 * Edits a printer's line-trigger settings: it shows values from the basetime, cell, print and lamp
 * objects given to the constructor, lets the user pick one of three trigger modes and toggle an
 * encoder switch, and writes the edits back. Which mode is chosen and whether the encoder is on
 * are kept as "on"/"off" strings in the Tag of the three mode panels and of picEncoderEnabled.
 * cargarPanel sets those Tags and guardarAlCambiar_Click reads them, so the panel is loaded before
 * a save. A successful save raises SalirpanelLine, and also enviarMensajeEnviarFormato when the
 * delay has changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Control.FCPictureBox;
using BRIRITOR.Editor.Domain.Base_Objects.ClassesPrintTIJ;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.TJX.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.panelesDeConfiguracion
{
    public partial class pnlLine : UserControl
    {
        /// <summary>
        /// Settings objects supplied by the caller; guardarAlCambiar_Click writes edited values
        /// straight into them.
        /// </summary>
        TIJBasetime basetime;
        TIJCell cell;
        TIJPrint print;
        TIJLamp lamp;
        ctrlPrincipal ctrl;
        /// <summary>
        /// Set to true only once all four numeric boxes parse, then passed to SalirpanelLine.
        /// </summary>
        public bool salirYGuardar;
        public TJXControl tjx;

        /// <summary>
        /// Raised at the end of a successful save, after every setting has been written.
        /// </summary>
        public delegate void Salir(bool Guardar);
        public event Salir SalirpanelLine;

        /// <summary>
        /// Raised with the translated delay label when the saved delay differs from the stored one.
        /// </summary>
        public delegate void MensajeEnviarFormato(string parametro);
        public event MensajeEnviarFormato enviarMensajeEnviarFormato;

        public pnlLine(ctrlPrincipal ctrl, TIJBasetime basetime, TIJCell cell, TIJPrint print, TIJLamp lamp, TJXControl tjx)
        {
            InitializeComponent();
            this.tjx = tjx;
            this.ctrl = ctrl;
            this.basetime = basetime;
            this.cell = cell;
            this.print = print;
            this.lamp = lamp;
            // CargarIdiomas calls ctrl.Traductor, so ctrl must be assigned before this call.
            CargarIdiomas();
        }

        public void CargarIdiomas()
        {
            lblCellYBaseTimePrintType.Text = ctrl.Traductor("Frm_TIJ_Print_Mode");
            lblCellYBaseTimePrintDelay.Text = ctrl.Traductor("Frm_TIJ_Delay_Print");
            lblCellYBaseTimeSpeed.Text = ctrl.Traductor("Frm_Special_Aplink_Line_speed");
            // The unit suffix is stripped from the translated text because separate unit labels
            // sit beside the text boxes.
            lblCellYBaseTimePeriod.Text = ctrl.Traductor("Frm_TIJ_Continuous_Printing_Type_Time").Replace("(s)", "");
            lblCellYBaseTimeContinuousDistance.Text = ctrl.Traductor("Frm_TIJ_Continuous_Printing_Type_Distance").Replace("(mm)", "");
            lblCellYBaseTimeEncoder.Text = ctrl.Traductor("Frm_TIJ_Encoder_Input_Encoder");
        }

        public void cargarPanel()
        {
            // With no basetime nothing is loaded, and the mode panels and encoder switch keep no
            // Tag.
            if (basetime != null)
            { 
                // Device values are stored in tenths, so the display divides by 10.
                // The tenths digit is shown, so it survives a load and save.
                txtCellYBaseTimeValueSpeed.Text = Convert.ToDouble(Convert.ToDouble(basetime.speed) / 10).ToString();
                txtCellYBaseTimeValueDelay.Text = Convert.ToDouble(Convert.ToDouble(print.delay_right) / 10).ToString();
                // A cell.mode other than 0, 1 or 2 leaves every mode panel unselected.
                if (basetime.mode >= 0)
                {
                    if (cell.mode == 0)
                    {
                        HabilitarFotocelula();
                    }
                    else if (cell.mode == 1)
                    {
                        HabilitarTiempo();
                    }
                    else if (cell.mode == 2)
                    {
                        HabilitarDistancia();
                    }
                }
                // Period and distance are filled even when their mode is not chosen, so switching
                // modes shows the stored value.
                txtCellYBaseTimeValueContinuousPeriod.Text = Convert.ToDouble(Convert.ToDouble(cell.period) / 10).ToString();
                txtCellYBaseTimeValueContinuousDistance.Text = Convert.ToDouble(Convert.ToDouble(cell.distance) / 10).ToString();

                // Mode 0 means encoder off and speed typed by hand; any other mode means encoder
                // on and the speed box is locked.
                if (basetime.mode == 0)
                {
                    picEncoderEnabled.Tag = "off";
                    picEncoderEnabled.BackgroundImage = Resources.switch_x;
                    txtCellYBaseTimeValueSpeed.Enabled = true;

                }
                else
                {
                    picEncoderEnabled.Tag = "on";
                    picEncoderEnabled.BackgroundImage = Resources.switch_ok;
                    txtCellYBaseTimeValueSpeed.Enabled = false;
                }
                // Encoder length and pulses are shown unscaled and their boxes start hidden.
                txtCellYBaseTimeValueLenghtEncoder.Text = basetime.enc_length.ToString();
                txtCellYBaseTimeValuePulsesEncoder.Text = basetime.enc_pulses.ToString();
            }
        }

        public void inhabilitarPrinterType()
        {
            pnlFotocelula.BackColor = Color.FromArgb(216, 216, 216);
            pnlFotocelula.Tag = "off";
            pnlTiempo.BackColor = Color.FromArgb(216, 216, 216);
            pnlTiempo.Tag = "off";
            pnlDistancia.BackColor = Color.FromArgb(216, 216, 216);
            pnlDistancia.Tag = "off";

        }

        /// <summary>
        /// Each Habilitar method calls this first and then re-enables only the box its mode uses.
        /// </summary>
        public void DeshabilitartiempoyDistancia()
        {
            txtCellYBaseTimeValueContinuousDistance.Enabled = false;
            txtCellYBaseTimeValueContinuousPeriod.Enabled = false;
        }

        /// <summary>
        /// Photocell mode uses neither period nor distance, so focus goes to the delay box.
        /// </summary>
        public void HabilitarFotocelula()
        {
            DeshabilitartiempoyDistancia();
            inhabilitarPrinterType();
            pnlFotocelula.BackColor = Color.FromArgb(0, 32, 91);
            pnlFotocelula.Tag = "on";
            pnlTiempo.Tag = "off";
            pnlDistancia.Tag = "off";
            txtCellYBaseTimeValueDelay.Focus();
        }

        public void HabilitarTiempo()
        {
            DeshabilitartiempoyDistancia();
            inhabilitarPrinterType();
            txtCellYBaseTimeValueContinuousPeriod.Enabled = true;
            txtCellYBaseTimeValueContinuousPeriod.Focus();
            pnlTiempo.BackColor = Color.FromArgb(0, 32, 91);
            pnlTiempo.Tag = "on";
            pnlFotocelula.Tag = "off";
            pnlDistancia.Tag = "off";
        }

        public void HabilitarDistancia()
        {
            DeshabilitartiempoyDistancia();
            inhabilitarPrinterType();
            txtCellYBaseTimeValueContinuousDistance.Enabled = true;
            txtCellYBaseTimeValueContinuousDistance.Focus();
            pnlDistancia.BackColor = Color.FromArgb(0, 32, 91);
            pnlDistancia.Tag = "on";
            pnlTiempo.Tag = "off";
            pnlFotocelula.Tag = "off";
        }

        public void guardarAlCambiar_Click()
        {
            double valor;
            // Every field is checked before any is written, so a bad entry leaves all settings
            // unchanged and raises no event; the parsed value itself is discarded.
            if (!double.TryParse(txtCellYBaseTimeValueSpeed.Text, out valor)
                || !double.TryParse(txtCellYBaseTimeValueContinuousPeriod.Text, out valor)
                || !double.TryParse(txtCellYBaseTimeValueContinuousDistance.Text, out valor)
                || !double.TryParse(txtCellYBaseTimeValueDelay.Text, out valor))
            {
                return;
            }
            salirYGuardar = true;
            // Text is scaled back to tenths, e.g. "12.5" becomes 125.
            basetime.speed = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(txtCellYBaseTimeValueSpeed.Text) * 10));
            // If no panel Tag is "on", cell.mode keeps its previous value.
            if (pnlFotocelula.Tag.Equals("on"))
            {
                cell.mode = 0; //fotocelula
            }
            else if (pnlTiempo.Tag.Equals("on"))
            {
                cell.mode = 1; //tiempo
            }
            else if (pnlDistancia.Tag.Equals("on"))
            {
                cell.mode = 2; //distancia
            }

            cell.period = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(txtCellYBaseTimeValueContinuousPeriod.Text) * 10));
            cell.distance = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(txtCellYBaseTimeValueContinuousDistance.Text) * 10));
            // The comparison happens before delay_right is overwritten, which is why the message
            // only goes out on a real change.
            if (print.delay_right != Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(txtCellYBaseTimeValueDelay.Text) * 10)))
            {
                enviarMensajeEnviarFormato(ctrl.Traductor("Frm_TIJ_Delay_Print"));
            }
            print.delay_right = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(txtCellYBaseTimeValueDelay.Text) * 10));
            // Left and right delays always receive the same value.
            print.delay_left = Convert.ToInt32(Convert.ToDouble(Convert.ToDouble(txtCellYBaseTimeValueDelay.Text) * 10));

            // Turning the encoder off also zeroes lamp.pwm; turning it on leaves pwm as it was.
            if (picEncoderEnabled.Tag.Equals("off"))
            {
                basetime.mode = 0;
                lamp.pwm = 0;
            }
            else
            {
                basetime.mode = 1;
            }

            SalirpanelLine(salirYGuardar);

        }

        private void picFotocelula_Click(object sender, EventArgs e)
        {
            inhabilitarPrinterType();
            HabilitarFotocelula();
        }

        private void picTiempo_Click(object sender, EventArgs e)
        {
            inhabilitarPrinterType();
            HabilitarTiempo();
        }

        private void picDistance_Click(object sender, EventArgs e)
        {
            inhabilitarPrinterType();
            HabilitarDistancia();
        }

        /// <summary>
        /// Flips the switch image and Tag; the speed box is editable only while the encoder is off,
        /// matching cargarPanel.
        /// </summary>
        private void picEncoderEnabled_Click(object sender, EventArgs e)
        {
            if (picEncoderEnabled.Tag.Equals("off"))
            {
                picEncoderEnabled.BackgroundImage = Resources.switch_ok;
                picEncoderEnabled.Tag = "on";
                txtCellYBaseTimeValueSpeed.Enabled = false;
            }
            else
            {
                picEncoderEnabled.BackgroundImage = Resources.switch_x;
                picEncoderEnabled.Tag = "off";
                txtCellYBaseTimeValueSpeed.Enabled = true;
            }
        }

        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Llamado de clase de validacion traspasada a controlprincipal
            e.Handled = ctrl.txtSinDecimales_KeyPress(sender, e);
            // Once a box already holds more than four characters, only non-punctuation control
            // keys such as Backspace pass, e.g. with "12345" typing '6' is blocked but Backspace
            // works.
            if (sender is TextBox && e.Handled == false && ((TextBox)sender).Text.Length > 4)
            {
                if (Char.IsControl(e.KeyChar) && !Char.IsPunctuation(e.KeyChar))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
    }
}

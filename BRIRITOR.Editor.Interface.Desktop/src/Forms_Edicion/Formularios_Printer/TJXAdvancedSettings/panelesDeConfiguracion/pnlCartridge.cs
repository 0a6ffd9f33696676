/*
 * Lets the user pick one of three preset cartridge profiles (Water, Solvent, UVI) or a custom one,
 * edit four firing values and a spitting switch, and write the result back into a shared TIJFiring
 * object. The constructor stores the firing object, controller and TJX connection. cargarPanel may
 * read cartridge data from the device, then picks the highlighted profile from the firing values
 * and sets the spitting switch. Picture clicks and text edits fill private pending fields.
 * guardarAlCambiar_Click copies those fields into firing and raises SalirpanelCartridge.
 * cargarPanel must run first, because it gives the spitting picture its first Tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain.Base_Objects.ClassesPrintTIJ;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.TJX.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Printer.TJXAdvancedSettings.panelesDeConfiguracion
{
    public partial class pnlCartridge : UserControl
    {
        /// <summary>
        /// Shared firing settings: read by cargarPanel, cargarValores and the Customize click, and
        /// overwritten by guardarAlCambiar_Click.
        /// </summary>
        private TIJFiring firing;
        public delegate void Salir(bool Guardar);
        /// <summary>
        /// Raised only by guardarAlCambiar_Click, always with true.
        /// </summary>
        public event Salir SalirpanelCartridge;
        public delegate void LeerCartucho(bool leer);
        /// <summary>
        /// Raised with false at the end of the device-read branch of cargarPanel, so a handler must
        /// be attached before that branch runs.
        /// </summary>
        public event LeerCartucho LeerValoresLeerCartucho;
        /// <summary>
        /// Supplies translated texts and the first key filter in Control_KeyPress.
        /// </summary>
        public BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        public bool salirYGuardar;
        
        /// <summary>
        /// Pending values that save copies into firing. Preset clicks set them to fixed numbers,
        /// the Customize click copies them from firing, and each parsed text change overwrites one
        /// of them.
        /// </summary>
        private double warming;
        private double pulsewidth;
        private double voltage;
        private double pulsewarming;
        /// <summary>
        /// Source of versionAlCrear and of the device instance that is queried for errors and
        /// cartridge info.
        /// </summary>
        private TJXControl tjx;



        /// <summary>
        /// When true, cargarPanel skips the device query and only picks the profile and the
        /// spitting state.
        /// </summary>
        public bool LeidoValoresCartucho;
        
        /// <summary>
        /// constructor de pnl cartridge
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="firing"></param>
        /// <param name="tjx"></param>
        public pnlCartridge(BRIRITOR.Editor.Control.ctrlPrincipal ctrl, TIJFiring firing, TJXControl tjx, bool LeidoValoresCartucho)
        {
            // Must run before lblSpit is translated, since the designer creates the label here.
            InitializeComponent();
            this.LeidoValoresCartucho = LeidoValoresCartucho;
            this.ctrl = ctrl;
            this.firing = firing;
            this.lblSpit.Text = ctrl.Traductor("Spit");
            this.tjx = tjx;
            
        }
        /// <summary>
        /// pone la seleccion a cero
        /// </summary>
        public void ponerLaSeleccionACero()
        {
            // Gives all four frames the control's own grey background and Tag "off", so that
            // callers can then highlight exactly one.
            pnlWater.BackColor = global::System.Drawing.Color.FromArgb(246, 246, 246);

            pnlSolvent.BackColor = global::System.Drawing.Color.FromArgb(246, 246, 246);

            pnlUvi.BackColor = global::System.Drawing.Color.FromArgb(246, 246, 246);

            pnlCustomize.BackColor = global::System.Drawing.Color.FromArgb(246, 246, 246);
            
            this.pnlWater.Tag = "off";
            
            this.pnlSolvent.Tag = "off";
            
            this.pnlUvi.Tag = "off";
            
            this.pnlCustomize.Tag = "off";
        }
        /// <summary>
        /// cargar el panel
        /// </summary>
        public void cargarPanel()
        {
            // The device is read only when the cartridge values have not already been read.
            if (!LeidoValoresCartucho)
            {
                string versionCreadaKey = string.Empty;
                versionCreadaKey = tjx.versionAlCrear;

                bool existeVarios = false;

                // Error data is fetched only when versionAlCrear is non-empty. Otherwise Errores
                // stays empty, its Count is 0, and the smart card error branch is taken.
                if (versionCreadaKey != null && versionCreadaKey != string.Empty)
                {
                    existeVarios = true;
                }
                // Only TJX_UBT20 instances are queried. Any other instance goes to the else branch
                // below.
                if (this.tjx.instancia is BRIRITOR.TJX.Control.Funciones_Versiones_TJX.TJX_UBT20)
                {
                    Dictionary<string, string> Errores = new Dictionary<string, string>();
                    
                        if (existeVarios)
                        {
                            Errores = tjx.instancia.ERROR_LIST();
                        }
                    
                    try
                    {
                        // Both flags must parse to false, for example SC_ERROR "False" with
                        // NO_CARTRIDGE "False". A missing key or a text other than true/false
                        // throws, and the catch handles it.
                        if (Errores.Count > 0 && (!Convert.ToBoolean(Errores["SC_ERROR"]) && (!Convert.ToBoolean(Errores["NO_CARTRIDGE"]))))
                        {
                            // A null result or a result with no INK_LEVEL key shows the smart card
                            // error instead of the data.
                            Dictionary<string, string> Datos = tjx.instancia.CARTRIDGE_INFO();
                        
                            if (null != Datos && Datos.ContainsKey("INK_LEVEL"))
                            {
                                this.groupBoxCartucho.Text = ctrl.Traductor("Frm_TIJ_Current_Cartridge");
                                // INK_LEVEL "65" gives a bar value of 65 and a label made of the
                                // translated caption followed by "65 % ". A non-numeric level, or
                                // a missing PRODUCTION_BATCH, EXPIRY_DATE, INK_VOLUME, INK_TYPE or
                                // INK_COLOR key, throws into the catch.
                                int valor = Convert.ToInt16(Datos["INK_LEVEL"]);
                                this.prgVolumenTinta.Value = valor;
                                this.lblVolumenTinta.Text = ctrl.Traductor("Frm_TIJ_Current_Cartridge_Ink_Level") + " " + valor.ToString() + " % ";
                                this.txtCurrentCartridgeProductionBatch.Text = Datos["PRODUCTION_BATCH"];
                                this.txtCurrentCartridgeExpiryDate.Text = Datos["EXPIRY_DATE"];

                               
                                this.txtValueInkValume.Text = Datos["INK_VOLUME"];
                                this.txtCurrentCartridgeInkType.Text = Datos["INK_TYPE"];
                                this.txtCurrentCartridgeInkcolor.Text = Datos["INK_COLOR"];


                                this.lblSmartCardError.Visible = false;
                            }
                            else
                            {
                                this.prgVolumenTinta.Visible = false;
                                this.lblVolumenTinta.Visible = false;

                                this.lblSmartCardError.Text = ctrl.Traductor("Frm_TJX_Smart_Card_Error");
                                this.lblSmartCardError.Visible = true;
                            }
                        }
                        else
                        {
                            this.prgVolumenTinta.Visible = false;
                            this.lblVolumenTinta.Visible = false;

                            this.lblSmartCardError.Text = ctrl.Traductor("Frm_TJX_Smart_Card_Error");
                            this.lblSmartCardError.Visible = true;
                        }
                    }
                    catch
                    {
                        // The dialog is modal, so cargarPanel blocks until the user closes it.
                        // Afterwards only the ink level controls are hidden.
                        frmMensajeUnicoOk MensajeError = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Advanced_TIJ_Conection_Failed_Title") + " / " + ctrl.Traductor("Frm_TJX_Smart_Card_Error"), 3);
                        MensajeError.ShowDialog();

                        this.lblVolumenTinta.Visible = false;
                        this.prgVolumenTinta.Visible = false;

                    }

                }
                else
                {
                    // This branch sets the error text but does not change Visible, so the label
                    // keeps the hidden state from the designer.
                    this.prgVolumenTinta.Visible = false;
                    this.lblVolumenTinta.Visible = false;

                    this.lblSmartCardError.Text = ctrl.Traductor("Frm_TJX_Smart_Card_Error");
                }
                LeerValoresLeerCartucho(false);
            } 
            

            //cargo los valores de los cartuchos
            string tipocartucho = this.txtCurrentCartridgeInkType.Text;
            // && binds tighter than ||, so each test means "all four firing values equal the
            // preset" OR "the ink type code matches". The ink type box shows "-" unless the device
            // filled it. Order matters: firing 0/1600/9600/5000 with ink type "1" still selects
            // Water, because that test comes first. These numbers must match the presets in
            // cambiarCartucho_Click.
            if (firing.pulsewarming == 0 
                && firing.pulsewidth == 1900 
                && firing.voltage == 11000 
                && firing.warming == 5000 || tipocartucho == "1")
            {
                cargarValores("Water");

            }
            else if (firing.pulsewarming == 0 
                && firing.pulsewidth == 1600 
                && firing.voltage == 9600 
                && firing.warming == 5000 || tipocartucho == "2")
            {
                cargarValores("Solvent");

            }
            else if (firing.pulsewarming == 0 
                && firing.pulsewidth == 1700 
                && firing.voltage == 10000
                && firing.warming == 5000 || tipocartucho == "3")
            {
                cargarValores("UVI");

            }
            else
            {
                // Any firing values that match no preset, with no matching ink type code, fall
                // back to Customize, the only profile that enables the value editors.
                cargarValores("Customize");

            }
            //dependiendo del valor de spitting seteo el estado del mismo
            if( firing.spitting > 0)
            {
                this.picSpittingEnabled.Tag = "on";
                this.picSpittingEnabled.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            }
            else
            {
                this.picSpittingEnabled.Tag = "off";
                this.picSpittingEnabled.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            }
        }
        /// <summary>
        /// carga los valores del cartucho seleccionado
        /// </summary>
        /// <param name="cartucho"></param>
        public void cargarValores(string cartucho)
        {
            // Highlights the named frame and enables the value panel only for Customize. A name
            // that matches no case changes no highlight, but the text boxes below are still
            // filled.
            switch (cartucho)
            {
                case "Water":
                    ponerLaSeleccionACero();

                    this.panelValores.Enabled = false;

                    this.pnlWater.BackColor = global::System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(32)), ((byte)(91)));
                    this.pnlWater.Tag = "on";

                    this.prgVolumenTinta.ForeColor = global::System.Drawing.Color.DodgerBlue;
                    break;
                case "Solvent":
                    ponerLaSeleccionACero();

                    this.panelValores.Enabled = false;


                    this.pnlSolvent.BackColor = global::System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(32)), ((byte)(91)));
                    this.pnlSolvent.Tag = "on";
                    
                    this.prgVolumenTinta.ForeColor = global::System.Drawing.Color.SpringGreen;
                    break;
                case "UVI":
                    ponerLaSeleccionACero();

                    this.panelValores.Enabled = false;
                    
                    this.pnlUvi.BackColor = global::System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(32)), ((byte)(91)));
                    this.pnlUvi.Tag = "on";

                    this.prgVolumenTinta.ForeColor = global::System.Drawing.Color.DarkMagenta;

                    break;
                case "Customize":
                    ponerLaSeleccionACero();

                    this.panelValores.Enabled = true;

                    this.pnlCustomize.BackColor = global::System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(32)), ((byte)(91)));
                    this.pnlCustomize.Tag = "on";
                    
                    this.prgVolumenTinta.ForeColor = global::System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(32)), ((byte)(91)));

                    break;
            }

            // Shows firing's current values, not the preset numbers, whichever profile was named.
            // Changing this text raises CambiarValoresCartucho_TextChanged.
            txtFiringValueWarming.Text = firing.warming.ToString();
            txtFiringValuePulseWidth.Text = firing.pulsewidth.ToString();
            txtFiringValueVoltage.Text = firing.voltage.ToString();
            txtFiringValuePrewarming.Text = firing.pulsewarming.ToString();
        }
        /// <summary>
        /// guargo al cambiar de opcion
        /// </summary>
        public void guardarAlCambiar_Click()
        {
            // Pending fields hold whatever the last preset click or parsed text change put there.
            salirYGuardar = true;
            //leo los valores de los cambios si los hay, sino va la opcion con los valores por defecto
            firing.pulsewarming = pulsewarming;
            firing.pulsewidth = pulsewidth;
            firing.voltage = voltage;
            firing.warming = warming;
            // Spitting is saved as 1 or 0 only. Tag must already be set by cargarPanel or by the
            // switch click, since Equals is called on it.
            if (picSpittingEnabled.Tag.Equals("on"))
            {
                firing.spitting = 1;
            }
            else
            {
                firing.spitting = 0;
            }
            

            SalirpanelCartridge(salirYGuardar);
        }

        /// <summary>
        /// cambiar de cartucho
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cambiarCartucho_Click(object sender, EventArgs e)
        {
            // Clears every frame first, so only the clicked profile stays highlighted.
            this.ponerLaSeleccionACero();
            if (sender is PictureBox)
            {
                // Matches on the control Name set in the designer, so renaming a picture box makes
                // its click do nothing beyond the reset above.
                switch (((PictureBox)sender).Name.ToString())
                {
                    case "picWater":
                        this.pnlWater.Tag = "on";
                        
                        this.pnlWater.BackColor = global::System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(32)), ((byte)(91)));

                        this.panelValores.Enabled = false;

                        // Water preset: prewarming 0, pulse width 1900, voltage 11000, warming
                        // 5000. These are the same numbers that cargarPanel uses to recognise
                        // Water.
                        this.pulsewarming = 0;
                        this.pulsewidth = 1900;
                        this.voltage = 11000;
                        this.warming = 5000;

                        this.prgVolumenTinta.ForeColor = global::System.Drawing.Color.DodgerBlue;
                        this.lblTitleCustomize.Text = lblWater.Text;
                        break;
                    case "picSolvent":
                        this.pnlSolvent.Tag = "on";
                        
                        this.pnlSolvent.BackColor = global::System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(32)), ((byte)(91)));

                        this.panelValores.Enabled = false;

                        // Solvent preset: 0 / 1600 / 9600 / 5000, the same numbers as the Solvent
                        // test in cargarPanel.
                        this.pulsewarming = 0;
                        this.pulsewidth = 1600;
                        this.voltage = 9600;
                        this.warming = 5000;

                        this.prgVolumenTinta.ForeColor = global::System.Drawing.Color.SpringGreen;
                        this.lblTitleCustomize.Text = lblSolvent.Text;
                        break;
                    case "picUvi":
                        this.pnlUvi.Tag = "on";
                        
                        this.pnlUvi.BackColor = global::System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(32)), ((byte)(91)));

                        this.panelValores.Enabled = false;

                        // UVI preset: 0 / 1700 / 10000 / 5000, the same numbers as the UVI test in
                        // cargarPanel.
                        this.pulsewarming = 0;
                        this.pulsewidth = 1700;
                        this.voltage = 10000;
                        this.warming = 5000;

                        this.prgVolumenTinta.ForeColor = global::System.Drawing.Color.DarkMagenta;
                        this.lblTitleCustomize.Text = lblUvi.Text;

                        break;
                    case "picCustomize":
                        this.pnlCustomize.Tag = "on";
                        
                        this.pnlCustomize.BackColor = global::System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(32)), ((byte)(91)));

                        this.panelValores.Enabled = true;

                        // Customize reloads the values still stored in firing, so preset numbers
                        // picked earlier are not carried over until a save writes them.
                        this.pulsewarming = firing.pulsewarming;
                        this.pulsewidth = firing.pulsewidth;
                        this.voltage = firing.voltage;
                        this.warming = firing.warming;

                        this.prgVolumenTinta.ForeColor = global::System.Drawing.Color.FromArgb(((byte)(0)), ((byte)(32)), ((byte)(91)));
                        this.lblTitleCustomize.Text = lblCustomize.Text;
                        break;
                }

                // Writing the text boxes raises TextChanged, which parses the same numbers back
                // into the fields.
                txtFiringValueWarming.Text = warming.ToString();
                txtFiringValuePulseWidth.Text = pulsewidth.ToString();
                txtFiringValueVoltage.Text = voltage.ToString();
                txtFiringValuePrewarming.Text = pulsewarming.ToString();
            }
           
        }
        /// <summary>
        /// guarda uln valor en particular
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CambiarValoresCartucho_TextChanged(object sender, EventArgs e)
        {
            // Each box updates only its own pending field. Text that does not parse as a double
            // under the current culture, such as "" or "12a", leaves the previous value in place.
            if (sender is TextBox)
            {
                double valor;
                switch (((TextBox)sender).Name)
                {
                    case "txtFiringValueWarming":
                        if (double.TryParse(this.txtFiringValueWarming.Text, out valor))
                            warming = valor;
                        break;
                    case "txtFiringValuePulseWidth":
                        if (double.TryParse(this.txtFiringValuePulseWidth.Text, out valor))
                            pulsewidth = valor;
                        break;
                    case "txtFiringValuePrewarming":
                        if (double.TryParse(this.txtFiringValuePrewarming.Text, out valor))
                            pulsewarming = valor;
                        break;
                    case "txtFiringValueVoltage":
                        if (double.TryParse(this.txtFiringValueVoltage.Text, out valor))
                            voltage = valor;
                        break;
                }
            }
        }
        /// <summary>
        /// guarda el estado del spitting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picSpittingEnabled_Click(object sender, EventArgs e)
        {
            // Toggles between "on" with switch_ok and "off" with switch_x. The change reaches
            // firing only when guardarAlCambiar_Click runs.
            if (picSpittingEnabled.Tag.Equals("on"))
            {
                picSpittingEnabled.Tag = "off";
                this.picSpittingEnabled.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            }
            else
            {
                picSpittingEnabled.Tag = "on";
                this.picSpittingEnabled.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            }
        }
        /// <summary>
        /// Wired to Load in the designer. Loading is done by cargarPanel instead.
        /// </summary>
        private void pnlCartridge_Load(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Filters typing in the four firing boxes.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The controller's filter decides first. The length limit below is checked only for
            // keys that filter lets through.
            e.Handled = ctrl.txtSinDecimales_KeyPress(sender, e);
            //SOLO PUEDE INSERTAR una canitdad determinada de caracteres
            if (sender is TextBox && e.Handled == false)
            {
                // With five or more characters already in the box, only control keys that are not
                // punctuation pass, such as backspace. For example "11000" accepts backspace but
                // rejects a further '1'. The check ignores any selection, so typing over selected
                // text in a full box is also rejected.
                if (((TextBox)sender).Text.Length > 4)
                {
                    if (char.IsControl(e.KeyChar) && !char.IsPunctuation(e.KeyChar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }

            return;
        }

        
        
    }
}

/*
 * Edits the voice pick code settings of one barcode object in a modal dialog and draws a preview.
 * Construction runs in a fixed order: texts, then initial values, which fill the GTIN, batch and
 * date combos from ctrl's object collection and build a first preview, then the send-as-image
 * switch, then the HR layout. GTIN, batch and date each switch between a variable combo and fixed
 * input, with the state held in the switch's Tag as "true" or "false". RegenerarLaImagen reads the
 * active inputs into pGtin, pLote and pDT, builds the code text with VoicePickCode.Compute and
 * passes it to CrearvistaPrevia, which sets vistaPreviaCorrecta. Accept regenerates and writes
 * back to obj only when that preview succeeded.
 */
#region

using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.ColorComboBox;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Core.Control.VoicePickCode;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using static BRIRITOR.Editor.Control.ctrlPrincipal;

#endregion

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes.Voice_Pick_Code
{
    /// <summary>
    /// Edits obj and obj.PickCode in place. Defaults such as height 30 and placeholder GTIN and
    /// batch values are written into obj.PickCode while the form is built, before the user accepts
    /// or cancels. After closing, the caller reads salirYGuardar, pAltura, pEnviarComoImagen and
    /// pImagen.
    /// </summary>
    public class frmVoicePickCode : Form
    {
        /// <summary>
        /// Shared editor controller: it supplies the translations, the machine type, the object
        /// collection for the combos, the current text of a named variable, digit filtering and
        /// name checks.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Public, so the caller keeps the same instance and sees every change made here, including
        /// the defaults written before accept or cancel.
        /// </summary>
        public BarcodeFormulaAplink obj;
        /// <summary>
        /// Only the accept handler sets this to true, and cancel sets it to false.
        /// </summary>
        public bool salirYGuardar;
        /// <summary>
        /// Holds the GTIN used by the last regeneration; each RegenerarLaImagen call resets it to
        /// empty first.
        /// </summary>
        public string pGtin = string.Empty;
        /// <summary>
        /// Set once by the constructor and read by ComprobarSiEsImagenFija.
        /// </summary>
        public bool versionMaquinaSoportada;
        /// <summary>
        /// Batch text used by the last regeneration; it is reset to empty at the start of each
        /// call.
        /// </summary>
        public string pLote = string.Empty;
        /// <summary>
        /// Date part of the last regeneration: "yyMMdd" after a successful parse, the raw variable
        /// text when the date object has no date format lookup, or empty. Accept stores it as the
        /// fixed date.
        /// </summary>
        public string pDT = string.Empty;
        /// <summary>
        /// Keeps 10 until accept copies the saved height into it.
        /// </summary>
        public double pAltura = 10;
        /// <summary>
        /// Background colour of whichever panel, variable or fixed, is currently in use.
        /// </summary>
        public Color Activo = Color.Cornsilk;
        /// <summary>
        /// Background colour of the panel that is switched off, the same grey as the bottom bar.
        /// </summary>
        public Color NoActivo = Color.FromArgb(216, 216, 216);
        /// <summary>
        /// Written only by accept, from the send-as-image switch's Tag.
        /// </summary>
        public bool pEnviarComoImagen;
        /// <summary>
        /// Set by accept to the preview bitmap stored in obj.PickCode.
        /// </summary>
        public Bitmap pImagen;
        /// <summary>
        /// True only while the panel shows a bitmap built by CrearvistaPrevia; accept refuses to
        /// save while it is false.
        /// </summary>
        private bool vistaPreviaCorrecta;

        private System.ComponentModel.IContainer components;
        internal Label lblBarcodePropierties;
        private Panel panel3;
        private Label lblMedidaBarHeight;
        private Panel pnlLineFuente;
        private Panel pnlVistaPrevia;
        internal Label lblBarHeight;
        /// <summary>
        /// Bar height in millimetres as text; it is parsed with Convert.ToInt16 both for the
        /// preview and on accept.
        /// </summary>
        private TextBoxCustomize txtBarHeight;
        internal Label lblVariable1;
        internal Label label1;
        private ComboBoxCustomize cmbVariableGtin;
        private PictureBox picVarGtin;
        private Panel pnlGtinVariable;
        private Panel pnlGtinFixed;
        private TextBox txtGtinFixed;
        private Panel pnlLoteFixed;
        private TextBox txtLoteFixed;
        private Panel pnlLoteVariable;
        private PictureBox picVarLote;
        private Panel panel6;
        private Panel pnlDateFixed;
        private Label label8;
        private TextBox txtDD;
        private Label label7;
        private TextBox txtMM;
        private Label label6;
        private TextBox txtYY;
        private Panel pnlDateVariable;
        private ComboBoxCustomize cmbVariableDate;
        private PictureBox picVarDate;
        internal Label lblDate;
        private Panel panel9;
        internal Label lblVariable3;
        internal Label lblVariable2;
        internal Label lblLote;
        private ComboBoxCustomize cmbVariableLote;
        private Panel pnlDown;
        internal PictureBox picAccept;
        internal PictureBox picCancel;
        private PictureBox picRefresh;
        internal Label lblHorizontalPosition;
        internal Label lblVerticalPosition;
        private TextBoxCustomize txtPosHorizontal;
        private TextBoxCustomize txtPosVertical;
        internal Label lblSendToImage;
        private PictureBox picSendToImage;

        /// <summary>
        /// Callers get the edited values from the public fields once the dialog is closed, not from
        /// a return value.
        /// </summary>
        public frmVoicePickCode(ctrlPrincipal ctrl, BarcodeFormulaAplink obj, bool versionSoportada)
        {
            // Runs first because every later step reads or changes the designer's controls.
            InitializeComponent();
            this.ctrl = ctrl;
            this.obj = obj;
            this.versionMaquinaSoportada = versionSoportada;
            //cuando se carga el formulario
            ConfigurarIdiomas();
            // ctrl must be assigned before this call, because the combo lists are filled from
            // ctrl's object collection.
            ConfigurarValoresIniciales();

            //Comprobar si el tipo de imagen es fijo o variable y comprobar si la maquina es compatible
            ComprobarSiEsImagenFija();
            // Runs after ComprobarSiEsImagenFija, so on Touch machines the send-as-image switch is
            // forced on and disabled whatever the stored option says.
            ComprobarCompatibilidadHR();
        }

        /// <summary>
        /// Comprobar si la maquina es una HR para deshabilitar la opcion de imagen fija
        /// </summary>
        public void ComprobarCompatibilidadHR()
        {
            //comprobar si es HR
            if (ctrl.machine.PRINTER_TYPE == MachineTypes.HR)
            {
                // On Touch machines only fixed values are offered. The variable switches, combos
                // and labels are hidden, and each fixed panel is moved to where its switch was.
                picSendToImage.Tag = "true";
                // The Tag says on and a different switch image is shown; with Enabled false the
                // Click handler cannot fire, so accept always reports send-as-image on this
                // machine type.
                picSendToImage.BackgroundImage = Resources.switch_ok_off;
                picSendToImage.Enabled = false;

                //Deshabilitar todas las opciones que no son compatibles
                picVarGtin.Visible = false;
                // Only visibility and position change here; the Tags set earlier stay as they
                // were, so a stored variable choice still drives regeneration and accept.
                pnlGtinVariable.Visible = false;
                picVarLote.Visible = false;
                pnlLoteVariable.Visible = false;
                picVarDate.Visible = false;
                pnlDateVariable.Visible = false;

                pnlDateFixed.Location = pnlDateVariable.Location;
                lblVariable1.Visible = false;
                lblVariable2.Visible = false;
                lblVariable3.Visible = false;

                //mover los paneles fixsos a los controles variables
                pnlLoteFixed.Location = picVarLote.Location;
                pnlGtinFixed.Location = picVarGtin.Location;
                pnlDateFixed.Location = picVarDate.Location;
            }
        }

        /// <summary>
        /// Configurar Textos en funcion de los idiomas
        /// </summary>
        public void ConfigurarIdiomas()
        {
            // Each label text comes from ctrl.Traductor by key; the designer texts are only shown
            // if this step is skipped.
            lblBarHeight.Text = ctrl.Traductor("Frm_Voice_Pick_Code_Image_Height");
            lblHorizontalPosition.Text = ctrl.Traductor("Frm_Tools_Horizontal_position");
            lblVerticalPosition.Text = ctrl.Traductor("Frm_Tools_Vertical_position");
            lblVariable1.Text = ctrl.Traductor("Frm_Prop_Base_Variable");
            lblVariable2.Text = ctrl.Traductor("Frm_Prop_Base_Variable");
            lblVariable3.Text = ctrl.Traductor("Frm_Prop_Base_Variable");
            lblDate.Text = ctrl.Traductor("Frm_Voice_Pick_Code_Date");
            lblSendToImage.Text = ctrl.Traductor("Frm_Barcode_Send_Barcode_As_Image");
            // Only the batch label is uppercased after translation.
            lblLote.Text = ctrl.Traductor("Frm_TIJ_Current_Cartridge_Product_batch").ToUpper();
        }

        /// <summary>
        /// Configurar valores al entrar en este formulario
        /// </summary>
        public void ConfigurarValoresIniciales()
        {
            //Comprobar que el objeto en si exista
            if (obj.PickCode == null)
            {
                //Crear el objeto si no existia
                obj.PickCode = new Domain.Barcodes.BarcodeFormulaAplink.VoicePickCode();
            }

            //settear los valores iniciales para llenar campos
            if (obj.PickCode.imgVoicePickCode != null)
            {
                // The stored image height in pixels is turned into millimetres by treating 102.25
                // pixels as one inch (25.4 mm). For example, 403 px gives 403 × 25.4 / 102.25 ≈
                // 100.1, shown as 100. Convert.ToInt32 rounds to the nearest whole number, and an
                // exact .5 goes to the even neighbour.
                var _height = Convert.ToInt32(obj.PickCode.imgVoicePickCode.Height * 25.4 / 102.25);
                // This text is replaced below when the stored height is still 0.
                txtBarHeight.Text = _height.ToString();
            }

            //comprobar que se ha seteado la altura de la imagen en el caso de que no
            if (obj.PickCode.height == 0)
            {
                //setear al valor por defecto de la altura
                obj.PickCode.height = 30;
                txtBarHeight.Text = "30";
            }

            //comprobar que un objeto se ha seteado
            #region Comprobar GTIN 

            if (obj.PickCode.NombreVariableGtin == string.Empty)
            {
                obj.PickCode.NombreVariableGtin = "1234567890123";
                txtGtinFixed.Text = obj.PickCode.NombreVariableGtin.ToString();
                obj.PickCode.variableGtin = false;
            }

            #endregion

            #region Comprobar lote
            // Same rule as the GTIN: an empty batch name is replaced by a placeholder and forced
            // to fixed mode.
            if (obj.PickCode.NombreVariableLote == string.Empty)
            {
                obj.PickCode.NombreVariableLote = "1234BRIRITOR5678";
                txtLoteFixed.Text = obj.PickCode.NombreVariableLote.ToString();
                obj.PickCode.variableLote = false;
            }
            #endregion

            //Comprobar fecha
            #region Comprobar Fecha
            if (obj.PickCode.variableDate)
            {
                picVarDate.Tag = "true";
                picVarDate.BackgroundImage = Resources.switch_ok;
                this.pnlDateVariable.Enabled = true;
                this.pnlDateFixed.Enabled = false;
                pnlDateVariable.BackColor = Activo;
                pnlDateFixed.BackColor = NoActivo;
            }
            else
            {
                picVarDate.BackgroundImage = Resources.switch_x;
                picVarDate.Tag = "false";
                this.pnlDateVariable.Enabled = false;
                this.pnlDateFixed.Enabled = true;
                pnlDateVariable.BackColor = NoActivo;
                pnlDateFixed.BackColor = Activo;
            }

            #endregion

            //enablar y settear al anterior
            if (obj.PickCode.variableGtin)
            {
                //mostrar el switch
                picVarGtin.Tag = "true";
                picVarGtin.BackgroundImage = Resources.switch_ok;

                pnlGtinVariable.BackColor = Activo;
                pnlGtinVariable.Enabled = true;

                pnlGtinFixed.BackColor = NoActivo;
                pnlGtinFixed.Enabled = false;
            }
            else
            {
                picVarGtin.Tag = "false";
                picVarGtin.BackgroundImage = Resources.switch_x;

                pnlGtinVariable.BackColor = NoActivo;
                pnlGtinVariable.Enabled = false;

                pnlGtinFixed.BackColor = Activo;
                pnlGtinFixed.Enabled = true;
            }

            if (obj.PickCode.variableLote)
            {
                //enablar y settear al anterior
                //mostrar el switch
                picVarLote.Tag = "true";
                picVarLote.BackgroundImage = Resources.switch_ok;

                pnlLoteVariable.BackColor = Activo;
                pnlLoteVariable.Enabled = true;

                pnlLoteFixed.BackColor = NoActivo;
                pnlLoteFixed.Enabled = false;
            }
            else
            {
                picVarLote.Tag = "false";
                picVarLote.BackgroundImage = Resources.switch_x;

                pnlLoteVariable.BackColor = NoActivo;
                pnlLoteVariable.Enabled = false;

                pnlLoteFixed.BackColor = Activo;
                pnlLoteFixed.Enabled = true;
            }


            // The lists are emptied before refilling so each call builds them from the current
            // collection alone.
            cmbVariableDate.Items.Clear();
            cmbVariableGtin.Items.Clear();
            cmbVariableLote.Items.Clear();

            //Settear los valores de Fixed o el de variables en funcion
            //recorrer los objetos y settear lote y gtin identicos
            for (var index = 0; index < ctrl.ColeccionDeObjetos.getObjectCollection().Count; index++)
            {
                var item = ctrl.ColeccionDeObjetos.getObjectCollection()[index];
                if (item is TextDateTimeAplink)
                {
                    this.cmbVariableDate.Items.Add(((TextDateTimeAplink) item).Name);
                }

                if (item is TextVariableAplink)
                {
                    cmbVariableLote.Items.Add(((TextVariableAplink) item).NombreVariable);
                    cmbVariableGtin.Items.Add(((TextVariableAplink) item).NombreVariable);
                }
            }

            //recorrer el comboBox y setear el GTIN en funcion
            if (obj.PickCode.variableGtin)
            {
                //recorrer cmb en busqueda del variable sGtin
                if (cmbVariableGtin.Items.Contains(obj.PickCode.NombreVariableGtin))
                {
                    // Setting SelectedItem raises SelectedIndexChanged, which copies that
                    // variable's current text into txtGtinFixed.
                    cmbVariableGtin.SelectedItem = obj.PickCode.NombreVariableGtin;
                }
            }
            else
            {
                // In fixed mode the stored name is the GTIN text itself.
                txtGtinFixed.Text = obj.PickCode.NombreVariableGtin;
            }

            //recorrer el comboBox y setear el lote en funcion
            if (obj.PickCode.variableLote)
            {
                //recorrer cmb en busqueda del variable sLote
                if (cmbVariableLote.Items.Contains(obj.PickCode.NombreVariableLote))
                {
                    // Selecting the item raises the batch handler, which copies that variable's
                    // current text into txtLoteFixed.
                    cmbVariableLote.SelectedItem = obj.PickCode.NombreVariableLote;
                }
            }
            else
            {
                txtLoteFixed.Text = obj.PickCode.NombreVariableLote;
            }

            if (obj.PickCode.variableDate)
            {
                //recorrer cmb en busqueda del variable sDate
                if (cmbVariableDate.Items.Contains(obj.PickCode.NombreVariableDate))
                {
                    // The date combo has no selection handler, so selecting here changes nothing
                    // else.
                    cmbVariableDate.SelectedItem = obj.PickCode.NombreVariableDate;
                }
            }
            else
            {
                // With no stored fixed date, the boxes stay blank and the code is built without a
                // date.
                if (obj.PickCode.NombreVariableDate != null && obj.PickCode.NombreVariableDate != string.Empty)
                {
                    // Expects the yyMMdd string saved on accept, two characters per part. A value
                    // shorter than six characters makes Substring throw here, and the caller does
                    // not catch it.
                    string _yy = obj.PickCode.NombreVariableDate.ToString().Substring(0, 2);
                    string _mm = obj.PickCode.NombreVariableDate.ToString().Substring(2, 2);
                    string _dd = obj.PickCode.NombreVariableDate.ToString().Substring(4, 2);

                    txtYY.Text = _yy;
                    txtMM.Text = _mm;
                    txtDD.Text = _dd;
                }
            }

            //comprobar que la posicion horizontal y Vertical no sea un numero negativo para settearlo por defecto
            if (obj.PositionX < 0)
            {
                txtPosHorizontal.Text = "10";
            }
            else
            {
                txtPosHorizontal.Text = obj.PositionX.ToString();
            }

            if (obj.PositionY < 0)
            {
                txtPosVertical.Text = "10";
                
            }
            else
            {
                txtPosVertical.Text = obj.PositionY.ToString();
            }

            
            //regenerar la imagen
            try
            {
                // Exceptions from the first preview are dropped so the dialog still opens; the
                // preview panel keeps whatever it showed before the throw.
                RegenerarLaImagen();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Comprobar si el barcode debe ser una imagen fija o variable
        /// </summary>
        public void ComprobarSiEsImagenFija()
        {
            //bloquear cheackbox si la maquina no soporta
            if (versionMaquinaSoportada)
            {
                //comprobar que no es Null o NoEsta seteado
                if (obj.enviarComoImagenFija != false)
                {
                    picSendToImage.Tag = "true";
                    picSendToImage.BackgroundImage = Resources.switch_ok;
                }
                else
                {
                    picSendToImage.Tag = "false";
                    picSendToImage.BackgroundImage = Resources.switch_x;
                }

                picSendToImage.Visible = true;
                lblSendToImage.Visible = true;
            }
            else
            {
                //mostrar mensaje de que la maquina no es compatible
                var frmMen = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Info"),
                    ctrl.Traductor("Frm_Voice_Pick_Code_SMS_Maquina_No_Soporta"), 2, true);
                // This message is shown during construction, before the dialog itself appears. The
                // switch is then forced on.
                frmMen.ShowDialog();

                // Only Tag and image change here; the switch stays enabled, so its Click handler
                // can still turn it off.
                picSendToImage.Tag = "true";
                picSendToImage.BackgroundImage = Resources.switch_ok;
            }
        }

        /// <summary>
        /// Habilitar el panel GTIN variable
        /// </summary>
        /// <param name="enablarVariable"></param>
        public void enablarpanelGtinVariable(bool enablarVariable)
        {
            // enablarVariable true makes the combo the active input and focuses it; false does the
            // same for the fixed text box. Colours, panel state and child state are all set in
            // both branches.
            if (enablarVariable)
            {
                //ambos miran aqui
                pnlGtinVariable.BackColor = Activo;
                pnlGtinFixed.BackColor = NoActivo;
                pnlGtinFixed.Enabled = false;
                txtGtinFixed.Enabled = false;

                pnlGtinVariable.Enabled = true;
                cmbVariableGtin.Enabled = true;
                cmbVariableGtin.Focus();
            }
            else
            {
                pnlGtinVariable.BackColor = NoActivo;
                pnlGtinFixed.BackColor = Activo;
                pnlGtinFixed.Enabled = true;
                txtGtinFixed.Enabled = true;
                txtGtinFixed.Focus();

                pnlGtinVariable.Enabled = false;
                cmbVariableGtin.Enabled = false;
            }
        }

        /// <summary>
        /// Toggles the GTIN switch and passes the new state to enablarpanelGtinVariable; the Tag is
        /// changed before the panels so both agree when the call returns.
        /// </summary>
        private void picVarGtin_Click(object sender, EventArgs e)
        {
            // The switch state is kept in Tag as the string "true" or "false" and read back with
            // Convert.ToBoolean. ConfigurarValoresIniciales always sets these tags, so the click
            // handlers rely on the form having been built through the constructor.
            if (Convert.ToBoolean(picVarGtin.Tag.ToString()))
            {
                picVarGtin.BackgroundImage = Resources.switch_x;
                picVarGtin.Tag = "false";

                enablarpanelGtinVariable(false);
            }
            else
            {
                picVarGtin.BackgroundImage = Resources.switch_ok;
                picVarGtin.Tag = "true";

                enablarpanelGtinVariable(true);
            }
        }

        /// <summary>
        /// Habilitar el panel LOTE variable
        /// </summary>
        public void enablarpanelLote(bool enablarLote)
        {
            // Same pattern as the GTIN helper for the batch pair, focusing whichever input becomes
            // active.
            if (enablarLote)
            {
                //ambos miran aqui
                pnlLoteVariable.BackColor = Activo;
                pnlLoteFixed.BackColor = NoActivo;

                pnlLoteVariable.Enabled = true;
                cmbVariableLote.Enabled = true;
                cmbVariableLote.Focus();

                pnlLoteFixed.Enabled = false;
                txtLoteFixed.Enabled = false;
            }
            else
            {
                pnlLoteVariable.BackColor = NoActivo;
                pnlLoteFixed.BackColor = Activo;

                pnlLoteVariable.Enabled = false;
                cmbVariableLote.Enabled = false;

                pnlLoteFixed.Enabled = true;
                txtLoteFixed.Enabled = true;
                txtLoteFixed.Focus();
            }
        }

        /// <summary>
        /// Toggles the batch switch; it reads the Tag with Convert.ToBoolean just as the GTIN
        /// handler does.
        /// </summary>
        private void picVarLote_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(picVarLote.Tag.ToString()))
            {
                picVarLote.BackgroundImage = Resources.switch_x;
                picVarLote.Tag = "false";

                enablarpanelLote(false);
            }
            else
            {
                picVarLote.BackgroundImage = Resources.switch_ok;
                picVarLote.Tag = "true";

                enablarpanelLote(true);
            }
        }

        /// <summary>
        /// The date pair is switched directly here without a helper, and focus does not move.
        /// </summary>
        private void picVarDate_Click(object sender, EventArgs e)
        {
            if (Convert.ToBoolean(picVarDate.Tag.ToString()))
            {
                picVarDate.BackgroundImage = Resources.switch_x;
                picVarDate.Tag = "false";

                pnlDateVariable.Enabled = false;
                pnlDateVariable.BackColor = NoActivo;

                pnlDateFixed.Enabled = true;
                pnlDateFixed.BackColor = Activo;
            }
            else
            {
                picVarDate.BackgroundImage = Resources.switch_ok;
                picVarDate.Tag = "true";

                pnlDateVariable.Enabled = true;
                pnlDateVariable.BackColor = Activo;

                pnlDateFixed.Enabled = false;
                pnlDateFixed.BackColor = NoActivo;
            }
        }

        /// <summary>
        /// Refresca la imagen y la Inserta en el panel
        /// </summary>
        public void RegenerarLaImagen()
        {
            //bandera para compar la fecha si tiene algun error
            bool error = false;
            // Cleared before any work so that a failure at any later step leaves accept refusing
            // to save.
            vistaPreviaCorrecta = false;
            //Settear variables sGtin + sLote + sDate
            pGtin = string.Empty;
            pDT = string.Empty;
            pLote = string.Empty;

            //preguntar si son fijo o variables los campos
            #region Gtin

            if (picVarGtin.Tag != null && Convert.ToBoolean(picVarGtin.Tag.ToString()))
            {
                //recuperar el valor desde el cmb de variables
                if (cmbVariableGtin.SelectedIndex >= 0)
                {
                    int indexVariableGtin = cmbVariableGtin.SelectedIndex;
                    // The GTIN is the variable's current text, not its name.
                    pGtin = ctrl.DevolverTextoDeUnObjetoVariable(cmbVariableGtin.Items[indexVariableGtin].ToString());
                }
            }
            else
            {
                //recuperar el valor desde el cmb de textbox
                pGtin = txtGtinFixed.Text;
            }

            #endregion

            #region lote
            

            // Same rule as the GTIN: a null Tag or "false" reads the fixed box, and variable mode
            // without a selection leaves pLote empty.
            if (picVarLote.Tag != null && Convert.ToBoolean(picVarLote.Tag.ToString()))
            {
                //recuperar el valor desde el cmb de variables
                if (cmbVariableLote.SelectedIndex >= 0)
                {
                    int indexVariableLote = cmbVariableLote.SelectedIndex;
                    pLote = ctrl.DevolverTextoDeUnObjetoVariable(cmbVariableLote.Items[indexVariableLote].ToString());
                }
            }
            else
            {
                //recuperar el valor desde el cmb de textbox
                pLote = txtLoteFixed.Text;
            }

            #endregion

            #region FECHA

            if (picVarDate.Tag != null && Convert.ToBoolean(picVarDate.Tag.ToString()))
            {
                //recuperar el valor desde el cmb de variables
                if (cmbVariableDate.SelectedIndex >= 0)
                {
                    int indexVariableLote = cmbVariableDate.SelectedIndex;
                    // pDT first holds the variable's raw text and is replaced only when the format
                    // lookup below finds the object.
                    pDT = ctrl.DevolverTextoDeUnObjetoVariable(cmbVariableDate.Items[indexVariableLote].ToString());

                    // The chosen name is looked up again among all objects to get its date format.
                    // SingleOrDefault throws if two objects share this name. If no date-time
                    // object has it, tdt is null and pDT keeps the raw variable text.
                    var tdt =
                        ctrl.getColeccionDeObjetos().getObjectCollection().SingleOrDefault(
                            x => x.Name == cmbVariableDate.Items[indexVariableLote].ToString()) as TextDateTimeAplink;

                    if (tdt != null)
                    {
                        //convertir a una fecha valida
                        CultureInfo provider = CultureInfo.CurrentCulture;
                        string format = tdt.FormatoFecha;

                        // Parses the variable's current text with that variable's own date format
                        // and the current culture. It throws when the text does not match the
                        // format, and what happens then depends on the caller.
                        DateTime convert = DateTime.ParseExact(pDT, format, provider);
                        // Example: text "05/03/2024" with format "dd/MM/yyyy" parses to 5 March
                        // 2024, and pDT becomes "240305".
                        pDT = convert.ToString("yyMMdd");
                    }
                }
            }
            else
            {

                try
                {
                    // The two-digit year is used as a literal year, so "24" builds the year 24,
                    // and "yy" prints it back as "24". Month and day are checked by the DateTime
                    // constructor, so 24/02/29 gives "240229" but 23/02/29 throws. Year "00"
                    // always throws because DateTime starts at year 1.
                    int yy = Convert.ToInt16(txtYY.Text);
                    int mm = Convert.ToInt16(txtMM.Text);
                    int dd = Convert.ToInt16(txtDD.Text);

                    DateTime dt = new DateTime(yy, mm, dd);

                    pDT = dt.ToString("yyMMdd");
                }
                catch (Exception e)
                {
                    // If all three boxes are empty, the exception is ignored and pDT stays empty,
                    // so the code is built without a date and no warning appears. The warning and
                    // the error flag apply only when some box has text.
                    if (txtYY.Text != string.Empty || txtMM.Text != string.Empty || txtDD.Text != string.Empty)
                    {
                        //el error es porque la fecha insertada es incorrecta
                        var frmMen = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"),
                            ctrl.Traductor("Frm_Voice_Pick_Code_Date_Incorrect_Format"), 3, true);
                        frmMen.ShowDialog();
                        error = true;
                    }
                }
                
            }

            #endregion

            //comprobar que hay algo que regenerar y no esta en blanco ninguno de los valores
            if (pGtin != string.Empty && pLote != string.Empty && !error)
            {
                //settear el texto que quieres poner en la imagenB
                string voicePickCode = VoicePickCode.Compute(pGtin, pLote, pDT);

                //crear la imagen a insertar
                CrearvistaPrevia(voicePickCode);
                // Returning here keeps the generated preview and skips the error image below.
                return;
            }
            
            //settear a imagen de error
                pnlVistaPrevia.BackgroundImage = Resources.ErrorCodigoDeBarras;
            pnlVistaPrevia.BackgroundImageLayout = ImageLayout.Zoom;
        }

        /// <summary>
        /// Genera la vistaa previa de la imagen del Voice Pick Code que se va a insertar en el panel
        /// </summary>
        /// <param name="voicePickcode"></param>
        public void CrearvistaPrevia(string voicePickcode)
        {
            //voice pick code
            try
            {
                //generar la imagen
                Bitmap bitmap = VoicePickCode.getBitmap(Convert.ToInt16(txtBarHeight.Text), voicePickcode);

                //insertar el picture en el panel
                Image anterior = pnlVistaPrevia.BackgroundImage;
                pnlVistaPrevia.BackgroundImage = bitmap;
                pnlVistaPrevia.BackgroundImageLayout = ImageLayout.Center;
                if (anterior != null)
                {
                    anterior.Dispose();
                }
                // Set last, only after the bitmap is in the panel.
                vistaPreviaCorrecta = true;
            }
            catch
            {
                vistaPreviaCorrecta = false;
                pnlVistaPrevia.BackgroundImage = Resources.ErrorCodigoDeBarras;
                pnlVistaPrevia.BackgroundImageLayout = ImageLayout.Zoom;
            }
        }

        /// <summary>
        /// Manual rebuild of the preview from the current inputs.
        /// </summary>
        private void picRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                RegenerarLaImagen();
            }
            catch (Exception)
            {
                // Every exception escaping the regeneration gets the same date-format warning.
                var frmMen = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"),
                    ctrl.Traductor("Frm_Voice_Pick_Code_Date_Incorrect_Format"), 3, true);
                frmMen.ShowDialog();
            }
        }

        /// <summary>
        /// Leaves obj as it stands now, including the defaults written while the form was built.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {
            salirYGuardar = false;
            this.Close();
        }

        /// <summary>
        /// Rebuilds the preview, then writes image, height, the three name and mode pairs,
        /// position, font and a name for a new object into obj. An exception shows the
        /// numeric-values error and keeps the form open; fields already written stay changed.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            try
            {
                // The preview is rebuilt from the current inputs before it is copied. The stored
                // bitmap is a copy, so later changes to the panel's image do not reach obj.
                RegenerarLaImagen();
                // No message here: the regeneration already showed the error image or a warning.
                if (!vistaPreviaCorrecta)
                {
                    return;
                }

                obj.PickCode.imgVoicePickCode = new Bitmap(pnlVistaPrevia.BackgroundImage);

                //Settear la altura de barras en el formulario
                obj.PickCode.height = Convert.ToInt16(txtBarHeight.Text);

                //variable para retornarlo
                pAltura = obj.PickCode.height;

                //comprobar si hay que setear el objeto Gtin Variable o el fijo
                if (picVarGtin.Tag != null && Convert.ToBoolean(picVarGtin.Tag))
                {
                    // With the switch on, a selection is required. SelectedIndex -1 makes the
                    // indexer throw, and the handler below catches it.
                    int indexCmbVariableGtin = cmbVariableGtin.SelectedIndex;
                    obj.PickCode.NombreVariableGtin = cmbVariableGtin.Items[indexCmbVariableGtin].ToString();
                    obj.PickCode.variableGtin = true;
                }
                else
                {
                    // In fixed mode the typed text is stored as the name;
                    // ConfigurarValoresIniciales shows it again in the fixed box.
                    obj.PickCode.NombreVariableGtin = txtGtinFixed.Text;
                    obj.PickCode.variableGtin = false;
                }

                if (picVarLote.Tag != null && Convert.ToBoolean(picVarLote.Tag))
                {
                    int indexcmbVariableLote = cmbVariableLote.SelectedIndex;
                    obj.PickCode.NombreVariableLote = cmbVariableLote.Items[indexcmbVariableLote].ToString();
                    obj.PickCode.variableLote = true;
                }
                else
                {
                    obj.PickCode.NombreVariableLote = txtLoteFixed.Text;
                    obj.PickCode.variableLote = false;
                }

                // Variable date mode needs a selection, just as the GTIN and batch do.
                if (picVarDate.Tag != null && Convert.ToBoolean(picVarDate.Tag))
                {
                    int indexcmbVariableDate = cmbVariableDate.SelectedIndex;
                    obj.PickCode.NombreVariableDate = cmbVariableDate.Items[indexcmbVariableDate].ToString();
                    obj.PickCode.variableDate = true;
                }
                else
                {
                    // The date built by the regeneration is stored as yyMMdd. ConfigurarValoresIniciales
                    // later reads this back as two characters per part.
                    var date = pDT;
                    obj.PickCode.NombreVariableDate = date;
                    obj.PickCode.variableDate = false;
                }

                //Cambiar la opcion de enviar como una imagen
                if (picSendToImage.Tag != null)
                {
                    if (Convert.ToBoolean(picSendToImage.Tag.ToString()))
                    {
                        pEnviarComoImagen = true;
                    }
                    else
                    {
                        pEnviarComoImagen = false;
                    }
                }
                else
                {
                    pEnviarComoImagen = false;
                }

                //settear la posicion vertical y horizontal
                obj.PositionX = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtPosHorizontal.Text));
                obj.PositionY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtPosVertical.Text));

                //settear la fuente y tamaño ya que para poder rotar hay que ponerlo
                obj.fuente = "Arial";
                obj.tamano = 12;

                //regenerar el nombre y el symbology
                if (obj.Name == null)
                {
                    int index = 0;
                    string name = "Barcode" + index;

                    bool flagNombreExiste = ctrl.ExisteNombreDeObjeto(name);

                    while (flagNombreExiste)
                    {
                        index++;
                        name = "Barcode" + index;
                        flagNombreExiste = ctrl.ExisteNombreDeObjeto(name);
                    }
                    obj.Name = name;
                    obj.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.VoicePickCode;
                }

                // pImagen is the same bitmap instance now held by obj.PickCode.
                pImagen = obj.PickCode.imgVoicePickCode;
                // Set only here, after every write has succeeded.
                salirYGuardar = true;
                this.Close();
            }
            catch (Exception ex)
            {
                var frmMen = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Error"),
                    ctrl.Traductor("Frm_Message_Incorrect_Numeric_Values"), 1, true);
                frmMen.ShowDialog();
            }
        }

        /// <summary>
        /// Toggles the send-as-image Tag; a null Tag is treated as off, so the first click turns it
        /// on.
        /// </summary>
        private void picSendToImage_Click(object sender, EventArgs e)
        {
            if (picSendToImage.Tag != null)
            {
                if (Convert.ToBoolean(picSendToImage.Tag))
                {
                    picSendToImage.Tag = "false";
                    picSendToImage.BackgroundImage = Resources.switch_x;
                }
                else
                {
                    picSendToImage.Tag = "true";
                    picSendToImage.BackgroundImage = Resources.switch_ok;
                }
            }
            else
            {
                picSendToImage.Tag = "true";
                picSendToImage.BackgroundImage = Resources.switch_ok;
            }
        }

        /// <summary>
        /// Copies the chosen variable's current text into the fixed GTIN box, so switching to fixed
        /// starts from that value.
        /// </summary>
        private void cmbVariableGtin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The GTIN combo is always filled in the constructor before the user can change it.
            if (cmbVariableGtin.Items.Count > 0)
            {
                int indexcmbVariableGtin = cmbVariableGtin.SelectedIndex;
                string nombreObjeto = cmbVariableGtin.Items[indexcmbVariableGtin].ToString();
                string GtinData = ctrl.DevolverTextoDeUnObjetoVariable(nombreObjeto);
                txtGtinFixed.Text = GtinData;
            }
        }

        /// <summary>
        /// Like the GTIN handler, it copies the chosen variable's current text into txtLoteFixed.
        /// </summary>
        private void cmbVariableLote_SelectedIndexChanged(object sender, EventArgs e)
        {
            int indexcmbVariableLote = cmbVariableLote.SelectedIndex;
            string loteNombre = cmbVariableLote.Items[indexcmbVariableLote].ToString();
            string loteData = ctrl.DevolverTextoDeUnObjetoVariable(loteNombre);
            txtLoteFixed.Text = loteData;
        }

        //solo numeros
        private void txtYY_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ctrl.ComprobarNumero((TextBox) sender, e);
        }

        private void txtMM_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ctrl.ComprobarNumero((TextBox) sender, e);
        }

        private void txtDD_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ctrl.ComprobarNumero((TextBox) sender, e);
        }

        /// <summary>
        /// Disposes the designer container when one exists, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls and wires the handlers. Each combo sits inside its
        /// variable panel, so disabling the panel also disables the combo. The date combo has no
        /// SelectedIndexChanged handler, and the switch images loaded here are replaced during
        /// construction.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVoicePickCode));
            this.lblBarcodePropierties = new Label();
            this.panel3 = new Panel();
            this.lblMedidaBarHeight = new Label();
            this.pnlLineFuente = new Panel();
            this.pnlVistaPrevia = new Panel();
            this.lblBarHeight = new Label();
            this.lblVariable1 = new Label();
            this.label1 = new Label();
            this.picVarGtin = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlGtinVariable = new Panel();
            this.pnlGtinFixed = new Panel();
            this.txtGtinFixed = new TextBox();
            this.pnlLoteFixed = new Panel();
            this.txtLoteFixed = new TextBox();
            this.pnlLoteVariable = new Panel();
            this.picVarLote = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblLote = new Label();
            this.panel6 = new Panel();
            this.lblVariable2 = new Label();
            this.pnlDateFixed = new Panel();
            this.label8 = new Label();
            this.txtDD = new TextBox();
            this.label7 = new Label();
            this.txtMM = new TextBox();
            this.label6 = new Label();
            this.txtYY = new TextBox();
            this.pnlDateVariable = new Panel();
            this.picVarDate = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblDate = new Label();
            this.panel9 = new Panel();
            this.lblVariable3 = new Label();
            this.pnlDown = new Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picRefresh = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblHorizontalPosition = new Label();
            this.lblVerticalPosition = new Label();
            this.lblSendToImage = new Label();
            this.picSendToImage = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbVariableDate = new ComboBoxCustomize();
            this.txtPosVertical = new TextBoxCustomize();
            this.txtPosHorizontal = new TextBoxCustomize();
            this.cmbVariableLote = new ComboBoxCustomize();
            this.cmbVariableGtin = new ComboBoxCustomize();
            this.txtBarHeight = new TextBoxCustomize();
            ((System.ComponentModel.ISupportInitialize)(this.picVarGtin)).BeginInit();
            this.pnlGtinVariable.SuspendLayout();
            this.pnlGtinFixed.SuspendLayout();
            this.pnlLoteFixed.SuspendLayout();
            this.pnlLoteVariable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVarLote)).BeginInit();
            this.pnlDateFixed.SuspendLayout();
            this.pnlDateVariable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVarDate)).BeginInit();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSendToImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBarcodePropierties
            // 
            this.lblBarcodePropierties.AutoSize = true;
            this.lblBarcodePropierties.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblBarcodePropierties.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblBarcodePropierties.Location = new Point(9, 10);
            this.lblBarcodePropierties.Name = "lblBarcodePropierties";
            this.lblBarcodePropierties.Size = new Size(153, 19);
            this.lblBarcodePropierties.TabIndex = 277;
            this.lblBarcodePropierties.Text = "VOICE PICK CODE";
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.DarkGray;
            this.panel3.Location = new Point(13, 172);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(356, 1);
            this.panel3.TabIndex = 2;
            // 
            // lblMedidaBarHeight
            // 
            this.lblMedidaBarHeight.AutoSize = true;
            this.lblMedidaBarHeight.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMedidaBarHeight.ForeColor = Color.FromArgb(58, 58, 58);
            this.lblMedidaBarHeight.Location = new Point(269, 38);
            this.lblMedidaBarHeight.Name = "lblMedidaBarHeight";
            this.lblMedidaBarHeight.Size = new Size(34, 18);
            this.lblMedidaBarHeight.TabIndex = 298;
            this.lblMedidaBarHeight.Text = "mm";
            // 
            // pnlLineFuente
            // 
            this.pnlLineFuente.BackColor = Color.DarkGray;
            this.pnlLineFuente.Location = new Point(13, 30);
            this.pnlLineFuente.Name = "pnlLineFuente";
            this.pnlLineFuente.Size = new Size(356, 1);
            this.pnlLineFuente.TabIndex = 278;
            // 
            // pnlVistaPrevia
            // 
            this.pnlVistaPrevia.BorderStyle = BorderStyle.FixedSingle;
            this.pnlVistaPrevia.Location = new Point(398, 67);
            this.pnlVistaPrevia.Name = "pnlVistaPrevia";
            this.pnlVistaPrevia.Size = new Size(349, 303);
            this.pnlVistaPrevia.TabIndex = 279;
            // 
            // lblBarHeight
            // 
            this.lblBarHeight.AutoSize = true;
            this.lblBarHeight.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblBarHeight.ForeColor = Color.FromArgb(58, 58, 58);
            this.lblBarHeight.Location = new Point(12, 38);
            this.lblBarHeight.Name = "lblBarHeight";
            this.lblBarHeight.Size = new Size(82, 18);
            this.lblBarHeight.TabIndex = 281;
            this.lblBarHeight.Text = "Bar Height";
            // 
            // lblVariable1
            // 
            this.lblVariable1.AutoSize = true;
            this.lblVariable1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVariable1.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblVariable1.Location = new Point(15, 150);
            this.lblVariable1.Name = "lblVariable1";
            this.lblVariable1.Size = new Size(70, 19);
            this.lblVariable1.TabIndex = 293;
            this.lblVariable1.Text = "Variable";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.FromArgb(0, 32, 91);
            this.label1.Location = new Point(128, 151);
            this.label1.Name = "label1";
            this.label1.Size = new Size(47, 19);
            this.label1.TabIndex = 300;
            this.label1.Text = "GTIN";
            // 
            // picVarGtin
            // 
            this.picVarGtin.BackgroundImage = ((Image)(resources.GetObject("picVarGtin.BackgroundImage")));
            this.picVarGtin.BackgroundImageLayout = ImageLayout.Zoom;
            this.picVarGtin.Location = new Point(16, 180);
            this.picVarGtin.Name = "picVarGtin";
            this.picVarGtin.Size = new Size(72, 35);
            this.picVarGtin.TabIndex = 305;
            this.picVarGtin.TabStop = false;
            this.picVarGtin.Click += new EventHandler(this.picVarGtin_Click);
            // 
            // pnlGtinVariable
            // 
            this.pnlGtinVariable.Controls.Add(this.cmbVariableGtin);
            this.pnlGtinVariable.Location = new Point(131, 177);
            this.pnlGtinVariable.Name = "pnlGtinVariable";
            this.pnlGtinVariable.Size = new Size(190, 38);
            this.pnlGtinVariable.TabIndex = 308;
            // 
            // pnlGtinFixed
            // 
            this.pnlGtinFixed.Controls.Add(this.txtGtinFixed);
            this.pnlGtinFixed.Location = new Point(131, 221);
            this.pnlGtinFixed.Name = "pnlGtinFixed";
            this.pnlGtinFixed.Size = new Size(190, 38);
            this.pnlGtinFixed.TabIndex = 309;
            // 
            // txtGtinFixed
            // 
            this.txtGtinFixed.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtGtinFixed.Location = new Point(5, 6);
            this.txtGtinFixed.Name = "txtGtinFixed";
            this.txtGtinFixed.Size = new Size(180, 26);
            this.txtGtinFixed.TabIndex = 0;
            // 
            // pnlLoteFixed
            // 
            this.pnlLoteFixed.Controls.Add(this.txtLoteFixed);
            this.pnlLoteFixed.Location = new Point(134, 345);
            this.pnlLoteFixed.Name = "pnlLoteFixed";
            this.pnlLoteFixed.Size = new Size(190, 38);
            this.pnlLoteFixed.TabIndex = 315;
            // 
            // txtLoteFixed
            // 
            this.txtLoteFixed.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtLoteFixed.Location = new Point(5, 6);
            this.txtLoteFixed.Name = "txtLoteFixed";
            this.txtLoteFixed.Size = new Size(180, 26);
            this.txtLoteFixed.TabIndex = 0;
            // 
            // pnlLoteVariable
            // 
            this.pnlLoteVariable.Controls.Add(this.cmbVariableLote);
            this.pnlLoteVariable.Location = new Point(134, 301);
            this.pnlLoteVariable.Name = "pnlLoteVariable";
            this.pnlLoteVariable.Size = new Size(190, 38);
            this.pnlLoteVariable.TabIndex = 314;
            // 
            // picVarLote
            // 
            this.picVarLote.BackgroundImage = ((Image)(resources.GetObject("picVarLote.BackgroundImage")));
            this.picVarLote.BackgroundImageLayout = ImageLayout.Zoom;
            this.picVarLote.Location = new Point(19, 304);
            this.picVarLote.Name = "picVarLote";
            this.picVarLote.Size = new Size(72, 35);
            this.picVarLote.TabIndex = 313;
            this.picVarLote.TabStop = false;
            this.picVarLote.Click += new EventHandler(this.picVarLote_Click);
            // 
            // lblLote
            // 
            this.lblLote.AutoSize = true;
            this.lblLote.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblLote.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblLote.Location = new Point(131, 275);
            this.lblLote.Name = "lblLote";
            this.lblLote.Size = new Size(52, 19);
            this.lblLote.TabIndex = 312;
            this.lblLote.Text = "LOTE";
            // 
            // panel6
            // 
            this.panel6.BackColor = Color.DarkGray;
            this.panel6.Location = new Point(18, 296);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(356, 1);
            this.panel6.TabIndex = 3;
            // 
            // lblVariable2
            // 
            this.lblVariable2.AutoSize = true;
            this.lblVariable2.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVariable2.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblVariable2.Location = new Point(18, 274);
            this.lblVariable2.Name = "lblVariable2";
            this.lblVariable2.Size = new Size(70, 19);
            this.lblVariable2.TabIndex = 311;
            this.lblVariable2.Text = "Variable";
            // 
            // pnlDateFixed
            // 
            this.pnlDateFixed.Controls.Add(this.label8);
            this.pnlDateFixed.Controls.Add(this.txtDD);
            this.pnlDateFixed.Controls.Add(this.label7);
            this.pnlDateFixed.Controls.Add(this.txtMM);
            this.pnlDateFixed.Controls.Add(this.label6);
            this.pnlDateFixed.Controls.Add(this.txtYY);
            this.pnlDateFixed.Location = new Point(441, 418);
            this.pnlDateFixed.Name = "pnlDateFixed";
            this.pnlDateFixed.Size = new Size(264, 38);
            this.pnlDateFixed.TabIndex = 321;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(166, 11);
            this.label8.Name = "label8";
            this.label8.Size = new Size(32, 18);
            this.label8.TabIndex = 2;
            this.label8.Text = "DD";
            // 
            // txtDD
            // 
            this.txtDD.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDD.Location = new Point(198, 5);
            this.txtDD.Name = "txtDD";
            this.txtDD.Size = new Size(38, 26);
            this.txtDD.TabIndex = 325;
            this.txtDD.KeyPress += new KeyPressEventHandler(this.txtDD_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(86, 11);
            this.label7.Name = "label7";
            this.label7.Size = new Size(34, 18);
            this.label7.TabIndex = 1;
            this.label7.Text = "MM";
            // 
            // txtMM
            // 
            this.txtMM.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtMM.Location = new Point(122, 5);
            this.txtMM.Name = "txtMM";
            this.txtMM.Size = new Size(38, 26);
            this.txtMM.TabIndex = 323;
            this.txtMM.KeyPress += new KeyPressEventHandler(this.txtMM_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(10, 11);
            this.label6.Name = "label6";
            this.label6.Size = new Size(26, 18);
            this.label6.TabIndex = 0;
            this.label6.Text = "YY";
            // 
            // txtYY
            // 
            this.txtYY.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtYY.Location = new Point(42, 5);
            this.txtYY.Name = "txtYY";
            this.txtYY.Size = new Size(38, 26);
            this.txtYY.TabIndex = 0;
            this.txtYY.KeyPress += new KeyPressEventHandler(this.txtYY_KeyPress);
            // 
            // pnlDateVariable
            // 
            this.pnlDateVariable.Controls.Add(this.cmbVariableDate);
            this.pnlDateVariable.Location = new Point(132, 418);
            this.pnlDateVariable.Name = "pnlDateVariable";
            this.pnlDateVariable.Size = new Size(190, 38);
            this.pnlDateVariable.TabIndex = 320;
            // 
            // picVarDate
            // 
            this.picVarDate.BackgroundImage = ((Image)(resources.GetObject("picVarDate.BackgroundImage")));
            this.picVarDate.BackgroundImageLayout = ImageLayout.Zoom;
            this.picVarDate.Location = new Point(17, 421);
            this.picVarDate.Name = "picVarDate";
            this.picVarDate.Size = new Size(72, 35);
            this.picVarDate.TabIndex = 319;
            this.picVarDate.TabStop = false;
            this.picVarDate.Click += new EventHandler(this.picVarDate_Click);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblDate.Location = new Point(129, 392);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(52, 19);
            this.lblDate.TabIndex = 318;
            this.lblDate.Text = "DATE";
            // 
            // panel9
            // 
            this.panel9.BackColor = Color.DarkGray;
            this.panel9.Location = new Point(16, 413);
            this.panel9.Name = "panel9";
            this.panel9.Size = new Size(731, 1);
            this.panel9.TabIndex = 0;
            // 
            // lblVariable3
            // 
            this.lblVariable3.AutoSize = true;
            this.lblVariable3.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVariable3.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblVariable3.Location = new Point(16, 391);
            this.lblVariable3.Name = "lblVariable3";
            this.lblVariable3.Size = new Size(70, 19);
            this.lblVariable3.TabIndex = 317;
            this.lblVariable3.Text = "Variable";
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = Color.FromArgb(216, 216, 216);
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = DockStyle.Bottom;
            this.pnlDown.Location = new Point(0, 494);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new Size(784, 67);
            this.pnlDown.TabIndex = 325;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = Resources.accept;
            this.picAccept.BackgroundImageLayout = ImageLayout.Zoom;
            this.picAccept.Location = new Point(717, 3);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new Size(60, 60);
            this.picAccept.SizeMode = PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 38;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = Resources.cancel;
            this.picCancel.BackgroundImageLayout = ImageLayout.Zoom;
            this.picCancel.Location = new Point(645, 3);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new Size(60, 60);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new EventHandler(this.picCancel_Click);
            // 
            // picRefresh
            // 
            this.picRefresh.BackgroundImage = Resources.refershEnabled;
            this.picRefresh.BackgroundImageLayout = ImageLayout.Zoom;
            this.picRefresh.Location = new Point(398, 30);
            this.picRefresh.Name = "picRefresh";
            this.picRefresh.Size = new Size(27, 27);
            this.picRefresh.TabIndex = 326;
            this.picRefresh.TabStop = false;
            this.picRefresh.Click += new EventHandler(this.picRefresh_Click);
            // 
            // lblHorizontalPosition
            // 
            this.lblHorizontalPosition.AutoSize = true;
            this.lblHorizontalPosition.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblHorizontalPosition.ForeColor = Color.FromArgb(58, 58, 58);
            this.lblHorizontalPosition.Location = new Point(12, 71);
            this.lblHorizontalPosition.Name = "lblHorizontalPosition";
            this.lblHorizontalPosition.Size = new Size(142, 18);
            this.lblHorizontalPosition.TabIndex = 327;
            this.lblHorizontalPosition.Text = "Posición Horizontal";
            // 
            // lblVerticalPosition
            // 
            this.lblVerticalPosition.AutoSize = true;
            this.lblVerticalPosition.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblVerticalPosition.ForeColor = Color.FromArgb(58, 58, 58);
            this.lblVerticalPosition.Location = new Point(12, 103);
            this.lblVerticalPosition.Name = "lblVerticalPosition";
            this.lblVerticalPosition.Size = new Size(125, 18);
            this.lblVerticalPosition.TabIndex = 328;
            this.lblVerticalPosition.Text = "Posición Vertical";
            // 
            // lblSendToImage
            // 
            this.lblSendToImage.AutoSize = true;
            this.lblSendToImage.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSendToImage.ForeColor = Color.FromArgb(0, 32, 91);
            this.lblSendToImage.Location = new Point(486, 38);
            this.lblSendToImage.Name = "lblSendToImage";
            this.lblSendToImage.Size = new Size(101, 16);
            this.lblSendToImage.TabIndex = 335;
            this.lblSendToImage.Text = "Send to image";
            // 
            // picSendToImage
            // 
            this.picSendToImage.BackgroundImage = ((Image)(resources.GetObject("picSendToImage.BackgroundImage")));
            this.picSendToImage.BackgroundImageLayout = ImageLayout.Zoom;
            this.picSendToImage.Location = new Point(431, 30);
            this.picSendToImage.Name = "picSendToImage";
            this.picSendToImage.Size = new Size(49, 27);
            this.picSendToImage.TabIndex = 336;
            this.picSendToImage.TabStop = false;
            this.picSendToImage.Click += new EventHandler(this.picSendToImage_Click);
            // 
            // cmbVariableDate
            // 
            this.cmbVariableDate.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbVariableDate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbVariableDate.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbVariableDate.ForeColor = Color.FromArgb(58, 58, 58);
            this.cmbVariableDate.FormattingEnabled = true;
            this.cmbVariableDate.Location = new Point(5, 5);
            this.cmbVariableDate.Name = "cmbVariableDate";
            this.cmbVariableDate.Size = new Size(180, 27);
            this.cmbVariableDate.TabIndex = 0;
            // 
            // txtPosVertical
            // 
            this.txtPosVertical.BorderStyle = BorderStyle.FixedSingle;
            this.txtPosVertical.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPosVertical.ForeColor = Color.FromArgb(58, 58, 58);
            this.txtPosVertical.Location = new Point(183, 99);
            this.txtPosVertical.Name = "txtPosVertical";
            this.txtPosVertical.Size = new Size(80, 26);
            this.txtPosVertical.TabIndex = 334;
            this.txtPosVertical.TextAlign = HorizontalAlignment.Center;
            // 
            // txtPosHorizontal
            // 
            this.txtPosHorizontal.BorderStyle = BorderStyle.FixedSingle;
            this.txtPosHorizontal.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPosHorizontal.ForeColor = Color.FromArgb(58, 58, 58);
            this.txtPosHorizontal.Location = new Point(183, 67);
            this.txtPosHorizontal.Name = "txtPosHorizontal";
            this.txtPosHorizontal.Size = new Size(80, 26);
            this.txtPosHorizontal.TabIndex = 333;
            this.txtPosHorizontal.TextAlign = HorizontalAlignment.Center;
            // 
            // cmbVariableLote
            // 
            this.cmbVariableLote.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbVariableLote.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbVariableLote.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbVariableLote.ForeColor = Color.FromArgb(58, 58, 58);
            this.cmbVariableLote.FormattingEnabled = true;
            this.cmbVariableLote.Location = new Point(5, 5);
            this.cmbVariableLote.Name = "cmbVariableLote";
            this.cmbVariableLote.Size = new Size(180, 27);
            this.cmbVariableLote.TabIndex = 0;
            this.cmbVariableLote.SelectedIndexChanged += new EventHandler(this.cmbVariableLote_SelectedIndexChanged);
            // 
            // cmbVariableGtin
            // 
            this.cmbVariableGtin.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbVariableGtin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbVariableGtin.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cmbVariableGtin.ForeColor = Color.FromArgb(58, 58, 58);
            this.cmbVariableGtin.FormattingEnabled = true;
            this.cmbVariableGtin.Location = new Point(5, 5);
            this.cmbVariableGtin.Name = "cmbVariableGtin";
            this.cmbVariableGtin.Size = new Size(180, 27);
            this.cmbVariableGtin.TabIndex = 0;
            this.cmbVariableGtin.SelectedIndexChanged += new EventHandler(this.cmbVariableGtin_SelectedIndexChanged);
            // 
            // txtBarHeight
            // 
            this.txtBarHeight.BorderStyle = BorderStyle.FixedSingle;
            this.txtBarHeight.Font = new Font("Arial", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtBarHeight.ForeColor = Color.FromArgb(58, 58, 58);
            this.txtBarHeight.Location = new Point(183, 34);
            this.txtBarHeight.Name = "txtBarHeight";
            this.txtBarHeight.Size = new Size(80, 26);
            this.txtBarHeight.TabIndex = 1;
            this.txtBarHeight.TextAlign = HorizontalAlignment.Center;
            // 
            // frmVoicePickCode
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(249, 249, 249);
            this.ClientSize = new Size(784, 561);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.pnlDateFixed);
            this.Controls.Add(this.lblSendToImage);
            this.Controls.Add(this.lblVariable3);
            this.Controls.Add(this.picSendToImage);
            this.Controls.Add(this.pnlDateVariable);
            this.Controls.Add(this.txtPosVertical);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.txtPosHorizontal);
            this.Controls.Add(this.picVarDate);
            this.Controls.Add(this.lblHorizontalPosition);
            this.Controls.Add(this.lblVerticalPosition);
            this.Controls.Add(this.picRefresh);
            this.Controls.Add(this.pnlDown);
            this.Controls.Add(this.pnlLoteFixed);
            this.Controls.Add(this.pnlLoteVariable);
            this.Controls.Add(this.picVarLote);
            this.Controls.Add(this.lblLote);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.lblVariable2);
            this.Controls.Add(this.pnlGtinFixed);
            this.Controls.Add(this.pnlGtinVariable);
            this.Controls.Add(this.picVarGtin);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblBarcodePropierties);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.lblMedidaBarHeight);
            this.Controls.Add(this.pnlLineFuente);
            this.Controls.Add(this.pnlVistaPrevia);
            this.Controls.Add(this.lblBarHeight);
            this.Controls.Add(this.txtBarHeight);
            this.Controls.Add(this.lblVariable1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "frmVoicePickCode";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Voice pick code";
            ((System.ComponentModel.ISupportInitialize)(this.picVarGtin)).EndInit();
            this.pnlGtinVariable.ResumeLayout(false);
            this.pnlGtinFixed.ResumeLayout(false);
            this.pnlGtinFixed.PerformLayout();
            this.pnlLoteFixed.ResumeLayout(false);
            this.pnlLoteFixed.PerformLayout();
            this.pnlLoteVariable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVarLote)).EndInit();
            this.pnlDateFixed.ResumeLayout(false);
            this.pnlDateFixed.PerformLayout();
            this.pnlDateVariable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picVarDate)).EndInit();
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSendToImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Builds a WinForms panel for editing a barcode object and writes the chosen settings back into
 * that same object. The constructor runs in a fixed order: translate the labels, fill the combos,
 * the symbology list and the variables list, then InicializarBarcode loads defaults or stored
 * values into the controls and AdvancedParameters. After that the constructor applies extra
 * locking for GS1 composite, DataMatrix and wizard barcodes, sets the segments-per-row choice and
 * syncs the fixed-image switch. The Load handler then tells any subscriber of verPanelTexto
 * whether the text panel applies, clears EstoyInicializandoElPanel and draws a sample barcode.
 * Most steps read and write the shared obj, AdvancedParameters and the flags below, so the calls
 * depend on this order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Neodynamic.WinControls.BarcodeProfessional;

using BRIRITOR.Editor.Control.ColorComboBox;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes
{
    public partial class pnlBarcode : UserControl
    {
        #region Properties
        /// <summary>
        /// The barcode being edited. The constructor and InicializarBarcode write into it directly:
        /// defaults, the rounded BarHeight, FormulaName, tipoDeCodigoVariableOFijo and pSegPerRow.
        /// </summary>
        public iBarcodeObject obj { get; set; }
        /// <summary>
        /// Set by the constructor to the same object passed in as obj.
        /// </summary>
        private iBarcodeObject objOriginal { get; set; }

        /// <summary>
        /// The constructor sets this for composite, DataMatrix and wizard barcodes, and the Load
        /// handler then overwrites it with obj.Symbology.
        /// </summary>
        public Symbology pSimbologia;

        private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
        public BarcodeProfessional muestraBarcode = new BarcodeProfessional();

        /// <summary>
        /// Both flags start true, and InicializarBarcode clears both for an existing barcode.
        /// bSetDefaultParameters decides whether defaults or the stored values fill
        /// AdvancedParameters and the controls.
        /// </summary>
        private bool bSetDefaultParameters = true;
        private bool bAutoSuggestBarcodeValue = true;
        /// <summary>
        /// Becomes true only at the end of InicializarBarcode, after every control has been filled.
        /// </summary>
        private bool initialized;
        private System.Drawing.Font barcodeFont = new System.Drawing.Font("Arial", 10);
        public string nombreDeLaListaSeleccionado = string.Empty;

        /// <summary>
        /// Mirrors the barcode's advanced settings, either as defaults or copied from obj.
        /// EnviarImgFija is kept in step by comprobarSiEsImagenFija and getEnviarComoImagenFija.
        /// </summary>
        public pnlBarcodeAdvanced.advanced_barcode_parameters AdvancedParameters;
        /// <summary>
        /// The constructor sets these to 1 and 2000 for GS1 composite, DataMatrix and wizard
        /// barcodes, and leaves them at zero otherwise.
        /// </summary>
        private int minDigits, maxDigits;

        public int pSegPerRow = 4;
        public TipoDeCodigoVariableOFijo bTipoCodigoVariableOFijo;

        /// <summary>
        /// Copied from objeto.WizardGS1 in the constructor.
        /// </summary>
        public bool pWizardGS1 = false;
        /// <summary>
        /// True only when obj.WizardGS1 is set and getNoDongle(false) returns false. It is cleared
        /// again when the GS1 master dictionary is null or empty, and the constructor uses it to
        /// show or hide pnlWizardGS1.
        /// </summary>
        public bool verWizard = false;

        /// <summary>
        /// Mirrors obj.enviarComoImagenFija, and is set by comprobarSiEsImagenFija at the end of
        /// the constructor.
        /// </summary>
        public bool enviarComoImagenFija = false;

        public Image pImagenVistaPrevia = null;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlLineFuente;
        private System.Windows.Forms.Panel pnlLineListaSymbologys;
        internal System.Windows.Forms.Label lblBarcodePropierties;
        internal System.Windows.Forms.Label lbBarcodeSymbology;
        private System.Windows.Forms.ListView lstSymbolgy;
        private System.Windows.Forms.Panel pnlVistaPrevia;
        internal System.Windows.Forms.Label lblBarWidth;
        internal System.Windows.Forms.Label lblBarHeight;
        private System.Windows.Forms.Panel pnlLineBarWidth;
        private System.Windows.Forms.Panel pnlLineBarHeight;
        private System.Windows.Forms.ColumnHeader colSymbology;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueBarHeight;
        private System.Windows.Forms.Panel pnlLineCodePosition;
        internal System.Windows.Forms.Label lblCodePosition;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize ddlReadablePosition;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbDataSource;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label lblDataSource;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbVariables;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label lblVariableField;
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtValueFixed;
        private System.Windows.Forms.Panel panel3;
        internal System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.Label lblErrorBar;
        private System.Windows.Forms.Label lblMedidaBarWidth;
        private System.Windows.Forms.Label lblMedidaBarHeight;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbBarWidth;
        private System.Windows.Forms.Panel pnlContenedor;
        private System.Windows.Forms.Panel pnlSimbologiasComunes;
        private System.Windows.Forms.PictureBox picGS1Asisstente;
        private System.Windows.Forms.Panel pnlWizardGS1;
        private System.Windows.Forms.Label lblGS1;
        private System.Windows.Forms.Label lblStartFinishFlecha;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbFinish;
        private System.Windows.Forms.Panel pnlLineFinish;
        internal System.Windows.Forms.Label lblFinish;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbStart;
        private System.Windows.Forms.Panel pnlLineStart;
        internal System.Windows.Forms.Label lblStart;
        internal System.Windows.Forms.Label lblSegPerRow;
        private System.Windows.Forms.Panel pnlLineSegPerRow;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbSegPerRow;
        internal System.Windows.Forms.PictureBox picEnviarComoImagen;
        internal System.Windows.Forms.Label lblSendAsFixedImage;
        #endregion

        #region Events
        /// <summary>
        /// Raised only from the Load handler: false for an external printer and true otherwise.
        /// Nothing is raised when no handler is attached.
        /// </summary>
        public event VerValoresTexto verPanelTexto;
        #endregion

        #region Constructor
        /// <summary>
        /// objeto must be a BarcodeFormulaAplink, because InicializarBarcode casts to it without
        /// checking. ctrl supplies translations, machine type, variables and licensing.
        /// </summary>
        public pnlBarcode(iBarcodeObject objeto, BRIRITOR.Editor.Control.ctrlPrincipal ctrl)
        {
            InitializeComponent();
            EstoyInicializandoElPanel = true;

            // A BarWidth of 0 marks a barcode created for the first time. This check must come
            // before InicializarBarcode, whose default branch sets BarWidth to 3.
            if (objeto.BarWidth == 0)
                objeto.EsLaPrimeraVezQueLoCreo = true;
            else
                objeto.EsLaPrimeraVezQueLoCreo = false;

            this.ctrl = ctrl;
            // Called before any of the filling, initialization and sample steps below.
            ctrl.ActivarLicenciaDeLibreriaBarcode();

            this.pWizardGS1 = objeto.WizardGS1;
            this.obj = objeto;
            this.objOriginal = objeto;
            // The combos and lists must be filled before InicializarBarcode, which selects items
            // by index and by value. For example, ddlReadablePosition.SelectedIndex = 2 needs all
            // three items to be present.
            ConfigurarIdiomas();
            llenarCombos();
            LlenarListaDeSimbologias();
            LlenarListaDeVariables();

            InicializarBarcode();
            // Runs the text-change handler once with null arguments, after InicializarBarcode has
            // filled txtValueFixed.
            txtValuesChanges_TextChanged(null, null);

            // The wizard panel can only become visible when getNoDongle(false) returns false.
            if (!ctrl.getNoDongle(false))
            {
                if (obj.WizardGS1)
                    verWizard = true;
            }

            // For a GS1 composite barcode, including a wizard GS1_128 that InicializarBarcode has
            // already converted, the symbology list is locked and the value box is rebuilt from
            // the GS1 formula. The wizard panel and the error label are hidden when there is no
            // master dictionary.
            if (this.obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedComposite)
            {
                pSimbologia = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedComposite;
                if (obj is BarcodeFormulaAplink)
                {
                    if (((BarcodeFormulaAplink)obj).diccodigoMasterGS1 == null || ((BarcodeFormulaAplink)obj).diccodigoMasterGS1.Count <= 0)
                    {
                        verWizard = false;
                        lblErrorBar.Visible = false;
                    }
                }
                this.pnlWizardGS1.Visible = verWizard;
                this.lstSymbolgy.Enabled = false;
                minDigits = 1;
                maxDigits = 2000;
                if (obj is BarcodeFormulaAplink)
                {
                    cambiarTextboxDeLaFormulaDeUnGS1((BarcodeFormulaAplink)obj);
                }
            }
            else if ((this.obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix) || (this.obj.WizardGS1 && this.obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix))
            {
                pSimbologia = Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix;
                if (obj is BarcodeFormulaAplink)
                {
                    if (((BarcodeFormulaAplink)obj).diccodigoMasterGS1 == null || ((BarcodeFormulaAplink)obj).diccodigoMasterGS1.Count <= 0)
                    {
                        verWizard = false;
                        lblErrorBar.Visible = false;
                    }
                }
                this.pnlWizardGS1.Visible = verWizard;
                this.lstSymbolgy.Enabled = false;
                minDigits = 1;
                maxDigits = 2000;
                if (obj is BarcodeFormulaAplink)
                    cambiarTextboxDeLaFormulaDeUnGS1((BarcodeFormulaAplink)obj);

                // Finds the list item whose text is exactly "DATAMATRIX". When none matches, index
                // stays 0 and the first item is selected instead.
                int index = 0;
                for (int i = 0; i < lstSymbolgy.Items.Count; i++)
                {
                    if (lstSymbolgy.Items[i].Text.Equals("DATAMATRIX"))
                    {
                        index = i;
                        break;
                    }
                }
                // Item 0 is deselected first, so that only the DataMatrix item stays selected.
                // When index is 0, the same item is selected again.
                this.lstSymbolgy.Items[0].Selected = false;
                this.lstSymbolgy.Items[index].Selected = true;
                this.lstSymbolgy.Items[index].Focused = true;
                // The barcode is refreshed, the sample is rebuilt for DataMatrix, and the preview
                // panel is repainted, in that order.
                RefreshBarcode();
                crearUnObjetoDeMuestra(pSimbologia);
                pnlVistaPrevia.Refresh();
            }
            else
            {
                // Any other wizard barcode keeps its own symbology and has the list locked. Its
                // value box is rebuilt from the formula only when FormulaValue is null or empty.
                if (this.obj.WizardGS1)
                {
                    if (obj is BarcodeFormulaAplink)
                    {
                        if (((BarcodeFormulaAplink)obj).diccodigoMasterGS1 == null || ((BarcodeFormulaAplink)obj).diccodigoMasterGS1.Count <= 0)
                        {
                            verWizard = false;
                            lblErrorBar.Visible = false;
                        }
                    }
                    pSimbologia = this.obj.Symbology;
                    this.pnlWizardGS1.Visible = verWizard;
                    this.lstSymbolgy.Enabled = false;

                    minDigits = 1;
                    maxDigits = 2000;

                    if (obj is BarcodeFormulaAplink)
                    {
                        if (((BarcodeFormulaAplink)obj).FormulaValue == null || ((BarcodeFormulaAplink)obj).FormulaValue == string.Empty)
                            cambiarTextboxDeLaFormulaDeUnGS1((BarcodeFormulaAplink)obj);
                    }
                }
            }

            // A stored non-zero value is selected by its text, for example 6 selects "6". Zero
            // selects index 1, which is "4" in llenarCombos, and writes 4 back into obj as a byte.
            if (obj.pSegPerRow != 0)
                cmbSegPerRow.SelectedItem = obj.pSegPerRow.ToString();
            else
            {
                cmbSegPerRow.SelectedIndex = 1;
                obj.pSegPerRow = Convert.ToByte(cmbSegPerRow.Text);
            }
            // Runs last, so the switch reflects obj after all the steps above.
            comprobarSiEsImagenFija();
        }

        /// <summary>
        /// Returns true when the switch Tag is "true" or the selected symbology item uses image
        /// index 1, and stores the same result in AdvancedParameters.EnviarImgFija. When the Tag is
        /// not "true", at least one list item must be selected.
        /// </summary>
        public bool getEnviarComoImagenFija()
        {
            // The Tag string written by comprobarSiEsImagenFija is the only switch state read
            // here.
            if (this.picEnviarComoImagen.Tag.ToString() == "true" || this.lstSymbolgy.SelectedItems[0].ImageIndex == 1)
            {
                AdvancedParameters.EnviarImgFija = true;
                return true;
            }
            else
            {
                AdvancedParameters.EnviarImgFija = false;
                return false;
            }
        }

        /// <summary>
        /// Sets the switch Tag to "true" or "false" and shows the matching image from
        /// obj.enviarComoImagenFija. It then copies the same value into the enviarComoImagenFija
        /// field and into AdvancedParameters.
        /// </summary>
        private void comprobarSiEsImagenFija()
        {
            if (obj.enviarComoImagenFija)
            {
                this.picEnviarComoImagen.Tag = "true";
                this.picEnviarComoImagen.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_ok;
            }
            else
            {
                this.picEnviarComoImagen.Tag = "false";
                this.picEnviarComoImagen.BackgroundImage = BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            }
            this.enviarComoImagenFija = obj.enviarComoImagenFija;
            AdvancedParameters.EnviarImgFija = enviarComoImagenFija;
        }

        /// <summary>
        /// Runs when the control is first loaded, after the constructor. It resets pSimbologia,
        /// reports the text panel state, ends the initializing phase and draws the sample for
        /// obj.Symbology.
        /// </summary>
        private void pnlBarcode_Load(object sender, EventArgs e)
        {
            pSimbologia = this.obj.Symbology;

            pSimbologia = this.obj.Symbology;

            // For an external printer, the fixed-image switch and its label are hidden only when a
            // handler is attached to verPanelTexto.
            if (ctrl.machine.PRINTER_TYPE == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Externo)
            {
                if (verPanelTexto != null)
                {
                    verPanelTexto(false);
                    picEnviarComoImagen.Visible = false;
                    lblSendAsFixedImage.Visible = false;
                }
            }
            else
                if (verPanelTexto != null) verPanelTexto(true);


            // Cleared before the sample is drawn. From here on, EstoyInicializandoElPanel reads
            // false.
            EstoyInicializandoElPanel = false;

            crearUnObjetoDeMuestra(obj.Symbology);

        }
        #endregion

        #region Methods
        /// <summary>
        /// Public flag that stays true from construction until the Load handler has sent the text
        /// panel state.
        /// </summary>
        public bool EstoyInicializandoElPanel = true;

        /// <summary>
        /// The parameter obj shadows the field of the same name. The formula name comes from ctrl
        /// and falls back to obj.text when the name is null or empty. For example, an empty name
        /// with text "X" stores and shows "X". A wizard barcode with a non-empty FormulaValue shows
        /// that value instead.
        /// </summary>
        private void cambiarTextboxDeLaFormulaDeUnGS1(BarcodeFormulaAplink obj)
        {
            string nameFormula = ctrl.getFormulaNameDeUnGS11128(obj);
            if (nameFormula == null || nameFormula == string.Empty)
                if (obj.text != null && obj.text != string.Empty)
                    nameFormula = obj.text;
            obj.FormulaName = nameFormula;
            txtValueFixed.Text = obj.FormulaName;
            if (obj.WizardGS1)
            {
                if (obj.FormulaValue == null || obj.FormulaValue == string.Empty)
                {
                    txtValueFixed.Text = obj.FormulaName;
                }
                else
                    txtValueFixed.Text = obj.FormulaValue;
            }
        }

        /// <summary>
        /// The readable-position combo holds None, Top and Bottom, or only None and Bottom for an
        /// external printer. The same index therefore means different positions on the two machine
        /// types. Segments per row are the even values from 2 to 22.
        /// </summary>
        private void llenarCombos()
        {
            this.ddlReadablePosition.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_None"));
            if (ctrl.machine.PRINTER_TYPE != BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Externo)
                this.ddlReadablePosition.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Top"));
            this.ddlReadablePosition.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Bootom"));

            this.cmbDataSource.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Fixed"));
            this.cmbDataSource.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Variable"));

            this.cmbVariables.Items.Add(ctrl.Traductor("Desk_Bcode_Fixed"));
            this.cmbVariables.Items.Add(ctrl.Traductor("Desk_Bcode_Variable"));

            this.cmbStart.Items.Add("A");
            this.cmbStart.Items.Add("B");
            this.cmbStart.Items.Add("C");
            this.cmbStart.Items.Add("D");

            this.cmbFinish.Items.Add("A");
            this.cmbFinish.Items.Add("B");
            this.cmbFinish.Items.Add("C");
            this.cmbFinish.Items.Add("D");

            this.cmbSegPerRow.Items.Add("2");
            this.cmbSegPerRow.Items.Add("4");
            this.cmbSegPerRow.Items.Add("6");
            this.cmbSegPerRow.Items.Add("8");
            this.cmbSegPerRow.Items.Add("10");
            this.cmbSegPerRow.Items.Add("12");
            this.cmbSegPerRow.Items.Add("14");
            this.cmbSegPerRow.Items.Add("16");
            this.cmbSegPerRow.Items.Add("18");
            this.cmbSegPerRow.Items.Add("20");
            this.cmbSegPerRow.Items.Add("22");
        }

        private void InicializarBarcode()
        {
            // A wizard GS1_128 is converted to GS1 composite before anything else, so every later
            // check in this method and in the constructor treats it as composite.
            if (this.obj.WizardGS1 && this.obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1_128)
            {
                this.obj.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedComposite;
            }

            // An empty code is filled from the text field. This cast, like the others in this
            // method, needs obj to be a BarcodeFormulaAplink.
            if (obj.code == null || obj.code == string.Empty)
                if (((BarcodeFormulaAplink)obj).text != null && ((BarcodeFormulaAplink)obj).text != string.Empty)
                    obj.code = ((BarcodeFormulaAplink)obj).text;

            // A non-empty code, or a barcode already marked Variable, counts as an existing
            // barcode. Defaults are then skipped and the stored settings are loaded instead.
            if ((obj.code != null && obj.code != string.Empty) || obj.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable)
            {
                bSetDefaultParameters = false;
                bAutoSuggestBarcodeValue = false;
                if ((((BarcodeFormulaAplink)obj).FormulaName != null && ((BarcodeFormulaAplink)obj).FormulaName != string.Empty))
                {
                    txtValueFixed.Text = ((BarcodeFormulaAplink)obj).FormulaName;
                }

                // The text box assignments below run in order and the last one wins. The order is:
                // formula name, then code overridden by formula name, then the GS1 rebuild for
                // composite, DataMatrix and wizard items, then the EAN8 supplement, then the wizard
                // FormulaValue.
                if (this.obj.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedComposite)
                {
                    txtValueFixed.Text = this.obj.code;

                    if ((((BarcodeFormulaAplink)obj).FormulaName != null && ((BarcodeFormulaAplink)obj).FormulaName != string.Empty))
                    {
                        txtValueFixed.Text = ((BarcodeFormulaAplink)obj).FormulaName;
                    }
                }


                if (this.obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarExpandedComposite)
                {
                    txtValueFixed.Text = string.Empty;
                    cambiarTextboxDeLaFormulaDeUnGS1((BarcodeFormulaAplink)obj);
                }

                if (this.obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix || this.obj.WizardGS1)
                {
                    txtValueFixed.Text = string.Empty;
                    cambiarTextboxDeLaFormulaDeUnGS1((BarcodeFormulaAplink)obj);
                }

                // An EAN8 with a "Digit5" supplement shows the code followed by the supplement.
                // For example, a 7-digit code and a 5-digit supplement give 12 characters in the
                // box.
                if (this.obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN8 && this.obj.eanSupplyType != null && this.obj.eanSupplyType.Equals("Digit5"))
                {
                    txtValueFixed.Text = this.obj.code + this.obj.eanSupplyCode;
                }


                if (this.obj.WizardGS1)
                {
                    if (((BarcodeFormulaAplink)obj).FormulaValue != null && ((BarcodeFormulaAplink)obj).FormulaValue != string.Empty)
                    {
                        this.txtValueFixed.Text = ((BarcodeFormulaAplink)obj).FormulaValue;
                    }
                    // The GS1 assistant picture is shown only for wizard barcodes that already
                    // have a code or are marked Variable.
                    picGS1Asisstente.Visible = true;

                }
            }

            if (obj != null)
            {
                // A new barcode gets BarHeight 20, BarWidth 3, Ratio 3, the code shown below the
                // bars and the Fixed data source. Its quiet zone is 0 on an external printer and 3
                // elsewhere.
                if (bSetDefaultParameters)
                {
                    AdvancedParameters.BearerBarStyle = BearerBarStyle.None;
                    AdvancedParameters.BearerBarWidth = 2;

                    AdvancedParameters.DatamatrixEncoding = Neodynamic.WinControls.BarcodeProfessional.DataMatrixEncoding.AutoSelect;
                    AdvancedParameters.QREncoding = Neodynamic.WinControls.BarcodeProfessional.QRCodeEncoding.Automatic;
                    AdvancedParameters.ConvertCodePage = "utf-8";
                    AdvancedParameters.QRErrorLvl = Neodynamic.WinControls.BarcodeProfessional.QRCodeErrorCorrectionLevel.L;
                    if (ctrl.machine.PRINTER_TYPE == Control.ctrlPrincipal.MachineTypes.Externo)
                        AdvancedParameters.QuietZone = 0.0;
                    else
                        AdvancedParameters.QuietZone = 3.0;
                    AdvancedParameters.Ratio = 3;

                    obj.BarHeight = 20;
                    obj.BarWidth = 3;
                    if (ctrl.machine.PRINTER_TYPE == Control.ctrlPrincipal.MachineTypes.Externo)
                        obj.QuietZone = 0.0;
                    else
                        obj.QuietZone = 3.0;
                    obj.Ratio = 3;

                    obj.posicionDelCodigo = PosicionDelCodigo.Debajo;

                    txtValueBarHeight.Text = Math.Round(obj.BarHeight, 2).ToString();
                    cmbBarWidth.Text = Math.Round(obj.BarWidth, 0).ToString();

                    // Index 1 is Bottom on an external printer, because Top was not added there.
                    // On other printers Bottom is index 2.
                    if (ctrl.machine.PRINTER_TYPE == Control.ctrlPrincipal.MachineTypes.Externo)
                        this.ddlReadablePosition.SelectedIndex = 1;
                    else
                        this.ddlReadablePosition.SelectedIndex = 2;


                    this.cmbDataSource.SelectedIndex = 0;
                }
                else
                {
                    // The stored bearer style is a number: 0 is None, 1 is Frame and 2 is
                    // HorizontalBars. Any other value leaves AdvancedParameters.BearerBarStyle as
                    // it was.
                    switch (obj.BearerBarStyle)
                    {
                        case 0: AdvancedParameters.BearerBarStyle = BearerBarStyle.None; break;
                        case 1: AdvancedParameters.BearerBarStyle = BearerBarStyle.Frame; break;
                        case 2: AdvancedParameters.BearerBarStyle = BearerBarStyle.HorizontalBars; break;
                    }
                    AdvancedParameters.BearerBarWidth = obj.BearerBarWidth;
                    AdvancedParameters.DatamatrixEncoding = obj.DataMatrixEncoding;
                    AdvancedParameters.QREncoding = obj.QREncoding;
                    AdvancedParameters.ConvertCodePage = obj.CodePage;
                    AdvancedParameters.QRErrorLvl = obj.QRErrorLevel;
                    AdvancedParameters.QuietZone = obj.QuietZone;
                    AdvancedParameters.Ratio = obj.Ratio;

                    // BarHeight is rounded to two decimals through decimal and written back into
                    // obj, so that the box and the object agree. For example, 20.456 becomes
                    // 20.46.
                    Decimal d = decimal.Round(Convert.ToDecimal(obj.BarHeight), 2);
                    obj.BarHeight = Convert.ToDouble(d);
                    txtValueBarHeight.Text = Math.Round(obj.BarHeight, 2).ToString();
                    cmbBarWidth.Text = Math.Round(obj.BarWidth, 0).ToString();

                    if (ctrl.machine.PRINTER_TYPE == Control.ctrlPrincipal.MachineTypes.Externo)
                    {
                        // On an external printer only NoVisible and Debajo map to an index. A
                        // stored Arriba leaves the selection unchanged.
                        switch (obj.posicionDelCodigo)
                        {
                            case PosicionDelCodigo.NoVisible:
                                this.ddlReadablePosition.SelectedIndex = 0;
                                break;

                            case PosicionDelCodigo.Debajo:
                                this.ddlReadablePosition.SelectedIndex = 1;
                                break;
                        }
                    }
                    else
                    {
                        switch (obj.posicionDelCodigo)
                        {
                            case PosicionDelCodigo.NoVisible:
                                this.ddlReadablePosition.SelectedIndex = 0;
                                break;

                            case PosicionDelCodigo.Arriba:
                                this.ddlReadablePosition.SelectedIndex = 1;
                                break;

                            case PosicionDelCodigo.Debajo:
                                this.ddlReadablePosition.SelectedIndex = 2;
                                break;
                        }
                    }

                    #region verificación de el codigo de barras es static o no
                    // A null code leaves tipoDeCodigoVariableOFijo as stored. Otherwise an "&" in
                    // the code or in FormulaName, or an existing Variable, marks the barcode as
                    // Variable, and everything else becomes Fijo.
                    if (obj.code != null)
                    {
                        if (obj.code.Contains("&") || this.obj.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable)
                        {
                            this.obj.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                            // A Variable barcode with no formula name takes its code as the
                            // formula. For example, a code "&A" becomes the FormulaName "&A".
                            if ((obj as iFormulaObject).FormulaName == null || (obj as iFormulaObject).FormulaName == string.Empty)
                            {
                                (obj as iFormulaObject).FormulaName = obj.code;
                            }
                        }
                        else
                        {
                            if ((obj as iFormulaObject).FormulaName != null && (obj as iFormulaObject).FormulaName.Contains("&"))
                                this.obj.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                            else
                                this.obj.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                        }
                    }

                    #endregion

                    // Fijo selects cmbDataSource index 0 and shows the code. Variable selects
                    // index 1 and shows the formula name.
                    if (this.obj.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                    {
                        this.cmbDataSource.SelectedIndex = 0;
                        // For Fijo, an EAN8 with a "Digit5" supplement shows code plus supplement,
                        // and any other barcode shows the bare code. Double quotes are then
                        // removed from the displayed text only, not from obj.code.
                        if (this.obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN8 && this.obj.eanSupplyCode != null && this.obj.eanSupplyType != null && this.obj.eanSupplyType.Equals("Digit5"))
                        {
                            txtValueFixed.Text = this.obj.code + this.obj.eanSupplyCode;
                        }
                        else
                            txtValueFixed.Text = this.obj.code;
                        txtValueFixed.Text = txtValueFixed.Text.Replace("\"", "");
                    }
                    else
                    {
                        this.cmbDataSource.SelectedIndex = 1;
                        string auxFormula = ((BarcodeFormulaAplink)obj).FormulaName;
                        this.txtValueFixed.Text = auxFormula;
                        // A formula without "&" that names an existing variable is selected in
                        // cmbVariables. Otherwise index 0, the custom formula entry, is selected
                        // and the sample is rebuilt.
                        if (auxFormula != null && !auxFormula.Contains("&") && ctrl.getVariableObject(auxFormula) != null)
                            this.cmbVariables.SelectedItem = auxFormula;
                        else
                        {
                            this.cmbVariables.SelectedIndex = 0;
                            crearUnObjetoDeMuestra(this.obj.Symbology);
                        }
                    }
                }

                //Dejar esto al final
                seleccionarSimbologia();
            }

            initialized = true;

            // The as-cast yields null for other object types, and the visibility block below is
            // then skipped.
            BarcodeFormulaAplink BarcodeFormulaAplinkH = obj as BarcodeFormulaAplink;

            // A wizard barcode with getNoDongle(false) returning false locks the value box and
            // hides the data source and variable controls. Otherwise all of them are shown and the
            // box stays as the data source and variable handlers left it (off for a variable).
            if (BarcodeFormulaAplinkH != null)
            {
                if (((BarcodeFormulaAplink)obj).WizardGS1 && !ctrl.getNoDongle(false))
                {
                    pnlWizardGS1.Visible = true;
                    txtValueFixed.Enabled = false;
                    cmbDataSource.Visible = false;
                    cmbVariables.Visible = false;
                    lblDataSource.Visible = false;
                    lblVariableField.Visible = false;
                    panel1.Visible = false;
                    panel2.Visible = false;
                }
                else
                {
                    pnlWizardGS1.Visible = false;
                    cmbDataSource.Visible = true;
                    cmbVariables.Visible = true;
                    lblDataSource.Visible = true;
                    lblVariableField.Visible = true;
                    panel1.Visible = true;
                    panel2.Visible = true;
                }
            }


        }

        /// <summary>
        /// Index 0 is always the custom formula entry, which InicializarBarcode uses as its
        /// fallback. Names follow in collection order. Types are tested as variable, counter,
        /// date-time, then text formula, so an object matching several tests is listed once, under
        /// the first match.
        /// </summary>
        private void LlenarListaDeVariables()
        {
            this.cmbVariables.Items.Clear();
            cmbVariables.Items.Add(ctrl.Traductor("Frm_Prop_Bcode_Custom_Formula"));

            List<BaseObject> objs = this.ctrl.getColeccionDeObjetos().getObjectCollection();
            foreach (BaseObject temp in objs)
            {
                if (temp is iVariableObject)
                    this.cmbVariables.Items.Add(((iVariableObject)temp).NombreVariable);
                else if (temp is iCounterObject)
                    this.cmbVariables.Items.Add(((iCounterObject)temp).NombreVariable);
                else if (temp is iDateTimeObject)
                    this.cmbVariables.Items.Add(((iDateTimeObject)temp).NombreVariable);
                else if (temp is TextFormulaAplink)
                    this.cmbVariables.Items.Add(((TextFormulaAplink)temp).FormulaName);
            }

        }

        /// configura el idioma del los controles del panel
        private void ConfigurarIdiomas()
        {
            // Each label takes its text from ctrl.Traductor by key, so the language comes from
            // ctrl rather than from this control.
            lbBarcodeSymbology.Text = ctrl.Traductor("Frm_Prop_Bcode_Symbology");
            lblBarcodePropierties.Text = ctrl.Traductor("Frm_Prop_Bcode_Properties_Title");

            lblBarHeight.Text = ctrl.Traductor("Frm_Prop_Bcode_bar_Height");
            lblBarWidth.Text = ctrl.Traductor("Frm_Prop_Bcode_bar_Width");

            lblBarHeight.Text = ctrl.Traductor("Frm_Prop_Bcode_bar_Height");
            lblBarWidth.Text = ctrl.Traductor("Frm_Prop_Bcode_bar_Width");

            lblCodePosition.Text = ctrl.Traductor("Frm_Prop_Bcode_Code_position");

            lblDataSource.Text = ctrl.Traductor("Frm_Prop_Bcode_Data_source");
            lblVariableField.Text = ctrl.Traductor("Frm_Prop_Bcode_Variable_Field");
            lblValue.Text = ctrl.Traductor("Frm_Prop_Bcode_Value");

            // Bar width is labelled in dots and bar height in millimetres, matching the
            // whole-number width and the two-decimal height shown by InicializarBarcode.
            lblMedidaBarWidth.Text = ctrl.Traductor("Measures_dots");
            lblMedidaBarHeight.Text = ctrl.Traductor("Measures_mm");

            lblSendAsFixedImage.Text = ctrl.Traductor("Frm_Barcode_Send_Barcode_As_Image");
        }
        #endregion
    }
}

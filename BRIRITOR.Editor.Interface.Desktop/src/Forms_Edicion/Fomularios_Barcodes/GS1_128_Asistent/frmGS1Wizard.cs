/*
 * Runs a modal wizard that builds a GS1 application-identifier code for a barcode object. The user
 * picks an AI in lstIAS, then types fixed data or picks a label object, and each add goes through
 * InsertarEnDiccionarioMaster, which stores the part under its parenthesised AI in
 * diccodigoConstruidoMaster and diccodigoFormula and then redraws the code text and the parts
 * list. Moving or deleting rows rebuilds the code from the row texts. picAccept_Click writes the
 * options, the dictionaries and an "&"-joined formula into a BarcodeFormulaAplink, interprets it
 * into the barcode data and closes. Callers show the form, then check SalirYGuardar before calling
 * getObjetoBarcode.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Keyboards;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages.FrmLongProcess;
#endregion Using directives


namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes.GS1_128_Asistent
{
    /// <summary>
    /// Holds all wizard state in instance fields: the part dictionaries, the display options whose
    /// names start with p, and the step controls. Nothing reaches the label until picAccept_Click
    /// runs. Before that, the edited object is changed in only two places: the constructor, when it
    /// fills a missing dicformulaCreadaGS1, and ComprobarFecha, which rewrites a date object's
    /// FormatoFecha while a date sample is built.
    /// </summary>
    public class frmGS1Wizard : Form
    {
        /// <summary>
        /// True only after accept. Callers read it after ShowDialog before using getObjetoBarcode.
        /// </summary>
        public bool SalirYGuardar;
        /// <summary>
        /// Lookup from the AI as listed without parentheses to its data length. A plain number is
        /// an exact length that is zero-padded. An "n" prefix gives a maximum length: "n20" allows
        /// up to 20 characters.
        /// </summary>
        public Dictionary<string, string> diccionarioDeCodificaciones = new Dictionary<string, string>();
        /// <summary>
        /// The built code: the key is the AI in parentheses, such as "(01)" or "(3103)", and the
        /// value is the data text. Its enumeration order is the order of the parts in the code.
        /// Reordering is done by rebuilding it from scratch (RefrescarCodigo,
        /// picOrdenarCodigo_Click).
        /// </summary>
        public Dictionary<string, string> diccodigoConstruidoMaster = new Dictionary<string, string>();        
        /// <summary>
        /// AI key mapped to the object behind a variable part. Literals store their text here and
        /// the other objects their name.
        /// </summary>
        public Dictionary<string, string> diccodigoConstruidoObjetos = new Dictionary<string, string>();        
        /// <summary>
        /// Same keys as diccodigoConstruidoMaster. For a variable part the value is the object or
        /// formula name. For a fixed part it is the fixed text itself, because
        /// InsertarEnDiccionarioMaster receives the text as the name.
        /// </summary>
        public Dictionary<string, string> diccodigoFormula = new Dictionary<string, string>();        
        /// <summary>
        /// Length of the sample text inserted for each variable part. It is filled in at accept.
        /// </summary>
        public Dictionary<string, long> diclongitudDeLasVariables = new Dictionary<string, long>();
        /// <summary>
        /// A key is present only for parts whose data got a check digit appended. The stored value
        /// is always true in this form.
        /// </summary>
        public Dictionary<string, bool> diccheckDigitsEnIA = new Dictionary<string, bool>();
        public BarcodeProfessional muestraBarcode;
        /// <summary>
        /// Controller passed to the constructor. It supplies the translations through Traductor,
        /// the printer type, the label's object collection, getVariableObject, Modulo10 and
        /// InterpretarFormula. Every step of the wizard depends on it, from filling the lists to
        /// writing the code at accept.
        /// </summary>
        private ctrlPrincipal ctrl;
        private clsLongProcess frmAviso;
        /// <summary>
        /// Replaced by the constructor argument. It sets the default bar width and decides whether
        /// the DataMatrix format list appears. On TJX printers it also decides whether the variable
        /// switch stays visible and which SymbologyTIJ code is chosen. It is written to the object
        /// at accept.
        /// </summary>
        private Symbology simbologia = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128;
        private int caracteresMaximos;
        /// <summary>
        /// The object being edited, or null for a new barcode until picAccept_Click creates one.
        /// When editing it is the same reference as objeto after a cast, so accepting changes the
        /// caller's object in place rather than a copy of it.
        /// </summary>
        public BarcodeFormulaAplink DomBarcode;
        /// <summary>
        /// Constructor argument. ConfigurarFormatDatamatrix reads it to preselect the DataMatrix
        /// format stored on the object.
        /// </summary>
        public iBarcodeObject objeto;
        public iBarcodeObject obj { get; set; }
        private bool yaHeEnseñadoElGlobo = false;
        /// <summary>
        /// Makes the decimal-point notice appear once per wizard instance, shared by fixed and
        /// variable parts.
        /// </summary>
        private bool yaHeEnseñadoElAvisoDecimales = false;
        /// <summary>
        /// When true, accept rewrites FormulaValue and FormulaName with the built code.
        /// </summary>
        private bool editarCodigo = false;

        //Vartiables del Advanced
        public int pEstiloDeBorde = 0;
        /// <summary>
        /// Receives frmAdvancedGS1.barcode when the advanced dialog is accepted.
        /// </summary>
        public BarcodeProfessional barcode;
        /// <summary>
        /// Start value only. The constructor replaces it with the width for the symbology, and then
        /// cargarVariables replaces it with the stored BarWidth when an object is edited.
        /// picAvanzadas_Click exchanges it with the advanced dialog.
        /// </summary>
        public double pBarWidth = 0.3;
        /// <summary>
        /// Copied to DomBarcode.BarHeight at accept. On TJX printers accept overrides it with 6, or
        /// with 3 for GS1DataMatrix, whatever the advanced dialog had set.
        /// </summary>
        public double pBarHeigth = 20;
        /// <summary>
        /// Kept as an int so it can be exchanged with frmAdvancedGS1. picAccept maps it back to
        /// PosicionDelCodigo.
        /// </summary>
        public int pposicionDelCodigo = 2;
        /// <summary>
        /// Font name exchanged with the advanced dialog and written to DomBarcode.fuente at accept.
        /// </summary>
        public string pfuente = "Arial";        
        /// <summary>
        /// Style flags are the strings "no" or another value. Loaded values are lowercased in
        /// cargarVariables.
        /// </summary>
        public string psubrallat = "no";        
        public string pnegrita = "no";        
        public string pitalic = "no";
        /// <summary>
        /// Text size, exchanged with the advanced dialog and written to DomBarcode.tamano at
        /// accept.
        /// </summary>
        public double ptamano = 10;
        /// <summary>
        /// Written to DomBarcode.QuietZone at accept. On TJX printers accept sets it to 0 first.
        /// </summary>
        public double pQuietZone = 3;
        public double pRatio = 3;
        /// <summary>
        /// Bearer bar width, written to DomBarcode.BearerBarWidth. pEstiloDeBorde holds the
        /// matching bearer bar style and goes to BearerBarStyle.
        /// </summary>
        public double pWidthDelBorde = 1;


        /// <summary>
        /// Order matters. InitializeComponent creates the controls used by everything after it. The
        /// symbology sets a default bar width, which cargarVariables then replaces when an existing
        /// object is edited. The AI list and its lookup must be filled before any selection is
        /// read.
        /// </summary>
        public frmGS1Wizard(ctrlPrincipal ctrl, Symbology simbologia, iBarcodeObject objeto = null, bool editar = false)
        {
            InitializeComponent();
            // With KeyPreview the form receives Escape before the focused control does.
            // frmGS1Wizard_KeyDown can therefore cancel the wizard from any step, including while
            // typing in txtDatosFixed.
            this.KeyPreview = true;
            // Starts empty because cargarVariables appends each loaded part to the text that is
            // already there, without clearing it.
            txtCodiGeneral.Text = string.Empty;
            this.ctrl = ctrl;
            this.simbologia = simbologia;
            // On TJX printers the variable option is hidden except for the DataMatrix symbologies.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
            {
                if (simbologia != Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix && simbologia != Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix)
                {
                    this.picVariable.Visible = false;
                    lblVariable.Visible = false;
                }
            }
            // Placed after this.ctrl is set, because the captions are read through ctrl.Traductor.
            ConfigurarIdiomas();
            this.objeto = objeto;
            this.editarCodigo = editar;
            // Default bar width per symbology. Values below 1 are multiplied by 10 at accept.
            switch (simbologia)
            {
                case Neodynamic.WinControls.BarcodeProfessional.Symbology.Code49:
                    this.pBarWidth = 3;
                    break;
                case Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix:
                    this.pBarWidth = 9;
                    break;
                case Neodynamic.WinControls.BarcodeProfessional.Symbology.Interleaved2of5:
                    this.pBarWidth = 9;
                    break;
                case Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128:
                    this.pBarWidth = 0.3;
                    break;
                case Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode:
                    this.pBarWidth = 0.3;
                    break;
                // Plain DataMatrix and every other symbology not listed above get 3.
                default:
                    this.pBarWidth = 3;
                    break;
            }
            
            
            

            // Editing path. cargarVariables runs first, so the stored BarWidth replaces the
            // default chosen by the switch above. It also fills the code text and the parts list
            // before the formula and check digit maps are read.
            if (objeto != null)
            {
                cargarVariables(objeto);
                txtCodiGeneral.Update();
                // The cast throws if the object is not a BarcodeFormulaAplink. cargarVariables has
                // already cast it the same way.
                DomBarcode = (BarcodeFormulaAplink)objeto;
                // A copy, so adding or removing parts in the wizard leaves the object's own map
                // unchanged until accept assigns the wizard's map to it.
                diccodigoFormula = DomBarcode.dicformulaCreadaGS1 != null ? new Dictionary<string, string>(DomBarcode.dicformulaCreadaGS1) : null;

                // An object without dicformulaCreadaGS1 gets one built from its code. The bound
                // object from diccodigoObjetosGS1 is used when present, otherwise the stored
                // value.
                if (diccodigoFormula == null)
                {
                    ((BarcodeFormulaAplink)objeto).dicformulaCreadaGS1 = new Dictionary<string, string>();

                    if (DomBarcode.diccodigoMasterGS1 != null)
                    {
                        foreach (KeyValuePair<string, string> pareja in DomBarcode.diccodigoMasterGS1)
                        {
                            string nombre = pareja.Key;
                            string valor = pareja.Value;

                            if (DomBarcode.diccodigoObjetosGS1.ContainsKey(nombre))
                            {
                                // For a literal part the objects map holds the literal's text, so
                                // that text becomes the name stored for the part in the formula
                                // map.
                                valor = DomBarcode.diccodigoObjetosGS1[nombre];
                            }

                            ((BarcodeFormulaAplink)objeto).dicformulaCreadaGS1.Add(nombre, valor);
                        }

                        // Copied from the map just written to the object, so from here on the
                        // wizard and the object hold separate dictionaries.
                        diccodigoFormula = new Dictionary<string, string>(DomBarcode.dicformulaCreadaGS1);
                    }
                }

                // Both are copies, or null when the object has none. A null length map is created
                // on demand at accept, and a null check digit map is replaced just below.
                diccheckDigitsEnIA = DomBarcode.diccheckDigitsEnIA != null ? new Dictionary<string, bool>(DomBarcode.diccheckDigitsEnIA) : null;
                diclongitudDeLasVariables = DomBarcode.diclongitudDeLasVariables != null ? new Dictionary<string, long>(DomBarcode.diclongitudDeLasVariables) : null;

                // Reached when the object had neither a formula map nor a built code. The user is
                // warned and the wizard starts with an empty formula map.
                if (diccodigoFormula == null)
                {

                    frmMensajeUnicoOk aviso = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Rewrite_a_Code_GS1_Wizard"), 3, true);
                    aviso.ShowDialog();
                    diccodigoFormula = new Dictionary<string, string>();
                }

                // Needed because picIAS_Click, the add handlers and picAccept_Click call
                // ContainsKey and Add on diccheckDigitsEnIA without null checks. A new barcode
                // already has the empty map from the field initializer.
                if (diccheckDigitsEnIA == null)
                {
                    diccheckDigitsEnIA = new Dictionary<string, bool>();
                }
            }
            else
            {
                // A new barcode on a TJX printer starts lower, with the text above.
                if (this.ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals("TJX"))
                {
                    this.pBarHeigth = 10;
                    this.pposicionDelCodigo = 2;
                }                
            }

            // The AI list and its format lookup must both be filled before the user can select
            // anything, because every selection is resolved through diccionarioDeCodificaciones by
            // traerFormatoSeleccion.
            LlenarLista();
            LlenarDiccionarioConCodificaciones();
            // Filled once from the label's objects. Objects added to the label while the wizard is
            // open are not offered in cmbVariables.
            cargarObjetosEnLaZonaDeVariables();
            // Runs after this.objeto is stored so that it can preselect the object's saved
            // DataMatrix format.
            ConfigurarFormatDatamatrix();
            // The hint bar stays hidden until picIAS_Click shows the length hint for a chosen AI.
            lblMensajeBar.Visible = false;
            // The list buttons stay disabled until at least one part exists.
            ComprobarListaDeObjetos();
        }
        /// <summary>
        /// Enables or disables the parts list and its move and delete buttons together, so the
        /// buttons are never usable on an empty list.
        /// </summary>
        private void habilitarLaListaDeObjetos(bool habilitar)
        { 
            lstListaDeObjetos.Enabled = habilitar;
            picSubir.Enabled = habilitar;
            picBajar.Enabled = habilitar;
            picBorrar.Enabled = habilitar;
        }
        /// <summary>
        /// Sets the four captions that are translated. The other labels keep the text set in the
        /// designer.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            this.lblBarcodePropiertiesAsistente.Text = this.ctrl.Traductor("GS1_Wizard_Wizard");
            this.lblFixed.Text = this.ctrl.Traductor("GS1_Wizard_Fixed");
            this.lblVariable.Text = this.ctrl.Traductor("GS1_Wizard_Variable");
            this.lblCheckDigit.Text = this.ctrl.Traductor("Frm_Prop_BcodeForm_Check_Character");
        }
        /// <summary>
        /// Loads the display options and the built code from an existing barcode. The object must
        /// be both a BarcodeFormulaAplink and a TextObject. Each part is shown as key followed by
        /// value, for example "(01)" and "12345678901231" as "(01)12345678901231", and
        /// RefrescarCodigo later splits that text back at ')'.
        /// </summary>
        private void cargarVariables(iBarcodeObject objeto)
        {
            // The width comes back as it was stored. A Code128 width of 0.3 was saved as 3 by an
            // earlier accept, so it reloads as 3 and passes through the next accept unchanged
            // instead of being scaled again.
            this.pBarWidth = objeto.BarWidth;
            this.pBarHeigth = objeto.BarHeight;
            // Positions other than the three handled keep the default set in the field
            // initializer.
            if (objeto.posicionDelCodigo == PosicionDelCodigo.Debajo)
            {
                this.pposicionDelCodigo = 0;
            } else if(objeto.posicionDelCodigo == PosicionDelCodigo.Derecha)
            {
                this.pposicionDelCodigo = 1;
            }
            else if (objeto.posicionDelCodigo == PosicionDelCodigo.Arriba)
            {
                this.pposicionDelCodigo = 2;
            }
            this.pEstiloDeBorde = ((BarcodeFormulaAplink)objeto).BearerBarStyle;
            this.pQuietZone = ((BarcodeFormulaAplink)objeto).QuietZone;
            this.pRatio= ((BarcodeFormulaAplink)objeto).Ratio;
            this.pWidthDelBorde = ((BarcodeFormulaAplink)objeto).BearerBarWidth;
            this.pfuente = ((BarcodeFormulaAplink)objeto).fuente;            
            // Lowercased so the loaded flags have the same case as the "no" defaults of the
            // fields.
            this.psubrallat = ((TextObject)objeto).subrayado.ToLower();
            this.pnegrita = ((TextObject)objeto).negrita.ToLower();
            this.pitalic = ((TextObject)objeto).cursiva.ToLower();
            this.ptamano = ((TextObject)objeto).tamano;

            // A copy, so the object's map is untouched until accept assigns the wizard's map. A
            // missing map becomes empty so the loop below can run.
            this.diccodigoConstruidoMaster = ((BarcodeFormulaAplink)objeto).diccodigoMasterGS1 != null ? new Dictionary<string, string>(((BarcodeFormulaAplink)objeto).diccodigoMasterGS1) : new Dictionary<string, string>();
            // Unlike the map above, a missing objects map stays null here. picBorrar_Click checks
            // for that before it removes entries.
            this.diccodigoConstruidoObjetos = ((BarcodeFormulaAplink)objeto).diccodigoObjetosGS1 != null ? new Dictionary<string, string>(((BarcodeFormulaAplink)objeto).diccodigoObjetosGS1) : null;
            // Shows each loaded part in the same key-plus-value form that ReEscribirCodigoMaster
            // and RefrescarCodigo use. Later reorders and deletes split that row text at ')' to
            // get the key back.
            foreach (KeyValuePair<string, string> liniea in this.diccodigoConstruidoMaster)
            {
                string valor = liniea.Key + liniea.Value;
                this.txtCodiGeneral.Text = this.txtCodiGeneral.Text + valor;    
                this.lstListaDeObjetos.Items.Add(valor);
            }
        }
        /// <summary>
        /// Every input is disabled here, and each step enables only what it needs.
        /// </summary>
        private void DesactivarTodo()
        { 
            this.lstIAS.Enabled = false;
            this.picIAS.Enabled = false;
            this.picVariable.Enabled = false;
            this.picFixed.Enabled = false;
            this.cmbVariables.Enabled = false;
            this.txtDatosFixed.Enabled = false;
            this.txtCodiGeneral.Enabled = false;
            this.picAddVariables.Enabled = false;
            this.picAddFixed.Enabled = false;
            this.picAvanzadas.Enabled = false;
        }
        /// <summary>
        /// The first step is set up only once the form is shown, after the constructor has filled
        /// the lists.
        /// </summary>
        private void frmGS1Wizard_Shown(object sender, EventArgs e)
        {
            CargarPrimerPaso();
        }
        /// <summary>
        /// Only the DataMatrix symbologies get the format list. A missing or empty stored format
        /// selects "Auto" at index 0.
        /// </summary>
        private void ConfigurarFormatDatamatrix()
        {
            if (this.simbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix || this.simbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix)
            {
                this.cmbFormatDatamatrix.Items.Clear();
                // Cleared first, so a repeated call leaves exactly these seven entries, with
                // "Auto" at index 0 as the default selection below expects.
                this.cmbFormatDatamatrix.Items.Add("Auto");
                this.cmbFormatDatamatrix.Items.Add("C8x18");
                this.cmbFormatDatamatrix.Items.Add("C8x32");
                this.cmbFormatDatamatrix.Items.Add("C12x26");
                this.cmbFormatDatamatrix.Items.Add("C12x36");
                this.cmbFormatDatamatrix.Items.Add("C16x36");
                this.cmbFormatDatamatrix.Items.Add("C16x48");
                lblFormatDatamatrix.Text = ctrl.Traductor("Frm_GS1_Datamatrix_Format");
                lblFormatDatamatrix.Visible = true;
                cmbFormatDatamatrix.Visible = true;
                if (this.objeto != null)
                {
                    if (this.objeto.formatDatamatrix != null)
                    {
                        if (this.objeto.formatDatamatrix != string.Empty)
                        {
                            cmbFormatDatamatrix.SelectedItem = this.objeto.formatDatamatrix.ToString();
                        }
                        else
                        {
                            cmbFormatDatamatrix.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        cmbFormatDatamatrix.SelectedIndex = 0;
                    }
                }
                else
                {
                    cmbFormatDatamatrix.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Lists the label objects that can feed a variable part, formatted as "name-text".
        /// Formulas are listed by FormulaName alone. Shift objects are excluded.
        /// </summary>
        private void cargarObjetosEnLaZonaDeVariables()
        {            
            // Reads the label's objects through ctrl. Items are appended to cmbVariables without
            // clearing it first, so the single call from the constructor sets the list for the
            // wizard's lifetime.
            List<BaseObject> lista = ctrl.getColeccionDeObjetos().getObjectCollection();
            for (int i = 0; i < lista.Count; i++)
            {

                if (lista[i] is iFormulaObject || lista[i] is iCounterObject || lista[i] is iDateTimeObject || lista[i] is iLiteralObject || lista[i] is iVariableObject)
                {
                    if (!(lista[i] is TextTurnoAplink))
                    {
                        // Only counters, date/times, variables and formulas get an item. Any other
                        // object that passed the interface test above adds nothing.
                        if (lista[i].ObjectType == ObjectTypes.Counter)
                        {
                            // A counter named LOTE whose text is 0001 is listed as "LOTE-0001".
                            // picAddVariables_Click splits at the first '-' to get LOTE back and
                            // match it against NombreVariable.
                            cmbVariables.Items.Add(((TextCounterAplink)lista[i]).NombreVariable + "-" + ((TextCounterAplink)lista[i]).text.ToString());
                        }
                        else if (lista[i].ObjectType == ObjectTypes.DateTime)
                        {
                            cmbVariables.Items.Add(((TextDateTimeAplink)lista[i]).NombreVariable + "-" + ((TextDateTimeAplink)lista[i]).text.ToString());
                        }
                        else if (lista[i].ObjectType == ObjectTypes.Variable)
                        {
                            cmbVariables.Items.Add(((TextVariableAplink)lista[i]).NombreVariable + "-" + ((TextVariableAplink)lista[i]).text.ToString());
                        }
                        else if (lista[i].ObjectType == ObjectTypes.Formula)
                        {
                            if (lista[i] is TextFormulaAplink)
                            {
                                // Only TextFormulaAplink instances are listed, under their name
                                // alone, because picAddVariables_Click matches formulas by
                                // FormulaName.
                                cmbVariables.Items.Add(((iFormulaObject)lista[i]).FormulaName);
                            }
                        }
                    }                        
                }
            }
        }
        /// <summary>
        /// Each item's text comes from ctrl.Traductor with the bare AI as the key. The code expects
        /// the text before the first '-' to be the AI in parentheses, for example "(02)".
        /// traerIASeleccion, IANumerico, HayQueVerCheckDigit and ComprobarCodigoEIA all compare
        /// against that exact form.
        /// </summary>
        private void LlenarLista()
        {
            
            // The group names are fixed text and only arrange the list. The AI itself is read from
            // each item's text, never from its group.
            ListViewGroup Applications = lstIAS.Groups.Add("0", "IA's Aplicacion");
            ListViewGroup Comerciales = lstIAS.Groups.Add("1", "IA´s Medidas comerciales");
            ListViewGroup Logisticas = lstIAS.Groups.Add("2", "IA's Medidas logísticas");

            ListViewItem elemento;
            elemento = new ListViewItem(this.ctrl.Traductor("00"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("01"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("02"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("10"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("11"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("12"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("13"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("15"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("17"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("20"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("21"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("22"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("240"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("241"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("250"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("251"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("30"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("37"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("390n"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("391n"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("392n"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("393n"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("400"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("401"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("402"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("403"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("410"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("411"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("412"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("413"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("414"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("415"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("420"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("421"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("422"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("423"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("424"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("425"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("426"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("7001"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("7002"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("7003"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("7030"), Applications);
            lstIAS.Items.Add(elemento);
            // This key has an x, not an n, so neither traerIASeleccion nor
            // InsertarEnDiccionarioMaster asks for a digit. The part is stored under "(703x)"
            // exactly as listed.
            elemento = new ListViewItem(this.ctrl.Traductor("703x"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8001"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8002"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8003"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8004"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8005"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8006"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8007"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8008"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8018"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8020"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8100"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8101"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("8102"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("90"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("91"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("92"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("93"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("94"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("95"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("96"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("97"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("98"), Applications);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("99"), Applications);
            lstIAS.Items.Add(elemento);

            // Every family in this group maps to an exact six-character length in
            // diccionarioDeCodificaciones, so typed data is zero-padded to six characters.
            elemento = new ListViewItem(this.ctrl.Traductor("310n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("311n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("312n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("313n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("314n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("315n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("316n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("320n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("321n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("322n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("323n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("324n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("325n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("326n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("327n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("328n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("329n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("350n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("351n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("352n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("356n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("357n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("360n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("361n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("364n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("365n"), Comerciales);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("366n"), Comerciales);
            lstIAS.Items.Add(elemento);


            // Same six-character exact length as the previous group. The two groups differ only in
            // where their items appear in the list.
            elemento = new ListViewItem(this.ctrl.Traductor("330n"), Logisticas);
            lstIAS.Items.Add(elemento);
            
            elemento = new ListViewItem(this.ctrl.Traductor("331n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("332n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("333n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("334n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("335n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("336n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("337n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("340n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("341n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("342n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("343n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("344n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("345n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("346n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("347n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("348n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("349n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("353n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("354n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("355n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("362n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("363n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("367n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("368n"), Logisticas);
            lstIAS.Items.Add(elemento);
            elemento = new ListViewItem(this.ctrl.Traductor("369n"), Logisticas);
            lstIAS.Items.Add(elemento);
        }    
        /// <summary>
        /// Cleared first so a repeated call does not throw on duplicate keys. Keys ending in "n" or
        /// "x" stand for a family of AIs whose last digit is chosen when the part is added.
        /// </summary>
        private void LlenarDiccionarioConCodificaciones()
        {
            diccionarioDeCodificaciones.Clear();
            // Each value must be a plain number or "n" followed by a number, because callers pass
            // it, or what is left after removing the "n", to Convert.ToInt32.
            diccionarioDeCodificaciones.Add("00", "18");
            diccionarioDeCodificaciones.Add("01", "14");
            diccionarioDeCodificaciones.Add("02", "14");
            diccionarioDeCodificaciones.Add("10", "n20");
            diccionarioDeCodificaciones.Add("11", "6");            
            diccionarioDeCodificaciones.Add("12", "6");
            diccionarioDeCodificaciones.Add("13", "6");
            diccionarioDeCodificaciones.Add("15", "6");
            diccionarioDeCodificaciones.Add("17", "6");
            diccionarioDeCodificaciones.Add("20", "2");
            diccionarioDeCodificaciones.Add("21", "n20");
            diccionarioDeCodificaciones.Add("22", "n29");
            diccionarioDeCodificaciones.Add("240", "n30");
            diccionarioDeCodificaciones.Add("241", "n30");
            diccionarioDeCodificaciones.Add("250", "n30");
            diccionarioDeCodificaciones.Add("251", "n30");
            diccionarioDeCodificaciones.Add("30", "n8");
            diccionarioDeCodificaciones.Add("37", "n8");
            // The 39xn families are the only n families whose value is a maximum length rather
            // than an exact six-character one.
            diccionarioDeCodificaciones.Add("390n", "n15");
            diccionarioDeCodificaciones.Add("391n", "n18");
            diccionarioDeCodificaciones.Add("392n", "n15");
            diccionarioDeCodificaciones.Add("393n", "n18");
            diccionarioDeCodificaciones.Add("400", "n30");
            diccionarioDeCodificaciones.Add("401", "n30");
            diccionarioDeCodificaciones.Add("402", "17");
            diccionarioDeCodificaciones.Add("403", "n30");
            diccionarioDeCodificaciones.Add("410", "13");
            diccionarioDeCodificaciones.Add("411", "13");
            diccionarioDeCodificaciones.Add("412", "13");
            diccionarioDeCodificaciones.Add("413", "13");
            diccionarioDeCodificaciones.Add("414", "13");
            diccionarioDeCodificaciones.Add("415", "13");
            diccionarioDeCodificaciones.Add("420", "n20");
            diccionarioDeCodificaciones.Add("421", "n12");
            diccionarioDeCodificaciones.Add("422", "3");
            diccionarioDeCodificaciones.Add("423", "n15");
            diccionarioDeCodificaciones.Add("424", "3");
            diccionarioDeCodificaciones.Add("425", "3");
            diccionarioDeCodificaciones.Add("426", "3");
            diccionarioDeCodificaciones.Add("7001", "13");
            diccionarioDeCodificaciones.Add("7002", "n30");
            diccionarioDeCodificaciones.Add("7003", "n10");
            diccionarioDeCodificaciones.Add("7030", "n30");
            diccionarioDeCodificaciones.Add("703x", "n30");
            diccionarioDeCodificaciones.Add("8001", "18");
            diccionarioDeCodificaciones.Add("8002", "n24");
            diccionarioDeCodificaciones.Add("8003", "n30");
            diccionarioDeCodificaciones.Add("8004", "n30");
            diccionarioDeCodificaciones.Add("8005", "6");
            diccionarioDeCodificaciones.Add("8006", "16");
            diccionarioDeCodificaciones.Add("8007", "n30");
            diccionarioDeCodificaciones.Add("8008", "n12");
            diccionarioDeCodificaciones.Add("8018", "18");
            diccionarioDeCodificaciones.Add("8020", "n25");
            diccionarioDeCodificaciones.Add("8100", "6");
            diccionarioDeCodificaciones.Add("8101", "10");
            diccionarioDeCodificaciones.Add("8102", "2");
            diccionarioDeCodificaciones.Add("90", "n30");
            diccionarioDeCodificaciones.Add("91", "n30");
            diccionarioDeCodificaciones.Add("92", "n30");
            diccionarioDeCodificaciones.Add("93", "n30");
            diccionarioDeCodificaciones.Add("94", "n30");
            diccionarioDeCodificaciones.Add("95", "n30");
            diccionarioDeCodificaciones.Add("96", "n30");
            diccionarioDeCodificaciones.Add("97", "n30");
            diccionarioDeCodificaciones.Add("98", "n30");
            diccionarioDeCodificaciones.Add("99", "n30");
            // For (310n) with decimal digit 2, the typed "1250" is padded to the exact length 6.
            // It is stored under "(3102)" with the value "001250".
            diccionarioDeCodificaciones.Add("310n", "6");
            diccionarioDeCodificaciones.Add("311n", "6");
            diccionarioDeCodificaciones.Add("312n", "6");
            diccionarioDeCodificaciones.Add("313n", "6");
            diccionarioDeCodificaciones.Add("314n", "6");
            diccionarioDeCodificaciones.Add("315n", "6");
            diccionarioDeCodificaciones.Add("316n", "6");
            diccionarioDeCodificaciones.Add("320n", "6");
            diccionarioDeCodificaciones.Add("321n", "6");
            diccionarioDeCodificaciones.Add("322n", "6");
            diccionarioDeCodificaciones.Add("323n", "6");
            diccionarioDeCodificaciones.Add("324n", "6");
            diccionarioDeCodificaciones.Add("325n", "6");
            diccionarioDeCodificaciones.Add("326n", "6");
            diccionarioDeCodificaciones.Add("327n", "6");
            diccionarioDeCodificaciones.Add("328n", "6");
            diccionarioDeCodificaciones.Add("329n", "6");
            diccionarioDeCodificaciones.Add("350n", "6");
            diccionarioDeCodificaciones.Add("351n", "6");
            diccionarioDeCodificaciones.Add("352n", "6");
            diccionarioDeCodificaciones.Add("356n", "6");
            diccionarioDeCodificaciones.Add("357n", "6");
            diccionarioDeCodificaciones.Add("360n", "6");
            diccionarioDeCodificaciones.Add("361n", "6");
            diccionarioDeCodificaciones.Add("364n", "6");
            diccionarioDeCodificaciones.Add("365n", "6");
            diccionarioDeCodificaciones.Add("366n", "6");
            diccionarioDeCodificaciones.Add("330n", "6");
            diccionarioDeCodificaciones.Add("331n", "6");
            diccionarioDeCodificaciones.Add("332n", "6");
            diccionarioDeCodificaciones.Add("333n", "6");
            diccionarioDeCodificaciones.Add("334n", "6");
            diccionarioDeCodificaciones.Add("335n", "6");
            diccionarioDeCodificaciones.Add("336n", "6");
            diccionarioDeCodificaciones.Add("337n", "6");
            diccionarioDeCodificaciones.Add("340n", "6");
            diccionarioDeCodificaciones.Add("341n", "6");
            diccionarioDeCodificaciones.Add("342n", "6");
            diccionarioDeCodificaciones.Add("343n", "6");
            diccionarioDeCodificaciones.Add("344n", "6");
            diccionarioDeCodificaciones.Add("345n", "6");
            diccionarioDeCodificaciones.Add("346n", "6");
            diccionarioDeCodificaciones.Add("347n", "6");
            diccionarioDeCodificaciones.Add("348n", "6");
            diccionarioDeCodificaciones.Add("349n", "6");
            diccionarioDeCodificaciones.Add("353n", "6");
            diccionarioDeCodificaciones.Add("354n", "6");
            diccionarioDeCodificaciones.Add("355n", "6");
            diccionarioDeCodificaciones.Add("362n", "6");
            diccionarioDeCodificaciones.Add("363n", "6");
            diccionarioDeCodificaciones.Add("367n", "6");
            diccionarioDeCodificaciones.Add("368n", "6");
            diccionarioDeCodificaciones.Add("369n", "6");
        }
        /// <summary>
        /// Returns the format of the selected AI, or empty with no selection. The list text before
        /// the first '-' is stripped of parentheses and spaces to find the key, so a translated
        /// text that does not reduce to a key of diccionarioDeCodificaciones makes the indexer
        /// throw.
        /// </summary>
        private string traerFormatoSeleccion(ListView lista, TextBox textbox)
        {
            string formato = string.Empty;
            if (lista.SelectedItems != null)
            {
                if (lista.SelectedItems.Count > 0)
                {
                    // A text "(310n)-..." gives "(310n)". Removing the parentheses and spaces
                    // leaves "310n", the lookup key, whose format is "6".
                    string id_ia = lista.SelectedItems[0].Text.Split('-')[0];
                    id_ia = id_ia.ToString().Replace("(", "");
                    id_ia = id_ia.ToString().Replace(")", "");
                    id_ia = id_ia.ToString().Replace(" ", "");
                    formato = diccionarioDeCodificaciones[id_ia];
                }
                else
                {
                    formato = string.Empty;
                }
            }
            return formato;
        }
        /// <summary>
        /// Returns the AI text before the first '-', for example "(02)". For placeholder AIs such
        /// as "(310n)", the result is replaced by the key of the last entry of the built code whose
        /// value is empty, when there is one.
        /// </summary>
        private string traerIASeleccion(ListView lista)
        {
            string ia = string.Empty;           
            if (lista.SelectedItems != null)
            {
                if (lista.SelectedItems.Count > 0)
                {
                    ia = lista.SelectedItems[0].Text.Split('-')[0];
                    // The whole prefix is tested for an n, so every n family enters the loop
                    // below.
                    if (ia.Contains("n"))
                    {
                        foreach (KeyValuePair<string, string> liniea in diccodigoConstruidoMaster)
                        {
                            // When no value in the built code is empty, callers receive the
                            // placeholder, such as "(310n)". That is why
                            // InsertarEnDiccionarioMaster still asks for the digit.
                            if (liniea.Value == string.Empty)
                            {
                                ia = liniea.Key;
                            }
                        }
                    }
                }
                else
                {
                    ia = string.Empty;
                }
            }
            return ia;
        }
        /// <summary>
        /// Returns the date as six characters in the order year, month, day. Parts that are missing
        /// from the object's format are written as "00". For example, a format with month and year
        /// but no day gives "yyMM00". The object's FormatoFecha is overwritten with the pattern
        /// that was used, so the label object itself changes.
        /// </summary>
        private string ComprobarFecha(TextDateTimeAplink fecha)
        {
            string texto = string.Empty;
            // Taken once, so the sample date reflects the moment the part is added to the code.
            DateTime fechaDeHoy = DateTime.Now;
            int offSetDeCaducidad = fecha.offsetCaducidad;

            // A positive offset moves the date forward in the unit held in UnidadCaducidad. This
            // branch accepts only an upper-case "M" as month.
            if (fecha.offsetCaducidad > 0)
            {
                if (fecha.UnidadCaducidad != null)
                {

                    //Dias
                    if (Convert.ToInt32(fecha.UnidadCaducidad) == (int)ItemSelect.Days)
                    {
                        // An offset of 10 in days moves the 5th of a month to the 15th of the same
                        // month.
                        fechaDeHoy = fechaDeHoy.AddDays(Convert.ToInt32(fecha.offsetCaducidad));
                    }
                    //Mes
                    else if (Convert.ToInt32(fecha.UnidadCaducidad) == (int)ItemSelect.Months)
                    {
                        fechaDeHoy = fechaDeHoy.AddMonths(Convert.ToInt32(fecha.offsetCaducidad));
                    }
                    //Year
                    else if (Convert.ToInt32(fecha.UnidadCaducidad) == (int)ItemSelect.Years)
                    {
                        fechaDeHoy = fechaDeHoy.AddYears(Convert.ToInt32(fecha.offsetCaducidad));
                    }
                }
                bool tieneMes = fecha.FormatoFecha.Contains("M");
                bool tieneDias = fecha.FormatoFecha.Contains("d");
                bool tieneAño = fecha.FormatoFecha.Contains("y");

                // Each branch below turns the set of parts that were found into a fixed
                // six-character pattern. The order is always year, month, day, whatever order the
                // object's own format used.
                if ((tieneDias && tieneMes) && tieneAño)
                {
                    texto = fechaDeHoy.ToString("yyMMdd");
                    fecha.FormatoFecha = "yyMMdd";
                }

                else if ((tieneDias && tieneMes) && !tieneAño)
                {
                    // Letters other than the DateTime specifiers are copied literally, so "00"
                    // stays as two zeros in the output.
                    texto = fechaDeHoy.ToString("00MMdd");
                    fecha.FormatoFecha = "00MMdd";
                }
                else if ((tieneDias && !tieneMes) && tieneAño)
                {
                    // Without a month, "yy00dd" puts two zeros between the year and the day, so
                    // the result stays six characters long.
                    texto = fechaDeHoy.ToString("yy00dd");
                    fecha.FormatoFecha = "yy00dd";
                }
                else if ((!tieneDias && tieneMes) && tieneAño)
                {
                    texto = fechaDeHoy.ToString("yyMM00");
                    fecha.FormatoFecha = "yyMM00";
                }

                else if ((tieneDias && !tieneMes) && !tieneAño)
                {
                    texto = fechaDeHoy.ToString("0000dd");
                    fecha.FormatoFecha = "0000dd";
                }
                else if ((!tieneDias && !tieneMes) && tieneAño)
                {
                    texto = fechaDeHoy.ToString("yy0000");
                    fecha.FormatoFecha = "yy0000";
                }
                else if ((!tieneDias && tieneMes) && !tieneAño)
                {
                    texto = fechaDeHoy.ToString("00MM00");
                    fecha.FormatoFecha = "00MM00";
                }
                else if ((tieneDias && tieneMes) && !tieneAño)
                {
                    texto = fechaDeHoy.ToString("00MMdd");
                    fecha.FormatoFecha = "00MMdd";
                }
                else
                {
                    texto = fechaDeHoy.ToString("yyMMdd");
                    fecha.FormatoFecha = "yyMMdd";
                }
            }
            else
            {
                // Without an offset, a lower-case "m" is also taken as the month.
                bool tieneMes = fecha.FormatoFecha.Contains("M");

                if (!tieneMes)
                {
                    tieneMes = fecha.FormatoFecha.Contains("m");
                }
                    
                bool tieneDias = fecha.FormatoFecha.Contains("d");
                bool tieneAño = fecha.FormatoFecha.Contains("y");

                if ((tieneDias && tieneMes) && tieneAño)
                {
                    texto = fechaDeHoy.ToString("yyMMdd");
                    fecha.FormatoFecha = "yyMMdd";
                }

                else if ((tieneDias && tieneMes) && !tieneAño)
                {
                    texto = fechaDeHoy.ToString("00MMdd");
                    fecha.FormatoFecha = "00MMdd";
                }
                else if ((tieneDias && !tieneMes) && tieneAño)
                {
                    texto = fechaDeHoy.ToString("yy00dd");
                    fecha.FormatoFecha = "yy00dd";
                }
                else if ((!tieneDias && tieneMes) && tieneAño)
                {
                    texto = fechaDeHoy.ToString("yyMM00");
                    fecha.FormatoFecha = "yyMM00";
                }

                else if ((tieneDias && !tieneMes) && !tieneAño)
                {
                    texto = fechaDeHoy.ToString("0000dd");
                    fecha.FormatoFecha = "0000dd";
                }
                else if ((!tieneDias && !tieneMes) && tieneAño)
                {
                    texto = fechaDeHoy.ToString("yy0000");
                    fecha.FormatoFecha = "yy0000";
                }
                else if ((!tieneDias && tieneMes) && !tieneAño)
                {
                    texto = fechaDeHoy.ToString("00MM00");
                    fecha.FormatoFecha = "00MM00";
                }
                else if ((tieneDias && tieneMes) && !tieneAño)
                {
                    texto = fechaDeHoy.ToString("00MMdd");
                    fecha.FormatoFecha = "00MMdd";
                }
                else
                {
                    texto = fechaDeHoy.ToString("yyMMdd");
                    fecha.FormatoFecha = "yyMMdd";
                }
            }
            return texto;
        }
        /// <summary>
        /// Enforces the pairing between (02) and (37). Choosing (02) needs (37) already in the
        /// code, otherwise an error is shown. Choosing (37) shows an error while (02) is absent,
        /// and clears it when (02) is present. textoRetorno is always empty here, so callers keep
        /// their own text.
        /// </summary>
        private bool ComprobarCodigoEIA(string IA, string texto, out string textoRetorno)
        {
            bool algoInsertado = false;
            textoRetorno = string.Empty;
            // Any AI other than these two returns false and leaves the error label as it was.
            switch (IA)
            {
                case "(02)":
                    if (diccodigoConstruidoMaster.Count == 0)
                    {
                        algoInsertado = false;
                    }
                    else
                    {
                        if (diccodigoConstruidoMaster.ContainsKey("(37)"))
                        {
                            algoInsertado = true;
                        }
                        else
                        {
                            algoInsertado = false;
                        }
                    }
                    if (!algoInsertado)
                    {
                        verError(true, string.Format(ctrl.Traductor("GS1_Need_a_IA"), "(37)"));
                    }
                    break;
                case "(37)":
                    if (diccodigoConstruidoMaster.Count != 0)
                    {
                        if (diccodigoConstruidoMaster.ContainsKey("(02)"))
                        {
                            // Hides the error label and shows the correct-code icon, which clears
                            // an earlier message about the missing (02).
                            verError(false, "");
                        }
                        else
                        {
                            verError(true, string.Format(ctrl.Traductor("GS1_Need_a_IA"), "(02)"));
                        }
                    }
                    else
                    {
                        // With an empty code, (37) shows no error.
                        algoInsertado = false;
                    }
                    break;
            }
            return algoInsertado;
        }
        /// <summary>
        /// Minimum count of numeric characters forced at the front for some AIs. 0 means no forced
        /// padding.
        /// </summary>
        private int CamposObligatoriosNumericosSegunIA(string IA)
        {
            int valor = 0;
            switch (IA)
            {
                // Compared with the placeholder form that traerIASeleccion returns, so n families
                // match here before their digit is chosen.
                case "(391n)":
                    valor = 3;
                    break;
                case "(393n)":
                    valor = 3;
                    break;
                case "(421)":
                    valor = 3;
                    break;
                case "(423)":
                    valor = 3;
                    break;
                case "(7030)":
                    valor = 3;
                    break;
                case "(703x)":
                    valor = 3;
                    break;
                case "(8003)":
                    valor = 14;
                    break;
                case "(8008)":
                    valor = 8;
                    break;
            }
            return valor;
        }
        /// <summary>
        /// Counts the leading digits of txtDatosFixed, stopping at the first non-digit, and returns
        /// how many zeros are still missing. For example, with 3 required and "7A" typed, one digit
        /// is found and 2 is returned.
        /// </summary>
        private int cantidadDeCerosDelante(int cantidad)
        {
            int valorReturn = cantidad;
            for (int i = 0; i < txtDatosFixed.Text.Length; i++)
            {
                if (Char.IsNumber(txtDatosFixed.Text.ToCharArray()[i]))
                {
                    // Only called when the text is shorter than cantidad. Fewer digits than
                    // cantidad can therefore be counted, and the result is at least 1.
                    valorReturn = valorReturn - 1;
                }
                else
                {
                    // Setting i to the length ends the loop at the first non-digit.
                    i = txtDatosFixed.Text.Length;
                }
            }
            return valorReturn;
        }
        /// <summary>
        /// Left-pads with zeros only when the whole text is shorter than the required count. For
        /// example, "12" for (421) becomes "012", and "AB" becomes "000AB".
        /// </summary>
        private void CambiarFormatosSiNumerosObligatorios(int cantidad)
        {
            if (cantidad != 0)
            {
                // Text already at or over the count is kept without any check, so "ABC" typed for
                // (421), which requires 3, is stored as typed.
                if (txtDatosFixed.Text.Length < cantidad)
                {
                    int cantidadDeCeros = cantidadDeCerosDelante(cantidad);
                    string textoCompletoCeros = string.Empty;
                    for (int i = 0; i < cantidadDeCeros; i++)
                    {
                        textoCompletoCeros = textoCompletoCeros + "0";
                    }
                    txtDatosFixed.Text = textoCompletoCeros + txtDatosFixed.Text;
                }
            }
        }
        /// <summary>
        /// Returns the text of the label object whose identifier equals valor, matching literals by
        /// Name, formulas by FormulaName and the rest by NombreVariable. A date object returns
        /// ComprobarFecha's six-character form instead of its text. Every object is visited, so the
        /// last match wins. With no match the result is empty and objeto is null.
        /// </summary>
        private string ComprobarObjeto(List<BaseObject> baseobject, string valor, out BaseObject objeto)
        {
            string texto = string.Empty;
            objeto = null;
            for (int i = 0; i < baseobject.Count; i++)
            {

                if (baseobject[i].ObjectType == ObjectTypes.Literal)
                {
                    if (baseobject[i].Name.Equals(valor))
                    {                        
                        texto = ((TextLiteralAplink)baseobject[i]).text;
                        objeto = (TextLiteralAplink)baseobject[i];                        
                    }
                }
                else if (baseobject[i].ObjectType == ObjectTypes.Counter)
                {
                    if (((TextCounterAplink)baseobject[i]).NombreVariable.Equals(valor))
                    {                        
                        texto = ((TextCounterAplink)baseobject[i]).text;
                        objeto = (TextCounterAplink)baseobject[i];
                    }
                }
                else if (baseobject[i].ObjectType == ObjectTypes.DateTime)
                {
                    if (((TextDateTimeAplink)baseobject[i]).NombreVariable.Equals(valor))
                    {                        
                        texto = ((TextDateTimeAplink)baseobject[i]).text;
                        objeto = (TextDateTimeAplink)baseobject[i];
                        texto = ComprobarFecha((TextDateTimeAplink)objeto);
                    }
                }
                else if (baseobject[i].ObjectType == ObjectTypes.Formula)
                {
                    if (((TextFormulaAplink)baseobject[i]).FormulaName.Equals(valor))
                    {                        
                        texto = ((TextFormulaAplink)baseobject[i]).text;
                        objeto = (TextFormulaAplink)baseobject[i];                        
                    }
                }
                else if (baseobject[i].ObjectType == ObjectTypes.Variable)
                {
                    if (((TextVariableAplink)baseobject[i]).NombreVariable.Equals(valor))
                    {                        
                        texto = ((TextVariableAplink)baseobject[i]).text;
                        objeto = (TextVariableAplink)baseobject[i];                        
                    }
                }
            }                                   
            return texto;
        }
        /// <summary>
        /// First step: takes the selected AI and moves to data entry. An AI already in the built
        /// code is rejected with a message.
        /// </summary>
        private void picIAS_Click(object sender, EventArgs e)
        {
            string formato = string.Empty;
            // Read only so that it can be passed to ComprobarCodigoEIA.
            string texto = txtDatosFixed.Text;
            string textoSalida;
            string idString = string.Empty;
            
            if (lstIAS.SelectedItems.Count > 0)
            {
                formato = traerFormatoSeleccion(lstIAS, txtDatosFixed);
                idString = traerIASeleccion(lstIAS);                
                // For an n family the key tested is the placeholder, so choosing the same family
                // again normally passes here. The repeat is caught only after its digit is chosen
                // in InsertarEnDiccionarioMaster.
                if (!diccodigoConstruidoMaster.ContainsKey(idString))
                {
                    ComprobarCodigoEIA(idString, texto, out textoSalida);
                    if (textoSalida != string.Empty)
                    {
                        texto = textoSalida;
                    }
                    // The AI is shown in the code text now and its data is appended when it is
                    // added. ReEscribirCodigoMaster rebuilds the full text afterwards.
                    if (formato != string.Empty && idString != string.Empty)
                        txtCodiGeneral.Text = txtCodiGeneral.Text + idString;

                    if (formato.Contains("n") == true)
                    {
                        // For a format like "n20" the last comma-separated piece containing "n"
                        // gives the maximum, here "20".
                        string[] elementos = formato.Split(',');
                        string llegar = string.Empty;
                        for (int i = 0; i < elementos.Length; i++)
                        {
                            if (elementos[i].Contains("n") == true)
                            {
                                llegar = elementos[i].Replace("n", "");
                            }
                        }
                        // For (10), format "n20", the message is filled with 20 as the maximum.
                        verMensaje(true, string.Format(ctrl.Traductor("GS1_Valor_Maximo"), llegar));
                    }
                    else
                    {
                        // For (01), whose format is "14", the message is filled with 14 as the
                        // mandatory length.
                        verMensaje(true, string.Format(ctrl.Traductor("GS1_Valor_Obligatorio"), formato));
                    }
                    if (HayQueVerCheckDigit(idString))
                    {
                        picCheckDigit.Visible = true;
                        lblCheckDigit.Visible = true;
                    }
                    else
                    {
                        picCheckDigit.Visible = false;
                        lblCheckDigit.Visible = false;
                    }                    
                    // Reached only for an AI not yet in the code. After the message, a repeated AI
                    // stays on the first step.
                    CargarSegundoPaso();
                }
                else
                {
                    frmMensajeUnicoOk aviso = new frmMensajeUnicoOk(ctrl.Traductor(""), ctrl.Traductor("GS1_IA_Ya_Introducido"), 2, true);
                    aviso.ShowDialog();
                }
            }
            // Runs even when no AI was accepted. The switch shows "on" only if this AI already has
            // a check digit flag.
            if (diccheckDigitsEnIA.ContainsKey(idString))
            {
                picCheckDigit.Tag = "on";
                picCheckDigit.BackgroundImage = Desktop.Properties.Resources.switch_ok;
            }
            else
            {
                // picAddFixed_Click and CargarTextoDeLaVariable read this Tag, so the switch state
                // is set again for every AI chosen here.
                picCheckDigit.Tag = "off";
                picCheckDigit.BackgroundImage = Desktop.Properties.Resources.switch_x;
            }
        }
        /// <summary>
        /// AIs whose data can carry a check digit. For these the check digit switch is shown.
        /// </summary>
        private bool HayQueVerCheckDigit(string ia)
        {
            bool hayQueVer = false;
            switch (ia)
            {
                // Compared with the exact parenthesised form. None of these keys is an n family,
                // so only fixed-length AIs offer a check digit.
                case "(00)":
                    hayQueVer = true;
                    break;
                case "(01)":
                    hayQueVer = true;
                    break;
                case "(02)":
                    hayQueVer = true;
                    break;
                case "(252)":
                    hayQueVer = true;
                    break;
                case "(402)":
                    hayQueVer = true;
                    break;
                case "(415)":
                    hayQueVer = true;
                    break;
                case "(8018)":
                    hayQueVer = true;
                    break;
            }
            return hayQueVer;
        }
        /// <summary>
        /// Resets both inputs to white. Each step then colours its own active input Moccasin.
        /// </summary>
        private void PonerInactivoLosPanelesDeFondoDelIAYDELosTextos()
        {
            lstIAS.BackColor = Color.White;            
            txtDatosFixed.BackColor = Color.White;
        }
        /// <summary>
        /// First step: only the AI list is active, highlighted in Moccasin. The advanced options
        /// become available once the code has a part. The status icon follows whether lblErrores is
        /// visible.
        /// </summary>
        private void CargarPrimerPaso()
        {
            DesactivarTodo();
            PonerInactivoLosPanelesDeFondoDelIAYDELosTextos();
            this.lstIAS.BackColor = Color.Moccasin;
            this.lstIAS.Enabled = true;
            this.picIAS.Enabled = true;

            // With an empty code the advanced button stays as DesactivarTodo left it.
            if (diccodigoConstruidoMaster.Count > 0)
            {
                picAvanzadas.Enabled = true;
                if (lblErrores.Visible)
                {
                    picErrorEnCodigo.BackgroundImage = Desktop.Properties.Resources.CodigoInCorrecto;
                }
                else
                {
                    picErrorEnCodigo.BackgroundImage = Desktop.Properties.Resources.CodigoCorrecto;
                }
                // Clears only the error text; the label's visibility is unchanged.
                if (diccodigoConstruidoMaster.ContainsKey("(02)"))
                {
                    lblErrores.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// Second step: starts in fixed mode. Adding a variable stays disabled until
        /// picVariable_Click switches modes.
        /// </summary>
        private void CargarSegundoPaso()
        {

            DesactivarTodo();
            this.picAddVariables.Enabled = false;
            this.picAddFixed.Enabled = true;
            picAddFixed.Visible = true;
            txtDatosFixed.Visible = true;
            this.picFixed.Enabled = true;
            this.picVariable.Enabled = true;            
            this.cmbVariables.Visible = false; 
            // The Tags mirror the switch images. picFixed_Click and picVariable_Click change both
            // together.
            this.picFixed.Tag = "on";
            this.picVariable.Tag = "off";
            this.picFixed.BackgroundImage = Desktop.Properties.Resources.switch_ok;
            this.picVariable.BackgroundImage = Desktop.Properties.Resources.switch_x;
            this.txtDatosFixed.Enabled = true;

            if (!yaHeEnseñadoElGlobo)
            {
                yaHeEnseñadoElGlobo = true;
            }

            PonerInactivoLosPanelesDeFondoDelIAYDELosTextos();
            txtDatosFixed.BackColor = Color.Moccasin;
        }
        private void picFixed_Click(object sender, EventArgs e)
        {
            // Switches the visible input and add button back to fixed mode. The enabled states set
            // by CargarSegundoPaso are not changed.
            txtDatosFixed.Visible = true;
            cmbVariables.Visible = false; 
            picFixed.Tag = "on";
            picVariable.Tag = "off";
            picVariable.BackgroundImage = Desktop.Properties.Resources.switch_x;
            picFixed.BackgroundImage = Desktop.Properties.Resources.switch_ok;
            picAddVariables.Visible = false;
            picAddFixed.Visible = true;
         }
        /// <summary>
        /// Switches to variable mode only if there is at least one object to choose from.
        /// </summary>
        private void picVariable_Click(object sender, EventArgs e)
        {
            if (cmbVariables.Items.Count > 0)
            {
                // picAddVariables sits at the same place as picAddFixed, and cmbVariables at the
                // same place as txtDatosFixed. Showing one of each pair hides the other.
                picAddVariables.Visible = true;
                picAddVariables.Enabled = true;
                picAddFixed.Visible = false;
                txtDatosFixed.Visible = false;
                cmbVariables.Visible = true;
                cmbVariables.Enabled = true;
                picFixed.Tag = "off";
                picVariable.Tag = "on";
                picVariable.BackgroundImage = Desktop.Properties.Resources.switch_ok;
                picFixed.BackgroundImage = Desktop.Properties.Resources.switch_x;
            }
            else
            {
                frmMensajeUnicoOk aviso = new frmMensajeUnicoOk(ctrl.Traductor("GS1_Wizard_Error_Title_insert_code"), ctrl.Traductor("GS1_Wizard_No_Create_Variable"), 2, true);
                aviso.ShowDialog();
            }

        }
        /// <summary>
        /// The listed AIs accept alphanumeric data. Any other AI, and the case with nothing
        /// selected, is treated as numeric only.
        /// </summary>
        private bool IANumerico()
        {
            string idstring = string.Empty;
            if (lstIAS.SelectedItems.Count > 0)
            {
                // n families are tested in their placeholder form. That form is not among the
                // cases below, so they count as numeric.
                idstring = traerIASeleccion(lstIAS);
                switch (idstring)
                {
                    case "(10)":
                        return false;
                    case "(21)":
                        return false;
                    case "(22)":
                        return false;
                    case "(240)":
                        return false;
                    case "(241)":
                        return false;
                    case "(250)":
                        return false;
                    case "(251)":
                        return false;
                    case "(400)":
                        return false;
                    case "(401)":
                        return false;
                    case "(403)":
                        return false;
                    case "(421)":
                        return false;
                    case "(7002)":
                        return false;
                    case "(7030)":
                        return false;
                    case "(703x)":
                        return false;
                    case "(8002)":
                        return false;
                    case "(8003)":
                        return false;
                    case "(8004)":
                        return false;
                    case "(8007)":
                        return false;
                    case "(8020)":
                        return false;
                    case "(90)":
                        return false;
                    case "(91)":
                        return false;
                    case "(92)":
                        return false;
                    case "(93)":
                        return false;
                    case "(94)":
                        return false;
                    case "(95)":
                        return false;
                    case "(96)":
                        return false;
                    case "(97)":
                        return false;
                    case "(98)":
                        return false;
                    case "(99)":
                        return false;
                    // Includes the date AIs and the fixed-length ones such as (01) and (00).
                    default:
                        return true;
                }
            }
            return true;
        }
        /// <summary>
        /// Limits the typed length to the AI's format: exactly that many characters for a plain
        /// number, and up to the number after "n" otherwise. For example, with "14" the fourteenth
        /// digit is accepted and the fifteenth is rejected. Control keys such as backspace always
        /// pass. Numeric AIs also reject anything that is not a digit.
        /// </summary>
        private void txtDatosFixed_KeyPress(object sender, KeyPressEventArgs e)
        {
            string formato = string.Empty;
            string idstring = string.Empty;    
            formato = traerFormatoSeleccion(lstIAS, txtDatosFixed);
            idstring = traerIASeleccion(lstIAS);

            if (IANumerico())
            {
                if (!formato.Contains("n"))
                {
                    // Length + 1 is the length after this key, so a key is accepted as long as the
                    // text stays within the format.
                    if (txtDatosFixed.Text.Length + 1 <= Convert.ToInt32(formato))
                    {
                        if (char.IsDigit(e.KeyChar) == true)
                            e.Handled = false;
                        else if (char.IsControl(e.KeyChar) == true)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            // Only the fixed-length numeric case shows a warning. The "n" numeric
                            // case rejects the key silently.
                            e.Handled = true;
                            frmMensajeUnicoOk aviso = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Message_Title_Warning"), ctrl.Traductor("Frm_Wizard_GS1_Only_numeric_values"), 3, true);
                            aviso.ShowDialog();
                        }
                    }                    
                    else
                    {
                        if (char.IsControl(e.KeyChar) == true)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }                        
                    }
                }
                else
                {                                        
                    // The maximum is found the same way as in picIAS_Click. For (30), format "n8"
                    // gives 8.
                    string[] elementos = formato.Split(',');
                    string llegar = string.Empty;

                    for (int i = 0; i < elementos.Length; i++)
                    {
                        if (elementos[i].Contains("n") == true)
                        {
                            llegar = elementos[i].Replace("n", "");
                        }
                    }
                    if (txtDatosFixed.Text.Length + 1 <= Convert.ToInt32(llegar))
                    {
                        if (char.IsDigit(e.KeyChar) == true)
                            e.Handled = false;
                        else if (char.IsControl(e.KeyChar) == true)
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
                        if (char.IsControl(e.KeyChar) == true)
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
            else 
            {
                // Alphanumeric AI: below the limit every character is accepted, control keys
                // included.
                if (!formato.Contains("n"))
                {
                    if (txtDatosFixed.Text.Length + 1 <= Convert.ToInt32(formato))
                    {
                        e.Handled = false;
                    }
                    else 
                    {
                        if (char.IsControl(e.KeyChar) == true)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }
                else
                {
                    string[] elementos = formato.Split(',');
                    string llegar = string.Empty;

                    for (int i = 0; i < elementos.Length; i++)
                    {
                        if (elementos[i].Contains("n") == true)
                        {
                            llegar = elementos[i].Replace("n", "");
                        }
                    }
                    if (txtDatosFixed.Text.Length + 1 <= Convert.ToInt32(llegar))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        if (char.IsControl(e.KeyChar) == true)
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
        /// <summary>
        /// Adds the typed fixed data for the selected AI. The mandatory leading zeros are applied
        /// before anything else, so the later padding and check digit work on the padded text.
        /// </summary>
        private void picAddFixed_Click(object sender, EventArgs e)
        {
            string texto = string.Empty;
            string formato = traerFormatoSeleccion(lstIAS, txtDatosFixed);
            string idString = traerIASeleccion(lstIAS);
            // Uses the placeholder form, so (391n) and (393n) still match their cases in
            // CamposObligatoriosNumericosSegunIA.
            int cantidadOBcasion = CamposObligatoriosNumericosSegunIA(idString);            
            CambiarFormatosSiNumerosObligatorios(cantidadOBcasion);
            // A fixed-length format pads the data with zeros to that length. An "n" format stores
            // the text as typed.
            if (!formato.Contains("n"))
            {
                // Only plain-number formats reach this point, so the conversion receives text such
                // as "14".
                int moverLaLinea = Convert.ToInt32(formato);
                ComprobarCodigoEIA(idString, txtDatosFixed.Text, out texto);                                                
                string textoLinea = string.Empty;
                if (picCheckDigit.Tag != null)
                {
                    if (picCheckDigit.Tag.Equals("on"))
                    {
                        try
                        {
                            // The check digit is computed from the typed text and appended, and
                            // only then is the result padded. For example, with length 14, "123"
                            // plus the digit d gives "0000000000123d". If text and digit together
                            // exceed the length, the typed text is only padded. Text that does not
                            // convert to Int64 falls into the catch and is stored without a check
                            // digit.
                            int valorCheckDigit = ctrl.Modulo10(Convert.ToInt64(txtDatosFixed.Text.ToString()));
                            string valorConCheck = txtDatosFixed.Text + valorCheckDigit.ToString();
                            // For (00), length 18, seventeen typed digits plus the check digit
                            // make 18 and fit. Eighteen typed digits would make 19, so the typed
                            // text is kept without a digit.
                            if (valorConCheck.Length <= moverLaLinea)
                            {
                                textoLinea = valorConCheck.PadLeft(moverLaLinea, '0');
                                // Add throws if the key is already flagged. The catch below then
                                // stores the padded text without the digit.
                                diccheckDigitsEnIA.Add(idString, true);
                            }
                            else
                            {
                                textoLinea = txtDatosFixed.Text.ToString().PadLeft(moverLaLinea, '0');
                            }
                        }
                        catch
                        {
                            textoLinea = txtDatosFixed.Text.ToString().PadLeft(moverLaLinea, '0');
                        }
                    }
                    else
                    {
                        textoLinea = txtDatosFixed.Text.ToString().PadLeft(moverLaLinea, '0');
                    }
                }
                else
                {
                    textoLinea = txtDatosFixed.Text.ToString().PadLeft(moverLaLinea, '0');
                }
                txtCodiGeneral.Text = txtCodiGeneral.Text + textoLinea.ToString();                        
                // The fixed text is passed as the name too. picAccept later treats the part as
                // fixed because no object has that name.
                InsertarEnDiccionarioMaster(idString, textoLinea, textoLinea);
            }
            else
            {
                ComprobarCodigoEIA(idString, txtDatosFixed.Text, out texto);                
                txtCodiGeneral.Text = txtCodiGeneral.Text + txtDatosFixed.Text.ToString();
                // n formats are stored as typed and never get a check digit here. This matches
                // HayQueVerCheckDigit, which lists only fixed-length AIs.
                InsertarEnDiccionarioMaster(idString, txtDatosFixed.Text, txtDatosFixed.Text);
            }
            // Returns to the first step before clearing the input, so the next AI is chosen from
            // the list.
            CargarPrimerPaso();
            // Hides the hint bar. IANumerico still sets its text from the current selection.
            verMensaje(false);
            txtDatosFixed.Text = string.Empty;
            ComprobarListaDeObjetos();            
         }
        /// <summary>
        /// The object name is the combo text before the first '-', matching the "name-text" items
        /// built in cargarObjetosEnLaZonaDeVariables. A name containing '-' therefore matches
        /// nothing. Cast failures are swallowed per object.
        /// </summary>
        private void picAddVariables_Click(object sender, EventArgs e)
        {
            
            // With nothing chosen in the combo, the click only refreshes the list buttons.
            if (cmbVariables.SelectedItem != null)
            {
                string refe = cmbVariables.SelectedItem.ToString().Split('-')[0];
                List<BaseObject> lista = ctrl.getColeccionDeObjetos().getObjectCollection();
                for (int i = 0; i < lista.Count; i++)
                {
                    // Barcodes are skipped. Each other object is tested by type and identifier,
                    // and every match adds a part through CargarTextoDeLaVariable.
                    if (lista[i].ObjectType != ObjectTypes.Barcode)
                    {
                        if (lista[i].ObjectType == ObjectTypes.Counter)
                        {
                            try 
                            {
                                if (((TextCounterAplink)lista[i]).NombreVariable.Equals(refe))
                                {
                                    CargarTextoDeLaVariable(((TextCounterAplink)lista[i]).text.ToString(), ((TextCounterAplink)lista[i]).NombreVariable.ToString());
                                    string idString = traerIASeleccion(lstIAS);
                                    // The objects map gets an entry only when this key is new. The
                                    // code entry was already added by CargarTextoDeLaVariable.
                                    if (!diccodigoConstruidoObjetos.ContainsKey(idString))
                                    {
                                        InsertarEnDiccionarioObjeto(idString, ((TextCounterAplink)lista[i]).NombreVariable);
                                    }
                                }
                            }
                            catch 
                            {
                            }
                        }
                        else if (lista[i].ObjectType == ObjectTypes.DateTime)
                        {
                            try 
                            {
                                if (((TextDateTimeAplink)lista[i]).NombreVariable.Equals(refe))
                                {
                                    string idString = traerIASeleccion(lstIAS);
                                    // The date AIs 11, 12, 13, 15 and 17 take the date as six
                                    // digits from ComprobarFecha. Other AIs take the object's text
                                    // unchanged.
                                    if (idString.Equals("(11)") || idString.Equals("(12)") || idString.Equals("(13)") || idString.Equals("(15)") || idString.Equals("(17)"))
                                    {
                                        // For (17) the six-digit date matches the exact format
                                        // "6", so the sample is stored without padding.
                                        CargarTextoDeLaVariable(ComprobarFecha((TextDateTimeAplink)lista[i]), ((TextDateTimeAplink)lista[i]).NombreVariable);
                                        if (!diccodigoConstruidoObjetos.ContainsKey(idString))
                                        {
                                            InsertarEnDiccionarioObjeto(idString, ((TextDateTimeAplink)lista[i]).NombreVariable);
                                        }
                                    }
                                    else
                                    {
                                        if (!diccodigoConstruidoObjetos.ContainsKey(idString))
                                        {
                                            // For other AIs the object's Name is passed as the
                                            // part name rather than NombreVariable.
                                            CargarTextoDeLaVariable(((TextDateTimeAplink)lista[i]).text.ToString(), ((TextDateTimeAplink)lista[i]).Name);
                                            InsertarEnDiccionarioObjeto(idString, ((TextDateTimeAplink)lista[i]).NombreVariable);
                                        }
                                    }

                                }                            
                            }
                            catch 
                            {
                            }
                        }
                        else if (lista[i].ObjectType == ObjectTypes.Literal)
                        {
                            try 
                            {
                                if (((TextLiteralAplink)lista[i]).Name.Equals(refe))
                                {
                                    CargarTextoDeLaVariable(((TextLiteralAplink)lista[i]).text.ToString(), ((TextLiteralAplink)lista[i]).Name);
                                    string idString = traerIASeleccion(lstIAS);
                                    if (!diccodigoConstruidoObjetos.ContainsKey(idString))
                                    {
                                        // Literals bind their text in diccodigoConstruidoObjetos,
                                        // not their name.
                                        InsertarEnDiccionarioObjeto(idString, ((TextLiteralAplink)lista[i]).text);
                                    }
                                }
                            }
                            catch 
                            {
                            }
                        }
                        else if (lista[i].ObjectType == ObjectTypes.Variable)
                        {
                            try
                            {
                                if (((TextVariableAplink)lista[i]).NombreVariable.Equals(refe))
                                {
                                    CargarTextoDeLaVariable(((TextVariableAplink)lista[i]).text.ToString(), ((TextVariableAplink)lista[i]).NombreVariable);
                                    string idString = traerIASeleccion(lstIAS);
                                    if (!diccodigoConstruidoObjetos.ContainsKey(idString))
                                    {
                                        InsertarEnDiccionarioObjeto(idString, ((TextVariableAplink)lista[i]).NombreVariable);
                                    }
                                }
                            }
                            catch 
                            {
                            }                            
                        }
                        else if (lista[i].ObjectType == ObjectTypes.Formula)
                        {
                            try 
                            {
                                if (((TextFormulaAplink)lista[i]).FormulaName.Equals(refe))
                                {
                                    // Formulas supply FormulaResult as the sample rather than
                                    // their text.
                                    CargarTextoDeLaVariable(((TextFormulaAplink)lista[i]).FormulaResult, ((TextFormulaAplink)lista[i]).FormulaName);
                                    string idString = traerIASeleccion(lstIAS);
                                    if (!diccodigoConstruidoObjetos.ContainsKey(idString))
                                    {
                                        InsertarEnDiccionarioObjeto(idString, ((TextFormulaAplink)lista[i]).FormulaName);
                                    }
                                }
                            }
                            catch 
                            {
                            }                            
                        }
                    }
                }
            }
            ComprobarListaDeObjetos();
        }        
        /// <summary>
        /// Adds a variable part using the object's current text as a sample. The sample becomes the
        /// value in the built code and the variable name goes into diccodigoFormula. Padding and
        /// the check digit follow the same rules as picAddFixed_Click.
        /// </summary>
        private void CargarTextoDeLaVariable(string texto, string nombreVariable)
        {
            // Reads the lstIAS selection for the format and the AI. It therefore works only while
            // the AI chosen in the first step is still selected.
            string textofinal;
            string formato = traerFormatoSeleccion(lstIAS, txtDatosFixed);
            string idString = traerIASeleccion(lstIAS);

            if (!formato.Contains("n"))
            {
                int moverLaLinea = Convert.ToInt32(formato);                
                ComprobarCodigoEIA(idString, texto, out textofinal);
                string textoLinea = string.Empty;
                if (picCheckDigit.Tag != null)
                {
                    if (picCheckDigit.Tag.Equals("on"))
                    {
                        try
                        {
                            // Convert.ToInt64 throws for a sample that is empty or contains
                            // non-digits. The catch then pads the sample without a check digit.
                            int valorCheckDigit = ctrl.Modulo10(Convert.ToInt64(texto));
                            string valorConCheck = texto + valorCheckDigit.ToString();
                            if (valorConCheck.Length <= moverLaLinea)
                            {
                                textoLinea = valorConCheck.PadLeft(moverLaLinea, '0');
                                diccheckDigitsEnIA.Add(idString, true);
                            }
                        }
                        catch
                        {
                            textoLinea = texto.ToString().PadLeft(moverLaLinea, '0');
                        }
                    }
                    else
                    {
                        textoLinea = texto.PadLeft(moverLaLinea, '0');
                    }
                }
                else
                {
                    textoLinea = texto.PadLeft(Convert.ToInt32(formato), '0');
                }
                txtCodiGeneral.Text = txtCodiGeneral.Text + textoLinea.ToString();                
                // nombreVariable is stored in diccodigoFormula. At accept, ctrl.getVariableObject
                // looks that name up to decide that the part is variable.
                InsertarEnDiccionarioMaster(idString, textoLinea, nombreVariable);
            }
            else
            {
                ComprobarCodigoEIA(idString, texto, out textofinal);                
                txtCodiGeneral.Text = txtCodiGeneral.Text + texto.ToString();
                InsertarEnDiccionarioMaster(idString, texto, nombreVariable);
            }
            // CargarPrimerPaso does not change the lstIAS selection, so the caller can still read
            // the same AI after this returns.
            CargarPrimerPaso();
            verMensaje(false);
            txtDatosFixed.Text = string.Empty;
         }
        /// <summary>
        /// Appends the numeric or alphanumeric hint for the selected AI after a period. The visible
        /// flag decides whether the bar is shown.
        /// </summary>
        private void verMensaje(bool verError, string texto = "")
        {            
            // IANumerico reads the current selection, so the suffix describes the selected AI even
            // when the bar is being hidden.
            lblMensajeBar.Text = texto;
            if (IANumerico())
            {                
                lblMensajeBar.Text = lblMensajeBar.Text + "." + ctrl.Traductor("GS1_Valor_Numeric");
            }
            else
            {
                lblMensajeBar.Text = lblMensajeBar.Text + "." + ctrl.Traductor("GS1_Valor_Aphanumeric");
            }
            lblMensajeBar.Visible = verError;                        
        }
        /// <summary>
        /// Sets the error text, its visibility and the status icon together. CargarPrimerPaso later
        /// reads lblErrores.Visible to choose the icon again.
        /// </summary>
        private void verError(bool verError, string texto = "")
        {
            lblErrores.Text = texto;
            lblErrores.Visible = verError;
            if(verError)
            {
                this.picErrorEnCodigo.BackgroundImage = Desktop.Properties.Resources.CodigoInCorrecto;   
            }
            else
            {
                this.picErrorEnCodigo.BackgroundImage = Desktop.Properties.Resources.CodigoCorrecto;  
            }            
        }        
        /// <summary>
        /// List entries are "key-value". After the dialog, each is split at '-', so a value
        /// containing '-' keeps only the text before it.
        /// </summary>
        private void picOrdenarCodigo_Click(object sender, EventArgs e)
        {            
            List<object> lista = new List<object>();
            foreach (KeyValuePair<string, string> linea in diccodigoConstruidoMaster)
            {
                // For a part "(10)" with the value "ABC", the list entry is "(10)-ABC".
                string texto = string.Format("{0}-{1}", linea.Key, linea.Value);                
                lista.Add(texto);
            }            
            frmSeleccionDeUnaLista dibujarLista = new frmSeleccionDeUnaLista(ctrl.Traductor(""), lista, ctrl, false);
            dibujarLista.ShowDialog();
            if (dibujarLista.SalirYGuardar)
            {             
                // The dialog's elementos hold the same entries, in the order chosen by the user.
                lista = dibujarLista.elementos;
                // Cleared and refilled so the enumeration order follows the order chosen in the
                // dialog.
                this.diccodigoConstruidoMaster.Clear();
                for (int i = 0; i < lista.Count; i++)
                {
                    string id_img = lista[i].ToString().Split('-')[0];
                    string valorString = lista[i].ToString().Split('-')[1];
                    this.diccodigoConstruidoMaster.Add(id_img, valorString);                    
                }
                // The code text is rebuilt as key plus value for each part, in the new order.
                this.txtCodiGeneral.Text = string.Empty;
                foreach (KeyValuePair<string, string> par in this.diccodigoConstruidoMaster)
                {
                    this.txtCodiGeneral.Text = this.txtCodiGeneral.Text + par.Key.ToString() + par.Value.ToString();
                }                                
            }
        }       
        /// <summary>
        /// Copies the wizard state into DomBarcode, creating it for a new barcode, and closes the
        /// form. SalirYGuardar is set first so the caller sees true after ShowDialog returns.
        /// </summary>
        private void picAccept_Click(object sender, EventArgs e)
        {
            this.SalirYGuardar = true;
            // When editing, DomBarcode is the caller's object, so everything below changes it in
            // place.
            if (DomBarcode == null)
            {
                DomBarcode = new BarcodeFormulaAplink();
            }
            // Set on every accept, whatever the per-part check digit choices were.
            DomBarcode.AddCheckDigit = true;
            // On TJX printers, height, quiet zone and module sizes are forced regardless of what
            // was chosen in the advanced options.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
            {                
                this.pBarHeigth = 6;
                // TJX: the barcode is marked to be sent as a fixed image and gets fixed DataMatrix
                // and QR module sizes.
                DomBarcode.enviarComoImagenFija = true;                                
                DomBarcode.DataMatrixModuleSize = 4;
                this.pQuietZone = 0;
                DomBarcode.QRModuleSize = 3;
                // Each listed symbology gets its own SymbologyTIJ code. Any other symbology keeps
                // the value the object already had.
                switch (this.simbologia)
                {
                    case Neodynamic.WinControls.BarcodeProfessional.Symbology.Interleaved2of5:
                        DomBarcode.SymbologyTIJ = "58";
                        break;
                    case Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128:
                        DomBarcode.SymbologyTIJ = "20";                        
                        break;
                    case Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix:
                        DomBarcode.SymbologyTIJ = "71";
                        // The BarWidth assigned here is replaced by the pBarWidth handling further
                        // down. Only the pBarHeigth value set in this case carries through.
                        DomBarcode.BarWidth = 3;
                        this.pBarHeigth = 3;
                        break;
                }
            }

            // The DataMatrix format is stored only for GS1DataMatrix. An unselected combo leaves
            // the previous value on the object.
            if (this.simbologia == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix)
            {
                if (cmbFormatDatamatrix.SelectedItem != null)
                {
                    DomBarcode.formatDatamatrix = cmbFormatDatamatrix.SelectedItem.ToString();
                }
            }

            // Heights below 1 are read as a different unit and scaled by 100, so 0.5 becomes 50.
            // Values of 1 or more pass through unchanged.
            if (this.pBarHeigth < 1)
            {
                DomBarcode.BarHeight = this.pBarHeigth * 100;
            }
            else 
            {
                DomBarcode.BarHeight = this.pBarHeigth;
            }
            

            // Widths below 1 are scaled by 10, so the Code128 default of 0.3 becomes 3.
            if (this.pBarWidth < 1)
            {
                DomBarcode.BarWidth = this.pBarWidth * 10;
            }
            else
            {
                DomBarcode.BarWidth = this.pBarWidth;
            }

            // The stored integer is the index of frmAdvancedGS1's position combo, mapped back as
            // 0 to debajo, 1 to derecha and 2 to encima; the constructor and cargarVariables store
            // the same indices.
            if (this.pposicionDelCodigo == 0)
            {
                DomBarcode.posicionDelCodigo = PosicionDelCodigo.Debajo;
            }
            else if (this.pposicionDelCodigo == 1)
            {
                DomBarcode.posicionDelCodigo = PosicionDelCodigo.Derecha;
            }
            else if (this.pposicionDelCodigo == 2)
            {
                DomBarcode.posicionDelCodigo = PosicionDelCodigo.Arriba;
            }

            DomBarcode.subrayado = psubrallat;
            DomBarcode.cursiva = pitalic;
            DomBarcode.negrita = pnegrita;
            DomBarcode.fuente = pfuente;
            DomBarcode.tamano = ptamano;
            DomBarcode.BearerBarStyle = pEstiloDeBorde;
            DomBarcode.QuietZone = pQuietZone;
            DomBarcode.Ratio = pRatio;
            DomBarcode.BearerBarWidth = this.pWidthDelBorde;
            // The symbology passed to the constructor replaces the object's own.
            DomBarcode.Symbology = this.simbologia;
            // The barcode is stored as Fijo even when parts are bound to objects. The bindings
            // travel in the formula text built below.
            DomBarcode.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
            DomBarcode.code = string.Empty;                       
            // The wizard's dictionaries are assigned, not copied, so the object and the form share
            // them afterwards. The check digit and length maps are assigned the same way further
            // down.
            DomBarcode.diccodigoMasterGS1 = this.diccodigoConstruidoMaster;
            DomBarcode.diccodigoObjetosGS1 = this.diccodigoConstruidoObjetos;

            // Keeps only the formula entries whose key is still in the built code, in the order of
            // diccodigoConstruidoMaster. Entries left behind by removed parts are dropped this
            // way.
            Dictionary<string, string> diccodigoNuevo = new Dictionary<string, string>();
            // For example, a built code with (01) and (10) and a formula map that still holds a
            // deleted (17) keeps only (01) and (10), in that order.
            foreach (KeyValuePair<string, string> liniea in diccodigoConstruidoMaster)
            {
                if (diccodigoFormula.ContainsKey(liniea.Key))
                {
                    string variable = diccodigoFormula[liniea.Key];
                    diccodigoNuevo.Add(liniea.Key, variable);
                }
            }
            diccodigoFormula = diccodigoNuevo;
            DomBarcode.dicformulaCreadaGS1 = this.diccodigoFormula;
            foreach (KeyValuePair<string, string> liniea in DomBarcode.dicformulaCreadaGS1)
            {
                try
                {
                    // A part counts as variable only when ctrl.getVariableObject finds an object
                    // under the name kept in diccodigoFormula. Fixed parts store their own text
                    // there, so the lookup decides the kind of part.
                    BaseObject variable = ctrl.getVariableObject(liniea.Value.Trim());
                    if (variable != null){
                        if (variable is TextVariableAplink)
                        {
                            string valor = ((TextVariableAplink)variable).text;
                            // The length is taken from the value in the built code, so padding and
                            // any check digit are counted. A counter sample "123" padded for
                            // (8005), format "6", stores 6, not 3.
                            string textoinsertado = diccodigoConstruidoMaster[liniea.Key].ToString();
                            if (diclongitudDeLasVariables == null)
                            {
                                diclongitudDeLasVariables = new Dictionary<string, long>();
                            }
                            // Records the length of the sample text inserted for this part. For
                            // example, a counter whose text was "000123" stores 6. An existing
                            // entry is replaced with the current length.
                            diclongitudDeLasVariables[liniea.Key] = textoinsertado.Length;
                        }
                        if (variable is TextCounterAplink)
                        {
                            string valor = ((TextCounterAplink)variable).text;
                            string textoinsertado = diccodigoConstruidoMaster[liniea.Key].ToString();
                            if (diclongitudDeLasVariables == null)
                            {
                                diclongitudDeLasVariables = new Dictionary<string, long>();
                            }
                            diclongitudDeLasVariables[liniea.Key] = textoinsertado.Length;
                        }
                        if (variable is TextDateTimeAplink)
                        {
                            string valor = ((TextDateTimeAplink)variable).text;
                            string textoinsertado = diccodigoConstruidoMaster[liniea.Key].ToString();
                            if (diclongitudDeLasVariables == null)
                            {
                                diclongitudDeLasVariables = new Dictionary<string, long>();
                            }
                            diclongitudDeLasVariables[liniea.Key] = textoinsertado.Length;

                        }                        
                    }
                    else if (variable == null && diccheckDigitsEnIA.ContainsKey(liniea.Key))
                    {                        
                        // For a fixed part with a check digit, the stored text already ends in
                        // that digit. The last character is removed here because the code-building
                        // loop below appends a fresh Modulo10 digit. For example, "0000000000123d"
                        // becomes "0000000000123", and 14 characters are written again.
                        diccodigoConstruidoMaster[liniea.Key] = liniea.Value.Substring(0, liniea.Value.Length - 1);
                    }
                }
                catch
                {
                }
            }
            // Assigned after the loop so the lengths recorded by this accept are stored. The map
            // can still be null when the object had none and no variable part was found.
            DomBarcode.diclongitudDeLasVariables = diclongitudDeLasVariables;
            DomBarcode.diccheckDigitsEnIA = diccheckDigitsEnIA;
            // Counts the parts written so far. While it is 0 the next entry takes the "first part"
            // path. An entry that writes nothing on that path leaves it at 0, so the following
            // entry is again treated as the first.
            int hayQueQuitarUnAndDelCodigo = 0;
            // Starts empty. Each part is appended to it in the loop below.
            DomBarcode.code = string.Empty;
            // Builds the formula text from the parts in the order of diccodigoConstruidoMaster.
            // Each part is prefixed with "&", and the leading "&" is cut off further down. Fixed
            // parts are written quoted with the AI and the data, and variable parts as the AI
            // followed by "&" and the object name. For example, a fixed "(20)" with "05" followed
            // by a variable "(10)" bound to LOTE gives "\"(20)05\"&(10)&LOTE".
            foreach (KeyValuePair<string, string> liniea in diccodigoConstruidoMaster)
            {                
                // A part whose key is neither flagged for a check digit nor present in
                // diccodigoFormula adds nothing to the code on this path.
                if (hayQueQuitarUnAndDelCodigo == 0)
                {
                    //Para comenzar
                    if (diccheckDigitsEnIA.ContainsKey(liniea.Key))
                    {
                        // On every branch, a flagged first part is written without a leading "&",
                        // so nothing has to be stripped from its start later.
                        try
                        {
                            if (diccodigoFormula.ContainsKey(liniea.Key))
                            {
                                string valorensi = diccodigoFormula[liniea.Key];
                                valorensi = valorensi.Trim();
                                BaseObject resultado = ctrl.getVariableObject(valorensi);
                                if (resultado != null)
                                {
                                    // For a flagged variable part the check digit is left to the
                                    // formula as "Modulo10(name)", so it is computed from the
                                    // variable's value when the label is printed.
                                    DomBarcode.code = DomBarcode.code + liniea.Key + "&" + valorensi + "& Modulo10(" + valorensi + ")";
                                    hayQueQuitarUnAndDelCodigo++;
                                }
                                else
                                {
                                    // For a name that resolves to no object, the digit is computed
                                    // now from the stored value, whose last character was removed
                                    // by the loop above.
                                    DomBarcode.code = DomBarcode.code + "\"" + liniea.Key + liniea.Value + ctrl.Modulo10(Convert.ToInt64(liniea.Value)).ToString() + "\"";
                                    hayQueQuitarUnAndDelCodigo++;
                                }                            
                            }
                            else
                            {
                                // For a fixed part with a check digit, the digit is computed now
                                // from the stored value and written as a literal. If the value
                                // does not convert to Int64, the catch writes the part without a
                                // check digit.
                                DomBarcode.code = DomBarcode.code + "\"" + liniea.Key + liniea.Value + ctrl.Modulo10(Convert.ToInt64(liniea.Value)).ToString() + "\"";
                                hayQueQuitarUnAndDelCodigo++;
                            }
                        }
                        catch
                        {                            
                            // Reached when the stored value does not convert to Int64. The part is
                            // then written quoted, with no check digit.
                            DomBarcode.code = DomBarcode.code + "\"" + liniea.Key + liniea.Value + "\"";
                            hayQueQuitarUnAndDelCodigo++;
                        }


                    }
                    else
                    {
                        if (diccodigoFormula.ContainsKey(liniea.Key))
                        {
                            string valorensi = diccodigoFormula[liniea.Key];
                            valorensi = valorensi.Trim();
                            BaseObject resultado = ctrl.getVariableObject(valorensi);
                            if (resultado != null)
                            {
                                if (diccheckDigitsEnIA.ContainsKey(liniea.Key))
                                {
                                    DomBarcode.code = DomBarcode.code + "&" + liniea.Key + "&" + valorensi + "& Modulo10(" + valorensi +")" + "\"";
                                    hayQueQuitarUnAndDelCodigo++;
                                }
                                else
                                {
                                    // The code is still empty for the first part written, so that
                                    // part gets no leading "&". Later parts are joined with one.
                                    if (DomBarcode.code == String.Empty)
                                    {
                                        DomBarcode.code = DomBarcode.code + liniea.Key + "&" + valorensi;
                                    }
                                    else
                                    {
                                        DomBarcode.code = DomBarcode.code + "&" + liniea.Key + "&" + valorensi;
                                    }
                                    hayQueQuitarUnAndDelCodigo++;
                                }
                            }
                            else
                            {
                                if (diccheckDigitsEnIA.ContainsKey(liniea.Key))
                                {
                                    DomBarcode.code = DomBarcode.code + "&" + "\"" + liniea.Key + liniea.Value + ctrl.Modulo10(Convert.ToInt64(liniea.Value)).ToString() + "\"";
                                    hayQueQuitarUnAndDelCodigo++;
                                }                                
                                else
                                {
                                    // For a fixed part "(20)" with "05" this writes &"(20)05". The
                                    // leading "&" is cut off after the loop.
                                    DomBarcode.code = DomBarcode.code + "&" + "\"" + liniea.Key + liniea.Value + "\"";
                                    hayQueQuitarUnAndDelCodigo++;
                                }
                            }                        
                        }
                    }
                }
                //Alfinal
                else if (hayQueQuitarUnAndDelCodigo > 0 && (hayQueQuitarUnAndDelCodigo < this.diccodigoConstruidoMaster.Count))
                {

                    // The branch runs for every part after the first. Parts found in neither
                    // dictionary still get appended by the final else.
                    if (diccheckDigitsEnIA.ContainsKey(liniea.Key) || diccodigoFormula.ContainsKey(liniea.Key))
                    {
                        try
                        {
                            if (diccodigoFormula.ContainsKey(liniea.Key))
                            {
                                string valorensi = diccodigoFormula[liniea.Key];
                                valorensi = valorensi.Trim();
                                BaseObject resultado = ctrl.getVariableObject(valorensi);
                                // Same choice as on the first-part path: a name that resolves to
                                // an object is written as AI, "&" and name, and anything else as
                                // the quoted AI and data.
                                if (resultado != null)
                                {
                                    if (diccheckDigitsEnIA.ContainsKey(liniea.Key))
                                    {
                                        DomBarcode.code = DomBarcode.code + "&" + liniea.Key + "&" + valorensi + "& Modulo10(" + valorensi + ")";
                                        hayQueQuitarUnAndDelCodigo++;
                                    }
                                    else
                                    {
                                        if (DomBarcode.code == String.Empty)
                                        {
                                            DomBarcode.code = DomBarcode.code + liniea.Key + "&" + valorensi;
                                        }
                                        else
                                        {
                                            DomBarcode.code = DomBarcode.code + "&" + liniea.Key + "&" + valorensi;
                                        }
                                        hayQueQuitarUnAndDelCodigo++;
                                    }
                                }
                                else
                                {
                                    if (diccheckDigitsEnIA.ContainsKey(liniea.Key))
                                    {
                                        DomBarcode.code = DomBarcode.code + "&" + "\"" + liniea.Key + liniea.Value + ctrl.Modulo10(Convert.ToInt64(liniea.Value)).ToString() + "\"";
                                        hayQueQuitarUnAndDelCodigo++;
                                    }
                                    else
                                    {
                                        DomBarcode.code = DomBarcode.code + "&" + "\"" + liniea.Key + liniea.Value + "\"";
                                        hayQueQuitarUnAndDelCodigo++;
                                    }
                                }                            
                            }
                        }
                        catch
                        {
                            // A value that does not convert to Int64 for the Modulo10 call ends
                            // here and is written quoted without a check digit.
                            DomBarcode.code = DomBarcode.code + "&" + "\"" + liniea.Key + liniea.Value + "\"";
                            hayQueQuitarUnAndDelCodigo++;
                        }
                    }
                    else 
                    { 
                        DomBarcode.code = DomBarcode.code + "&" + "\"" + liniea.Key + liniea.Value + "\"";
                        hayQueQuitarUnAndDelCodigo++;
                    }
                }
            }                         
            // Marks the object as built by the wizard. picCancel_Click sets the same flag on an
            // existing object.
            DomBarcode.WizardGS1 = true;            
            
            
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
            {
                // Records whether the barcode was built for a TJX printer.
                DomBarcode.creadoParaUnTJX = true;
            }
            else
            {
                DomBarcode.creadoParaUnTJX = false;
            }
            // An empty formula value falls back to the formula name before the editing rule below
            // is applied.
            if (DomBarcode.FormulaValue == null || DomBarcode.FormulaValue == string.Empty)
            {
                DomBarcode.FormulaValue = DomBarcode.FormulaName;
            }
            // Every appended part begins with "&", so the first one leaves a leading "&" that is
            // removed here.
            if (DomBarcode.code.StartsWith("&"))
            {
                DomBarcode.code = DomBarcode.code.Substring(1);
            }
            // When editing, and when no formula value exists, both FormulaValue and FormulaName
            // are replaced by the newly built code. Otherwise an existing formula text is kept as
            // it is.
            if(editarCodigo || DomBarcode.FormulaValue == null)
            {
                DomBarcode.FormulaValue = DomBarcode.code;
                DomBarcode.FormulaName = DomBarcode.code;
            }
            // A kept formula text is trimmed the same way: one leading "&" is removed from
            // FormulaValue and from FormulaName.
            if (DomBarcode.FormulaValue.StartsWith("&"))
            {
                DomBarcode.FormulaValue = DomBarcode.FormulaValue.Substring(1);
            }
            if (DomBarcode.FormulaName.StartsWith("&"))
            {
                DomBarcode.FormulaName = DomBarcode.FormulaName.Substring(1);
            }
            // The formula stays in FormulaValue and FormulaName; the code is its value, the GS1 data
            // of the AIs, which the drawing and the format writers take as the barcode's data.
            DomBarcode.code = ctrl.InterpretarFormula(DomBarcode.code).Replace("\"", "");
            // Closing ends ShowDialog. The caller then reads SalirYGuardar and getObjetoBarcode.
            this.Close();
        }        
        /// <summary>
        /// SalirYGuardar is false, so the caller must not use the result. An existing barcode is
        /// still marked as made by the wizard.
        /// </summary>
        private void picCancel_Click(object sender, EventArgs e)
        {            
            this.SalirYGuardar = false;
            if (DomBarcode != null)
            {
                DomBarcode.WizardGS1 = true;
            }
            this.Close();
        }
        /// <summary>
        /// Null when a new barcode was cancelled.
        /// </summary>
        public BarcodeFormulaAplink getObjetoBarcode()
        { 
            // When editing, this is the object passed to the constructor, so it is returned even
            // after a cancel.
            return DomBarcode;
        }        
        /// <summary>
        /// The dialog works on copies of the display options and previews the current code text.
        /// Values come back only when it is accepted.
        /// </summary>
        private void picAvanzadas_Click(object sender, EventArgs e)
        {            
            // The current code text is handed over for the dialog's preview.
            frmAdvancedGS1 frmAdvance = new frmAdvancedGS1(ctrl, txtCodiGeneral.Text.ToString());
            frmAdvance.pBarHeigth = this.pBarHeigth;
            frmAdvance.pBarWidth = this.pBarWidth;
            frmAdvance.pposicionDelCodigo = this.pposicionDelCodigo;
            frmAdvance.psubrallat = this.psubrallat;
            frmAdvance.pitalic = this.pitalic;
            frmAdvance.pnegrita = this.pnegrita;
            frmAdvance.pfuente = this.pfuente;
            frmAdvance.ptamano = this.ptamano;
            frmAdvance.pEstiloDeBorde = this.pEstiloDeBorde;
            frmAdvance.pQuietZone = this.pQuietZone;
            frmAdvance.pRatio = this.pRatio;
            frmAdvance.pWidthDelBorde = this.pWidthDelBorde;
            // Every value is set before the sample and the preview are loaded, and both are loaded
            // before the dialog opens.
            frmAdvance.CargarValoresEnLaMuestra();
            frmAdvance.CargarImagenPrevia();
            frmAdvance.ShowDialog();
            if (frmAdvance.SalirYGuardar)
            {
                this.pBarHeigth = frmAdvance.pBarHeigth;
                this.pBarWidth = frmAdvance.pBarWidth;
                this.pposicionDelCodigo = frmAdvance.pposicionDelCodigo;
                this.psubrallat = frmAdvance.psubrallat;
                this.pitalic = frmAdvance.pitalic;
                this.pnegrita = frmAdvance.pnegrita;
                this.pfuente = frmAdvance.pfuente;
                this.ptamano = frmAdvance.ptamano;
                this.pEstiloDeBorde = frmAdvance.pEstiloDeBorde;
                this.pQuietZone = frmAdvance.pQuietZone;
                this.pRatio = frmAdvance.pRatio;
                this.pWidthDelBorde = frmAdvance.pWidthDelBorde;
                this.barcode = frmAdvance.barcode;
            }
            // Disposed after the values are read back, because a form shown with ShowDialog is not
            // disposed when it closes.
            frmAdvance.Dispose();
        }
        private void picAvanzadas_MouseHover(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Adds a part to the built code and to diccodigoFormula under the same key. Whether the AI
        /// has a decimal placeholder is decided from the selected list text up to and including its
        /// first ')'. For example, "(310n)-..." gives "(310n)".
        /// </summary>
        private void InsertarEnDiccionarioMaster(string IA, string Value, string nombreVariable)
        {
            string id_img = string.Empty;
            // Copies characters up to and including the first ')'. A text without ')' is copied
            // whole.
            for (int i = 0; i < this.lstIAS.SelectedItems[0].Text.ToCharArray().Length; i++)
            {
                if (this.lstIAS.SelectedItems[0].Text.ToCharArray()[i] != ')')
                {
                    id_img = id_img + this.lstIAS.SelectedItems[0].Text.ToCharArray()[i].ToString();
                }
                else
                {
                    id_img = id_img + this.lstIAS.SelectedItems[0].Text.ToCharArray()[i].ToString();
                    i = this.lstIAS.SelectedItems[0].Text.ToCharArray().Length;
                }
            }                        
            if (id_img.Contains("n"))
            {
                if (!yaHeEnseñadoElAvisoDecimales)
                {
                    frmMensajeUnicoOk dibujarMensaje = new frmMensajeUnicoOk(ctrl.Traductor(""), string.Format(ctrl.Traductor("GS1_Add_Decimal_Point"), IA), 2, true);
                    dibujarMensaje.ShowDialog();
                    yaHeEnseñadoElAvisoDecimales = true;
                }
                // One keyboard instance is reused for every retry, with its limits set again
                // before each ShowDialog.
                frmKeyboardNumeric dibujarTeclado = new frmKeyboardNumeric(ctrl.Traductor("GS1_ADD_Decimal_Point_Value"), ctrl.Traductor(""), ctrl, this.Name);
                bool click = false;
                // The numeric keyboard is shown again until it is confirmed, so the user cannot
                // leave without choosing a digit from 1 to 9.
                while (!click)
                {
                    dibujarTeclado.valorMaxim = 9;
                    dibujarTeclado.valorMinim = 1;
                    dibujarTeclado.ShowDialog();
                    if (dibujarTeclado.SalirYGuardar)
                    {
                        click = true;
                    }
                }
                // Replaces the placeholder with the chosen decimal digit. For example, "(310n)"
                // with 3 becomes "(3103)", and that is the key stored in both dictionaries.
                IA = IA.Replace("n", dibujarTeclado.getValue().ToString());
                if (!this.diccodigoConstruidoMaster.ContainsKey(IA))
                {
                    // Both maps get the same key, which keeps diccodigoConstruidoMaster and
                    // diccodigoFormula aligned for the filtering in picAccept_Click.
                    this.diccodigoConstruidoMaster.Add(IA, Value);
                    this.diccodigoFormula.Add(IA, nombreVariable);
                    ReEscribirCodigoMaster();
                }
                else
                {
                    frmMensajeUnicoOk aviso = new frmMensajeUnicoOk(ctrl.Traductor(""), ctrl.Traductor("GS1_IA_Ya_Introducido"), 2, true);
                    aviso.ShowDialog();
                    // The rewrite still runs on a duplicate, so the code text drops the data the
                    // caller had already appended.
                    ReEscribirCodigoMaster();
                }                
            }
            else
            {
                if (!this.diccodigoConstruidoMaster.ContainsKey(IA))
                {
                    this.diccodigoConstruidoMaster.Add(IA, Value);
                    this.diccodigoFormula.Add(IA, nombreVariable);
                    // Also redraws the parts list, which clears its selection.
                    ReEscribirCodigoMaster();
                }
                else
                {
                    frmMensajeUnicoOk aviso = new frmMensajeUnicoOk(ctrl.Traductor(""), ctrl.Traductor("GS1_IA_Ya_Introducido"), 2, true);
                    aviso.ShowDialog();
                    ReEscribirCodigoMaster();
                }
            }
        }
        /// <summary>
        /// The decimal digit is asked for here independently of InsertarEnDiccionarioMaster. The
        /// object entry and the code entry share a key only if the same digit is entered both
        /// times.
        /// </summary>
        private void InsertarEnDiccionarioObjeto(string IA, string Value)
        {
            // IA comes from traerIASeleccion, so an n family arrives here in its placeholder form.
            if (IA.Contains("n"))
            {
                if (!yaHeEnseñadoElAvisoDecimales)
                {
                    frmMensajeUnicoOk dibujarMensaje = new frmMensajeUnicoOk(ctrl.Traductor(""), string.Format(ctrl.Traductor("GS1_Add_Decimal_Point"), IA), 2, true);
                    dibujarMensaje.ShowDialog();
                    yaHeEnseñadoElAvisoDecimales = true;
                }
                frmKeyboardNumeric dibujarTeclado = new frmKeyboardNumeric(ctrl.Traductor("GS1_ADD_Decimal_Point_Value"), ctrl.Traductor(""), ctrl, this.Name);
                bool click = false;
                while (!click)
                {
                    dibujarTeclado.valorMaxim = 9;
                    dibujarTeclado.valorMinim = 1;
                    dibujarTeclado.ShowDialog();
                    if (dibujarTeclado.SalirYGuardar)
                    {
                        click = true;
                    }
                }
                IA = IA.Replace("n", dibujarTeclado.getValue().ToString());
                if (!this.diccodigoConstruidoObjetos.ContainsKey(IA))
                {
                    this.diccodigoConstruidoObjetos.Add(IA, Value);
                    this.ReEscribirCodigoMaster();
                }
                else
                {
                    frmMensajeUnicoOk aviso = new frmMensajeUnicoOk(ctrl.Traductor(""), ctrl.Traductor("GS1_IA_Ya_Introducido"), 2, true);
                    aviso.ShowDialog();
                    ReEscribirCodigoMaster();
                }
            }
            else
            {
                // Outside the n families, a duplicate key is ignored without a message.
                if (!this.diccodigoConstruidoObjetos.ContainsKey(IA))
                {
                    this.diccodigoConstruidoObjetos.Add(IA, Value);
                    this.ReEscribirCodigoMaster();
                }
            }
        }
        /// <summary>
        /// Rebuilds the code text and the parts list from the built code in its current order, then
        /// updates the list buttons.
        /// </summary>
        private void ReEscribirCodigoMaster()
        {
            // Clearing the list also drops its selection, so moving or deleting needs a new
            // selection.
            this.txtCodiGeneral.Text = string.Empty;
            lstListaDeObjetos.Items.Clear();
            foreach (KeyValuePair<string, string> par in this.diccodigoConstruidoMaster)
            {
                string valor = par.Key + par.Value;
                txtCodiGeneral.Text = this.txtCodiGeneral.Text + valor;
                lstListaDeObjetos.Items.Add(valor);
                lstListaDeObjetos.Update();
            }
            ComprobarListaDeObjetos();
            this.txtCodiGeneral.Text.ToUpper();
        }
        /// <summary>
        /// Called after each change to the parts, so the buttons follow whether the list has any
        /// items.
        /// </summary>
        private void ComprobarListaDeObjetos()
        {
            if (lstListaDeObjetos.Items.Count > 0)
            {
                habilitarLaListaDeObjetos(true);
            }
            else
            {
                habilitarLaListaDeObjetos(false);
            }
        }
        /// <summary>
        /// Moves the selected item up one place. The new order reaches the built code only through
        /// RefrescarCodigo.
        /// </summary>
        private void picSubir_Click(object sender, EventArgs e)
        {            
            if (lstListaDeObjetos.SelectedIndices != null)
            {
                if (lstListaDeObjetos.SelectedIndices.Count > 0)
                {
                    if (lstListaDeObjetos.SelectedIndices[0] > 0)
                    {
                        if (lstListaDeObjetos.SelectedIndices[0] >= 1)
                        {
                            int indexSeleccionado = lstListaDeObjetos.SelectedIndices[0];
                            int indexDestino = indexSeleccionado - (1);
                            string texto1 = lstListaDeObjetos.Items[indexSeleccionado].Text;
                            // Insert with a string creates a new item, so the moved row is no
                            // longer selected.
                            lstListaDeObjetos.Items.RemoveAt(indexSeleccionado);
                            lstListaDeObjetos.Items.Insert(indexDestino, texto1);
                        }
                        // Runs only when a row was actually moved.
                        RefrescarCodigo();
                    }
                }
            }
        }
        /// <summary>
        /// The condition keeps the last item from moving past the end.
        /// </summary>
        private void picBajar_Click(object sender, EventArgs e)
        {            
            if (lstListaDeObjetos.SelectedIndices.Count > 0 && lstListaDeObjetos.SelectedIndices[0] < lstListaDeObjetos.Items.Count - 1)
            {
                // Moves the selected row down one place. The new item is not selected.
                int indexSeleccionado = lstListaDeObjetos.SelectedIndices[0];
                int indexDestino = indexSeleccionado + 1;
                string texto1 = lstListaDeObjetos.Items[indexSeleccionado].Text;
                lstListaDeObjetos.Items.RemoveAt(indexSeleccionado);
                lstListaDeObjetos.Items.Insert(indexDestino, texto1);
                RefrescarCodigo();
            }
        }
        /// <summary>
        /// Removes the selected part from every dictionary under the key taken up to its first ')'.
        /// The list item is removed even when diccodigoFormula is empty, and RefrescarCodigo then
        /// rebuilds the built code from the remaining items.
        /// </summary>
        private void picBorrar_Click(object sender, EventArgs e)
        {            
            if (lstListaDeObjetos.SelectedIndices != null)
            {
                if (lstListaDeObjetos.SelectedIndices.Count > 0)
                {
                    int indexSeleccionado = lstListaDeObjetos.SelectedIndices[0];
                    if (diccodigoFormula != null)
                    {
                        if (diccodigoFormula.Count > 0)
                        {                                                                                    
                            
                            string[] valor = new string[2];
                            // Splitting at ')' and adding ')' back rebuilds the key, so
                            // "(3103)001250" gives "(3103)".
                            valor = lstListaDeObjetos.Items[indexSeleccionado].Text.Split(')');
                            valor[0] = valor[0] + ")";
                            // Dictionary.Remove returns false for a missing key without throwing,
                            // so only a null map needs a guard.
                            diccodigoFormula.Remove(valor[0].ToString());

                            if (diccheckDigitsEnIA != null)
                            {
                                if (diccheckDigitsEnIA.ContainsKey(valor[0].ToString()))
                                {
                                    diccheckDigitsEnIA.Remove(valor[0].ToString());
                                }
                            }

                            if (diccodigoConstruidoObjetos != null)
                            {
                                if (diccodigoConstruidoObjetos.ContainsKey(valor[0].ToString()))
                                {
                                    diccodigoConstruidoObjetos.Remove(valor[0].ToString());
                                }
                            }

                            if (diccodigoConstruidoMaster != null)
                            {
                                if (diccodigoConstruidoMaster.ContainsKey(valor[0].ToString()))
                                {
                                    diccodigoConstruidoMaster.Remove(valor[0].ToString());
                                }
                            }
                        }
                    }
                    lstListaDeObjetos.Items.RemoveAt(indexSeleccionado);
                }
            }
            // Runs even without a selection, rebuilding the code from the rows as they stand.
            RefrescarCodigo();
        }
        /// <summary>
        /// Rebuilds the built code from the list texts in list order, creating a new dictionary.
        /// Each text is split at ')', for example "(10)ABC" into key "(10)" and value "ABC".
        /// Anything after a second ')' in a value is lost.
        /// </summary>
        private void RefrescarCodigo()
        { 
            // Rows are read in list order, so the new dictionary's enumeration order is the list
            // order.
            this.diccodigoConstruidoMaster = new Dictionary<string, string>();
            for (int i = 0; i < lstListaDeObjetos.Items.Count; i++)
            {
                string[] valor = new string[2];
                valor = lstListaDeObjetos.Items[i].Text.Split(')');
                valor[0] = valor[0] + ")";                
                // Add throws if two rows reduce to the same key.
                this.diccodigoConstruidoMaster.Add(valor[0], valor[1]);
            }

            // The code text is rebuilt from the new dictionary as key plus value for each part.
            this.txtCodiGeneral.Text = string.Empty;            
            foreach (KeyValuePair<string, string> par in this.diccodigoConstruidoMaster)
            {
                string valor = par.Key + par.Value;
                txtCodiGeneral.Text = this.txtCodiGeneral.Text + valor;                
            }        
        }
        /// <summary>
        /// The Tag holds "on" or "off" and is read when data is added. A null Tag counts as off, so
        /// the first click turns it on.
        /// </summary>
        private void picCheckDigit_Click(object sender, EventArgs e)
        {
            if (picCheckDigit.Tag == null)
            {
                picCheckDigit.Tag = "on";
                picCheckDigit.BackgroundImage = Desktop.Properties.Resources.switch_ok;
            }
            else
            {
                // Any Tag other than "on" counts as off, and the click turns it on.
                if (picCheckDigit.Tag.ToString().Equals("on"))
                {
                    picCheckDigit.BackgroundImage = Desktop.Properties.Resources.switch_x;
                    picCheckDigit.Tag = "off";
                }
                else
                {
                    picCheckDigit.BackgroundImage = Desktop.Properties.Resources.switch_ok;
                    picCheckDigit.Tag = "on";
                }
            }
        }
        private void frmGS1Wizard_KeyDown(object sender, KeyEventArgs e)
        {
            // picCancel_Click does not use its arguments, so it is called directly with nulls.
            if (e.KeyCode == Keys.Escape)
            {
                picCancel_Click(null, null);
            }
        }
        /// <summary>
        /// With OwnerDraw on, headers are not drawn unless the handler draws them or sets
        /// DrawDefault.
        /// </summary>
        private void lstIAS_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {            
                e.DrawDefault = true;                       
        }
        /// <summary>
        /// Only the selected and focused row is painted by hand, with a dark fill, white bold text
        /// and a 4 pixel shift. Every other row uses default drawing.
        /// </summary>
        private void lstIAS_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {            
            // A bold font and a StringFormat are created for every sub-item paint and disposed at
            // the end of the handler.
            Font itemFont = new Font(lstIAS.Font, FontStyle.Bold);
            StringFormat sf1 = new StringFormat();
            sf1.LineAlignment = StringAlignment.Center;
            
            if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected && (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
            {
                // Draw the background and focus rectangle for a selected item.
                e.Graphics.TranslateTransform(4, 0);

                // Same dark blue as the title and the parts list text in the designer.
                SolidBrush rectanglebrush = new SolidBrush(Color.FromArgb(0, 32, 91));
                Pen linepen = new Pen(rectanglebrush);
                e.Graphics.FillRectangle(rectanglebrush, e.Bounds);
                SolidBrush b = new SolidBrush(Color.White);
                e.Graphics.DrawString(e.SubItem.Text, itemFont, b, e.Bounds, sf1);
                b.Dispose();
                linepen.Dispose();
                rectanglebrush.Dispose();
            }
            else
            {
                e.DrawDefault = true;
            }
            sf1.Dispose();
            itemFont.Dispose();
        }

        private void lstListaDeObjetos_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;           
        }

        /// <summary>
        /// Same painting rule as lstIAS_DrawSubItem, using this list's own font in bold.
        /// </summary>
        private void lstListaDeObjetos_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            var itemFont = new Font(lstListaDeObjetos.Font, FontStyle.Bold);
            StringFormat sf1 = new StringFormat();
            sf1.LineAlignment = StringAlignment.Center;

            if ((e.ItemState & ListViewItemStates.Selected) == ListViewItemStates.Selected && (e.ItemState & ListViewItemStates.Focused) == ListViewItemStates.Focused)
            {
                // Draw the background and focus rectangle for a selected item.
                e.Graphics.TranslateTransform(4, 0);

                SolidBrush rectanglebrush = new SolidBrush(Color.FromArgb(0, 32, 91));
                Pen linepen = new Pen(rectanglebrush);
                e.Graphics.FillRectangle(rectanglebrush, e.Bounds);
                SolidBrush b = new SolidBrush(Color.White);
                e.Graphics.DrawString(e.SubItem.Text, itemFont, b, e.Bounds, sf1);
                b.Dispose();
                linepen.Dispose();
                rectanglebrush.Dispose();
            }
            else
            {
                e.DrawDefault = true;
            }
            sf1.Dispose();
            itemFont.Dispose();
        }
        #region Windows Forms Designer generated code
        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlDown = new System.Windows.Forms.Panel();
            this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.pnlLine1 = new System.Windows.Forms.Panel();
            this.lblBarcodePropiertiesAsistente = new System.Windows.Forms.Label();
            this.lblMensajeBar = new System.Windows.Forms.Label();
            this.txtCodiGeneral = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.lstIAS = new System.Windows.Forms.ListView();
            this.IASColumn = new System.Windows.Forms.ColumnHeader();
            this.picIAS = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAddVariables = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picFixed = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picVariable = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblFixed = new System.Windows.Forms.Label();
            this.lblVariable = new System.Windows.Forms.Label();
            this.txtDatosFixed = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.picAddFixed = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblErrores = new System.Windows.Forms.Label();
            this.picAvanzadas = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbVariables = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.picSubir = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBajar = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picBorrar = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lstListaDeObjetos = new System.Windows.Forms.ListView();
            this.Symbology = new System.Windows.Forms.ColumnHeader();
            this.lblINFO = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picErrorEnCodigo = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCheckDigit = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblCheckDigit = new System.Windows.Forms.Label();
            this.cmbFormatDatamatrix = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.lblFormatDatamatrix = new System.Windows.Forms.Label();
            this.pnlDown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIAS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddVariables)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVariable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddFixed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAvanzadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSubir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBajar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picErrorEnCodigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckDigit)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlDown
            // 
            this.pnlDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.pnlDown.Controls.Add(this.picAccept);
            this.pnlDown.Controls.Add(this.picCancel);
            this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDown.Location = new System.Drawing.Point(0, 505);
            this.pnlDown.Name = "pnlDown";
            this.pnlDown.Size = new System.Drawing.Size(784, 56);
            this.pnlDown.TabIndex = 2;
            // 
            // picAccept
            // 
            this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
            this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAccept.Location = new System.Drawing.Point(725, 6);
            this.picAccept.Name = "picAccept";
            this.picAccept.Size = new System.Drawing.Size(45, 45);
            this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picAccept.TabIndex = 38;
            this.picAccept.TabStop = false;
            this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
            // 
            // picCancel
            // 
            this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
            this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCancel.Location = new System.Drawing.Point(664, 6);
            this.picCancel.Name = "picCancel";
            this.picCancel.Size = new System.Drawing.Size(45, 45);
            this.picCancel.TabIndex = 37;
            this.picCancel.TabStop = false;
            this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
            // 
            // pnlLine1
            // 
            this.pnlLine1.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLine1.Location = new System.Drawing.Point(24, 30);
            this.pnlLine1.Name = "pnlLine1";
            this.pnlLine1.Size = new System.Drawing.Size(740, 1);
            this.pnlLine1.TabIndex = 262;
            // 
            // lblBarcodePropiertiesAsistente
            // 
            this.lblBarcodePropiertiesAsistente.AutoSize = true;
            this.lblBarcodePropiertiesAsistente.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblBarcodePropiertiesAsistente.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblBarcodePropiertiesAsistente.Location = new System.Drawing.Point(20, 10);
            this.lblBarcodePropiertiesAsistente.Name = "lblBarcodePropiertiesAsistente";
            this.lblBarcodePropiertiesAsistente.Size = new System.Drawing.Size(136, 19);
            this.lblBarcodePropiertiesAsistente.TabIndex = 261;
            this.lblBarcodePropiertiesAsistente.Text = "ASISTENTE GS1";
            // 
            // lblMensajeBar
            // 
            this.lblMensajeBar.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
            this.lblMensajeBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMensajeBar.Location = new System.Drawing.Point(11, 462);
            this.lblMensajeBar.Name = "lblMensajeBar";
            this.lblMensajeBar.Size = new System.Drawing.Size(743, 21);
            this.lblMensajeBar.TabIndex = 260;
            this.lblMensajeBar.Text = "Mensajes";
            this.lblMensajeBar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtCodiGeneral
            // 
            this.txtCodiGeneral.Enabled = false;
            this.txtCodiGeneral.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Regular);
            this.txtCodiGeneral.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtCodiGeneral.Location = new System.Drawing.Point(435, 240);
            this.txtCodiGeneral.Multiline = true;
            this.txtCodiGeneral.Name = "txtCodiGeneral";
            this.txtCodiGeneral.Size = new System.Drawing.Size(288, 105);
            this.txtCodiGeneral.TabIndex = 257;
            // 
            // lstIAS
            // 
            this.lstIAS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.IASColumn});
            this.lstIAS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            this.lstIAS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lstIAS.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstIAS.Location = new System.Drawing.Point(23, 37);
            this.lstIAS.MultiSelect = false;
            this.lstIAS.Name = "lstIAS";
            this.lstIAS.OwnerDraw = true;
            this.lstIAS.Size = new System.Drawing.Size(326, 308);
            this.lstIAS.TabIndex = 272;
            this.lstIAS.UseCompatibleStateImageBehavior = false;
            this.lstIAS.View = System.Windows.Forms.View.Details;
            this.lstIAS.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lstIAS_DrawColumnHeader);
            this.lstIAS.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lstIAS_DrawSubItem);
            // 
            // IASColumn
            // 
            this.IASColumn.Text = "IA\'s Members";
            this.IASColumn.Width = 521;
            // 
            // picIAS
            // 
            this.picIAS.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MasSimbolo;
            this.picIAS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picIAS.Location = new System.Drawing.Point(360, 37);
            this.picIAS.Name = "picIAS";
            this.picIAS.Size = new System.Drawing.Size(35, 35);
            this.picIAS.TabIndex = 276;
            this.picIAS.TabStop = false;
            this.picIAS.Click += new System.EventHandler(this.picIAS_Click);
            // 
            // picAddVariables
            // 
            this.picAddVariables.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MasSimbolo;
            this.picAddVariables.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAddVariables.Location = new System.Drawing.Point(360, 380);
            this.picAddVariables.Name = "picAddVariables";
            this.picAddVariables.Size = new System.Drawing.Size(35, 35);
            this.picAddVariables.TabIndex = 277;
            this.picAddVariables.TabStop = false;
            this.picAddVariables.Click += new System.EventHandler(this.picAddVariables_Click);
            // 
            // picFixed
            // 
            this.picFixed.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picFixed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picFixed.Location = new System.Drawing.Point(27, 351);
            this.picFixed.Name = "picFixed";
            this.picFixed.Size = new System.Drawing.Size(53, 28);
            this.picFixed.TabIndex = 0;
            this.picFixed.TabStop = false;
            this.picFixed.Click += new System.EventHandler(this.picFixed_Click);
            // 
            // picVariable
            // 
            this.picVariable.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picVariable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picVariable.Location = new System.Drawing.Point(193, 351);
            this.picVariable.Name = "picVariable";
            this.picVariable.Size = new System.Drawing.Size(53, 28);
            this.picVariable.TabIndex = 1;
            this.picVariable.TabStop = false;
            this.picVariable.Click += new System.EventHandler(this.picVariable_Click);
            // 
            // lblFixed
            // 
            this.lblFixed.AutoSize = true;
            this.lblFixed.Font = new System.Drawing.Font("Arial", 12F);
            this.lblFixed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFixed.Location = new System.Drawing.Point(87, 356);
            this.lblFixed.Name = "lblFixed";
            this.lblFixed.Size = new System.Drawing.Size(47, 18);
            this.lblFixed.TabIndex = 2;
            this.lblFixed.Text = "Fixed";
            // 
            // lblVariable
            // 
            this.lblVariable.AutoSize = true;
            this.lblVariable.Font = new System.Drawing.Font("Arial", 12F);
            this.lblVariable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblVariable.Location = new System.Drawing.Point(252, 356);
            this.lblVariable.Name = "lblVariable";
            this.lblVariable.Size = new System.Drawing.Size(66, 18);
            this.lblVariable.TabIndex = 3;
            this.lblVariable.Text = "Variable";
            // 
            // txtDatosFixed
            // 
            this.txtDatosFixed.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.txtDatosFixed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.txtDatosFixed.Location = new System.Drawing.Point(24, 387);
            this.txtDatosFixed.Name = "txtDatosFixed";
            this.txtDatosFixed.Size = new System.Drawing.Size(323, 26);
            this.txtDatosFixed.TabIndex = 279;
            this.txtDatosFixed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDatosFixed_KeyPress);
            // 
            // picAddFixed
            // 
            this.picAddFixed.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.MasSimbolo;
            this.picAddFixed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAddFixed.Location = new System.Drawing.Point(360, 380);
            this.picAddFixed.Name = "picAddFixed";
            this.picAddFixed.Size = new System.Drawing.Size(35, 35);
            this.picAddFixed.TabIndex = 280;
            this.picAddFixed.TabStop = false;
            this.picAddFixed.Click += new System.EventHandler(this.picAddFixed_Click);
            // 
            // lblErrores
            // 
            this.lblErrores.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular);
            this.lblErrores.ForeColor = System.Drawing.Color.Red;
            this.lblErrores.Location = new System.Drawing.Point(11, 488);
            this.lblErrores.Name = "lblErrores";
            this.lblErrores.Size = new System.Drawing.Size(743, 18);
            this.lblErrores.TabIndex = 281;
            this.lblErrores.Text = "Error";
            this.lblErrores.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblErrores.Visible = false;
            // 
            // picAvanzadas
            // 
            this.picAvanzadas.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.ojo;
            this.picAvanzadas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAvanzadas.Location = new System.Drawing.Point(729, 310);
            this.picAvanzadas.Name = "picAvanzadas";
            this.picAvanzadas.Size = new System.Drawing.Size(35, 35);
            this.picAvanzadas.TabIndex = 282;
            this.picAvanzadas.TabStop = false;
            this.picAvanzadas.Visible = false;
            this.picAvanzadas.Click += new System.EventHandler(this.picAvanzadas_Click);
            this.picAvanzadas.MouseHover += new System.EventHandler(this.picAvanzadas_MouseHover);
            // 
            // cmbVariables
            // 
            this.cmbVariables.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbVariables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVariables.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.cmbVariables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbVariables.FormattingEnabled = true;
            this.cmbVariables.Location = new System.Drawing.Point(24, 387);
            this.cmbVariables.Name = "cmbVariables";
            this.cmbVariables.Size = new System.Drawing.Size(328, 27);
            this.cmbVariables.TabIndex = 286;
            // 
            // picSubir
            // 
            this.picSubir.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.subir;
            this.picSubir.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picSubir.Location = new System.Drawing.Point(729, 37);
            this.picSubir.Name = "picSubir";
            this.picSubir.Size = new System.Drawing.Size(35, 35);
            this.picSubir.TabIndex = 288;
            this.picSubir.TabStop = false;
            this.picSubir.Click += new System.EventHandler(this.picSubir_Click);
            // 
            // picBajar
            // 
            this.picBajar.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.bajar;
            this.picBajar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBajar.Location = new System.Drawing.Point(729, 78);
            this.picBajar.Name = "picBajar";
            this.picBajar.Size = new System.Drawing.Size(35, 35);
            this.picBajar.TabIndex = 289;
            this.picBajar.TabStop = false;
            this.picBajar.Click += new System.EventHandler(this.picBajar_Click);
            // 
            // picBorrar
            // 
            this.picBorrar.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.Borrar;
            this.picBorrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picBorrar.Location = new System.Drawing.Point(729, 197);
            this.picBorrar.Name = "picBorrar";
            this.picBorrar.Size = new System.Drawing.Size(35, 35);
            this.picBorrar.TabIndex = 290;
            this.picBorrar.TabStop = false;
            this.picBorrar.Click += new System.EventHandler(this.picBorrar_Click);
            // 
            // lstListaDeObjetos
            // 
            this.lstListaDeObjetos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Symbology});
            this.lstListaDeObjetos.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lstListaDeObjetos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lstListaDeObjetos.FullRowSelect = true;
            this.lstListaDeObjetos.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstListaDeObjetos.HideSelection = false;
            this.lstListaDeObjetos.Location = new System.Drawing.Point(435, 37);
            this.lstListaDeObjetos.MultiSelect = false;
            this.lstListaDeObjetos.Name = "lstListaDeObjetos";
            this.lstListaDeObjetos.OwnerDraw = true;
            this.lstListaDeObjetos.Size = new System.Drawing.Size(288, 195);
            this.lstListaDeObjetos.TabIndex = 291;
            this.lstListaDeObjetos.UseCompatibleStateImageBehavior = false;
            this.lstListaDeObjetos.View = System.Windows.Forms.View.Details;
            this.lstListaDeObjetos.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lstListaDeObjetos_DrawColumnHeader);
            this.lstListaDeObjetos.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lstListaDeObjetos_DrawSubItem);
            // 
            // Symbology
            // 
            this.Symbology.Text = "Symbology";
            this.Symbology.Width = 200;
            // 
            // lblINFO
            // 
            this.lblINFO.AutoSize = true;
            this.lblINFO.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblINFO.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblINFO.Location = new System.Drawing.Point(24, 431);
            this.lblINFO.Name = "lblINFO";
            this.lblINFO.Size = new System.Drawing.Size(47, 19);
            this.lblINFO.TabIndex = 292;
            this.lblINFO.Text = "INFO";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            this.panel1.Location = new System.Drawing.Point(24, 452);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(740, 1);
            this.panel1.TabIndex = 263;
            // 
            // picErrorEnCodigo
            // 
            this.picErrorEnCodigo.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.CodigoInCorrecto;
            this.picErrorEnCodigo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picErrorEnCodigo.Location = new System.Drawing.Point(760, 475);
            this.picErrorEnCodigo.Name = "picErrorEnCodigo";
            this.picErrorEnCodigo.Size = new System.Drawing.Size(24, 27);
            this.picErrorEnCodigo.TabIndex = 285;
            this.picErrorEnCodigo.TabStop = false;
            this.picErrorEnCodigo.Visible = false;
            // 
            // picCheckDigit
            // 
            this.picCheckDigit.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picCheckDigit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCheckDigit.Location = new System.Drawing.Point(435, 351);
            this.picCheckDigit.Name = "picCheckDigit";
            this.picCheckDigit.Size = new System.Drawing.Size(53, 28);
            this.picCheckDigit.TabIndex = 293;
            this.picCheckDigit.TabStop = false;
            this.picCheckDigit.Visible = false;
            this.picCheckDigit.Click += new System.EventHandler(this.picCheckDigit_Click);
            // 
            // lblCheckDigit
            // 
            this.lblCheckDigit.AutoSize = true;
            this.lblCheckDigit.Font = new System.Drawing.Font("Arial", 12F);
            this.lblCheckDigit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCheckDigit.Location = new System.Drawing.Point(494, 356);
            this.lblCheckDigit.Name = "lblCheckDigit";
            this.lblCheckDigit.Size = new System.Drawing.Size(87, 18);
            this.lblCheckDigit.TabIndex = 294;
            this.lblCheckDigit.Text = "Check digit";
            this.lblCheckDigit.Visible = false;
            // 
            // cmbFormatDatamatrix
            // 
            this.cmbFormatDatamatrix.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbFormatDatamatrix.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormatDatamatrix.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular);
            this.cmbFormatDatamatrix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.cmbFormatDatamatrix.FormattingEnabled = true;
            this.cmbFormatDatamatrix.Location = new System.Drawing.Point(435, 385);
            this.cmbFormatDatamatrix.Name = "cmbFormatDatamatrix";
            this.cmbFormatDatamatrix.Size = new System.Drawing.Size(146, 27);
            this.cmbFormatDatamatrix.TabIndex = 295;
            this.cmbFormatDatamatrix.Visible = false;
            // 
            // lblFormatDatamatrix
            // 
            this.lblFormatDatamatrix.AutoSize = true;
            this.lblFormatDatamatrix.Font = new System.Drawing.Font("Arial", 12F);
            this.lblFormatDatamatrix.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblFormatDatamatrix.Location = new System.Drawing.Point(587, 390);
            this.lblFormatDatamatrix.Name = "lblFormatDatamatrix";
            this.lblFormatDatamatrix.Size = new System.Drawing.Size(58, 18);
            this.lblFormatDatamatrix.TabIndex = 296;
            this.lblFormatDatamatrix.Text = "Format";
            this.lblFormatDatamatrix.Visible = false;
            // 
            // frmGS1Wizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.lblFormatDatamatrix);
            this.Controls.Add(this.cmbFormatDatamatrix);
            this.Controls.Add(this.lblCheckDigit);
            this.Controls.Add(this.picCheckDigit);
            this.Controls.Add(this.cmbVariables);
            this.Controls.Add(this.txtDatosFixed);
            this.Controls.Add(this.picErrorEnCodigo);
            this.Controls.Add(this.lstIAS);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblINFO);
            this.Controls.Add(this.lstListaDeObjetos);
            this.Controls.Add(this.picBorrar);
            this.Controls.Add(this.picBajar);
            this.Controls.Add(this.picSubir);
            this.Controls.Add(this.picAvanzadas);
            this.Controls.Add(this.lblErrores);
            this.Controls.Add(this.picAddFixed);
            this.Controls.Add(this.lblVariable);
            this.Controls.Add(this.picAddVariables);
            this.Controls.Add(this.lblFixed);
            this.Controls.Add(this.picIAS);
            this.Controls.Add(this.picVariable);
            this.Controls.Add(this.picFixed);
            this.Controls.Add(this.pnlLine1);
            this.Controls.Add(this.lblBarcodePropiertiesAsistente);
            this.Controls.Add(this.lblMensajeBar);
            this.Controls.Add(this.txtCodiGeneral);
            this.Controls.Add(this.pnlDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(800, 600);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "frmGS1Wizard";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GS1 Wizard";
            this.Shown += new System.EventHandler(this.frmGS1Wizard_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmGS1Wizard_KeyDown);
            this.pnlDown.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIAS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddVariables)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picVariable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddFixed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAvanzadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSubir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBajar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBorrar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picErrorEnCodigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckDigit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlDown;
        internal System.Windows.Forms.PictureBox picAccept;
        internal System.Windows.Forms.PictureBox picCancel;
        private System.Windows.Forms.Panel pnlLine1;
        internal System.Windows.Forms.Label lblBarcodePropiertiesAsistente;
        private System.Windows.Forms.Label lblMensajeBar;
        /// <summary>
        /// Shows the code as AI followed by data for each part. The designer and DesactivarTodo
        /// both disable it, so it only displays text.
        /// </summary>
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtCodiGeneral;
        /// <summary>
        /// Single-selection, owner-drawn AI list. Every step parses the AI from the text of its
        /// selected item.
        /// </summary>
        private System.Windows.Forms.ListView lstIAS;
        private System.Windows.Forms.ColumnHeader IASColumn;
        private System.Windows.Forms.PictureBox picIAS;
        private System.Windows.Forms.PictureBox picAddVariables;
        private System.Windows.Forms.Label lblVariable;
        private System.Windows.Forms.Label lblFixed;
        private System.Windows.Forms.PictureBox picVariable;
        private System.Windows.Forms.PictureBox picFixed;
        /// <summary>
        /// Fixed-data input. txtDatosFixed_KeyPress limits what can be typed, and picAddFixed_Click
        /// may pad the text in place.
        /// </summary>
        private BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize txtDatosFixed;
        private System.Windows.Forms.PictureBox picAddFixed;
        private System.Windows.Forms.Label lblErrores;
        private System.Windows.Forms.PictureBox picAvanzadas;
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbVariables;
        private System.Windows.Forms.PictureBox picSubir;
        private System.Windows.Forms.PictureBox picBajar;
        private System.Windows.Forms.PictureBox picBorrar;
        /// <summary>
        /// Owner-drawn parts list. RefrescarCodigo rebuilds the code from its row texts.
        /// </summary>
        private System.Windows.Forms.ListView lstListaDeObjetos;
        private System.Windows.Forms.ColumnHeader Symbology;
        private System.Windows.Forms.Label lblINFO;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picErrorEnCodigo;
        /// <summary>
        /// Check digit switch, shown only for AIs accepted by HayQueVerCheckDigit.
        /// </summary>
        private System.Windows.Forms.PictureBox picCheckDigit;
        private System.Windows.Forms.Label lblCheckDigit;
        /// <summary>
        /// DataMatrix format list, made visible only by ConfigurarFormatDatamatrix.
        /// </summary>
        private BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize cmbFormatDatamatrix;
        private System.Windows.Forms.Label lblFormatDatamatrix;
        #endregion
    }   
}

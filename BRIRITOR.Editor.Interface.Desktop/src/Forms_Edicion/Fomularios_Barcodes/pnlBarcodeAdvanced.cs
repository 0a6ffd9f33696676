/*
 * Implements a WinForms panel for the advanced settings of one iBarcodeObject: quiet zone, ratio,
 * bearer bars, QR and DataMatrix encoding, error level, code page, bar width offset, supplement,
 * check digit and start/stop display. The constructor builds the controls, translates the labels,
 * fills the combos and loads obj's stored values into the parameters struct. Outside code then
 * calls setParameters with a struct; it chooses which control groups are visible from the
 * symbology, the printer type and the machine generation, and writes the values into the boxes.
 * Most event handlers then copy each edit into both parameters and obj, and the initializing flag
 * keeps some of them quiet while lists are refilled. ctrl must supply translations, machine data
 * and key filtering before any of this runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Control.ColorComboBox;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Core;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using log4net;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes {
public class pnlBarcodeAdvanced : UserControl {
    /// <summary>
    /// Used only by HabilitarRatio, which writes its entry and exit as debug lines to the
    /// DesignerLog logger.
    /// </summary>
    private static readonly ILog Log = LogManager.GetLogger("DesignerLog");
    /// <summary>
    /// The first cmbDatamatrixSize change event only records the size in parameters and sets this
    /// flag. Only later changes write obj.formatDatamatrix, so the selection made while the combo
    /// is bound does not overwrite the stored size.
    /// </summary>
    private bool AsignarobjformatDatamatrix;
    /// <summary>
    /// ConfigurarParametros sets this from obj.StartStopChar and picStarStopChar_Click toggles it.
    /// Nothing in this control copies it back to obj.
    /// </summary>
    public bool StartStopChar;
    /// <summary>
    /// Supplies the label translations (Traductor), the machine record and printer type,
    /// getMaquinaNuevaV2, and the digit filter txtSinDecimales_KeyPress. ConfigurarIdiomas,
    /// llenarCombos and every visibility method dereference it, so it must not be null.
    /// </summary>
    private BRIRITOR.Editor.Control.ctrlPrincipal ctrl;
    /// <summary>
    /// Working copy of the settings. ConfigurarParametros fills it from obj, setParameters replaces
    /// it whole, and the handlers update single members of it next to the matching obj property.
    /// </summary>
    public pnlBarcodeAdvanced.advanced_barcode_parameters parameters;
    public string DatamatrixSize = string.Empty;
    /// <summary>
    /// setParameters also raises it briefly while it refills the QR encoding and code-page lists.
    /// </summary>
    private bool initializing;
    private System.ComponentModel.IContainer components;
    private Panel pnlLineListaFuentes;
    internal Label lblHumanReadable;
    internal Label lblCheckDigit;
    internal PictureBox picChecksum;
    internal Label lblBearerStyle;
    internal Label lblAutoChecksum;
    private Panel pnlLineCheckDigit;
    private Panel pnlQuietZoneLine;
    internal Label lblQuietZone;
    private TextBoxCustomize txtQuietZone;
    private TextBoxCustomize txtBearerBarWidth;
    private Panel pnlBearerWidth;
    internal Label lblBearerWidth;
    private ComboBoxCustomize ddlBearerBarStyle;
    private ComboBoxCustomize ddlQRErrorLevel;
    private Panel panel3;
    internal Label lblQRCodeErrorLevel;
    private ComboBoxCustomize ddlQREncoding;
    private Panel panel4;
    internal Label lblQRCodeEncoding;
    private ComboBoxCustomize ddlDatamatrixEncoding;
    private Panel panel5;
    internal Label lblDatamatrixEncoding;
    private TextBoxCustomize txtRatio;
    private Panel pnlRatioLine;
    internal Label lblRatio;
    private ComboBoxCustomize ddlCodepage;
    private Panel panelCodePage;
    internal Label lblCodePage;
    private Panel lneBarWidthOffset;
    internal Label lblBarWidthOffset;
    private Label lblMedidaQuietZone;
    private Label lblMedidaBearerBarWidth;
    internal Label lblStarStopChar;
    internal PictureBox picStarStopChar;
    private ComboBoxCustomize cmbDatamatrixSize;
    internal Label lbltitleSizeDatamatrix;
    private Panel pnlBearerStyle;
    private Panel pnlLineDatamatrixSize;
    internal Label lblDisplayLightMarginIndicator;
    internal PictureBox picDisplayLightMarginIndicator;
    private TextBoxCustomize txtTextISBN;
    private Panel pnlTextISBN;
    internal Label lblTextISBN;
    private ComboBoxCustomize cmbSupplement;
    private Panel pnlSupplement;
    internal Label lblSupplement;
    private TextBoxCustomize txtCodeValue;
    private Panel pnlCodeValue;
    internal Label lblCodeValue;
    private TextBoxCustomize textBoxBarWidthOffset;
    private Label lblMedidaBarWidth;

    public pnlBarcodeAdvanced(iBarcodeObject objeto, BRIRITOR.Editor.Control.ctrlPrincipal ctrl) {
      // initializing stops the QR-encoding, code-page and bar-width-offset handlers from writing
      // into obj while the combos and boxes are being filled. The error-level, DataMatrix-size and
      // quiet-zone handlers do not check it.
      this.initializing = true;
      this.InitializeComponent();
      // Both are stored before the helper calls, because ConfigurarIdiomas and llenarCombos call
      // ctrl.Traductor and ConfigurarParametros reads obj.
      this.ctrl = ctrl;
      this.obj = objeto;
      this.ConfigurarIdiomas();
      // This must come before ConfigurarParametros, which selects bearer-style indexes 0 to 2 and
      // sets SelectedValue on the DataMatrix-size and code-page combos, and those only take effect
      // once the lists hold items.
      this.llenarCombos();
      this.ConfigurarParametros();
      this.initializing = false;
      // QR encoding and DataMatrix encoding share one slot because only one of the two groups is
      // visible at a time. The code-page row is lined up with the QR encoding column.
      this.lblDatamatrixEncoding.Top = this.lblQRCodeEncoding.Top;
      this.panel5.Top = this.panel4.Top;
      this.ddlDatamatrixEncoding.Top = this.ddlQREncoding.Top;
      this.lblCodePage.Left = this.lblQRCodeEncoding.Left;
      this.panelCodePage.Left = this.lblQRCodeEncoding.Left;
      this.ddlCodepage.Left = this.ddlQREncoding.Left;
    }

    /// <summary>
    /// This property and the ones below read and write one member of the parameters field in place.
    /// A later setParameters call replaces all of them at once.
    /// </summary>
    public BearerBarStyle BearerBarStyle {
      get {
        return this.parameters.BearerBarStyle;
      }
      set {
        this.parameters.BearerBarStyle = value;
      }
    }

    public double BearerBarWidth {
      get {
        return this.parameters.BearerBarWidth;
      }
      set {
        this.parameters.BearerBarWidth = value;
      }
    }

    public DataMatrixEncoding DatamatrixEncoding {
      get {
        return this.parameters.DatamatrixEncoding;
      }
      set {
        this.parameters.DatamatrixEncoding = value;
      }
    }

    public QRCodeEncoding QREncoding {
      get {
        return this.parameters.QREncoding;
      }
      set {
        this.parameters.QREncoding = value;
      }
    }

    public QRCodeErrorCorrectionLevel QRErrorLvl {
      get {
        return this.parameters.QRErrorLvl;
      }
      set {
        this.parameters.QRErrorLvl = value;
      }
    }

    public double QuietZone {
      get {
        return this.parameters.QuietZone;
      }
      set {
        this.parameters.QuietZone = value;
      }
    }

    public double Ratio {
      get {
        return this.parameters.Ratio;
      }
      set {
        this.parameters.Ratio = value;
      }
    }

    /// <summary>
    /// parameters.Symbology chooses the ITF14 clamp in txtRatio_TextChanged and the group that
    /// setParameters shows. The ratio lock, start/stop row, check digit and bearer separator are
    /// decided from obj.Symbology, so the two can differ.
    /// </summary>
    public Symbology Symbology {
      get {
        return this.parameters.Symbology;
      }
      set {
        this.parameters.Symbology = value;
      }
    }

    /// <summary>
    /// The barcode object that the handlers edit. Most handlers use it without a null check, so it
    /// has to be set for the whole life of the panel.
    /// </summary>
    public iBarcodeObject obj { get; set; }

    /// <summary>
    /// This is a value type. Assigning it, reading it through the field, or passing it to
    /// setParameters copies every member.
    /// </summary>
    public struct advanced_barcode_parameters {
      public Symbology Symbology;
      public double QuietZone;
      public double Ratio;
      public BearerBarStyle BearerBarStyle;
      public double BearerBarWidth;
      public QRCodeEncoding QREncoding;
      public QRCodeErrorCorrectionLevel QRErrorLvl;
      public DataMatrixEncoding DatamatrixEncoding;
      /// <summary>
      /// Holds the code-page value as text, taken from obj.CodePage or from
      /// ddlCodepage.SelectedValue.ToString().
      /// </summary>
      public string ConvertCodePage;
      /// <summary>
      /// Although typed as double, textBoxBarWidthOffset_TextChanged fills it only through
      /// Convert.ToInt32, so edits store whole numbers such as 5.0.
      /// </summary>
      public double BarWidthOffset;
      /// <summary>
      /// Holds a size key such as "16x48" or "Auto", the same text stored in obj.formatDatamatrix.
      /// </summary>
      public string DatamatrixSize;
      /// <summary>
      /// When true, the ITF14 ratio box stays editable and a QR code on a new V2 machine gets the
      /// full encoding list. The struct default is false.
      /// </summary>
      public bool EnviarImgFija;
    }

    /// <summary>
    /// On a new V2 machine, bearer-bar controls are shown only for ITF14. On other machines they
    /// are shown for Interleaved2Of5, Industrial2Of5, Code128, GS1_128 and ITF14. Nothing changes
    /// when the machine or PMAQUINA is null, and any exception is swallowed.
    /// </summary>
    private void verBarrasSiNoEsUnITF14_i_NoMaquinaNueva() {
      try {
        if (this.ctrl.machine != null && this.ctrl.machine.PMAQUINA != null) {
          // getMaquinaNuevaV2 is asked again in each branch, so its answer is taken up to three
          // times in one pass.
          if (this.ctrl.getMaquinaNuevaV2() && this.parameters.Symbology == Symbology.ITF14)
            this.MostrarControlesBearerBar(true);
          else if (this.ctrl.getMaquinaNuevaV2() && this.parameters.Symbology != Symbology.ITF14)
            this.MostrarControlesBearerBar(false);
          else if (!this.ctrl.getMaquinaNuevaV2()) {
            // The controls are hidden first and shown again only for the five linear symbologies,
            // so on a machine that is not V2 any other symbology ends with the bearer controls
            // hidden.
            this.MostrarControlesBearerBar(false);
            if (this.parameters.Symbology == Symbology.Interleaved2of5 || this.parameters.Symbology == Symbology.Industrial2of5 || (this.parameters.Symbology == Symbology.Code128 || this.parameters.Symbology == Symbology.GS1_128) || this.parameters.Symbology == Symbology.ITF14)
              this.MostrarControlesBearerBar(true);
          }
          else
            this.MostrarControlesBearerBar(false);
        }
      }
      catch {
      }
    }

    private void llenarCombos() {
      // The designer gives this combo no items, so these three are the only ones. Their order
      // None, Frame, Rules is the index that the bearer-style handler maps to obj.BearerBarStyle
      // 0, 1 and 2.
      this.ddlBearerBarStyle.Items.Add(this.ctrl.Traductor("Frm_Prop_BcodeForm_None"));
      this.ddlBearerBarStyle.Items.Add(this.ctrl.Traductor("Frm_Prop_BcodeForm_Frame"));
      this.ddlBearerBarStyle.Items.Add(this.ctrl.Traductor("Frm_Prop_BcodeForm_Rules"));
      // The DataSource replaces the designer's items. Display and value members are set
      // afterwards, while initializing still blocks ddlCodepage_SelectedIndexChanged.
      this.ddlCodepage.DataSource = new CodePages();
      // This replaces the designer's list with the same five entries. Because initializing is
      // still true, the selection changes caused by Items.Clear do not reach obj.
      this.CargarQREncodingAll();
      this.ddlCodepage.DisplayMember = "Name";
      this.ddlCodepage.ValueMember = "Value";
      // Keyed by the enum so that SelectedValue can be cast straight back to
      // QRCodeErrorCorrectionLevel. The Value holds the translated label that the list displays.
      Dictionary<QRCodeErrorCorrectionLevel, string> nivelesError = new Dictionary<QRCodeErrorCorrectionLevel, string>();
      nivelesError.Add(QRCodeErrorCorrectionLevel.L, this.ctrl.Traductor("Frm_Prop_BcodeForm_Desk_QR_L"));
      nivelesError.Add(QRCodeErrorCorrectionLevel.M, this.ctrl.Traductor("Frm_Prop_BcodeForm_Desk_QR_M"));
      nivelesError.Add(QRCodeErrorCorrectionLevel.Q, this.ctrl.Traductor("Frm_Prop_BcodeForm_Desk_QR_Q"));
      nivelesError.Add(QRCodeErrorCorrectionLevel.H, this.ctrl.Traductor("Frm_Prop_BcodeForm_Desk_QR_H"));
      // The error-level handler has no initializing guard, so a selection change raised by this
      // binding reaches it. Its try/catch absorbs a SelectedValue that does not yet cast to the
      // enum.
      this.ddlQRErrorLevel.DataSource = new BindingSource(nivelesError, null);
      this.ddlQRErrorLevel.DisplayMember = "Value";
      this.ddlQRErrorLevel.ValueMember = "Key";
      // This runs last. cmbDatamatrixSize_SelectedIndexChanged has no initializing guard, and the
      // first selection raised by this binding is the one the AsignarobjformatDatamatrix flag
      // absorbs.
      this.LlenarComboSizeDatamatrix();
    }

    private void CargarQREncodingAll() {
      // Clearing first lets setParameters call this again without duplicating the entries.
      this.ddlQREncoding.Items.Clear();
      this.ddlQREncoding.Items.Add("Auto");
      this.ddlQREncoding.Items.Add("Numeric");
      this.ddlQREncoding.Items.Add("Kanji");
      this.ddlQREncoding.Items.Add("AlphaNumeric");
      this.ddlQREncoding.Items.Add("Byte");
    }

    /// <summary>
    /// With "Auto" as the only item, the only index that can be selected is 0, which
    /// ddlQREncoding_SelectedIndexChanged maps to QRCodeEncoding.Automatic.
    /// </summary>
    private void CargarQREncoding() {
      this.ddlQREncoding.Items.Clear();
      this.ddlQREncoding.Items.Add("Auto");
    }

    /// <summary>
    /// The Key, such as "8x18", is the value stored in obj.formatDatamatrix and matched by
    /// SelectedValue. The Value, such as "C8x18", is the text the list shows. Adding a duplicate
    /// key would throw.
    /// </summary>
    private void LlenarComboSizeDatamatrix() {
      // "Auto" comes first, then the square sizes from 10x10 to 144x144, then the six rectangular
      // sizes.
      Dictionary<string, string> dictionary = new Dictionary<string, string>();
      dictionary.Add("Auto", "Auto");
      dictionary.Add("10x10", "C10x10");
      dictionary.Add("12x12", "C12x12");
      dictionary.Add("14x14", "C14x14");
      dictionary.Add("16x16", "C16x16");
      dictionary.Add("18x18", "C18x18");
      dictionary.Add("20x20", "C20x20");
      dictionary.Add("22x22", "C22x22");
      dictionary.Add("24x24", "C24x24");
      dictionary.Add("26x26", "C26x26");
      dictionary.Add("32x32", "C32x32");
      dictionary.Add("36x36", "C36x36");
      dictionary.Add("40x40", "C40x40");
      dictionary.Add("44x44", "C44x44");
      dictionary.Add("48x48", "C48x48");
      dictionary.Add("52x52", "C52x52");
      dictionary.Add("64x64", "C64x64");
      dictionary.Add("72x72", "C72x72");
      dictionary.Add("80x80", "C80x80");
      dictionary.Add("88x88", "C88x88");
      dictionary.Add("96x96", "C96x96");
      dictionary.Add("104x104", "C104x104");
      dictionary.Add("120x120", "C120x120");
      dictionary.Add("132x132", "C132x132");
      dictionary.Add("144x144", "C144x144");
      dictionary.Add("8x18", "C8x18");
      dictionary.Add("8x32", "C8x32");
      dictionary.Add("12x26", "C12x26");
      dictionary.Add("12x36", "C12x36");
      dictionary.Add("16x36", "C16x36");
      dictionary.Add("16x48", "C16x48");
      this.cmbDatamatrixSize.DataSource = new BindingSource(dictionary, null);
      this.cmbDatamatrixSize.DisplayMember = "Value";
      this.cmbDatamatrixSize.ValueMember = "Key";
    }

    /// <summary>
    /// Runs once from the constructor while initializing is true. The bar-width-offset and
    /// code-page handlers ignore the writes made here, but the bearer-style and DataMatrix-size
    /// handlers still run. The quiet-zone, ratio and bearer-width boxes are filled later by
    /// setParameters.
    /// </summary>
    private void ConfigurarParametros() {
      // A zero offset is shown as an empty box.
      this.parameters.BarWidthOffset = this.obj.BarWidthAdjust;
      // The initializing guard stops this assignment from writing the offset back into obj.
      this.textBoxBarWidthOffset.Text = this.parameters.BarWidthOffset == 0.0 ? string.Empty : this.parameters.BarWidthOffset.ToString();
      // The stored value is rounded to two decimals, for example 1.236 becomes 1.24. obj itself is
      // not rewritten here.
      this.parameters.QuietZone = Math.Round(this.obj.QuietZone, 2);
      // A negative stored ratio falls back to 3.0, and a negative bearer width falls back to 1.0.
      if (this.obj.Ratio < 0.0)
        this.parameters.Ratio = 3.0;
      else
        this.parameters.Ratio = this.obj.Ratio;
      // The ratio box is enabled first, so only an ITF14 can leave this method with it locked.
      this.HabilitarRatio(true);
      // At construction parameters.EnviarImgFija still holds the struct default of false. An ITF14
      // therefore opens with the ratio box disabled and forced to 3.
      if (this.obj.Symbology == Symbology.ITF14)
        this.HabilitarRatio(this.parameters.EnviarImgFija);
      if (this.obj.BearerBarWidth < 0.0)
        this.parameters.BearerBarWidth = 1.0;
      else
        this.parameters.BearerBarWidth = this.obj.BearerBarWidth;
      // The stored integer follows the combo order None=0, Frame=1, Rules=2. Any other value
      // leaves the selection unchanged.
      switch (this.obj.BearerBarStyle) {
        case 0:
          // A change of index raises ddlBearerBarStyle_SelectedIndexChanged, which writes the same
          // integer back into obj.BearerBarStyle.
          this.ddlBearerBarStyle.SelectedIndex = 0;
          break;
        case 1:
          this.ddlBearerBarStyle.SelectedIndex = 1;
          break;
        case 2:
          this.ddlBearerBarStyle.SelectedIndex = 2;
          break;
      }
      if (!this.obj.StartStopChar) {
        // Tag is set to the "on"/"off" pair that picStarStopChar_Click tests, replacing the
        // designer's initial tag.
        this.picStarStopChar.BackgroundImage = Resources.switch_x;
        this.picStarStopChar.Tag = "off";
        this.StartStopChar = false;
      }
      else {
        this.picStarStopChar.BackgroundImage = Resources.switch_ok;
        this.picStarStopChar.Tag = "on";
        this.StartStopChar = true;
      }
      if (this.obj.formatDatamatrix != null && this.obj.formatDatamatrix != string.Empty) {
        // Selecting the key raises cmbDatamatrixSize_SelectedIndexChanged, which may set
        // parameters.DatamatrixSize to a different key. The next line sets it again, so parameters
        // always ends with the stored key.
        this.cmbDatamatrixSize.SelectedValue = this.obj.formatDatamatrix;
        this.parameters.DatamatrixSize = this.obj.formatDatamatrix;
      }
      // Either branch leaves parameters.QREncoding equal to obj.QREncoding.
      if (this.obj.QREncoding != QRCodeEncoding.Automatic)
        this.parameters.QREncoding = this.obj.QREncoding;
      else
        this.parameters.QREncoding = QRCodeEncoding.Automatic;
      // The QR error level and DataMatrix encoding are reset to m and Auto here. They are not
      // taken from obj.
      this.parameters.QRErrorLvl = QRCodeErrorCorrectionLevel.M;
      this.parameters.DatamatrixEncoding = DataMatrixEncoding.AutoSelect;
      this.parameters.ConvertCodePage = this.obj.CodePage;
      // With no stored code page, the combo keeps its first bound entry.
      if (string.IsNullOrEmpty(this.parameters.ConvertCodePage))
        return;
      // Because initializing is still true, this selection does not write obj.CodePage again.
      this.ddlCodepage.SelectedValue = this.parameters.ConvertCodePage;
    }

    /// <summary>
    /// setParameters calls this with true before any symbology check, so the lock from an earlier
    /// ITF14 is lifted. A call with false locks the box at 3.
    /// </summary>
    public void HabilitarRatio(bool habilitar) {
      Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
      // Disabling also writes "3" into txtRatio. txtRatio_TextChanged has no initializing check,
      // so this pushes 3 into parameters.Ratio and obj.Ratio, even during construction.
      if (!habilitar)
        this.txtRatio.Text = "3";
      this.txtRatio.Enabled = habilitar;
      Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
    }

    private void cambiarImagenCheck(bool ver) {
      if (ver) {
        this.picChecksum.BackgroundImage = null;
        this.picChecksum.BackgroundImage = Resources.switch_ok;
        this.picChecksum.Tag = "true";
      }
      else {
        this.picChecksum.BackgroundImage = null;
        this.picChecksum.BackgroundImage = Resources.switch_x;
        this.picChecksum.Tag = "false";
      }
    }

    /// <summary>
    /// Replaces the whole parameter struct. It first hides the QR, DataMatrix and bearer groups and
    /// then reveals only the group the symbology needs, so the branches below depend on starting
    /// from that hidden state.
    /// </summary>
    public void setParameters(pnlBarcodeAdvanced.advanced_barcode_parameters pars) {
      // The struct is copied, so from here the handlers update this copy and not the caller's
      // variable.
      this.parameters = pars;
      // Lifts any ITF14 lock left by an earlier call before the symbology is looked at again.
      this.HabilitarRatio(true);
      this.MostrarControlesDataMatrix(false);
      this.MostrarControlesQR(false);
      this.MostrarControlesBearerBar(false);
      // ctrl.machine is dereferenced here without the null check that
      // verBarrasSiNoEsUnITF14_i_NoMaquinaNueva makes, so it must be set before setParameters is
      // called.
      if (this.ctrl.machine.PRINTER_TYPE == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Externo) {
        // initializing is false at this point, so the TextChanged handler writes 1 into
        // parameters.BarWidthOffset and obj.BarWidthAdjust.
        this.textBoxBarWidthOffset.Text = "1";
        this.MostrarControlesBarWidthOffset(false);
      }
      else
        this.MostrarControlesBarWidthOffset(true);
      // Besides hiding the rows, MostrarControlesISBN loads the supplement choice, supplement
      // code, ISBN text and light-margin switch from obj, so this load happens for every
      // symbology.
      this.MostrarControlesISBN(false);
      // The start/stop toggle is decided from obj.Symbology, while the branches below test
      // parameters.Symbology.
      if (this.obj.Symbology != Symbology.Code39 && this.obj.Symbology != Symbology.Code39Extended) {
        this.lblStarStopChar.Visible = false;
        this.picStarStopChar.Visible = false;
      }
      else {
        this.lblStarStopChar.Visible = true;
        this.picStarStopChar.Visible = true;
        // For Code39 this shows the bearer-style row. The final
        // verBarrasSiNoEsUnITF14_i_NoMaquinaNueva call hides it again whenever the machine and
        // PMAQUINA are set, because Code39 is not among the symbologies it shows them for.
        this.ddlBearerBarStyle.Visible = true;
        this.pnlBearerStyle.Visible = true;
        this.lblBearerStyle.Visible = true;
      }
      // Enum values other than these three leave the current index in place. A change of index
      // writes 0, 1 or 2 into obj.BearerBarStyle through the combo handler.
      switch (this.parameters.BearerBarStyle) {
        case BearerBarStyle.None:
          this.ddlBearerBarStyle.SelectedIndex = 0;
          break;
        case BearerBarStyle.Frame:
          this.ddlBearerBarStyle.SelectedIndex = 1;
          break;
        case BearerBarStyle.HorizontalBars:
          this.ddlBearerBarStyle.SelectedIndex = 2;
          break;
      }
      // On EiMark printers the box always shows 0. txtQuietZone_TextChanged then writes 0 into
      // obj.QuietZone.
      if (this.ctrl.machine.PRINTER_TYPE == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Externo)
        this.txtQuietZone.Text = "0";
      else
        this.txtQuietZone.Text = Math.Round(this.parameters.QuietZone, 2).ToString();
      // Setting the text raises txtRatio_TextChanged. For an ITF14 a passed ratio of 3.8 is
      // rounded and clamped to 3 and then written back into the box and into obj.Ratio.
      this.txtRatio.Text = this.parameters.Ratio.ToString();
      // Raises txtBearerBarWidth_TextChanged, which copies the same value into obj.BearerBarWidth.
      this.txtBearerBarWidth.Text = this.parameters.BearerBarWidth.ToString();
      if (this.parameters.Symbology == Symbology.QRCode) {
        this.MostrarControlesBarWidthOffset(false);
        this.MostrarControlesISBN(false);
        // A QR code on a new V2 machine that is not sent as a fixed image offers only "Auto"
        // encoding and the QRCodePages list. Every other case gets the full encoding list and
        // CodePages.
        if (!this.parameters.EnviarImgFija && this.ctrl.getMaquinaNuevaV2()) {
          // While initializing is true, repopulating the combos does not trigger the QR-encoding
          // and code-page handlers to write into obj.
          this.initializing = true;
          this.CargarQREncoding();
          this.ddlCodepage.DataSource = new QRCodePages();
          this.initializing = false;
          // These selections happen after initializing is cleared, so the handlers write Auto and
          // the first QR code page into obj.
          this.ddlQREncoding.SelectedIndex = 0;
          this.ddlCodepage.SelectedIndex = 0;
        }
        else {
          this.initializing = true;
          this.CargarQREncodingAll();
          this.ddlCodepage.DataSource = new CodePages();
          this.ddlCodepage.DisplayMember = "Name";
          this.ddlCodepage.ValueMember = "Value";
          this.initializing = false;
          // These indexes must match the item order in CargarQREncodingAll (Auto, Numeric, Kanji,
          // AlphaNumeric, Byte) and the reverse mapping in ddlQREncoding_SelectedIndexChanged.
          switch (this.parameters.QREncoding) {
            case QRCodeEncoding.Numeric:
              this.ddlQREncoding.SelectedIndex = 1;
              break;
            case QRCodeEncoding.Kanji:
              this.ddlQREncoding.SelectedIndex = 2;
              break;
            case QRCodeEncoding.AlphaNumeric:
              this.ddlQREncoding.SelectedIndex = 3;
              break;
            case QRCodeEncoding.Byte:
              this.ddlQREncoding.SelectedIndex = 4;
              break;
            default:
              this.ddlQREncoding.SelectedIndex = 0;
              break;
          }
          // initializing has been cleared, so this selection also writes the code page into
          // obj.CodePage.
          if (!string.IsNullOrEmpty(this.parameters.ConvertCodePage))
            this.ddlCodepage.SelectedValue = this.parameters.ConvertCodePage;
        }
        // SelectedValue takes the enum itself, because the error-level combo uses the dictionary
        // Key as its ValueMember.
        this.ddlQRErrorLevel.SelectedValue = this.parameters.QRErrorLvl;
        this.MostrarControlesDataMatrix(false);
        this.MostrarControlesQR(true);
        this.MostrarControlesISBN(false);
      }
      else if (this.parameters.Symbology == Symbology.DataMatrix || this.parameters.Symbology == Symbology.GS1DataMatrix) {
        this.MostrarControlesBarWidthOffset(false);
        this.MostrarControlesISBN(false);
        this.MostrarControlesQR(false);
        this.MostrarControlesDataMatrix(true);
        // The DataMatrix encoding combo holds only the designer's "Auto" item and has no handler,
        // so parameters.DatamatrixEncoding keeps whatever the caller passed.
        this.ddlDatamatrixEncoding.SelectedIndex = 0;
        // The code-page row is hidden for DataMatrix, but the selection still reaches the handler
        // and writes obj.CodePage.
        if (!string.IsNullOrEmpty(this.parameters.ConvertCodePage))
          this.ddlCodepage.SelectedValue = this.parameters.ConvertCodePage;
      }
      else if (this.parameters.Symbology == Symbology.Interleaved2of5 || this.parameters.Symbology == Symbology.Industrial2of5 || (this.parameters.Symbology == Symbology.Code128 || this.parameters.Symbology == Symbology.GS1_128) || this.parameters.Symbology == Symbology.ITF14) {
        // The final bearer-bar check can still hide these again on a new V2 machine when the
        // symbology is not ITF14.
        this.MostrarControlesBearerBar(true);
        this.MostrarControlesISBN(false);
        // An ITF14 ratio stays locked at 3 unless the image is sent fixed.
        if (this.obj.Symbology == Symbology.ITF14)
          this.HabilitarRatio(this.parameters.EnviarImgFija);
      }
      else if (this.parameters.Symbology == Symbology.Code11 || this.parameters.Symbology == Symbology.MicroPDF417 || this.parameters.Symbology == Symbology.GS1DataBar14 || this.parameters.Symbology == Symbology.GS1DataBar14Stacked || this.parameters.Symbology == Symbology.GS1DataBar14Stacked_Omnidirectional) {
        this.MostrarControlesBearerBar(false);
        this.MostrarControlesBarWidthOffset(false);
        // Shows the quiet-zone and ratio rows for these symbologies.
        this.MostrarControlesCodebarYPDF(true);
        this.MostrarControlesISBN(false);
      }
      else if (this.parameters.Symbology == Symbology.ISBN) {
        this.MostrarControlesBarWidthOffset(false);
        // This is the only branch that shows the supplement and code-value rows.
        this.MostrarControlesISBN(true);
      }
      else if (this.parameters.Symbology == Symbology.Codabar) {
        this.MostrarControlesBearerBar(false);
        this.MostrarControlesBarWidthOffset(false);
        this.MostrarControlesCodebarYPDF(true);
        this.MostrarControlesISBN(false);
      }
      if (this.obj != null) {
        if (this.obj.Symbology == Symbology.Code39) {
          if (this.obj.AddCheckDigit) {
            this.picChecksum.BackgroundImage = Resources.switch_ok;
            this.picChecksum.Tag = "on";
          }
          else if (!this.obj.AddCheckDigit) {
            this.picChecksum.BackgroundImage = Resources.switch_x;
            this.picChecksum.Tag = "off";
          }
          // MostrarControlesCheckDigit sets the same image and tag again before showing the row.
          this.MostrarControlesCheckDigit(true);
        }
        else
          this.MostrarControlesCheckDigit(false);
      }
      // This runs last, so whenever ctrl.machine and PMAQUINA are set, its bearer-bar visibility
      // overrides whatever the symbology branches above decided.
      this.verBarrasSiNoEsUnITF14_i_NoMaquinaNueva();
    }

    /// <summary>
    /// Each label gets the text for its translation key, replacing the English designer text. The
    /// ISBN text, light-margin and DataMatrix-size labels are not translated here and keep their
    /// designer text.
    /// </summary>
    private void ConfigurarIdiomas() {
      this.lblHumanReadable.Text = this.ctrl.Traductor("Frm_Prop_BcodeForm_Human_readable");
      this.lblCheckDigit.Text = this.ctrl.Traductor("Frm_Prop_BcodeForm_Check_Character");
      this.lblQuietZone.Text = this.ctrl.Traductor("Frm_Prop_BcodeForm_Quiet_Zone");
      this.lblAutoChecksum.Text = this.ctrl.Traductor("Frm_Prop_BcodeForm_Auto_Add_Digit");
      this.lblRatio.Text = this.ctrl.Traductor("Frm_Prop_BcodeForm_Ratios");
      this.lblBearerStyle.Text = this.ctrl.Traductor("Frm_Prop_BcodeForm_Bearer_Bar_Style");
      this.lblBearerWidth.Text = this.ctrl.Traductor("Frm_Prop_BcodeForm_Bearer_Bar_Width_mm");
      this.lblQRCodeEncoding.Text = this.ctrl.Traductor("Frm_Prop_BcodeForm_QR_Encoding");
      this.lblQRCodeErrorLevel.Text = this.ctrl.Traductor("Frm_Prop_BcodeForm_QR_Code_Error_Level");
      this.lblDatamatrixEncoding.Text = this.ctrl.Traductor("Frm_Prop_BcodeForm_Datamatrix_Encoding");
      this.lblMedidaBearerBarWidth.Text = this.ctrl.Traductor("Measures_mm");
      this.lblMedidaQuietZone.Text = this.ctrl.Traductor("Measures_mm");
      this.lblBarWidthOffset.Text = this.ctrl.Traductor("Frm_Formula_Bar_Width_Offset");
      this.lblCodePage.Text = this.ctrl.Traductor("Frm_Formula_Convert_to_Code_Page");
      this.lblStarStopChar.Text = this.ctrl.Traductor("Frm_Barcode_Formula_Display_start_stop_char");
      this.lblSupplement.Text = this.ctrl.Traductor("Frm_Barcode_Formula_Supplement");
      this.lblCodeValue.Text = this.ctrl.Traductor("Frm_Barcode_Formula_CodeValue");
      this.lblMedidaBarWidth.Text = this.ctrl.Traductor("Measures_dots");
    }

    /// <summary>
    /// obj.Supplement holds the combo text ("None", "Digits2" or "Digits5"). The code-value row is
    /// shown for anything other than "None".
    /// </summary>
    private void cmbSupplement_SelectedIndexChanged(object sender, EventArgs e) {
      // The combo holds only the designer items "None", "Digits2" and "Digits5", so obj.Supplement
      // receives one of those strings.
      this.obj.Supplement = this.cmbSupplement.Text;
      if (this.obj.Supplement.Equals("None")) {
        this.pnlCodeValue.Visible = false;
        this.lblCodeValue.Visible = false;
        this.txtCodeValue.Visible = false;
      }
      else {
        this.pnlCodeValue.Visible = true;
        this.lblCodeValue.Visible = true;
        this.txtCodeValue.Visible = true;
      }
    }

    /// <summary>
    /// The index-to-integer mapping must stay the same as the one ConfigurarParametros reads back.
    /// </summary>
    private void ddlBearerBarStyle_SelectedIndexChanged(object sender, EventArgs e) {
      // An index of -1, with nothing selected, matches no case and leaves both values unchanged.
      switch (this.ddlBearerBarStyle.SelectedIndex) {
        case 0:
          this.parameters.BearerBarStyle = BearerBarStyle.None;
          this.obj.BearerBarStyle = 0;
          break;
        case 1:
          this.parameters.BearerBarStyle = BearerBarStyle.Frame;
          this.obj.BearerBarStyle = 1;
          break;
        case 2:
          this.parameters.BearerBarStyle = BearerBarStyle.HorizontalBars;
          this.obj.BearerBarStyle = 2;
          break;
      }
    }

    private void ddlQREncoding_SelectedIndexChanged(object sender, EventArgs e) {
      // Skips writes while setParameters or the constructor refills the list, so clearing the
      // items does not reset obj.QREncoding.
      if (this.initializing)
        return;
      // Index-to-enum mapping. It must stay in the item order used by CargarQREncodingAll.
      switch (this.ddlQREncoding.SelectedIndex) {
        case 0:
          this.parameters.QREncoding = QRCodeEncoding.Automatic;
          this.obj.QREncoding = QRCodeEncoding.Automatic;
          break;
        case 1:
          this.parameters.QREncoding = QRCodeEncoding.Numeric;
          this.obj.QREncoding = QRCodeEncoding.Numeric;
          break;
        case 2:
          this.parameters.QREncoding = QRCodeEncoding.Kanji;
          this.obj.QREncoding = QRCodeEncoding.Kanji;
          break;
        case 3:
          this.parameters.QREncoding = QRCodeEncoding.AlphaNumeric;
          this.obj.QREncoding = QRCodeEncoding.AlphaNumeric;
          break;
        case 4:
          this.parameters.QREncoding = QRCodeEncoding.Byte;
          this.obj.QREncoding = QRCodeEncoding.Byte;
          break;
      }
    }

    private void ddlQRErrorLevel_SelectedIndexChanged(object sender, EventArgs e) {
      // If SelectedValue cannot be cast to the enum, the exception is swallowed and the previous
      // level is kept.
      try {
        // SelectedValue is the dictionary Key, a QRCodeErrorCorrectionLevel. The same value goes
        // into parameters and into obj.QRErrorLevel.
        this.parameters.QRErrorLvl = (QRCodeErrorCorrectionLevel) this.ddlQRErrorLevel.SelectedValue;
        this.obj.QRErrorLevel = (QRCodeErrorCorrectionLevel) this.ddlQRErrorLevel.SelectedValue;
      }
      catch {
      }
    }

    private void ddlCodepage_SelectedIndexChanged(object sender, EventArgs e) {
      if (this.initializing)
        return;
      // Code pages are stored in obj as the SelectedValue text.
      this.obj.CodePage = this.ddlCodepage.SelectedValue.ToString();
      // parameters receives the same string, which setParameters later passes back to
      // SelectedValue.
      this.parameters.ConvertCodePage = this.ddlCodepage.SelectedValue.ToString();
    }

    private void txtQuietZone_KeyPress(object sender, KeyPressEventArgs e) {
      // Setting Handled to true drops the key. The minus sign is not accepted, so negative values
      // cannot be typed into these boxes.
      e.Handled = this.ComprobarNumero((TextBox) sender, e);
    }

    private void txtRatio_KeyPress(object sender, KeyPressEventArgs e) {
      e.Handled = this.ComprobarNumero((TextBox) sender, e);
    }

    private void txtBearerBarWidth_KeyPress(object sender, KeyPressEventArgs e) {
      e.Handled = this.ComprobarNumero((TextBox) sender, e);
    }

    /// <summary>
    /// Returns true to reject the key. Digits and backspace (char 8) always pass. The current
    /// culture's decimal separator passes only once. For example, with "1.5" in the box, a second
    /// "." is rejected.
    /// </summary>
    private bool ComprobarNumero(TextBox sender, KeyPressEventArgs e) {
      // Uses the same culture as the double.TryParse calls in the TextChanged handlers, so an
      // accepted separator also parses.
      char separadorDecimal = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0];
      if (char.IsDigit(e.KeyChar))
        return false;
      if (e.KeyChar == 8)
        return false;
      // A letter such as "a" is not the separator, so this returns true and the key is dropped. A
      // first separator returns false only while the box has none.
      return e.KeyChar != separadorDecimal || sender.Text.Contains(separadorDecimal.ToString());
    }

    /// <summary>
    /// Text that does not parse, such as an empty box, leaves the last stored quiet zone in place.
    /// </summary>
    private void txtQuietZone_TextChanged(object sender, EventArgs e) {
      // Parsing uses the current culture, which matches the separator that ComprobarNumero lets
      // through.
      double quietZone;
      if (!double.TryParse(this.txtQuietZone.Text, out quietZone))
        return;
      this.parameters.QuietZone = quietZone;
      this.obj.QuietZone = quietZone;
    }

    private void txtRatio_TextChanged(object sender, EventArgs e) {
      bool ajustado = false;
      // Returns on an empty box or a lone "." or ",", so double.Parse below is not reached while
      // the user has typed only a separator.
      if (!(this.txtRatio.Text != string.Empty) || !(this.txtRatio.Text != ".") || !(this.txtRatio.Text != ","))
        return;
      // Parsing uses the current culture. ComprobarNumero lets through only that culture's
      // separator, and at most once.
      double ratio = double.Parse(this.txtRatio.Text);
      // For ITF14 the ratio is rounded to one decimal and clamped to 2.0..3.0. For example, 3.46
      // becomes 3.5 and then 3.0, and 1.84 becomes 1.8 and then 2.0. Any other symbology keeps the
      // parsed value as typed.
      if (this.parameters.Symbology == Symbology.ITF14) {
        ratio = Math.Round(ratio, 1);
        if (ratio > 3.0) {
          ratio = 3.0;
          ajustado = true;
        }
        if (ratio < 2.0) {
          ratio = 2.0;
          ajustado = true;
        }
      }
      // Any symbology other than ITF14 stores the parsed value unclamped.
      this.parameters.Ratio = ratio;
      this.obj.Ratio = ratio;
      if (!ajustado)
        return;
      // Writing the clamped value back raises this handler again. The value is now inside
      // 2.0..3.0, so ajustado stays false and the second pass stops here.
      this.txtRatio.Text = ratio.ToString();
    }

    private void txtBearerBarWidth_TextChanged(object sender, EventArgs e) {
      double bearerBarWidth;
      // As with the quiet zone, text that does not parse keeps the last stored width.
      if (!double.TryParse(this.txtBearerBarWidth.Text, out bearerBarWidth))
        return;
      this.parameters.BearerBarWidth = bearerBarWidth;
      this.obj.BearerBarWidth = bearerBarWidth;
    }

    /// <summary>
    /// The code-page row belongs to this group, so it is visible only for QR codes.
    /// </summary>
    private void MostrarControlesQR(bool mostrar) {
      this.lblQRCodeEncoding.Visible = mostrar;
      this.panel4.Visible = mostrar;
      this.ddlQREncoding.Visible = mostrar;
      this.lblQRCodeErrorLevel.Visible = mostrar;
      this.panel3.Visible = mostrar;
      this.ddlQRErrorLevel.Visible = mostrar;
      this.lblCodePage.Visible = mostrar;
      this.panelCodePage.Visible = mostrar;
      this.ddlCodepage.Visible = mostrar;
    }

    /// <summary>
    /// The text-ISBN box and the light-margin toggle are always hidden here, whatever mostrar is.
    /// After this, the code-value row follows obj.Supplement rather than mostrar.
    /// </summary>
    private void MostrarControlesISBN(bool mostrar) {
      this.pnlSupplement.Visible = mostrar;
      this.lblSupplement.Visible = mostrar;
      this.cmbSupplement.Visible = mostrar;
      this.pnlCodeValue.Visible = mostrar;
      this.lblCodeValue.Visible = mostrar;
      this.txtCodeValue.Visible = mostrar;
      this.lblTextISBN.Visible = false;
      this.pnlTextISBN.Visible = false;
      this.txtTextISBN.Visible = false;
      this.lblDisplayLightMarginIndicator.Visible = false;
      this.picDisplayLightMarginIndicator.Visible = false;
      // A null or empty supplement selects index 0, "None". If the index changes,
      // cmbSupplement_SelectedIndexChanged writes "None" into obj.Supplement.
      if (this.obj.Supplement == null || this.obj.Supplement == string.Empty)
        this.cmbSupplement.SelectedIndex = 0;
      else
        this.cmbSupplement.SelectedItem = this.obj.Supplement;
      if (this.obj.Supplement.Equals("None")) {
        this.pnlCodeValue.Visible = false;
        this.lblCodeValue.Visible = false;
        this.txtCodeValue.Visible = false;
      }
      else {
        this.pnlCodeValue.Visible = true;
        this.lblCodeValue.Visible = true;
        this.txtCodeValue.Visible = true;
      }
      if (this.obj.SupplementCode != null && this.obj.SupplementCode != string.Empty)
        this.txtCodeValue.Text = this.obj.SupplementCode.ToString();
      if (this.obj.TextISBN != null && this.obj.TextISBN != string.Empty)
        this.txtTextISBN.Text = this.obj.TextISBN;
      if (this.obj.DisplayLightMarginIndicator) {
        // Tag is set to the "on"/"off" pair that picDisplayLightMarginIndicator_Click tests.
        this.picDisplayLightMarginIndicator.BackgroundImage = Resources.switch_ok;
        this.picDisplayLightMarginIndicator.Tag = "on";
      }
      else {
        this.picDisplayLightMarginIndicator.BackgroundImage = Resources.switch_x;
        this.picDisplayLightMarginIndicator.Tag = "off";
      }
    }

    /// <summary>
    /// On EiMark printers the size row and the bearer-style separator line both follow mostrar. On
    /// a new V2 machine the size row is forced visible when shown. Everywhere else it simply
    /// follows mostrar.
    /// </summary>
    private void MostrarControlesDataMatrix(bool mostrar) {
      this.lblDatamatrixEncoding.Visible = mostrar;
      this.panel5.Visible = mostrar;
      this.ddlDatamatrixEncoding.Visible = mostrar;
      if (this.ctrl.machine.PRINTER_TYPE == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Externo) {
        this.cmbDatamatrixSize.Visible = mostrar;
        this.lbltitleSizeDatamatrix.Visible = mostrar;
        this.pnlBearerStyle.Visible = mostrar;
      }
      else if (this.ctrl.getMaquinaNuevaV2() & mostrar) {
        this.cmbDatamatrixSize.Visible = true;
        this.lbltitleSizeDatamatrix.Visible = true;
        this.pnlLineDatamatrixSize.Visible = true;
      }
      else {
        this.cmbDatamatrixSize.Visible = mostrar;
        this.lbltitleSizeDatamatrix.Visible = mostrar;
        this.pnlLineDatamatrixSize.Visible = mostrar;
      }
    }

    private void MostrarControlesBearerBar(bool mostrar) {
      this.lblBearerStyle.Visible = mostrar;
      // For DataMatrix the bearer-style separator is left alone, because it sits at the same place
      // as the DataMatrix size row line.
      if (this.obj.Symbology != Symbology.DataMatrix && this.obj.Symbology != Symbology.GS1DataMatrix)
        this.pnlBearerStyle.Visible = mostrar;
      this.ddlBearerBarStyle.Visible = mostrar;
      this.lblBearerWidth.Visible = mostrar;
      this.pnlBearerWidth.Visible = mostrar;
      this.txtBearerBarWidth.Visible = mostrar;
      this.lblMedidaBearerBarWidth.Visible = mostrar;
    }

    /// <summary>
    /// setParameters calls this on every run, so the designer positions of these four controls are
    /// always replaced by one of the two sets below.
    /// </summary>
    private void MostrarControlesBarWidthOffset(bool mostrar) {
      this.lblBarWidthOffset.Visible = mostrar;
      this.lneBarWidthOffset.Visible = mostrar;
      this.textBoxBarWidthOffset.Visible = mostrar;
      this.lblMedidaBarWidth.Visible = mostrar;
      this.textBoxBarWidthOffset.Visible = mostrar;
      // The shown offset row moves up to y 292..329. When hidden it returns to y 379..416.
      if (mostrar) {
        this.lblBarWidthOffset.Location = new Point(387, 292);
        this.lneBarWidthOffset.Location = new Point(387, 314);
        this.textBoxBarWidthOffset.Location = new Point(390, 327);
        this.lblMedidaBarWidth.Location = new Point(500, 329);
      }
      else {
        this.lblBarWidthOffset.Location = new Point(384, 379);
        this.lneBarWidthOffset.Location = new Point(387, 401);
        this.textBoxBarWidthOffset.Location = new Point(390, 414);
        this.lblMedidaBarWidth.Location = new Point(500, 416);
      }
    }

    /// <summary>
    /// Only a Code39 can show the check-digit controls. For other symbologies they can only be
    /// hidden.
    /// </summary>
    private void MostrarControlesCheckDigit(bool mostrar) {
      if (this.obj == null || (mostrar && this.obj.Symbology != Symbology.Code39))
        return;
      // When mostrar is false the switch image is still refreshed from obj.AddCheckDigit before
      // the row is hidden.
      if (this.obj.AddCheckDigit) {
        this.picChecksum.BackgroundImage = Resources.switch_ok;
        this.picChecksum.Tag = "on";
      }
      else {
        this.picChecksum.BackgroundImage = Resources.switch_x;
        this.picChecksum.Tag = "off";
      }
      this.lblCheckDigit.Visible = mostrar;
      this.pnlLineCheckDigit.Visible = mostrar;
      this.lblAutoChecksum.Visible = mostrar;
      this.picChecksum.Visible = mostrar;
    }

    /// <summary>
    /// Tags other than "on" or "off" leave the switch unchanged.
    /// </summary>
    private void picChecksum_Click(object sender, EventArgs e) {
      if (this.picChecksum.Tag.Equals("on")) {
        this.picChecksum.BackgroundImage = Resources.switch_x;
        this.picChecksum.Tag = "off";
        // The check digit is written only to obj. The parameters struct has no member for it.
        this.obj.AddCheckDigit = false;
      }
      else {
        if (!this.picChecksum.Tag.Equals("off"))
          return;
        this.picChecksum.BackgroundImage = Resources.switch_ok;
        this.picChecksum.Tag = "on";
        this.obj.AddCheckDigit = true;
      }
    }

    private void MostrarControlesCodebarYPDF(bool mostrar) {
      this.lblQuietZone.Visible = mostrar;
      // On EiMark printers the quiet zone is forced to 0 and disabled, and its box visibility is
      // not changed.
      if (this.ctrl.machine.PRINTER_TYPE == BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Externo) {
        // Raises txtQuietZone_TextChanged, which writes 0 into parameters.QuietZone and
        // obj.QuietZone.
        this.txtQuietZone.Text = "0";
        this.txtQuietZone.Enabled = false;
      }
      else
        this.txtQuietZone.Visible = mostrar;
      this.lblMedidaQuietZone.Visible = mostrar;
      this.pnlQuietZoneLine.Visible = mostrar;
      this.lblRatio.Visible = mostrar;
      this.pnlRatioLine.Visible = mostrar;
      this.txtRatio.Visible = mostrar;
      this.lblBarWidthOffset.Visible = mostrar;
      this.lneBarWidthOffset.Visible = mostrar;
    }

    private void textBoxBarWidthOffset_TextChanged(object sender, EventArgs e) {
      if (this.initializing)
        return;
      // An empty box stores an offset of 0, which matches ConfigurarParametros showing 0 as an
      // empty box.
      if (!string.IsNullOrEmpty(this.textBoxBarWidthOffset.Text)) {
        // The KeyPress filter admits only digits, so the box normally holds a whole number; for
        // example "5" stores 5.0 in both places.
        int offset = Convert.ToInt32(this.textBoxBarWidthOffset.Text);
        this.parameters.BarWidthOffset = offset;
        this.obj.BarWidthAdjust = offset;
      }
      else {
        this.parameters.BarWidthOffset = 0.0;
        this.obj.BarWidthAdjust = 0.0;
      }
    }

    /// <summary>
    /// A digit is accepted only if adding it to the current text gives a value in 1..10 that is
    /// also no more than half of obj.BarWidth. For example, with BarWidth 12 and text "1", typing
    /// "0" gives 10, which is rejected because 10 &gt; 6. Typing "5" into an empty box is accepted
    /// because 5 &lt;= 6. The digit goes in at the caret, in place of any selected text.
    /// </summary>
    private void textBoxBarWidthOffset_KeyPress(object sender, KeyPressEventArgs e) {
      // When ctrl.txtSinDecimales_KeyPress returns true, that result becomes e.Handled and the key
      // is rejected without the range checks below.
      if (this.ctrl.txtSinDecimales_KeyPress(sender, e)) {
        e.Handled = this.ctrl.txtSinDecimales_KeyPress(sender, e);
      }
      else {
        if (char.IsNumber(e.KeyChar) && ((TextBoxCustomize) sender).Text != string.Empty) {
          try {
            // If the current text is not a whole number, the box is reset to "1" before the new
            // value is computed. Setting it raises TextChanged, which stores 1.
            Convert.ToInt32(((TextBoxCustomize) sender).Text);
          }
          catch {
            ((TextBoxCustomize) sender).Text = "1";
          }
          TextBoxCustomize caja = (TextBoxCustomize) sender;
          // For example, text "12" with the caret at 1 and one character selected, and key "5",
          // gives Remove(1,1) = "1", then Insert(1,"5") = "15", which is over 10 and is rejected.
          int nuevoValor = Convert.ToInt32(caja.Text.Remove(caja.SelectionStart, caja.SelectionLength).Insert(caja.SelectionStart, e.KeyChar.ToString()));
          if (nuevoValor > 10 || nuevoValor < 1)
            e.Handled = true;
          // This test runs even after the range test has rejected the key. It only adds a
          // rejection and never accepts a key.
          if (nuevoValor > this.obj.BarWidth / 2.0) {
            e.Handled = true;
            return;
          }
        }
        else if (char.IsNumber(e.KeyChar) && ((TextBoxCustomize) sender).Text == string.Empty) {
          int digito = Convert.ToInt32(Convert.ToInt32(e.KeyChar.ToString()));
          // In an empty box, 0 is refused, and so is any digit above BarWidth/2. For example,
          // BarWidth 6 allows only 1..3.
          if (digito == 0)
            e.Handled = true;
          if (digito > this.obj.BarWidth / 2.0)
            e.Handled = true;
          if (digito > 10 || digito < 0)
            e.Handled = true;
        }
      }
    }

    /// <summary>
    /// Only the StartStopChar field changes; obj is not written here. Any tag other than "off"
    /// switches the option to off.
    /// </summary>
    private void picStarStopChar_Click(object sender, EventArgs e) {
      if (this.picStarStopChar.Tag.Equals("off")) {
        this.picStarStopChar.BackgroundImage = Resources.switch_ok;
        this.picStarStopChar.Tag = "on";
        this.StartStopChar = true;
      }
      else {
        this.picStarStopChar.BackgroundImage = Resources.switch_x;
        this.picStarStopChar.Tag = "off";
        this.StartStopChar = false;
      }
    }

    private void cmbDatamatrixSize_SelectedIndexChanged(object sender, EventArgs e) {
      // The combo is bound through a BindingSource over a Dictionary, so each item is a
      // KeyValuePair. The Key, such as "16x48", is what gets stored.
      KeyValuePair<string, string> selectedItem = (KeyValuePair<string, string>) this.cmbDatamatrixSize.SelectedItem;
      this.parameters.DatamatrixSize = selectedItem.Key;
      if (this.AsignarobjformatDatamatrix)
        this.obj.formatDatamatrix = this.parameters.DatamatrixSize;
      else
        this.AsignarobjformatDatamatrix = true;
    }

    private void txtCodeValue_KeyPress(object sender, KeyPressEventArgs e) {
      // Whether a key is dropped is decided entirely by ctrl.txtSinDecimales_KeyPress.
      e.Handled = this.ctrl.txtSinDecimales_KeyPress(sender, e);
    }

    /// <summary>
    /// The supplement code is stored exactly as typed. Digits are enforced only through
    /// ctrl.txtSinDecimales_KeyPress.
    /// </summary>
    private void txtCodeValue_TextChanged(object sender, EventArgs e) {
      // Only a TextBoxCustomize sender is copied into obj.
      if (!(sender is TextBoxCustomize))
        return;
      this.obj.SupplementCode = ((System.Windows.Forms.Control) sender).Text;
    }

    private void txtTextISBN_TextChanged(object sender, EventArgs e) {
      // The ISBN text is stored exactly as typed, with no key filter on this box.
      this.obj.TextISBN = this.txtTextISBN.Text;
    }

    private void picDisplayLightMarginIndicator_Click(object sender, EventArgs e) {
      // The designer starts this tag at "off", so the first click turns the indicator on unless
      // MostrarControlesISBN has already set the tag from obj.
      if (this.picDisplayLightMarginIndicator.Tag.Equals("off")) {
        this.picDisplayLightMarginIndicator.Tag = "on";
        this.picDisplayLightMarginIndicator.BackgroundImage = Resources.switch_ok;
        this.obj.DisplayLightMarginIndicator = true;
      }
      else {
        this.picDisplayLightMarginIndicator.Tag = "off";
        this.picDisplayLightMarginIndicator.BackgroundImage = Resources.switch_x;
        this.obj.DisplayLightMarginIndicator = false;
      }
    }

    /// <summary>
    /// components is disposed only on an explicit Dispose. The base call disposes the child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and places every child control and subscribes the handlers, so it must run before
    /// anything touches a control. At run time llenarCombos replaces the designer items of the
    /// code-page, error-level and QR encoding combos. The visibility methods and setParameters
    /// override many of the Visible and Location values set here.
    /// </summary>
    private void InitializeComponent() {
      this.pnlLineListaFuentes = new Panel();
      this.lblHumanReadable = new Label();
      this.lblCheckDigit = new Label();
      this.lblBearerStyle = new Label();
      this.lblAutoChecksum = new Label();
      this.picChecksum = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
      this.pnlLineCheckDigit = new Panel();
      this.pnlQuietZoneLine = new Panel();
      this.lblQuietZone = new Label();
      this.pnlBearerWidth = new Panel();
      this.lblBearerWidth = new Label();
      this.panel3 = new Panel();
      this.lblQRCodeErrorLevel = new Label();
      this.panel4 = new Panel();
      this.lblQRCodeEncoding = new Label();
      this.panel5 = new Panel();
      this.lblDatamatrixEncoding = new Label();
      this.pnlRatioLine = new Panel();
      this.lblRatio = new Label();
      this.panelCodePage = new Panel();
      this.lblCodePage = new Label();
      this.lneBarWidthOffset = new Panel();
      this.lblBarWidthOffset = new Label();
      this.lblMedidaQuietZone = new Label();
      this.lblMedidaBearerBarWidth = new Label();
      this.lblStarStopChar = new Label();
      this.picStarStopChar = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
      this.ddlCodepage = new ComboBoxCustomize();
      this.txtRatio = new TextBoxCustomize();
      this.ddlDatamatrixEncoding = new ComboBoxCustomize();
      this.ddlQREncoding = new ComboBoxCustomize();
      this.ddlQRErrorLevel = new ComboBoxCustomize();
      this.ddlBearerBarStyle = new ComboBoxCustomize();
      this.txtBearerBarWidth = new TextBoxCustomize();
      this.txtQuietZone = new TextBoxCustomize();
      this.cmbDatamatrixSize = new ComboBoxCustomize();
      this.lbltitleSizeDatamatrix = new Label();
      this.pnlBearerStyle = new Panel();
      this.pnlLineDatamatrixSize = new Panel();
      this.lblDisplayLightMarginIndicator = new Label();
      this.picDisplayLightMarginIndicator = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
      this.txtTextISBN = new TextBoxCustomize();
      this.pnlTextISBN = new Panel();
      this.lblTextISBN = new Label();
      this.cmbSupplement = new ComboBoxCustomize();
      this.pnlSupplement = new Panel();
      this.lblSupplement = new Label();
      this.txtCodeValue = new TextBoxCustomize();
      this.pnlCodeValue = new Panel();
      this.lblCodeValue = new Label();
      this.textBoxBarWidthOffset = new TextBoxCustomize();
      this.lblMedidaBarWidth = new Label();
      ((System.ComponentModel.ISupportInitialize) this.picChecksum).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.picStarStopChar).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this.picDisplayLightMarginIndicator).BeginInit();
      this.SuspendLayout();
      this.pnlLineListaFuentes.BackColor = Color.DarkGray;
      this.pnlLineListaFuentes.Location = new Point(27, 37);
      this.pnlLineListaFuentes.Margin = new Padding(4);
      this.pnlLineListaFuentes.Name = "pnlLineListaFuentes";
      this.pnlLineListaFuentes.Size = new Size(880, 1);
      this.pnlLineListaFuentes.TabIndex = 234;
      this.lblHumanReadable.AutoSize = true;
      this.lblHumanReadable.Font = new Font("Arial", 12f, FontStyle.Bold);
      this.lblHumanReadable.ForeColor = Color.FromArgb(0, 32, 91);
      this.lblHumanReadable.Location = new Point(27, 12);
      this.lblHumanReadable.Margin = new Padding(4, 0, 4, 0);
      this.lblHumanReadable.Name = "lblHumanReadable";
      this.lblHumanReadable.Size = new Size(317, 24);
      this.lblHumanReadable.TabIndex = 233;
      this.lblHumanReadable.Text = "ADVANCED BARCODE OPTIONS";
      this.lblCheckDigit.Anchor = AnchorStyles.None;
      this.lblCheckDigit.AutoSize = true;
      this.lblCheckDigit.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblCheckDigit.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblCheckDigit.Location = new Point(27, 382);
      this.lblCheckDigit.Margin = new Padding(4, 0, 4, 0);
      this.lblCheckDigit.Name = "lblCheckDigit";
      this.lblCheckDigit.Size = new Size(107, 23);
      this.lblCheckDigit.TabIndex = 238;
      this.lblCheckDigit.Text = "Check digit";
      this.lblCheckDigit.Visible = false;
      this.lblBearerStyle.Anchor = AnchorStyles.None;
      this.lblBearerStyle.AutoSize = true;
      this.lblBearerStyle.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblBearerStyle.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblBearerStyle.Location = new Point(27, 123);
      this.lblBearerStyle.Margin = new Padding(4, 0, 4, 0);
      this.lblBearerStyle.Name = "lblBearerStyle";
      this.lblBearerStyle.Size = new Size(157, 23);
      this.lblBearerStyle.TabIndex = 250;
      this.lblBearerStyle.Text = "Bearer Bar Style";
      this.lblAutoChecksum.Anchor = AnchorStyles.None;
      this.lblAutoChecksum.AutoSize = true;
      this.lblAutoChecksum.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblAutoChecksum.ForeColor = Color.FromArgb(0, 32, 91);
      this.lblAutoChecksum.Location = new Point(27, 430);
      this.lblAutoChecksum.Margin = new Padding(4, 0, 4, 0);
      this.lblAutoChecksum.Name = "lblAutoChecksum";
      this.lblAutoChecksum.Size = new Size(243, 23);
      this.lblAutoChecksum.TabIndex = 259;
      this.lblAutoChecksum.Text = "Auto calculated check digit";
      this.lblAutoChecksum.Visible = false;
      this.picChecksum.Anchor = AnchorStyles.None;
      this.picChecksum.BackgroundImage = (Image) Resources.switch_x;
      this.picChecksum.BackgroundImageLayout = ImageLayout.Zoom;
      this.picChecksum.Location = new Point(292, 416);
      this.picChecksum.Margin = new Padding(4);
      this.picChecksum.Name = "picChecksum";
      this.picChecksum.Size = new Size(107, 49);
      this.picChecksum.SizeMode = PictureBoxSizeMode.Zoom;
      this.picChecksum.TabIndex = 247;
      this.picChecksum.TabStop = false;
      this.picChecksum.Visible = false;
      this.picChecksum.Click += new EventHandler(this.picChecksum_Click);
      this.pnlLineCheckDigit.BackColor = Color.DarkGray;
      this.pnlLineCheckDigit.Location = new Point(25, 407);
      this.pnlLineCheckDigit.Margin = new Padding(4);
      this.pnlLineCheckDigit.Name = "pnlLineCheckDigit";
      this.pnlLineCheckDigit.Size = new Size(375, 1);
      this.pnlLineCheckDigit.TabIndex = 268;
      this.pnlLineCheckDigit.Visible = false;
      this.pnlQuietZoneLine.BackColor = Color.DarkGray;
      this.pnlQuietZoneLine.Location = new Point(27, 76);
      this.pnlQuietZoneLine.Margin = new Padding(4);
      this.pnlQuietZoneLine.Name = "pnlQuietZoneLine";
      this.pnlQuietZoneLine.Size = new Size(320, 1);
      this.pnlQuietZoneLine.TabIndex = 269;
      this.lblQuietZone.Anchor = AnchorStyles.None;
      this.lblQuietZone.AutoSize = true;
      this.lblQuietZone.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblQuietZone.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblQuietZone.Location = new Point(27, 49);
      this.lblQuietZone.Margin = new Padding(4, 0, 4, 0);
      this.lblQuietZone.Name = "lblQuietZone";
      this.lblQuietZone.Size = new Size(107, 23);
      this.lblQuietZone.TabIndex = 270;
      this.lblQuietZone.Text = "Quiet Zone";
      this.pnlBearerWidth.BackColor = Color.DarkGray;
      this.pnlBearerWidth.Location = new Point(520, 150);
      this.pnlBearerWidth.Margin = new Padding(4);
      this.pnlBearerWidth.Name = "pnlBearerWidth";
      this.pnlBearerWidth.Size = new Size(320, 1);
      this.pnlBearerWidth.TabIndex = 272;
      this.lblBearerWidth.Anchor = AnchorStyles.None;
      this.lblBearerWidth.AutoSize = true;
      this.lblBearerWidth.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblBearerWidth.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblBearerWidth.Location = new Point(520, 123);
      this.lblBearerWidth.Margin = new Padding(4, 0, 4, 0);
      this.lblBearerWidth.Name = "lblBearerWidth";
      this.lblBearerWidth.Size = new Size(163, 23);
      this.lblBearerWidth.TabIndex = 273;
      this.lblBearerWidth.Text = "Bearer Bar Width";
      this.panel3.BackColor = Color.DarkGray;
      this.panel3.Location = new Point(520, 236);
      this.panel3.Margin = new Padding(4);
      this.panel3.Name = "panel3";
      this.panel3.Size = new Size(320, 1);
      this.panel3.TabIndex = 276;
      this.lblQRCodeErrorLevel.Anchor = AnchorStyles.None;
      this.lblQRCodeErrorLevel.AutoSize = true;
      this.lblQRCodeErrorLevel.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblQRCodeErrorLevel.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblQRCodeErrorLevel.Location = new Point(520, 209);
      this.lblQRCodeErrorLevel.Margin = new Padding(4, 0, 4, 0);
      this.lblQRCodeErrorLevel.Name = "lblQRCodeErrorLevel";
      this.lblQRCodeErrorLevel.Size = new Size(196, 23);
      this.lblQRCodeErrorLevel.TabIndex = 277;
      this.lblQRCodeErrorLevel.Text = "QR Code Error Level";
      this.panel4.BackColor = Color.DarkGray;
      this.panel4.Location = new Point(27, 236);
      this.panel4.Margin = new Padding(4);
      this.panel4.Name = "panel4";
      this.panel4.Size = new Size(320, 1);
      this.panel4.TabIndex = 279;
      this.lblQRCodeEncoding.Anchor = AnchorStyles.None;
      this.lblQRCodeEncoding.AutoSize = true;
      this.lblQRCodeEncoding.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblQRCodeEncoding.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblQRCodeEncoding.Location = new Point(27, 209);
      this.lblQRCodeEncoding.Margin = new Padding(4, 0, 4, 0);
      this.lblQRCodeEncoding.Name = "lblQRCodeEncoding";
      this.lblQRCodeEncoding.Size = new Size(179, 23);
      this.lblQRCodeEncoding.TabIndex = 280;
      this.lblQRCodeEncoding.Text = "QR Code Encoding";
      this.panel5.BackColor = Color.DarkGray;
      this.panel5.Location = new Point(27, 236);
      this.panel5.Margin = new Padding(4);
      this.panel5.Name = "panel5";
      this.panel5.Size = new Size(320, 1);
      this.panel5.TabIndex = 285;
      this.lblDatamatrixEncoding.Anchor = AnchorStyles.None;
      this.lblDatamatrixEncoding.AutoSize = true;
      this.lblDatamatrixEncoding.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblDatamatrixEncoding.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblDatamatrixEncoding.Location = new Point(27, 209);
      this.lblDatamatrixEncoding.Margin = new Padding(4, 0, 4, 0);
      this.lblDatamatrixEncoding.Name = "lblDatamatrixEncoding";
      this.lblDatamatrixEncoding.Size = new Size(191, 23);
      this.lblDatamatrixEncoding.TabIndex = 286;
      this.lblDatamatrixEncoding.Text = "Datamatrix Encoding";
      this.pnlRatioLine.BackColor = Color.DarkGray;
      this.pnlRatioLine.Location = new Point(520, 76);
      this.pnlRatioLine.Margin = new Padding(4);
      this.pnlRatioLine.Name = "pnlRatioLine";
      this.pnlRatioLine.Size = new Size(320, 1);
      this.pnlRatioLine.TabIndex = 288;
      this.lblRatio.Anchor = AnchorStyles.None;
      this.lblRatio.AutoSize = true;
      this.lblRatio.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblRatio.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblRatio.Location = new Point(520, 49);
      this.lblRatio.Margin = new Padding(4, 0, 4, 0);
      this.lblRatio.Name = "lblRatio";
      this.lblRatio.Size = new Size(56, 23);
      this.lblRatio.TabIndex = 289;
      this.lblRatio.Text = "Ratio";
      this.panelCodePage.BackColor = Color.DarkGray;
      this.panelCodePage.Location = new Point(27, 320);
      this.panelCodePage.Margin = new Padding(4);
      this.panelCodePage.Name = "panelCodePage";
      this.panelCodePage.Size = new Size(320, 1);
      this.panelCodePage.TabIndex = 292;
      this.lblCodePage.Anchor = AnchorStyles.None;
      this.lblCodePage.AutoSize = true;
      this.lblCodePage.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblCodePage.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblCodePage.Location = new Point(27, 293);
      this.lblCodePage.Margin = new Padding(4, 0, 4, 0);
      this.lblCodePage.Name = "lblCodePage";
      this.lblCodePage.Size = new Size(206, 23);
      this.lblCodePage.TabIndex = 293;
      this.lblCodePage.Text = "Convert to Code Page";
      this.lneBarWidthOffset.BackColor = Color.DarkGray;
      this.lneBarWidthOffset.Location = new Point(520, 322);
      this.lneBarWidthOffset.Margin = new Padding(4);
      this.lneBarWidthOffset.Name = "lneBarWidthOffset";
      this.lneBarWidthOffset.Size = new Size(320, 1);
      this.lneBarWidthOffset.TabIndex = 294;
      this.lblBarWidthOffset.Anchor = AnchorStyles.None;
      this.lblBarWidthOffset.AutoSize = true;
      this.lblBarWidthOffset.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblBarWidthOffset.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblBarWidthOffset.Location = new Point(520, 295);
      this.lblBarWidthOffset.Margin = new Padding(4, 0, 4, 0);
      this.lblBarWidthOffset.Name = "lblBarWidthOffset";
      this.lblBarWidthOffset.Size = new Size(149, 23);
      this.lblBarWidthOffset.TabIndex = 295;
      this.lblBarWidthOffset.Text = "Bar width offset";
      this.lblMedidaQuietZone.AutoSize = true;
      this.lblMedidaQuietZone.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblMedidaQuietZone.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblMedidaQuietZone.Location = new Point(172, 85);
      this.lblMedidaQuietZone.Margin = new Padding(4, 0, 4, 0);
      this.lblMedidaQuietZone.Name = "lblMedidaQuietZone";
      this.lblMedidaQuietZone.Size = new Size(42, 23);
      this.lblMedidaQuietZone.TabIndex = 297;
      this.lblMedidaQuietZone.Text = "mm";
      this.lblMedidaBearerBarWidth.AutoSize = true;
      this.lblMedidaBearerBarWidth.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblMedidaBearerBarWidth.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblMedidaBearerBarWidth.Location = new Point(665, 165);
      this.lblMedidaBearerBarWidth.Margin = new Padding(4, 0, 4, 0);
      this.lblMedidaBearerBarWidth.Name = "lblMedidaBearerBarWidth";
      this.lblMedidaBearerBarWidth.Size = new Size(42, 23);
      this.lblMedidaBearerBarWidth.TabIndex = 299;
      this.lblMedidaBearerBarWidth.Text = "mm";
      this.lblStarStopChar.Anchor = AnchorStyles.None;
      this.lblStarStopChar.AutoSize = true;
      this.lblStarStopChar.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblStarStopChar.ForeColor = Color.FromArgb(0, 32, 91);
      this.lblStarStopChar.Location = new Point(27, 500);
      this.lblStarStopChar.Margin = new Padding(4, 0, 4, 0);
      this.lblStarStopChar.Name = "lblStarStopChar";
      this.lblStarStopChar.Size = new Size(208, 23);
      this.lblStarStopChar.TabIndex = 301;
      this.lblStarStopChar.Text = "Display start stop char";
      this.lblStarStopChar.Visible = false;
      this.picStarStopChar.Anchor = AnchorStyles.None;
      this.picStarStopChar.BackgroundImage = (Image) Resources.switch_x;
      this.picStarStopChar.BackgroundImageLayout = ImageLayout.Zoom;
      this.picStarStopChar.Location = new Point(292, 486);
      this.picStarStopChar.Margin = new Padding(4);
      this.picStarStopChar.Name = "picStarStopChar";
      this.picStarStopChar.Size = new Size(107, 49);
      this.picStarStopChar.SizeMode = PictureBoxSizeMode.Zoom;
      this.picStarStopChar.TabIndex = 300;
      this.picStarStopChar.TabStop = false;
      this.picStarStopChar.Tag = (object) "false";
      this.picStarStopChar.Visible = false;
      this.picStarStopChar.Click += new EventHandler(this.picStarStopChar_Click);
      this.ddlCodepage.DrawMode = DrawMode.OwnerDrawVariable;
      this.ddlCodepage.DropDownStyle = ComboBoxStyle.DropDownList;
      this.ddlCodepage.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.ddlCodepage.ForeColor = Color.FromArgb(58, 58, 58);
      this.ddlCodepage.FormattingEnabled = true;
      this.ddlCodepage.Items.AddRange(new object[] { "L", "M", "Q", "H" });
      this.ddlCodepage.Location = new Point(31, 338);
      this.ddlCodepage.Margin = new Padding(4);
      this.ddlCodepage.Name = "ddlCodepage";
      this.ddlCodepage.Size = new Size(315, 31);
      this.ddlCodepage.TabIndex = 291;
      this.ddlCodepage.SelectedIndexChanged += new EventHandler(this.ddlCodepage_SelectedIndexChanged);
      this.txtRatio.BorderStyle = BorderStyle.None;
      this.txtRatio.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtRatio.ForeColor = Color.FromArgb(58, 58, 58);
      this.txtRatio.Location = new Point(524, 85);
      this.txtRatio.Margin = new Padding(4);
      this.txtRatio.Name = "txtRatio";
      this.txtRatio.Size = new Size(133, 23);
      this.txtRatio.TabIndex = 290;
      this.txtRatio.TextAlign = HorizontalAlignment.Center;
      this.txtRatio.TextChanged += new EventHandler(this.txtRatio_TextChanged);
      this.txtRatio.KeyPress += new KeyPressEventHandler(this.txtRatio_KeyPress);
      this.ddlDatamatrixEncoding.DrawMode = DrawMode.OwnerDrawVariable;
      this.ddlDatamatrixEncoding.DropDownStyle = ComboBoxStyle.DropDownList;
      this.ddlDatamatrixEncoding.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.ddlDatamatrixEncoding.ForeColor = Color.FromArgb(58, 58, 58);
      this.ddlDatamatrixEncoding.FormattingEnabled = true;
      this.ddlDatamatrixEncoding.Items.AddRange(new object[] { "Auto" });
      this.ddlDatamatrixEncoding.Location = new Point(31, 252);
      this.ddlDatamatrixEncoding.Margin = new Padding(4);
      this.ddlDatamatrixEncoding.Name = "ddlDatamatrixEncoding";
      this.ddlDatamatrixEncoding.Size = new Size(197, 31);
      this.ddlDatamatrixEncoding.TabIndex = 287;
      this.ddlQREncoding.DrawMode = DrawMode.OwnerDrawVariable;
      this.ddlQREncoding.DropDownStyle = ComboBoxStyle.DropDownList;
      this.ddlQREncoding.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.ddlQREncoding.FormattingEnabled = true;
      this.ddlQREncoding.Items.AddRange(new object[] { "Auto", "Numeric", "Kanji", "AlphaNumeric", "Byte" });
      this.ddlQREncoding.Location = new Point(31, 252);
      this.ddlQREncoding.Margin = new Padding(4);
      this.ddlQREncoding.Name = "ddlQREncoding";
      this.ddlQREncoding.Size = new Size(197, 31);
      this.ddlQREncoding.TabIndex = 281;
      this.ddlQREncoding.SelectedIndexChanged += new EventHandler(this.ddlQREncoding_SelectedIndexChanged);
      this.ddlQRErrorLevel.DrawMode = DrawMode.OwnerDrawVariable;
      this.ddlQRErrorLevel.DropDownStyle = ComboBoxStyle.DropDownList;
      this.ddlQRErrorLevel.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.ddlQRErrorLevel.ForeColor = Color.FromArgb(58, 58, 58);
      this.ddlQRErrorLevel.FormattingEnabled = true;
      this.ddlQRErrorLevel.Items.AddRange(new object[] { "L", "M", "Q", "H" });
      this.ddlQRErrorLevel.Location = new Point(524, 252);
      this.ddlQRErrorLevel.Margin = new Padding(4);
      this.ddlQRErrorLevel.Name = "ddlQRErrorLevel";
      this.ddlQRErrorLevel.Size = new Size(311, 31);
      this.ddlQRErrorLevel.TabIndex = 278;
      this.ddlQRErrorLevel.SelectedIndexChanged += new EventHandler(this.ddlQRErrorLevel_SelectedIndexChanged);
      this.ddlBearerBarStyle.DrawMode = DrawMode.OwnerDrawVariable;
      this.ddlBearerBarStyle.DropDownStyle = ComboBoxStyle.DropDownList;
      this.ddlBearerBarStyle.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.ddlBearerBarStyle.ForeColor = Color.FromArgb(58, 58, 58);
      this.ddlBearerBarStyle.FormattingEnabled = true;
      this.ddlBearerBarStyle.Location = new Point(31, 166);
      this.ddlBearerBarStyle.Margin = new Padding(4);
      this.ddlBearerBarStyle.Name = "ddlBearerBarStyle";
      this.ddlBearerBarStyle.Size = new Size(197, 31);
      this.ddlBearerBarStyle.TabIndex = 275;
      this.ddlBearerBarStyle.SelectedIndexChanged += new EventHandler(this.ddlBearerBarStyle_SelectedIndexChanged);
      this.txtBearerBarWidth.BorderStyle = BorderStyle.None;
      this.txtBearerBarWidth.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtBearerBarWidth.ForeColor = Color.FromArgb(58, 58, 58);
      this.txtBearerBarWidth.Location = new Point(524, 165);
      this.txtBearerBarWidth.Margin = new Padding(4);
      this.txtBearerBarWidth.Name = "txtBearerBarWidth";
      this.txtBearerBarWidth.Size = new Size(133, 23);
      this.txtBearerBarWidth.TabIndex = 274;
      this.txtBearerBarWidth.TextAlign = HorizontalAlignment.Center;
      this.txtBearerBarWidth.TextChanged += new EventHandler(this.txtBearerBarWidth_TextChanged);
      this.txtBearerBarWidth.KeyPress += new KeyPressEventHandler(this.txtBearerBarWidth_KeyPress);
      this.txtQuietZone.BorderStyle = BorderStyle.None;
      this.txtQuietZone.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtQuietZone.ForeColor = Color.FromArgb(58, 58, 58);
      this.txtQuietZone.Location = new Point(31, 85);
      this.txtQuietZone.Margin = new Padding(4);
      this.txtQuietZone.Name = "txtQuietZone";
      this.txtQuietZone.Size = new Size(133, 23);
      this.txtQuietZone.TabIndex = 271;
      this.txtQuietZone.TextAlign = HorizontalAlignment.Center;
      this.txtQuietZone.TextChanged += new EventHandler(this.txtQuietZone_TextChanged);
      this.txtQuietZone.KeyPress += new KeyPressEventHandler(this.txtQuietZone_KeyPress);
      this.cmbDatamatrixSize.DrawMode = DrawMode.OwnerDrawVariable;
      this.cmbDatamatrixSize.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbDatamatrixSize.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbDatamatrixSize.ForeColor = Color.FromArgb(58, 58, 58);
      this.cmbDatamatrixSize.FormattingEnabled = true;
      this.cmbDatamatrixSize.Location = new Point(31, 166);
      this.cmbDatamatrixSize.Margin = new Padding(4);
      this.cmbDatamatrixSize.Name = "cmbDatamatrixSize";
      this.cmbDatamatrixSize.Size = new Size(200, 31);
      this.cmbDatamatrixSize.TabIndex = 302;
      this.cmbDatamatrixSize.SelectedIndexChanged += new EventHandler(this.cmbDatamatrixSize_SelectedIndexChanged);
      this.lbltitleSizeDatamatrix.Anchor = AnchorStyles.None;
      this.lbltitleSizeDatamatrix.AutoSize = true;
      this.lbltitleSizeDatamatrix.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lbltitleSizeDatamatrix.ForeColor = Color.FromArgb(58, 58, 58);
      this.lbltitleSizeDatamatrix.Location = new Point(28, 123);
      this.lbltitleSizeDatamatrix.Margin = new Padding(4, 0, 4, 0);
      this.lbltitleSizeDatamatrix.Name = "lbltitleSizeDatamatrix";
      this.lbltitleSizeDatamatrix.Size = new Size(47, 23);
      this.lbltitleSizeDatamatrix.TabIndex = 303;
      this.lbltitleSizeDatamatrix.Text = "Size";
      this.pnlBearerStyle.BackColor = Color.DarkGray;
      this.pnlBearerStyle.Location = new Point(27, 150);
      this.pnlBearerStyle.Margin = new Padding(4);
      this.pnlBearerStyle.Name = "pnlBearerStyle";
      this.pnlBearerStyle.Size = new Size(320, 1);
      this.pnlBearerStyle.TabIndex = 249;
      this.pnlLineDatamatrixSize.BackColor = Color.DarkGray;
      this.pnlLineDatamatrixSize.Location = new Point(28, 149);
      this.pnlLineDatamatrixSize.Margin = new Padding(4);
      this.pnlLineDatamatrixSize.Name = "pnlLineDatamatrixSize";
      this.pnlLineDatamatrixSize.Size = new Size(320, 1);
      this.pnlLineDatamatrixSize.TabIndex = 304;
      this.lblDisplayLightMarginIndicator.Anchor = AnchorStyles.None;
      this.lblDisplayLightMarginIndicator.AutoSize = true;
      this.lblDisplayLightMarginIndicator.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblDisplayLightMarginIndicator.ForeColor = Color.FromArgb(0, 32, 91);
      this.lblDisplayLightMarginIndicator.Location = new Point(444, 430);
      this.lblDisplayLightMarginIndicator.Margin = new Padding(4, 0, 4, 0);
      this.lblDisplayLightMarginIndicator.Name = "lblDisplayLightMarginIndicator";
      this.lblDisplayLightMarginIndicator.Size = new Size(260, 23);
      this.lblDisplayLightMarginIndicator.TabIndex = 306;
      this.lblDisplayLightMarginIndicator.Text = "Display light margin indicator";
      this.lblDisplayLightMarginIndicator.Visible = false;
      this.picDisplayLightMarginIndicator.Anchor = AnchorStyles.None;
      this.picDisplayLightMarginIndicator.BackgroundImage = (Image) Resources.switch_x;
      this.picDisplayLightMarginIndicator.BackgroundImageLayout = ImageLayout.Zoom;
      this.picDisplayLightMarginIndicator.Location = new Point(729, 416);
      this.picDisplayLightMarginIndicator.Margin = new Padding(4);
      this.picDisplayLightMarginIndicator.Name = "picDisplayLightMarginIndicator";
      this.picDisplayLightMarginIndicator.Size = new Size(107, 49);
      this.picDisplayLightMarginIndicator.SizeMode = PictureBoxSizeMode.Zoom;
      this.picDisplayLightMarginIndicator.TabIndex = 305;
      this.picDisplayLightMarginIndicator.TabStop = false;
      this.picDisplayLightMarginIndicator.Tag = (object) "off";
      this.picDisplayLightMarginIndicator.Visible = false;
      this.picDisplayLightMarginIndicator.Click += new EventHandler(this.picDisplayLightMarginIndicator_Click);
      this.txtTextISBN.BorderStyle = BorderStyle.None;
      this.txtTextISBN.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtTextISBN.ForeColor = Color.FromArgb(58, 58, 58);
      this.txtTextISBN.Location = new Point(524, 256);
      this.txtTextISBN.Margin = new Padding(4);
      this.txtTextISBN.Name = "txtTextISBN";
      this.txtTextISBN.Size = new Size(316, 23);
      this.txtTextISBN.TabIndex = 309;
      this.txtTextISBN.TextAlign = HorizontalAlignment.Center;
      this.txtTextISBN.TextChanged += new EventHandler(this.txtTextISBN_TextChanged);
      this.pnlTextISBN.BackColor = Color.DarkGray;
      this.pnlTextISBN.Location = new Point(523, 236);
      this.pnlTextISBN.Margin = new Padding(4);
      this.pnlTextISBN.Name = "pnlTextISBN";
      this.pnlTextISBN.Size = new Size(320, 1);
      this.pnlTextISBN.TabIndex = 307;
      this.lblTextISBN.Anchor = AnchorStyles.None;
      this.lblTextISBN.AutoSize = true;
      this.lblTextISBN.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblTextISBN.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblTextISBN.Location = new Point(524, 210);
      this.lblTextISBN.Margin = new Padding(4, 0, 4, 0);
      this.lblTextISBN.Name = "lblTextISBN";
      this.lblTextISBN.Size = new Size(97, 23);
      this.lblTextISBN.TabIndex = 308;
      this.lblTextISBN.Text = "Text ISBN";
      this.cmbSupplement.DrawMode = DrawMode.OwnerDrawVariable;
      this.cmbSupplement.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cmbSupplement.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.cmbSupplement.ForeColor = Color.FromArgb(58, 58, 58);
      this.cmbSupplement.FormattingEnabled = true;
      this.cmbSupplement.Items.AddRange(new object[] { "None", "Digits2", "Digits5" });
      this.cmbSupplement.Location = new Point(31, 166);
      this.cmbSupplement.Margin = new Padding(4);
      this.cmbSupplement.Name = "cmbSupplement";
      this.cmbSupplement.Size = new Size(311, 31);
      this.cmbSupplement.TabIndex = 312;
      this.cmbSupplement.SelectedIndexChanged += new EventHandler(this.cmbSupplement_SelectedIndexChanged);
      this.pnlSupplement.BackColor = Color.DarkGray;
      this.pnlSupplement.Location = new Point(27, 150);
      this.pnlSupplement.Margin = new Padding(4);
      this.pnlSupplement.Name = "pnlSupplement";
      this.pnlSupplement.Size = new Size(320, 1);
      this.pnlSupplement.TabIndex = 310;
      this.lblSupplement.Anchor = AnchorStyles.None;
      this.lblSupplement.AutoSize = true;
      this.lblSupplement.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblSupplement.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblSupplement.Location = new Point(27, 123);
      this.lblSupplement.Margin = new Padding(4, 0, 4, 0);
      this.lblSupplement.Name = "lblSupplement";
      this.lblSupplement.Size = new Size(113, 23);
      this.lblSupplement.TabIndex = 311;
      this.lblSupplement.Text = "Supplement";
      this.txtCodeValue.BorderStyle = BorderStyle.None;
      this.txtCodeValue.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.txtCodeValue.ForeColor = Color.FromArgb(58, 58, 58);
      this.txtCodeValue.Location = new Point(523, 165);
      this.txtCodeValue.Margin = new Padding(4);
      this.txtCodeValue.Name = "txtCodeValue";
      this.txtCodeValue.Size = new Size(316, 23);
      this.txtCodeValue.TabIndex = 315;
      this.txtCodeValue.TextAlign = HorizontalAlignment.Center;
      this.txtCodeValue.TextChanged += new EventHandler(this.txtCodeValue_TextChanged);
      this.txtCodeValue.KeyPress += new KeyPressEventHandler(this.txtCodeValue_KeyPress);
      this.pnlCodeValue.BackColor = Color.DarkGray;
      this.pnlCodeValue.Location = new Point(519, 150);
      this.pnlCodeValue.Margin = new Padding(4);
      this.pnlCodeValue.Name = "pnlCodeValue";
      this.pnlCodeValue.Size = new Size(320, 1);
      this.pnlCodeValue.TabIndex = 313;
      this.lblCodeValue.Anchor = AnchorStyles.None;
      this.lblCodeValue.AutoSize = true;
      this.lblCodeValue.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblCodeValue.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblCodeValue.Location = new Point(519, 123);
      this.lblCodeValue.Margin = new Padding(4, 0, 4, 0);
      this.lblCodeValue.Name = "lblCodeValue";
      this.lblCodeValue.Size = new Size(111, 23);
      this.lblCodeValue.TabIndex = 314;
      this.lblCodeValue.Text = "Code/Value";
      this.textBoxBarWidthOffset.BorderStyle = BorderStyle.None;
      this.textBoxBarWidthOffset.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.textBoxBarWidthOffset.ForeColor = Color.FromArgb(58, 58, 58);
      this.textBoxBarWidthOffset.Location = new Point(528, 340);
      this.textBoxBarWidthOffset.Margin = new Padding(4);
      this.textBoxBarWidthOffset.Name = "textBoxBarWidthOffset";
      this.textBoxBarWidthOffset.Size = new Size(133, 23);
      this.textBoxBarWidthOffset.TabIndex = 316;
      this.textBoxBarWidthOffset.TextAlign = HorizontalAlignment.Center;
      this.textBoxBarWidthOffset.TextChanged += new EventHandler(this.textBoxBarWidthOffset_TextChanged);
      this.textBoxBarWidthOffset.KeyPress += new KeyPressEventHandler(this.textBoxBarWidthOffset_KeyPress);
      this.lblMedidaBarWidth.AutoSize = true;
      this.lblMedidaBarWidth.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.lblMedidaBarWidth.ForeColor = Color.FromArgb(58, 58, 58);
      this.lblMedidaBarWidth.Location = new Point(669, 340);
      this.lblMedidaBarWidth.Margin = new Padding(4, 0, 4, 0);
      this.lblMedidaBarWidth.Name = "lblMedidaBarWidth";
      this.lblMedidaBarWidth.Size = new Size(48, 23);
      this.lblMedidaBarWidth.TabIndex = 317;
      this.lblMedidaBarWidth.Text = "dots";
      this.AutoScaleDimensions = new SizeF(8f, 16f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = Color.FromArgb(249, 249, 249);
      this.Controls.Add(this.lblMedidaBarWidth);
      this.Controls.Add(this.textBoxBarWidthOffset);
      this.Controls.Add(this.txtCodeValue);
      this.Controls.Add(this.pnlCodeValue);
      this.Controls.Add(this.lblCodeValue);
      this.Controls.Add(this.cmbSupplement);
      this.Controls.Add(this.pnlSupplement);
      this.Controls.Add(this.lblSupplement);
      this.Controls.Add(this.txtTextISBN);
      this.Controls.Add(this.pnlTextISBN);
      this.Controls.Add(this.lblTextISBN);
      this.Controls.Add(this.lblDisplayLightMarginIndicator);
      this.Controls.Add(this.picDisplayLightMarginIndicator);
      this.Controls.Add(this.pnlLineDatamatrixSize);
      this.Controls.Add(this.lbltitleSizeDatamatrix);
      this.Controls.Add(this.cmbDatamatrixSize);
      this.Controls.Add(this.lblStarStopChar);
      this.Controls.Add(this.picStarStopChar);
      this.Controls.Add(this.lblMedidaBearerBarWidth);
      this.Controls.Add(this.lblMedidaQuietZone);
      this.Controls.Add(this.lneBarWidthOffset);
      this.Controls.Add(this.lblBarWidthOffset);
      this.Controls.Add(this.panelCodePage);
      this.Controls.Add(this.lblCodePage);
      this.Controls.Add(this.ddlCodepage);
      this.Controls.Add(this.txtRatio);
      this.Controls.Add(this.pnlRatioLine);
      this.Controls.Add(this.lblRatio);
      this.Controls.Add(this.ddlDatamatrixEncoding);
      this.Controls.Add(this.panel5);
      this.Controls.Add(this.lblDatamatrixEncoding);
      this.Controls.Add(this.ddlQREncoding);
      this.Controls.Add(this.panel4);
      this.Controls.Add(this.lblQRCodeEncoding);
      this.Controls.Add(this.ddlQRErrorLevel);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.lblQRCodeErrorLevel);
      this.Controls.Add(this.ddlBearerBarStyle);
      this.Controls.Add(this.txtBearerBarWidth);
      this.Controls.Add(this.pnlBearerWidth);
      this.Controls.Add(this.lblBearerWidth);
      this.Controls.Add(this.txtQuietZone);
      this.Controls.Add(this.pnlQuietZoneLine);
      this.Controls.Add(this.lblQuietZone);
      this.Controls.Add(this.pnlLineCheckDigit);
      this.Controls.Add(this.lblAutoChecksum);
      this.Controls.Add(this.pnlBearerStyle);
      this.Controls.Add(this.lblBearerStyle);
      this.Controls.Add(this.picChecksum);
      this.Controls.Add(this.lblCheckDigit);
      this.Controls.Add(this.pnlLineListaFuentes);
      this.Controls.Add(this.lblHumanReadable);
      this.Margin = new Padding(4);
      this.Name = "pnlBarcodeAdvanced";
      this.Size = new Size(913, 581);
      ((System.ComponentModel.ISupportInitialize) this.picChecksum).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.picStarStopChar).EndInit();
      ((System.ComponentModel.ISupportInitialize) this.picDisplayLightMarginIndicator).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

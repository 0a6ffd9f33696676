/*
 * Edits the text style of one label field in a WinForms panel: font, size, spacing, width, bold,
 * italic, underline, inverted, alignment, multiline, auto size and whether the text goes out as a
 * fixed image. The constructor takes the field object, the shared ctrlPrincipal and a field type.
 * It then chains steps that pick the font source, fill lstFonts, copy the object's values into the
 * controls and hide controls by machine and field type, and each later step may override
 * visibility set by an earlier one. Toggle state lives in the picture boxes' Tag strings "on" and
 * "off". Most handlers end in PonerValoresEnLasPropiedades, which copies the control state into
 * the public p* properties and redraws the preview through cambiarTexto. The flag
 * ctrl.mostrarPrinterFonts is shared with ctrlPrincipal: the font-type combo writes it and
 * CargarFuentesHR reads it to choose printer or graphic fonts.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Control.ColorComboBox;
using BRIRITOR.Editor.Control.ColoresTextBox;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties;
using BRIRITOR.Editor.Interface.Desktop.Keyboards;
using FontStyle = System.Drawing.FontStyle;
using Resources = BRIRITOR.Editor.Interface.Desktop.Properties.Resources;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties
{
  /// <summary>
  /// Settings panel for the text style of one label field. It reads a BaseObject on construction
  /// and exposes the chosen values through the p* properties, kept in step with the controls by
  /// PonerValoresEnLasPropiedades. The options and layout shown depend on printer type and field
  /// type.
  /// </summary>
  public class pnlTextFix : UserControl
  {
    /// <summary>
    /// Logger named "DesignerLog". CargarTodasFuentes writes the object's font to it, and on
    /// machines outside the TJX/TIJ name test it also writes one line per installed family.
    /// </summary>
    private static readonly ILog Log = LogManager.GetLogger("DesignerLog");
    /// <summary>
    /// Copied once from the constructor argument. When true, Externo mode is never entered, and the
    /// non-Externo branch ends with SiEstasEnConfiguracionEsconderSpacingyTexto.
    /// </summary>
    private bool verConfiguracion;
    /// <summary>
    /// The field being edited, cast to BaseObject in the constructor. Loaders cast it again to
    /// TextObject or a concrete subtype, and its runtime type decides which controls show.
    /// SaberSiElTextoEsMultilinea writes its Multilinea flag back to it.
    /// </summary>
    private BaseObject objeto;
    private IDictionary<string, string> dictionary;
    private ctrlPrincipal.FieldTypes fieldTypes;
    /// <summary>
    /// Fonts at these list indexes hide the style buttons when selected.
    /// </summary>
    private List<int> indexDeLasFuentesLaser = new List<int>();
    /// <summary>
    /// Owner control. It supplies machine type, printer name, translations through Traductor and
    /// the printer and graphic font lists. It also holds mostrarPrinterFonts, which this panel both
    /// reads and writes, so a change here outlives the panel.
    /// </summary>
    private ctrlPrincipal ctrl;
    private bool p;
    /// <summary>
    /// True only while the constructor runs; it suppresses the font-list reload in
    /// cmbFontType_SelectedIndexChanged.
    /// </summary>
    private bool primeraCarga = true;
    private IContainer components;
    private Panel pnlLineVistaPrevia;
    private Panel pnlLineOption;
    private Panel pnlLineTamano;
    private Panel pnlLineListaFuente;
    internal Label lblCharacterSpacing;
    internal Label lblTextValue;
    internal PictureBox picUnderline;
    internal PictureBox picNegrita;
    internal PictureBox picCursiva;
    internal Label lblFontSize;
    internal Label lblFont;
    internal Label lblFontLabel;
    private Panel pnlLineInverted;
    internal Label lblInverted;
    private PictureBox picInverted;
    private TextBoxCustomize txtValorSpacing;
    private TextBoxCustomize txtValorTextValue;
    internal Label lblSize;
    private Label lblMedidaDeSize;
    private ComboBoxCustomize cmbFontSize;
    private PictureBox picAliniacionCentro;
    private PictureBox picAlineacionIzquierda;
    private PictureBox picAlineacionDerecha;
    private PictureBox picMultiline;
    private Label lblMultilinea;
    internal Label lblWidth;
    private ComboBoxCustomize cmbWidth;
    private Label lblTantoPorciento;
    internal Label lblSendAsFixedImage;
    internal PictureBox picEnviarComoImagen;
    private Label lblAutoSize;
    private PictureBox picAuto;
    private ComboBoxCustomize cmbFontType;
    private Panel panelFont;
    private ListBox lstFonts;
    /// <summary>
    /// Whether the current font has bold and italic faces. BuscarEstilosSoportado resets both to
    /// false and raises them from font files. The Externo printer type and Externo-mode font
    /// selection force both true. CargarNegretaCursivaySubrallat loads a style as on only when its
    /// flag is set, and on Externo machines the sync hides the matching button when its flag is
    /// false.
    /// </summary>
    private bool soportaNegrita;
    private bool soportaCursiva;
    /// <summary>
    /// Style flags hold "Yes" or "No". pAlineacion holds "left", "right" or "center", or "off"
    /// before load. pWidth is an integer string between 10 and 800.
    /// </summary>
    public string pfuente { get; set; }
    public string ptext { get; set; }
    public string psize { get; set; }
    public string pspacing { get; set; }
    public string pnegrita { get; set; }
    public string pitalic { get; set; }
    public string psubrallat { get; set; }
    public string pInverted { get; set; }
    public bool pMultilinea { get; set; }
    public string pAlineacion { get; set; }
    public string pWidth { get; set; }
    public bool pMultilineaAutoSize { get; set; }
    /// <summary>
    /// The sync never recomputes this flag. Only InicializarValorComoImagen,
    /// InicializarValorComoImagenHR, CargarFuentesHR and picEnviarComoImagen_Click change it, so
    /// callers can read it at any time.
    /// </summary>
    public bool enviarComoImagenFija { get; set; }
    /// <summary>
    /// True only when the printer type is Externo and the panel is not in configuration view. It
    /// picks CargarFuentesHR over CargarTodasFuentes, keeps the preview box visible for every field
    /// type and forces the fixed-image switch visible.
    /// </summary>
    private bool esHR;
    /// <summary>
    /// Set when the font type is chosen and recomputed from cmbFontType at every sync, so its value
    /// is current only after PonerValoresEnLasPropiedades has run.
    /// </summary>
    public bool fuenteTipoGrafico;
    private Panel panelSeparador;
    /// <summary>
    /// Set at the end of the constructor: true for literal fields, false for all others. Nothing in
    /// this panel reads it.
    /// </summary>
    public bool esconderAnclajes { get; set; }

    /// <summary>
    /// objeto must be a BaseObject and ctrl.machine must be non-null, because PRINTER_TYPE is read
    /// before any other check. Both branches run the same kinds of steps in different orders.
    /// Because later steps re-hide or re-show controls, moving one call can change what the user
    /// sees.
    /// </summary>
    public pnlTextFix(
      object objeto,
      ctrlPrincipal ctrl,
      ctrlPrincipal.FieldTypes tipo,
      bool verConfiguracion = false)
    {
      // Every later step touches controls, so they must exist first.
      this.InitializeComponent();
      this.ctrl = ctrl;
      this.verConfiguracion = verConfiguracion;
      // A direct cast, so an argument that is not a BaseObject throws InvalidCastException here.
      this.objeto = (BaseObject) objeto;
      this.esHR = false;
      // Sets the literal's multiline tag before either branch. Each branch calls it again with the
      // same result, because nothing in between changes the object.
      this.CargarTagMultilinea();
      // Thermal mode applies only to thermal printers, and never in configuration view.
      if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo && !this.verConfiguracion)
        this.esHR = true;
      if (this.esHR)
      {
        this.CargarTagMultilinea();
        this.InicializarValorComoImagenHR();
        // Gives the three alignment tags non-null "off" values. It must come before
        // InitialitzarFonts, whose loaders end in PonerValoresEnLasPropiedades, and that method
        // calls ToString on these tags.
        this.AnularTodosLasAlineaciones();
        // In thermal mode the font list loads before InitialitzarFonts, from
        // ctrl.mostrarPrinterFonts as it was on entry; InicializarFuenteImpresoraHR loads it again
        // once it has set the font type.
        this.CargarFonts();
        this.InitialitzarFonts(objeto, tipo);
        // Runs after the loaders, so on TJX and Externo machines its hiding of spacing, width and
        // inverted overrides what the loaders showed.
        this.EsconderObjetosSegunMaquina();
        // Runs before SaberSiElTextoEsMultilinea, so the multiline layout measures the translated
        // preview caption when it places lblInverted.
        this.ConfigurarIdioma();
        // Comes after the loaders because it may switch the object to multiline and move the
        // preview, alignment and style controls into the multiline layout.
        this.SaberSiElTextoEsMultilinea();
      }
      else
      {
        this.CargarTagMultilinea();
        // Outside Externo mode the installed families are listed once, before InitialitzarFonts
        // tries to select the object's font by name.
        this.CargarFonts();
        this.AnularTodosLasAlineaciones();
        this.InitialitzarFonts(objeto, tipo);
        this.EsconderObjetosSegunMaquina();
        // Runs before SaberSiElTextoEsMultilinea. On a non-TJX machine, a literal that becomes
        // multiline only because its text holds a line break still loads this switch from
        // enviarComoImagenFija. EsconderNegritaYCursivaYenviarComoGrafico then hides it.
        this.InicializarValorComoImagen();
        this.ConfigurarIdioma();
        this.SaberSiElTextoEsMultilinea();
        // Last in this branch, so its sample text and hidden controls win over what the loaders
        // set.
        this.SiEstasEnConfiguracionEsconderSpacingyTexto();
      }
      // Shift fields cannot edit their text and have no multiline option.
      if (this.objeto is TextTurnoAplink)
      {
        this.txtValorTextValue.Enabled = false;
        this.lblMultilinea.Visible = false;
        this.picMultiline.Visible = false;
      }
      // This runs after both branches, so its visibility rules for the style and fixed-image
      // controls take precedence over those set above.
      this.EsconderNegritaYCursivaYenviarComoGrafico();
      if (this.objeto is TextLiteralAplink)
      {
        // Literal fields show TextOrigen in the text box instead of the text loaded earlier.
        this.txtValorTextValue.Text = (this.objeto as TextLiteralAplink).TextOrigen;
        this.esconderAnclajes = true;
      }
      else
        this.esconderAnclajes = false;
      // From here on a font-type change reloads lstFonts. A SelectedIndex set on cmbFontType
      // earlier in the constructor did not reload it.
      this.primeraCarga = false;
      this.txtValorTextValue.Focus();
    }

    /// <summary>
    /// Multiline text is never sent as a fixed image: the switch is forced off and hidden.
    /// Otherwise the switch mirrors the object's flag.
    /// </summary>
    private void InicializarValorComoImagen()
    {
      // Non-text objects keep the designer state: image switch_x, enviarComoImagenFija false and
      // Tag "false". picEnviarComoImagen_Click treats "false" as on, so the first click there
      // leaves the switch off.
      if (!(this.objeto is TextObject))
        return;
      if ((this.objeto as TextObject).Multilinea)
      {
        this.picEnviarComoImagen.Tag = "off";
        this.picEnviarComoImagen.BackgroundImage = Resources.switch_x;
        this.enviarComoImagenFija = false;
        this.picEnviarComoImagen.Visible = false;
        this.lblSendAsFixedImage.Visible = false;
      }
      else if (!(this.objeto as TextObject).enviarComoImagenFija)
      {
        this.picEnviarComoImagen.Tag = "off";
        this.picEnviarComoImagen.BackgroundImage = Resources.switch_x;
        this.enviarComoImagenFija = false;
      }
      else
      {
        this.picEnviarComoImagen.Tag = "on";
        this.picEnviarComoImagen.BackgroundImage = Resources.switch_ok;
        this.enviarComoImagenFija = true;
      }
    }

    /// <summary>
    /// In thermal mode graphic fonts are sent as a fixed image and printer fonts are not.
    /// </summary>
    private void InicializarValorComoImagenHR()
    {
      if (!this.ctrl.mostrarPrinterFonts)
        this.enviarComoImagenFija = true;
      else
        this.enviarComoImagenFija = false;
    }

    /// <summary>
    /// Sets the fixed-image switch from the machine name, then the field type, then the literal's
    /// multiline flag, and Externo mode overrides all three. For example, a multiline literal on a
    /// non-TJX machine outside Externo mode hides the switch. The name test is case-sensitive,
    /// unlike the one in CargarTodasFuentes.
    /// </summary>
    private void EsconderNegritaYCursivaYenviarComoGrafico()
    {
      // Machines whose name contains "TJX" never show the fixed-image switch. They also hide the
      // style controls for every field that is not literal.
      if (this.ctrl.machine.PMAQUINA.NAME.Contains("TJX"))
      {
        this.lblSendAsFixedImage.Visible = false;
        this.picEnviarComoImagen.Visible = false;
        if (!(this.objeto is TextLiteralAplink))
        {
          this.picNegrita.Visible = false;
          this.picUnderline.Visible = false;
          this.picCursiva.Visible = false;
          this.lblFont.Visible = false;
          this.pnlLineOption.Visible = false;
        }
      }
      else if (this.objeto is TextLiteralAplink)
      {
        if ((this.objeto as TextLiteralAplink).Multilinea)
        {
          this.lblSendAsFixedImage.Visible = false;
          this.picEnviarComoImagen.Visible = false;
        }
        else
        {
          this.lblSendAsFixedImage.Visible = true;
          this.picEnviarComoImagen.Visible = true;
        }
      }
      else
      {
        this.lblSendAsFixedImage.Visible = false;
        this.picEnviarComoImagen.Visible = false;
      }
      // In thermal mode the switch is shown regardless of the rules above. CargarFuentesHR keeps
      // it disabled.
      if (!this.esHR)
        return;
      this.lblSendAsFixedImage.Visible = true;
      this.picEnviarComoImagen.Visible = true;
    }

    /// <summary>
    /// Only literal fields are handled. The Tag string is what PonerValoresEnLasPropiedades reads
    /// back as pMultilinea.
    /// </summary>
    private void CargarTagMultilinea()
    {
      // Other field types keep the designer's switch_x image and a null Tag, which
      // PonerValoresEnLasPropiedades reads as pMultilinea false.
      if (!(this.objeto is TextLiteralAplink))
        return;
      if ((this.objeto as TextLiteralAplink).Multilinea)
      {
        this.picMultiline.Tag = "on";
        this.picMultiline.BackgroundImage = Resources.switch_ok;
      }
      else
      {
        this.picMultiline.Tag = "off";
        this.picMultiline.BackgroundImage = Resources.switch_x;
      }
    }

    /// <summary>
    /// TIJ hides spacing, multiline, width and inverted, and raises the style row. TIJLaser hides
    /// only spacing. Other machines are unchanged.
    /// </summary>
    private void EsconderObjetosSegunMaquina()
    {
      // Only TJX and Externo change anything. The TJX branch also calls SubirEstilo, which shifts
      // the style row a fixed 45 px each time, so a second call would shift it again.
      if (this.ctrl.MachineType == ctrlPrincipal.MachineTypes.TJX)
      {
        this.lblCharacterSpacing.Visible = false;
        this.txtValorSpacing.Visible = false;
        this.lblMultilinea.Visible = false;
        this.picMultiline.Visible = false;
        this.lblWidth.Visible = false;
        this.cmbWidth.Visible = false;
        this.lblTantoPorciento.Visible = false;
        this.picInverted.Visible = false;
        this.pnlLineInverted.Visible = false;
        this.lblInverted.Visible = false;
        this.SubirEstilo();
      }
      else
      {
        if (this.ctrl.MachineType != ctrlPrincipal.MachineTypes.Externo)
          return;
        this.lblCharacterSpacing.Visible = false;
        this.txtValorSpacing.Visible = false;
      }
    }

    /// <summary>
    /// Runs only in Externo mode, called from InitialitzarFonts. It shows the font-type combo and
    /// fills it with one or two translated entries, and their order fixes index 0 as printer and
    /// index 1 as graphic. Each SelectedIndex assignment raises cmbFontType_SelectedIndexChanged,
    /// which rewrites ctrl.mostrarPrinterFonts. While primeraCarga is still true that handler does
    /// not reload the list, so the final CargarFonts call does.
    /// </summary>
    private void InicializarFuenteImpresoraHR()
    {
      this.lblCharacterSpacing.Visible = false;
      this.txtValorSpacing.Visible = false;
      this.cmbFontType.Visible = true;
      this.panelSeparador.Visible = true;
      // Shift, formula, counter, variable and date/time fields get only the printer entry. Any
      // other type, such as a literal, gets both.
      if (this.objeto is TextTurnoAplink || this.objeto is TextFormulaAplink || (this.objeto is TextCounterAplink || this.objeto is TextVariableAplink) || this.objeto is TextDateTimeAplink)
      {
        this.cmbFontType.Items.Add(this.ctrl.Traductor("Frm_Prop_Font_Printer"));
        // These field types are offered printer fonts only. The shared ctrl flag is forced on so
        // the list and the fixed-image switch follow it.
        this.ctrl.mostrarPrinterFonts = true;
      }
      else
      {
        this.cmbFontType.Items.Add(this.ctrl.Traductor("Frm_Prop_Font_Printer"));
        this.cmbFontType.Items.Add(this.ctrl.Traductor("Frm_Prop_Font_Graphic"));
      }
      // The choice starts from the shared flag as it stands on entry. The first assignment moves
      // the index from -1, so the change handler always runs and writes the matching value back to
      // ctrl.mostrarPrinterFonts.
      if (this.ctrl.mostrarPrinterFonts)
      {
        this.cmbFontType.SelectedIndex = 0;
        this.fuenteTipoGrafico = false;
      }
      else
      {
        this.cmbFontType.SelectedIndex = 1;
        this.fuenteTipoGrafico = true;
      }
      // The object's own setting overrides the choice above. With one entry in cmbFontType, index
      // 1 throws and the catch leaves index 0. A non-TextObject throws on the member access and
      // the earlier choice stays.
      try
      {
        if ((this.objeto as TextObject).fuenteTipoGrafico)
          this.cmbFontType.SelectedIndex = 1;
        else
          this.cmbFontType.SelectedIndex = 0;
      }
      catch
      {
      }
      // Reloads lstFonts for the source finally chosen. CargarFuentesHR clears the list loaded
      // earlier in the constructor before refilling it.
      this.CargarFonts();
    }

    /// <summary>
    /// Moves the style heading, its line and the three style buttons up 45 px together. For
    /// example, lblFont moves from y 164 to 119.
    /// </summary>
    private void SubirEstilo()
    {
      Point location1 = this.lblFont.Location;
      location1.Y = location1.Y - 45;
      Point location2 = this.pnlLineOption.Location;
      location2.Y = location2.Y - 45;
      Point location3 = this.picCursiva.Location;
      location3.Y = location3.Y - 45;
      Point location4 = this.picNegrita.Location;
      location4.Y = location4.Y - 45;
      Point location5 = this.picUnderline.Location;
      location5.Y = location5.Y - 45;
      // Point is a struct, so each copy is changed and then assigned back. Changing Location.Y on
      // the property itself does not compile.
      this.lblFont.Location = location1;
      this.pnlLineOption.Location = location2;
      this.picNegrita.Location = location4;
      this.picCursiva.Location = location3;
      this.picUnderline.Location = location5;
    }

    /// <summary>
    /// Runs once in the constructor outside Externo mode. In Externo mode it also runs from
    /// InicializarFuenteImpresoraHR and from each user change of cmbFontType.
    /// </summary>
    private void CargarFonts()
    {
      CultureInfo cultureInfo = CultureInfo.GetCultureInfo("en-US");
      try
      {
        if (this.esHR)
          this.CargarFuentesHR();
        else
          this.CargarTodasFuentes();
      }
      catch (Exception ex)
      {
      }
      finally
      {
        // Both loaders leave the UI culture at en-US, even when loading throws. An exception
        // leaves whatever fonts were added before it.
        Thread.CurrentThread.CurrentUICulture = cultureInfo;
      }
    }

    /// <summary>
    /// Families are added in the order InstalledFontCollection returns them. seleccionarFuente
    /// later matches names exactly, so the object's font is selected only if its stored name is
    /// spelled as the family name here. A null machine or PMAQUINA skips the name test and lists
    /// every family.
    /// </summary>
    private void CargarTodasFuentes()
    {
      Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en-US");
      if (this.objeto is TextObject)
        pnlTextFix.Log.Info("[FONTS]: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "//Object font//: " + (this.objeto as TextObject).fuente);
      // Families are appended without clearing, so this must run once per panel.
      foreach (FontFamily family in new InstalledFontCollection().Families)
      {
        // On machines whose name contains TJX or TIJ (ignoring case), only fonts accepted by
        // FuenteAceptadaParaElTij are listed. Other machines list every installed family and log
        // each one.
        if (this.ctrl.machine != null && this.ctrl.machine.PMAQUINA != null && (this.ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("TJX") || this.ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("TIJ")))
        {
          string name = family.Name;
          if (!this.ctrl.FuenteAceptadaParaElTij(name, this.objeto, false))
            continue;
          this.lstFonts.Items.Add(family.Name);
        }
        else
        {
          pnlTextFix.Log.Info("[FONTS]: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "//Element name//: " + family.Name.ToString());
          this.lstFonts.Items.Add(family.Name);
        }
      }
    }

    /// <summary>
    /// Fills lstFonts from ctrl.PrinterFontsList or ctrl.GraphicFontsList and sets the fixed-image
    /// switch to match. The object must be a TextObject. Otherwise the fuente lookup throws after
    /// the list is filled, CargarFonts swallows the exception, and the switch stays enabled.
    /// </summary>
    public void CargarFuentesHR()
    {
      // The list is cleared first, so each font-type change replaces it rather than adding to it.
      this.lstFonts.Items.Clear();
      // The shared ctrl flag decides whether the list holds printer fonts or graphic fonts. The
      // object's font is reselected only if it appears in the new list.
      if (this.ctrl.mostrarPrinterFonts)
      {
        foreach (string printerFonts in this.ctrl.PrinterFontsList)
          this.lstFonts.Items.Add(printerFonts);
        this.picEnviarComoImagen.Tag = "off";
        this.picEnviarComoImagen.BackgroundImage = Resources.switch_x;
        this.enviarComoImagenFija = false;
        // Assigning SelectedItem raises lstFonts_SelectedIndexChanged, which sets pfuente and the
        // preview font, marks bold and italic as supported, and syncs.
        if (this.lstFonts.Items.Contains((this.objeto as TextObject).fuente))
          this.lstFonts.SelectedItem = (this.objeto as TextObject).fuente;
      }
      else
      {
        foreach (string graphicFonts in this.ctrl.GraphicFontsList)
          this.lstFonts.Items.Add(graphicFonts);
        this.picEnviarComoImagen.Tag = "on";
        this.picEnviarComoImagen.BackgroundImage = Resources.switch_ok;
        this.enviarComoImagenFija = true;
        if (this.lstFonts.Items.Contains((this.objeto as TextObject).fuente))
          this.lstFonts.SelectedItem = (this.objeto as TextObject).fuente;
      }
      // In thermal mode the fixed-image switch is locked to the font source. It is on for graphic
      // fonts and off for printer fonts.
      this.picEnviarComoImagen.Enabled = false;
    }

    /// <summary>
    /// All four arguments must be non-null "Yes" or "No" strings, compared without regard to case.
    /// The loaders below normalise the object's values before calling.
    /// </summary>
    public void CargarNegretaCursivaySubrallat(
      string neg,
      string cur,
      string sub,
      string inv)
    {
      // TIJLaser printers treat every font as supporting bold and italic.
      if (this.ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
      {
        this.soportaCursiva = true;
        this.soportaNegrita = true;
      }
      // The raw arguments go into the p* properties before the buttons load. Until the next sync
      // these can report "Yes" for a style whose button loads as off.
      this.pnegrita = neg;
      this.pitalic = cur;
      this.psubrallat = sub;
      this.pInverted = inv;
      // Bold and italic load as on only when the current font is marked as supporting them.
      // Otherwise they load as off whatever the object says, and the next sync reports "No".
      if (this.soportaNegrita && neg.ToUpper().Equals("YES"))
      {
        this.picNegrita.BackgroundImage = Resources.NegritaEnabled;
        this.picNegrita.Tag = "on";
      }
      else
      {
        this.picNegrita.BackgroundImage = Resources.NegritaDisabled;
        this.picNegrita.Tag = "off";
      }
      if (this.soportaCursiva && cur.ToUpper().Equals("YES"))
      {
        this.picCursiva.BackgroundImage = Resources.ItalicEnabled;
        this.picCursiva.Tag = "on";
      }
      else
      {
        this.picCursiva.BackgroundImage = Resources.ItalicDisabled;
        this.picCursiva.Tag = "off";
      }
      // Underline and inverted do not depend on font support and follow their arguments alone.
      if (sub.ToUpper().Equals("YES"))
      {
        this.picUnderline.BackgroundImage = Resources.UnderlineEnabled;
        this.picUnderline.Tag = "on";
      }
      else
      {
        this.picUnderline.BackgroundImage = Resources.UnderlineDisabled;
        this.picUnderline.Tag = "off";
      }
      if (inv.ToUpper().Equals("YES"))
      {
        this.picInverted.BackgroundImage = Resources.switch_ok;
        this.picInverted.Tag = "on";
      }
      else
      {
        this.picInverted.BackgroundImage = Resources.switch_x;
        this.picInverted.Tag = "off";
      }
    }

    /// <summary>
    /// Loader for variable and shift fields. It fills width, the style buttons, size, text, spacing
    /// and font in that order, then syncs. The styles load first because CargarValorsPanelFonts
    /// syncs, and that sync calls cambiarTexto, which needs pnegrita, pitalic and psubrallat to be
    /// non-null.
    /// </summary>
    private void CargarValoresInicialesObjetoVarFix(TextObject obj)
    {
      // Convert.ToInt32 rounds half to even. A width of 100.5 shows as 100, and 101.5 shows as
      // 102.
      this.cmbWidth.Text = Convert.ToInt32((double) obj.tamanoAnchura).ToString();
      // null, "no" or "false" in any case map to "No". Any other value maps to "Yes", including an
      // empty string.
      string neg = obj.negrita == null || obj.negrita.ToUpper().Equals("NO") || obj.negrita.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string cur = obj.cursiva == null || obj.cursiva.ToUpper().Equals("NO") || obj.cursiva.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string sub = obj.subrayado == null || obj.subrayado.ToUpper().Equals("NO") || obj.subrayado.ToUpper().Equals("FALSE") ? "No" : "Yes";
      // For inverso an empty string also maps to "No".
      string inv = obj.inverso == null || obj.inverso.ToUpper().Equals("NO") || (obj.inverso.ToUpper().Equals("FALSE") || obj.inverso == string.Empty) ? "No" : "Yes";
      this.CargarNegretaCursivaySubrallat(neg, cur, sub, inv);
      // A size of zero or less falls back to 10 here. The other loaders fall back to 2.
      string size = obj.tamano <= 0.0 ? "10" : obj.tamano.ToString();
      // Missing or empty text is replaced by the translated placeholder, so the preview is never
      // blank.
      string text = obj.text == null || obj.text == string.Empty ? this.ctrl.Traductor("Frm_Text_Fix_Insert_text") : obj.text;
      string separacion = obj.separacion.ToString();
      this.CargarValorsPanelFonts(size, text, separacion, obj.fuente);
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// Counter loader. Apart from the "2" size fallback it repeats the steps of
    /// CargarValoresInicialesObjetoVarFix.
    /// </summary>
    private void CargarValoresInicialesObjetoCounterFix(TextObject obj)
    {
      this.cmbWidth.Text = Convert.ToInt32((double) obj.tamanoAnchura).ToString();
      string neg = obj.negrita == null || obj.negrita.ToUpper().Equals("NO") || obj.negrita.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string cur = obj.cursiva == null || obj.cursiva.ToUpper().Equals("NO") || obj.cursiva.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string sub = obj.subrayado == null || obj.subrayado.ToUpper().Equals("NO") || obj.subrayado.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string inv = obj.inverso == null || obj.inverso.ToUpper().Equals("NO") || (obj.inverso.ToUpper().Equals("FALSE") || obj.inverso == string.Empty) ? "No" : "Yes";
      this.CargarNegretaCursivaySubrallat(neg, cur, sub, inv);
      string size = obj.tamano <= 0.0 ? "2" : obj.tamano.ToString();
      string text = obj.text == null || obj.text == string.Empty ? this.ctrl.Traductor("Frm_Text_Fix_Insert_text") : obj.text;
      string separacion = obj.separacion.ToString();
      this.CargarValorsPanelFonts(size, text, separacion, obj.fuente);
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// Used for fixed-text fields and also, first, for formula fields. For literals it sets the
    /// alignment from Multilinea_Alineacion before the styles load. Unlike the other loaders, an
    /// empty inverso string here maps to "Yes", because only null, "no" and "false" map to "No".
    /// </summary>
    private void CargarValoresInicialesObjetoTextFix(TextObject obj)
    {
      this.cmbWidth.Text = Convert.ToInt32((double) obj.tamanoAnchura).ToString();
      if (this.objeto is TextLiteralAplink)
      {
        this.cmbWidth.Text = Convert.ToInt32((double) obj.tamanoAnchura).ToString();
        if ((this.objeto as TextLiteralAplink).Multilinea_Alineacion != null)
        {
          // Case is ignored. A value other than left, right or center leaves the alignment tags as
          // they were and pAlineacion as the caller set it.
          switch ((this.objeto as TextLiteralAplink).Multilinea_Alineacion.ToString().ToLower())
          {
            case "left":
              this.AnularTodosLasAlineaciones();
              this.pAlineacion = "left";
              // The click handlers are called directly with null arguments; none of them reads
              // sender or e.
              this.picAlineacionIzquierda_Click(null, null);
              break;
            case "right":
              this.AnularTodosLasAlineaciones();
              this.pAlineacion = "right";
              this.picAlineacionDerecha_Click(null, null);
              break;
            case "center":
              this.AnularTodosLasAlineaciones();
              this.pAlineacion = "center";
              this.picAliniacionCentro_Click(null, null);
              break;
          }
        }
        else
        {
          // A literal with no stored alignment starts left-aligned.
          this.AnularTodosLasAlineaciones();
          this.pAlineacion = "left";
          this.picAlineacionIzquierda_Click(null, null);
        }
      }
      string neg = obj.negrita == null || obj.negrita.ToUpper().Equals("NO") || obj.negrita.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string cur = obj.cursiva == null || obj.cursiva.ToUpper().Equals("NO") || obj.cursiva.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string sub = obj.subrayado == null || obj.subrayado.ToUpper().Equals("NO") || obj.subrayado.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string inv = obj.inverso == null || obj.inverso.ToUpper().Equals("NO") || obj.inverso.ToUpper().Equals("FALSE") ? "No" : "Yes";
      this.CargarNegretaCursivaySubrallat(neg, cur, sub, inv);
      string size = obj.tamano <= 0.0 ? "2" : obj.tamano.ToString();
      string text = obj.text == null || obj.text == string.Empty ? this.ctrl.Traductor("Frm_Text_Fix_Insert_text") : obj.text;
      string separacion = obj.separacion.ToString();
      this.CargarValorsPanelFonts(size, text, separacion, obj.fuente);
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// Date/time loader; it follows the same steps as the counter loader.
    /// </summary>
    private void CargarValoresInicialesObjetoDateTime(TextObject obj)
    {
      this.cmbWidth.Text = Convert.ToInt32((double) obj.tamanoAnchura).ToString();
      string neg = obj.negrita == null || obj.negrita.ToUpper().Equals("NO") || obj.negrita.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string cur = obj.cursiva == null || obj.cursiva.ToUpper().Equals("NO") || obj.cursiva.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string sub = obj.subrayado == null || obj.subrayado.ToUpper().Equals("NO") || obj.subrayado.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string inv = obj.inverso == null || obj.inverso.ToUpper().Equals("NO") || (obj.inverso.ToUpper().Equals("FALSE") || obj.inverso == string.Empty) ? "No" : "Yes";
      this.CargarNegretaCursivaySubrallat(neg, cur, sub, inv);
      string size = obj.tamano <= 0.0 ? "2" : obj.tamano.ToString();
      string text = obj.text == null || obj.text == string.Empty ? this.ctrl.Traductor("Frm_Text_Fix_Insert_text") : obj.text;
      string separacion = obj.separacion.ToString();
      this.CargarValorsPanelFonts(size, text, separacion, obj.fuente);
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// Formula loader. It sets no text or spacing, so the preview box and txtValorSpacing keep what
    /// the text loader put there, because InitialitzarFonts runs that loader first for formulas.
    /// </summary>
    private void CargarValoresInicialesFormula(TextObject obj)
    {
      this.cmbWidth.Text = Convert.ToInt32((double) obj.tamanoAnchura).ToString();
      string neg = obj.negrita == null || obj.negrita.ToUpper().Equals("NO") || obj.negrita.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string cur = obj.cursiva == null || obj.cursiva.ToUpper().Equals("NO") || obj.cursiva.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string sub = obj.subrayado == null || obj.subrayado.ToUpper().Equals("NO") || obj.subrayado.ToUpper().Equals("FALSE") ? "No" : "Yes";
      string inv = obj.inverso == null || obj.inverso.ToUpper().Equals("NO") || (obj.inverso.ToUpper().Equals("FALSE") || obj.inverso == string.Empty) ? "No" : "Yes";
      this.CargarNegretaCursivaySubrallat(neg, cur, sub, inv);
      string size = obj.tamano <= 0.0 ? "2" : obj.tamano.ToString();
      this.CargarValorsPanelFormulas(size, obj.fuente);
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// Barcode loader. It hides width and passes empty text, so CargarValorsPanelFontsBarcodes
    /// shows its placeholder. For a non-TextObject the style loader is skipped and the empty size
    /// falls back to "2".
    /// </summary>
    private void CargarValoresInicialesBarcodes(BaseObject obj)
    {
      this.cmbWidth.Visible = false;
      this.lblWidth.Visible = false;
      this.lblTantoPorciento.Visible = false;
      TextObject textObj = obj as TextObject;
      string size = "";
      string text = "";
      if (textObj != null)
      {
        string neg = textObj.negrita == null || textObj.negrita.ToUpper().Equals("NO") || textObj.negrita.ToUpper().Equals("FALSE") ? "No" : "Yes";
        string cur = textObj.cursiva == null || textObj.cursiva.ToUpper().Equals("NO") || textObj.cursiva.ToUpper().Equals("FALSE") ? "No" : "Yes";
        string sub = textObj.subrayado == null || textObj.subrayado.ToUpper().Equals("NO") || textObj.subrayado.ToUpper().Equals("FALSE") ? "No" : "Yes";
        string inv = textObj.inverso == null || textObj.inverso.ToUpper().Equals("NO") || (textObj.inverso.ToUpper().Equals("FALSE") || textObj.inverso == string.Empty) ? "No" : "Yes";
        this.CargarNegretaCursivaySubrallat(neg, cur, sub, inv);
        size = textObj.tamano <= 0.0 ? "2" : textObj.tamano.ToString();
      }
      this.CargarValorsPanelFontsBarcodes(size, text, textObj.fuente);
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// In configuration view the text box shows a fixed sample, and spacing, multiline, width and
    /// inverted are hidden. The multiline tag is forced off so pMultilinea reports false.
    /// </summary>
    private void SiEstasEnConfiguracionEsconderSpacingyTexto()
    {
      if (!this.verConfiguracion)
        return;
      this.txtValorTextValue.Visible = true;
      this.lblTextValue.Visible = true;
      // The sample replaces whatever the loaders put in the box, and the next sync copies it into
      // ptext.
      this.txtValorTextValue.Text = "BRIRITOR Designer";
      this.pnlLineVistaPrevia.Visible = true;
      this.lblTextValue.Text = this.ctrl.Traductor("Frm_Sel_Dat_Format_Sample");
      this.lblCharacterSpacing.Visible = false;
      this.txtValorSpacing.Visible = false;
      this.picMultiline.Visible = false;
      this.picMultiline.Tag = "off";
      this.lblMultilinea.Visible = false;
      this.lblWidth.Visible = false;
      this.cmbWidth.Visible = false;
      this.lblTantoPorciento.Visible = false;
      this.picInverted.Visible = false;
      this.pnlLineInverted.Visible = false;
      this.lblInverted.Visible = false;
    }

    /// <summary>
    /// Picks a loader by field type. Each branch shows or hides the multiline and alignment
    /// controls, casts the object to a laser or Aplink subtype by its type name, hides the preview
    /// outside Externo mode and then loads the values. At most one branch of the if/else chain
    /// runs.
    /// </summary>
    private void InitialitzarFonts(
      object objeto,
      ctrlPrincipal.FieldTypes tipo)
    {
      // The font-type combo is shown only in thermal mode.
      this.cmbFontType.Visible = false;
      this.panelSeparador.Visible = false;
      // The object's font files tell which styles it has before the loaders below set bold and
      // italic. Without PresentationCore (Mono) the call throws here, before its own try, and the
      // flags stay as they were.
      try
      {
        this.BuscarEstilosSoportado((objeto as TextObject).fuente);
      }
      catch
      {
      }
      // Externo mode sets up cmbFontType and reloads the font list before any loader selects the
      // object's font in it.
      if (this.esHR)
        this.InicializarFuenteImpresoraHR();
      // Formula fields load through the text loader here. They load again through
      // CargarValoresInicialesFormula further down, which runs last.
      if (tipo == ctrlPrincipal.FieldTypes.Formula)
      {
        this.verMultlineaYAlineaciones(true);
        TextObject obj = (TextObject) objeto;
        this.CargarValoresInicialesObjetoTextFix(obj);
      }
      if (this.esHR)
      {
        this.txtValorTextValue.Visible = true;
        this.lblTextValue.Visible = true;
        this.pnlLineVistaPrevia.Visible = true;
      }
      if (tipo == ctrlPrincipal.FieldTypes.FixedText)
      {
        // Fixed text shows the multiline and alignment controls. For a literal, pAlineacion starts
        // from the stored alignment, which may be null, and the text loader then sets it from the
        // same value.
        this.verMultlineaYAlineaciones(true);
        if (objeto is TextLiteralAplink)
          this.pAlineacion = (this.objeto as TextLiteralAplink).Multilinea_Alineacion;
        else
          this.pAlineacion = "off";
        TextObject obj = (TextObject) objeto;
        this.CargarValoresInicialesObjetoTextFix(obj);
      }
      else if (tipo == ctrlPrincipal.FieldTypes.VariableText)
      {
        this.verMultlineaYAlineaciones(false);
        TextObject obj = objeto.GetType().Name.ToLower().Contains("laser") ? new TextVariableLaser() : new TextVariableAplink();
        // Any type whose name contains "laser", in any case, is cast to the laser class; all other
        // types are cast to the Aplink class. If the real type differs, the cast throws
        // InvalidCastException.
        TextObject objeto1 = objeto.GetType().Name.ToLower().Contains("laser") ? (TextVariableLaser) objeto : (TextVariableAplink) objeto;
        // Outside thermal mode, non-literal fields have no preview text box.
        if (!this.esHR)
        {
          this.txtValorTextValue.Visible = false;
          this.lblTextValue.Visible = false;
          this.pnlLineVistaPrevia.Visible = false;
        }
        this.CargarValoresInicialesObjetoVarFix(objeto1);
      }
      else if (tipo == ctrlPrincipal.FieldTypes.Counter)
      {
        this.verMultlineaYAlineaciones(false);
        TextObject objeto2 = objeto.GetType().Name.ToLower().Contains("laser") ? new TextCounterLaser() : new TextCounterAplink();
        TextObject obj = objeto.GetType().Name.ToLower().Contains("laser") ? (TextCounterLaser) objeto : (TextCounterAplink) objeto;
        if (!this.esHR)
        {
          this.txtValorTextValue.Visible = false;
          this.lblTextValue.Visible = false;
          this.pnlLineVistaPrevia.Visible = false;
        }
        this.CargarValoresInicialesObjetoCounterFix(obj);
      }
      else if (tipo == ctrlPrincipal.FieldTypes.Datetime)
      {
        this.verMultlineaYAlineaciones(false);
        TextObject obj = objeto.GetType().Name.ToLower().Contains("laser") ? new TextDateTimeLaser() : new TextDateTimeAplink();
        TextObject objeto1 = objeto.GetType().Name.ToLower().Contains("laser") ? (TextDateTimeLaser) objeto : (TextDateTimeAplink) objeto;
        if (!this.esHR)
        {
          this.txtValorTextValue.Visible = false;
          this.lblTextValue.Visible = false;
          this.pnlLineVistaPrevia.Visible = false;
        }
        this.CargarValoresInicialesObjetoDateTime(objeto1);
      }
      else if (tipo == ctrlPrincipal.FieldTypes.Barcode)
      {
        this.verMultlineaYAlineaciones(false);
        // Barcodes need only BaseObject here, because the loader tests for TextObject itself.
        BaseObject baseObject = (BaseObject) objeto;
        if (!this.esHR)
        {
          this.txtValorTextValue.Visible = false;
          this.lblTextValue.Visible = false;
          this.pnlLineVistaPrevia.Visible = false;
        }
        this.CargarValoresInicialesBarcodes(baseObject);
      }
      else if (tipo == ctrlPrincipal.FieldTypes.Formula)
      {
        this.verMultlineaYAlineaciones(false);
        TextObject obj = objeto.GetType().Name.ToLower().Contains("laser") ? new TextFormulaLaser() : new TextFormulaAplink();
        TextObject objeto1 = objeto.GetType().Name.ToLower().Contains("laser") ? (TextFormulaLaser) objeto : (TextFormulaAplink) objeto;
        if (!this.esHR)
        {
          this.txtValorTextValue.Visible = false;
          this.lblTextValue.Visible = false;
          this.pnlLineVistaPrevia.Visible = false;
        }
        this.CargarValoresInicialesFormula(objeto1);
      }
      else if (tipo == ctrlPrincipal.FieldTypes.Turno)
      {
        this.verMultlineaYAlineaciones(false);
        // Shift fields use the variable loader. Names containing "laser" cast to
        // TextVariableLaser, and all others to TextTurnoAplink.
        TextObject obj = objeto.GetType().Name.ToLower().Contains("laser") ? new TextVariableLaser() : new TextTurnoAplink();
        TextObject objeto1 = objeto.GetType().Name.ToLower().Contains("laser") ? (TextVariableLaser) objeto : (TextTurnoAplink) objeto;
        if (!this.esHR)
        {
          this.txtValorTextValue.Visible = false;
          this.lblTextValue.Visible = false;
          this.pnlLineVistaPrevia.Visible = false;
        }
        this.CargarValoresInicialesObjetoVarFix(objeto1);
      }
      // Final sync so the p* properties match the controls loaded above.
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// Sets the preview and button layout for the literal's multiline state. For multiline it also
    /// loads the auto-size switch from Multilinea_AutoSize.
    /// </summary>
    private void SaberSiElTextoEsMultilinea()
    {
      // Only TextLiteralAplink objects are handled. Other objects keep the designer layout.
      if (!(this.objeto is TextObject) || !(this.objeto is TextLiteralAplink))
        return;
      // Text containing Environment.NewLine ("\r\n") switches the model object itself to
      // multiline, even if its flag was off. A lone "\n" does not count.
      if ((this.objeto as TextLiteralAplink).text.Contains(Environment.NewLine))
        (this.objeto as TextLiteralAplink).Multilinea = true;
      if (!(this.objeto as TextLiteralAplink).Multilinea)
      {
        this.picMultiline.Tag = "off";
        this.picMultiline.BackgroundImage = Resources.switch_x;
        // The false call puts the preview, alignment row and style buttons back in their
        // single-line places and hides the auto-size switch.
        this.txtValorTextValue.Multiline = false;
        this.redimensionarobjetosMultilinea(false);
        this.VerAlinear(false);
      }
      else
      {
        this.picMultiline.Tag = "on";
        this.picMultiline.BackgroundImage = Resources.switch_ok;
        this.txtValorTextValue.Multiline = true;
        // Multiline mode shrinks the style buttons to 30×30 so the auto-size switch fits in the
        // same row.
        this.picNegrita.Width = 30;
        this.picCursiva.Width = 30;
        this.picUnderline.Width = 30;
        this.picNegrita.Height = 30;
        this.picCursiva.Height = 30;
        this.picUnderline.Height = 30;
        this.redimensionarobjetosMultilinea(true);
        this.VerAlinear(true);
        if ((this.objeto as TextLiteralAplink).Multilinea_AutoSize)
        {
          this.picAuto.Tag = "on";
          this.picAuto.BackgroundImage = Resources.switch_ok;
        }
        else
        {
          this.picAuto.Tag = "off";
          this.picAuto.BackgroundImage = Resources.switch_x;
        }
      }
    }

    private void CargarValorsPanelFontsBarcodes(string size, string text, string fuente)
    {
      this.lblCharacterSpacing.Visible = false;
      this.txtValorSpacing.Visible = false;
      this.lblInverted.Visible = false;
      this.picInverted.Visible = false;
      this.pnlLineInverted.Visible = false;
      // The caller always passes empty text, so barcodes show "Value barcode". Spacing is fixed at
      // 0.25.
      if (size != null && size != string.Empty)
      {
        this.cmbFontSize.Text = size;
        this.psize = this.cmbFontSize.Text;
      }
      else
      {
        this.cmbFontSize.Text = "2";
        this.psize = this.cmbFontSize.Text;
      }
      if (text != null && text != string.Empty)
      {
        this.txtValorTextValue.Text = text;
        this.ptext = this.txtValorTextValue.Text;
      }
      else
      {
        this.txtValorTextValue.Text = "Value barcode";
        this.ptext = this.txtValorTextValue.Text;
      }
      this.txtValorSpacing.Text = 0.25.ToString();
      this.pspacing = this.txtValorSpacing.Text;
      if (fuente == null || fuente == string.Empty)
        fuente = "Arial";
      this.seleccionarFuente(fuente);
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// Writes size, text, spacing and font into the controls and copies each into its p* property
    /// at once, so the values are set before the closing sync.
    /// </summary>
    private void CargarValorsPanelFonts(
      string size,
      string text,
      string separacion,
      string fuente)
    {
      if (size != null && size != string.Empty)
      {
        this.cmbFontSize.Text = size;
        this.psize = this.cmbFontSize.Text;
      }
      else
      {
        this.cmbFontSize.Text = "2";
        this.psize = this.cmbFontSize.Text;
      }
      if (text != null && text != string.Empty)
      {
        this.txtValorTextValue.Text = text;
        this.ptext = this.txtValorTextValue.Text;
      }
      else
      {
        this.txtValorTextValue.Text = "valor de texto";
        this.ptext = this.txtValorTextValue.Text;
      }
      // Empty or "0" spacing falls back to 0.25, written in the current culture ("0,25" where the
      // decimal separator is a comma).
      if (separacion != null && separacion != string.Empty && !separacion.Equals("0"))
      {
        this.txtValorSpacing.Text = separacion;
        this.pspacing = this.txtValorSpacing.Text;
      }
      else
      {
        this.txtValorSpacing.Text = 0.25.ToString();
        this.pspacing = this.txtValorSpacing.Text;
      }
      // An empty font name falls back to Arial. seleccionarFuente leaves the selection unchanged
      // if the name is not listed.
      if (fuente == null || fuente == string.Empty)
        fuente = "Arial";
      this.seleccionarFuente(fuente);
      this.PonerValoresEnLasPropiedades();
    }

    private void CargarValorsPanelFormulas(string size, string fuente)
    {
      if (size != null && size != string.Empty)
      {
        this.cmbFontSize.Text = size;
        this.psize = this.cmbFontSize.Text;
      }
      else
      {
        this.cmbFontSize.Text = "2";
        this.psize = this.cmbFontSize.Text;
      }
      // Formulas default to the font "easyfont" and have no inverted or spacing controls.
      if (fuente == null || fuente == string.Empty)
        fuente = "easyfont";
      this.picInverted.Visible = false;
      this.pnlLineInverted.Visible = false;
      this.lblInverted.Visible = false;
      this.lblCharacterSpacing.Visible = false;
      this.txtValorSpacing.Visible = false;
      this.seleccionarFuente(fuente);
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// Raised by user clicks and by every SelectedItem or SelectedIndex assignment in the loaders,
    /// so it also runs during construction. For the new font it decides style-button visibility,
    /// sets pfuente and the preview font, and syncs.
    /// </summary>
    private void lstFonts_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The catch covers a null SelectedItem after the list is cleared, and any failure to build
      // the preview font.
      try
      {
        // Fonts whose index is in indexDeLasFuentesLaser hide the style buttons. On TIJ printers
        // only literal fields keep bold, italic and underline.
        if (this.indexDeLasFuentesLaser.Contains(this.lstFonts.SelectedIndex))
          this.enablarNegritaCursivaUnderline(false);
        else if (this.ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
        {
          if (!(this.objeto is TextLiteralAplink))
            this.enablarNegritaCursivaUnderline(false);
          else
            this.enablarNegritaCursivaUnderline(true);
        }
        else
          this.enablarNegritaCursivaUnderline(true);
        this.pfuente = this.lstFonts.SelectedItem.ToString();
        // The preview is built at a fixed 12 pt; cambiarTexto in the sync below builds it again
        // with the style flags.
        this.txtValorTextValue.Font = new Font(this.pfuente, 12f);
        // In thermal mode every selected font counts as supporting bold and italic.
        if (this.esHR)
        {
          this.soportaNegrita = true;
          this.soportaCursiva = true;
        }
        // On Externo machines this sync also sets bold and italic visibility from the support
        // flags just updated.
        this.PonerValoresEnLasPropiedades();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Public entry for the size combo. It does not sync, so psize changes only at the next
    /// PonerValoresEnLasPropiedades.
    /// </summary>
    public void seleccionarTamano(string tamano)
    {
      // A size not in the list is kept as free text, for example "13".
      if (this.cmbFontSize.Items.Contains(tamano))
        this.cmbFontSize.SelectedItem = tamano;
      else
        this.cmbFontSize.Text = tamano;
    }

    /// <summary>
    /// Selects a font by exact name in lstFonts and ends with a sync on every path. A Font is built
    /// from the current pfuente first. If that throws, none of the selection below runs and the
    /// catch picks index 0. A null or empty name selects Arial.
    /// </summary>
    public void seleccionarFuente(string fuente)
    {
      try
      {
        string originalFontName = new Font(this.pfuente, 12f).OriginalFontName;
        if (fuente != null && fuente != string.Empty)
        {
          // A name not in lstFonts leaves the current selection and pfuente unchanged.
          if (this.lstFonts.Items.Contains(fuente.ToString()))
          {
            try
            {
              // Setting SelectedItem raises lstFonts_SelectedIndexChanged, which also sets pfuente
              // and syncs before this line reads the selection back.
              this.lstFonts.SelectedItem = fuente.ToString();
              this.pfuente = this.lstFonts.SelectedItem.ToString();
            }
            catch
            {
              this.lstFonts.SelectedItem = "Arial";
              this.pfuente = this.lstFonts.SelectedItem.ToString();
            }
          }
        }
        else
        {
          this.lstFonts.SelectedItem = "Arial";
          this.pfuente = this.lstFonts.SelectedItem.ToString();
        }
      }
      catch
      {
        // On any failure above, the first listed font is selected.
        this.lstFonts.SelectedIndex = 0;
      }
      this.PonerValoresEnLasPropiedades();
    }

    private void picUp_MouseDown(object sender, MouseEventArgs e)
    {
    }

    private void picDown_MouseDown(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// The Tag holds "on" or "off" and is the state PonerValoresEnLasPropiedades reads. It must be
    /// set before the first click.
    /// </summary>
    private void picNegrita_Click(object sender, EventArgs e)
    {
      if (this.picNegrita.Tag.Equals("on"))
      {
        this.picNegrita.BackgroundImage = Resources.NegritaDisabled;
        this.picNegrita.Tag = "off";
        this.pnegrita = "No";
      }
      else
      {
        this.picNegrita.BackgroundImage = Resources.NegritaEnabled;
        this.picNegrita.Tag = "on";
        this.pnegrita = "Yes";
      }
      // In the sync, cambiarTexto runs before the tags are read again. pnegrita was already set
      // here, so the preview shows the new bold state at once.
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// Same toggle as picNegrita_Click, for underline and psubrallat.
    /// </summary>
    private void picUnderline_Click(object sender, EventArgs e)
    {
      if (this.picUnderline.Tag.Equals("on"))
      {
        this.picUnderline.BackgroundImage = Resources.UnderlineDisabled;
        this.picUnderline.Tag = "off";
        this.psubrallat = "No";
      }
      else
      {
        this.picUnderline.BackgroundImage = Resources.UnderlineEnabled;
        this.picUnderline.Tag = "on";
        this.psubrallat = "Yes";
      }
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// Same toggle as picNegrita_Click, for italic and pitalic.
    /// </summary>
    private void picCursiva_Click(object sender, EventArgs e)
    {
      if (this.picCursiva.Tag.Equals("on"))
      {
        this.picCursiva.BackgroundImage = Resources.ItalicDisabled;
        this.picCursiva.Tag = "off";
        this.pitalic = "No";
      }
      else
      {
        this.picCursiva.BackgroundImage = Resources.ItalicEnabled;
        this.picCursiva.Tag = "on";
        this.pitalic = "Yes";
      }
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// cambiarTexto builds the preview font from bold, italic and underline only, so toggling
    /// inverted changes pInverted but not the preview font.
    /// </summary>
    private void picInverted_Click(object sender, EventArgs e)
    {
      if (this.picInverted.Tag.Equals("on"))
      {
        this.picInverted.BackgroundImage = Resources.switch_x;
        this.picInverted.Tag = "off";
        this.pInverted = "No";
      }
      else
      {
        this.picInverted.BackgroundImage = Resources.switch_ok;
        this.picInverted.Tag = "on";
        this.pInverted = "Yes";
      }
      // Repaints the preview after the inverted switch changes.
      this.txtValorTextValue.Refresh();
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// Shows or hides the style row, and separately decides the inverted switch from the type name,
    /// the field type and ctrl.getMaquinaNuevaV2(). lstFonts_SelectedIndexChanged calls it on each
    /// font change, so inverted visibility is recomputed there rather than fixed at construction.
    /// </summary>
    private void enablarNegritaCursivaUnderline(bool ver)
    {
      this.picNegrita.Visible = ver;
      this.picCursiva.Visible = ver;
      this.picUnderline.Visible = ver;
      this.pnlLineOption.Visible = ver;
      this.lblFont.Visible = ver;
      // Types whose name contains "laser" never show the inverted switch.
      if (this.objeto.GetType().Name.ToLower().Contains("laser"))
      {
        this.pnlLineInverted.Visible = false;
        this.lblInverted.Visible = false;
        this.picInverted.Visible = false;
      }
      else
      {
        bool flag = false;
        if (this.objeto is TextVariableAplink || this.objeto is TextLiteralAplink || this.objeto is TextCounterAplink || this.objeto is TextDateTimeAplink)
          flag = true;
        // For other types, inverted is offered only when getMaquinaNuevaV2 is true. It is also
        // limited to variable, literal, counter and date/time fields.
        if (this.ctrl.getMaquinaNuevaV2() && flag)
        {
          this.pnlLineInverted.Visible = true;
          this.lblInverted.Visible = true;
          this.picInverted.Visible = true;
        }
        else
        {
          this.pnlLineInverted.Visible = false;
          this.lblInverted.Visible = false;
          this.picInverted.Visible = false;
        }
      }
      // Hiding the style buttons also clears them. A hidden style is never reported as "Yes".
      if (ver)
        return;
      this.pnegrita = "No";
      this.pitalic = "No";
      this.psubrallat = "No";
      this.pInverted = "No";
      this.picNegrita.Tag = "off";
      this.picUnderline.Tag = "off";
      this.picCursiva.Tag = "off";
      this.picInverted.Tag = "off";
      this.picNegrita.Image = Resources.NegritaDisabled;
      this.picCursiva.Image = Resources.ItalicDisabled;
      this.picUnderline.Image = Resources.UnderlineDisabled;
      this.picInverted.BackgroundImage = Resources.switch_x;
    }

    /// <summary>
    /// Steps up by 1 with no upper bound, unlike picSize_Click, whose keypad caps the size at 20.
    /// </summary>
    private void picMasSize_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.cmbFontSize.Text == string.Empty)
          return;
        // Only whole-number sizes step, by 1 ("10" becomes "11"). A size such as "2.5" fails
        // conversion and is left as it is.
        int num1 = Convert.ToInt32(this.cmbFontSize.Text);
        ++num1;
        double num2 = num1;
        this.cmbFontSize.Text = num2.ToString();
        this.PonerValoresEnLasPropiedades();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Steps down by 1 with no lower bound: "1" becomes "0" and "0" becomes "-1".
    /// </summary>
    private void picMinSize_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.cmbFontSize.Text == string.Empty)
          return;
        int num1 = Convert.ToInt32(this.cmbFontSize.Text);
        --num1;
        double num2 = num1;
        this.cmbFontSize.Text = num2.ToString();
        this.PonerValoresEnLasPropiedades();
      }
      catch
      {
      }
    }

    private void picSize_Click(object sender, EventArgs e)
    {
      frmKeyboardNumeric keyboardNumeric = new frmKeyboardNumeric(this.ctrl.Traductor("Frm_Text_Fix_Size"), this.cmbFontSize.Text, this.ctrl, this.Name, "");
      // The keypad limits size to the range 0.25–20.
      keyboardNumeric.valorMaxim = 20.0;
      keyboardNumeric.valorMinim = 0.25;
      keyboardNumeric.ShowDialog();
      // Cancelling the keypad keeps the current value.
      if (!keyboardNumeric.SalirYGuardar)
        return;
      this.cmbFontSize.Text = keyboardNumeric.getValue().ToString();
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// The 0.25–3 range applies only to values entered through this keypad. txtValorSpacing has no
    /// KeyPress filter attached.
    /// </summary>
    private void picSpacing_Click(object sender, EventArgs e)
    {
      frmKeyboardNumeric keyboardNumeric = new frmKeyboardNumeric(this.ctrl.Traductor("Frm_Text_Fix_Character_spacing"), this.txtValorSpacing.Text, this.ctrl, this.Name, "");
      // The keypad limits spacing to the range 0.25–3.
      keyboardNumeric.valorMaxim = 3.0;
      keyboardNumeric.valorMinim = 0.25;
      keyboardNumeric.ShowDialog();
      if (!keyboardNumeric.SalirYGuardar)
        return;
      this.txtValorSpacing.Text = keyboardNumeric.getValue().ToString();
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// A confirmed entry replaces the preview text, and the sync then copies it into ptext.
    /// </summary>
    private void picTexto_Click(object sender, EventArgs e)
    {
      frmKeyboard frmKeyboard = new frmKeyboard(this.ctrl, this.ctrl.Traductor("Frm_Text_Fix_Text"), this.txtValorTextValue.Text, false, null, 0);
      frmKeyboard.ShowDialog();
      if (!frmKeyboard.SalirYGuardar)
        return;
      this.txtValorTextValue.Text = frmKeyboard.getValue();
      this.PonerValoresEnLasPropiedades();
    }

    /// <summary>
    /// Every change in the panel ends here. This method copies the control state into the p*
    /// properties that callers read.
    /// </summary>
    public void PonerValoresEnLasPropiedades()
    {
      // With no font selected, pfuente keeps its previous value.
      if (this.lstFonts.SelectedItem != null)
        this.pfuente = this.lstFonts.SelectedItem.ToString();
      // On thermal printers the bold and italic buttons show only while soportaNegrita and
      // soportaCursiva allow them.
      if (this.ctrl.MachineType == ctrlPrincipal.MachineTypes.Externo)
      {
        if (!this.soportaCursiva)
          this.picCursiva.Visible = false;
        else
          this.picCursiva.Visible = true;
        if (!this.soportaNegrita)
          this.picNegrita.Visible = false;
        else
          this.picNegrita.Visible = true;
      }
      byte[] bytes = Encoding.Unicode.GetBytes(this.txtValorTextValue.Text);
      Encoding.Unicode.GetString(bytes);
      // ptext goes through a UTF-16 encode and decode. Ordinary text comes back unchanged. An
      // unpaired surrogate is replaced by U+FFFD.
      string str = new UnicodeEncoding().GetString(new UnicodeEncoding().GetBytes(this.txtValorTextValue.Text));
      this.ptext = str;
      // psize and pspacing are copied as raw text without parsing, so free-typed and keypad values
      // pass through unchanged.
      this.psize = this.cmbFontSize.Text;
      this.pspacing = this.txtValorSpacing.Text;
      if (this.cmbWidth.Text != null)
      {
        // Width is clamped to the 10–800 range of the combo list. "900" becomes "800" and "5"
        // becomes "10". Text that is not an integer ("12.5", "abc", "") becomes "100".
        try
        {
          this.pWidth = this.cmbWidth.Text;
          if (Convert.ToInt32(this.cmbWidth.Text) > 800)
            this.pWidth = "800";
          else if (Convert.ToInt32(this.cmbWidth.Text) < 10)
            this.pWidth = "10";
        }
        catch
        {
          this.pWidth = "100";
        }
      }
      // A null tag, as on non-literal fields, counts as off.
      if (this.picMultiline.Tag == null || this.picMultiline.Tag.Equals("off"))
        this.pMultilinea = false;
      else
        this.pMultilinea = true;
      // The tags are checked in the order centre, right, left, and the first "on" wins. When none
      // is on, pAlineacion keeps its previous value. These tags must be non-null;
      // AnularTodosLasAlineaciones sets them from the constructor.
      if (this.picAliniacionCentro.Tag.ToString().ToLower().Equals("on"))
        this.pAlineacion = "center";
      else if (this.picAlineacionDerecha.Tag.ToString().ToLower().Equals("on"))
        this.pAlineacion = "right";
      else if (this.picAlineacionIzquierda.Tag.ToString().ToLower().Equals("on"))
        this.pAlineacion = "left";
      // The preview is drawn from pnegrita, pitalic and psubrallat as they stand, before the tag
      // checks below refresh them.
      this.cambiarTexto();
      if (this.picNegrita.Tag == null || this.picNegrita.Tag.Equals("off"))
        this.pnegrita = "No";
      else
        this.pnegrita = "Yes";
      if (this.picUnderline.Tag == null || this.picUnderline.Tag.Equals("off"))
        this.psubrallat = "No";
      else
        this.psubrallat = "Yes";
      if (this.picCursiva.Tag == null || this.picCursiva.Tag.Equals("off"))
        this.pitalic = "No";
      else
        this.pitalic = "Yes";
      if (this.picInverted.Tag == null || this.picInverted.Tag.Equals("off"))
        this.pInverted = "No";
      else
        this.pInverted = "Yes";
      if (this.picAuto.Tag == null || this.picAuto.Tag.Equals("off"))
        this.pMultilineaAutoSize = false;
      else
        this.pMultilineaAutoSize = true;
      // Index 0 means printer fonts. Any other index counts as a graphic font, including -1 when
      // the combo was never filled outside thermal mode.
      if (this.cmbFontType.SelectedIndex == 0)
        this.fuenteTipoGrafico = false;
      else
        this.fuenteTipoGrafico = true;
    }

    /// <summary>
    /// Replaces designer captions with translations from ctrl.Traductor. lblInverted, lblAutoSize
    /// and the unit labels are not translated and keep their designer text.
    /// </summary>
    private void ConfigurarIdioma()
    {
      this.lblFontLabel.Text = this.ctrl.Traductor("Frm_Text_Fix_List_of_sources");
      this.lblFontSize.Text = this.ctrl.Traductor("Frm_Text_Fix_Size");
      this.lblSize.Text = this.ctrl.Traductor("Frm_Text_Fix_Font_size");
      this.lblCharacterSpacing.Text = this.ctrl.Traductor("Frm_Text_Fix_Character_spacing");
      this.lblFont.Text = this.ctrl.Traductor("Frm_Text_Fix_Options");
      this.lblTextValue.Text = this.ctrl.Traductor("Frm_Text_Fix_Text");
      this.lblMultilinea.Text = this.ctrl.Traductor("Frm_Text_Fix_Multilinea");
      this.lblWidth.Text = this.ctrl.Traductor("Frm_Text_Fix_Width");
      this.lblSendAsFixedImage.Text = this.ctrl.Traductor("Frm_Barcode_Send_Barcode_As_Image");
    }

    /// <summary>
    /// Builds the preview font from pfuente and the three style strings. Size, spacing, alignment
    /// and inverted do not affect it.
    /// </summary>
    private void cambiarTexto()
    {
      bool bold = false;
      bool italic = false;
      bool underline = false;
      // These three must already hold non-null strings. CargarNegretaCursivaySubrallat sets them
      // before the first sync.
      if (this.pnegrita.ToLower().Equals("yes"))
        bold = true;
      if (this.pitalic.ToLower().Equals("yes"))
        italic = true;
      if (this.psubrallat.ToLower().Equals("yes"))
        underline = true;
      this.picInverted.Tag.ToString().ToLower().Equals("off");
      // If the font cannot be built, the preview keeps its previous font. This happens, for
      // example, with a null pfuente or a style the family lacks.
      try
      {
        // The preview is always 12 pt. The size field affects only the stored value.
        double previewSize = 12.0;
        // There is one branch for each combination of bold, italic and underline, and all eight
        // are covered.
        if (!bold && !italic && !underline)
          this.txtValorTextValue.Font = new Font(this.pfuente, Convert.ToInt32(previewSize));
        else if (bold && italic && underline)
          this.txtValorTextValue.Font = new Font(this.pfuente, Convert.ToInt32(previewSize), FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
        else if (bold && !italic && !underline)
          this.txtValorTextValue.Font = new Font(this.pfuente, Convert.ToInt32(previewSize), FontStyle.Bold);
        else if (!bold && italic && underline)
          this.txtValorTextValue.Font = new Font(this.pfuente, Convert.ToInt32(previewSize), FontStyle.Italic | FontStyle.Underline);
        else if (bold && italic && !underline)
          this.txtValorTextValue.Font = new Font(this.pfuente, Convert.ToInt32(previewSize), FontStyle.Bold | FontStyle.Italic);
        else if (!bold && !italic && underline)
          this.txtValorTextValue.Font = new Font(this.pfuente, Convert.ToInt32(previewSize), FontStyle.Underline);
        else if (!bold && italic && !underline)
          this.txtValorTextValue.Font = new Font(this.pfuente, Convert.ToInt32(previewSize), FontStyle.Italic);
        else if (bold && !italic && underline)
          this.txtValorTextValue.Font = new Font(this.pfuente, Convert.ToInt32(previewSize), FontStyle.Underline | FontStyle.Bold);
      }
      catch
      {
      }
    }

    private void txtValorSize_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Accepts digits, control keys such as Backspace, and one decimal separator of the current
      // culture. In es-ES "12," is accepted, but a second "," is rejected. Pasted text does not
      // pass through KeyPress.
      char numberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
      if (char.IsDigit(e.KeyChar))
      {
        e.Handled = false;
      }
      else if (char.IsControl(e.KeyChar))
      {
        e.Handled = false;
      }
      else if (e.KeyChar == numberDecimalSeparator)
      {
        if (!this.cmbFontSize.Text.Contains(Convert.ToString(numberDecimalSeparator)))
          e.Handled = false;
        else
          e.Handled = true;
      }
      else
        e.Handled = true;
    }

    /// <summary>
    /// Same filter as the size combo. A decimal separator is accepted once, but a width such as
    /// "12,5" then fails Convert.ToInt32 in the sync and is reported as "100".
    /// </summary>
    private void cmbWidth_KeyPress(object sender, KeyPressEventArgs e)
    {
      char numberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
      if (char.IsDigit(e.KeyChar))
      {
        e.Handled = false;
      }
      else if (char.IsControl(e.KeyChar))
      {
        e.Handled = false;
      }
      else if (e.KeyChar == numberDecimalSeparator)
      {
        if (!this.cmbWidth.Text.Contains(Convert.ToString(numberDecimalSeparator)))
          e.Handled = false;
        else
          e.Handled = true;
      }
      else
        e.Handled = true;
    }

    private void chkMultilinea_CheckedChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Toggles multiline on the preview box, moves controls through redimensionarobjetosMultilinea
    /// and then sets the style-button geometry itself. It does not sync, so pMultilinea follows the
    /// tag only at the next PonerValoresEnLasPropiedades.
    /// </summary>
    private void picMultiline_Click(object sender, EventArgs e)
    {
      if (this.picMultiline.Tag.Equals("off"))
      {
        this.picMultiline.Tag = "on";
        this.picMultiline.BackgroundImage = Resources.switch_ok;
        this.txtValorTextValue.Multiline = true;
        this.redimensionarobjetosMultilinea(true);
        this.VerAlinear(true);
        // Multiline on: 30 px buttons at x 360, 401 and 442 (41 px apart), with the auto-size
        // switch at 483. Multiline off: the designer's 65 px buttons at 360, 450 and 540 come
        // back.
        this.picUnderline.Width = 30;
        this.picNegrita.Width = 30;
        this.picCursiva.Width = 30;
        this.picUnderline.Height = 30;
        this.picNegrita.Height = 30;
        this.picCursiva.Height = 30;
        this.picNegrita.Location = new Point(360, 189);
        this.picCursiva.Location = new Point(401, 189);
        this.picUnderline.Location = new Point(442, 189);
        this.picAuto.Visible = true;
        this.lblAutoSize.Visible = true;
        this.picAuto.Location = new Point(483, 189);
        this.lblAutoSize.Location = new Point(555, 189);
        // For objects that are not TextObject, the auto-size switch keeps whatever tag it had.
        if (!(this.objeto is TextObject))
          return;
        // Each time multiline is turned on, the auto-size switch is reloaded from the object
        // rather than from its last state in the panel.
        if ((this.objeto as TextObject).Multilinea_AutoSize)
        {
          this.picAuto.Tag = "on";
          this.picAuto.BackgroundImage = Resources.switch_ok;
        }
        else
        {
          this.picAuto.Tag = "off";
          this.picAuto.BackgroundImage = Resources.switch_x;
        }
      }
      else
      {
        this.picMultiline.Tag = "off";
        this.picMultiline.BackgroundImage = Resources.switch_x;
        this.txtValorTextValue.Multiline = false;
        this.redimensionarobjetosMultilinea(false);
        this.VerAlinear(false);
        this.picUnderline.Width = 65;
        this.picNegrita.Width = 65;
        this.picCursiva.Width = 65;
        this.picUnderline.Height = 65;
        this.picNegrita.Height = 65;
        this.picCursiva.Height = 65;
        this.picNegrita.Location = new Point(360, 189);
        this.picCursiva.Location = new Point(450, 189);
        this.picUnderline.Location = new Point(540, 189);
        this.picAuto.Visible = false;
        this.lblAutoSize.Visible = false;
      }
    }

    /// <summary>
    /// Switches between two fixed layouts. With true, the font panel shrinks from 327 to 214 px
    /// high, the preview box grows from 35 to 190 px high, and the alignment row and multiline
    /// switch move up from y 360 to 237. It also turns KeyPreview on or off on a frmPropertiesBase
    /// parent.
    /// </summary>
    private void redimensionarobjetosMultilinea(bool redimensionar)
    {
      if (redimensionar)
      {
        this.panelFont.Size = new Size(260, 214);
        this.lblTextValue.Location = new Point(23, 255);
        this.pnlLineVistaPrevia.Location = new Point(28, 277);
        this.txtValorTextValue.Location = new Point(27, 289);
        this.txtValorTextValue.Size = new Size(633, 190);
        this.txtValorTextValue.Multiline = true;
        this.txtValorTextValue.ScrollBars = ScrollBars.Horizontal;
        // This assignment replaces the one above, leaving vertical scroll bars only.
        this.txtValorTextValue.ScrollBars = ScrollBars.Vertical;
        Graphics graphics = this.CreateGraphics();
        // The inverted label sits 10 px right of the measured width of the preview label, measured
        // with the text box font. The switch sits 10 px right of the inverted label.
        SizeF sizeF = graphics.MeasureString(this.lblTextValue.Text, this.txtValorTextValue.Font);
        // For example, a caption measured at 100 px puts lblInverted at x 23 + 110 = 133.
        this.lblInverted.Location = new Point(23 + Convert.ToInt16((double) sizeF.Width + 10.0), 255);
        sizeF = graphics.MeasureString(this.lblInverted.Text, this.lblInverted.Font);
        this.picInverted.Location = new Point(this.lblInverted.Location.X + Convert.ToInt16((double) sizeF.Width + 10.0), 245);
        this.picAlineacionIzquierda.Location = new Point(360, 237);
        this.picAliniacionCentro.Location = new Point(401, 237);
        this.picAlineacionDerecha.Location = new Point(442, 237);
        this.picMultiline.Location = new Point(483, 237);
        this.lblMultilinea.Location = new Point(555, 245);
        // While multiline is on, KeyPreview is off on the parent form, so keystrokes reach the
        // text box without the form seeing them first. The else branch turns KeyPreview back on.
        if (this.Parent is frmPropertiesBase)
          (this.Parent as frmPropertiesBase).KeyPreview = false;
        this.picNegrita.Location = new Point(360, 189);
        this.picCursiva.Location = new Point(401, 189);
        this.picUnderline.Location = new Point(442, 189);
        this.picAuto.Visible = true;
        this.lblAutoSize.Visible = true;
        this.picAuto.Location = new Point(483, 189);
        this.lblAutoSize.Location = new Point(555, 189);
      }
      else
      {
        // The single-line layout puts lblInverted and picInverted back at their designer
        // positions. The alignment row goes to y 360, not the designer's 331.
        this.lblInverted.Location = new Point(355, 259);
        this.picInverted.Location = new Point(359, 284);
        this.panelFont.Size = new Size(260, 327);
        this.lblTextValue.Location = new Point(23, 377);
        this.pnlLineVistaPrevia.Location = new Point(28, 397);
        this.txtValorTextValue.Location = new Point(28, 409);
        this.txtValorTextValue.Size = new Size(633, 35);
        this.txtValorTextValue.Multiline = false;
        this.txtValorTextValue.ScrollBars = ScrollBars.Horizontal;
        this.picAlineacionIzquierda.Location = new Point(360, 360);
        this.picAliniacionCentro.Location = new Point(401, 360);
        this.picAlineacionDerecha.Location = new Point(442, 360);
        this.picMultiline.Location = new Point(483, 360);
        this.lblMultilinea.Location = new Point(555, 371);
        if (this.Parent is frmPropertiesBase)
          (this.Parent as frmPropertiesBase).KeyPreview = true;
        this.picNegrita.Location = new Point(360, 189);
        this.picCursiva.Location = new Point(450, 189);
        this.picUnderline.Location = new Point(540, 189);
        this.picAuto.Visible = false;
        this.lblAutoSize.Visible = false;
      }
    }

    /// <summary>
    /// Affects only the three alignment buttons; verMultlineaYAlineaciones also covers the
    /// multiline switch and its label.
    /// </summary>
    private void VerAlinear(bool ver)
    {
      this.picAlineacionDerecha.Visible = ver;
      this.picAlineacionIzquierda.Visible = ver;
      this.picAliniacionCentro.Visible = ver;
    }

    /// <summary>
    /// All three buttons go to Tag "off" and the default colour. A selected button is marked with
    /// Beige and Tag "on".
    /// </summary>
    private void AnularTodosLasAlineaciones()
    {
      this.picAliniacionCentro.Tag = "off";
      this.picAlineacionDerecha.Tag = "off";
      this.picAlineacionIzquierda.Tag = "off";
      this.picAliniacionCentro.BackColor = SystemColors.Control;
      this.picAlineacionDerecha.BackColor = SystemColors.Control;
      this.picAlineacionIzquierda.BackColor = SystemColors.Control;
    }

    /// <summary>
    /// Marks left as the only selected alignment and aligns the preview text. It does not sync.
    /// pAlineacion changes at the next PonerValoresEnLasPropiedades, which checks centre, right and
    /// left in that order.
    /// </summary>
    private void picAlineacionIzquierda_Click(object sender, EventArgs e)
    {
      this.AnularTodosLasAlineaciones();
      this.picAlineacionIzquierda.BackColor = Color.Beige;
      this.picAlineacionIzquierda.Tag = "on";
      this.txtValorTextValue.TextAlign = HorizontalAlignment.Left;
    }

    private void picAliniacionCentro_Click(object sender, EventArgs e)
    {
      this.AnularTodosLasAlineaciones();
      this.picAliniacionCentro.BackColor = Color.Beige;
      this.picAliniacionCentro.Tag = "on";
      this.txtValorTextValue.TextAlign = HorizontalAlignment.Center;
    }

    private void picAlineacionDerecha_Click(object sender, EventArgs e)
    {
      this.AnularTodosLasAlineaciones();
      this.picAlineacionDerecha.BackColor = Color.Beige;
      this.picAlineacionDerecha.Tag = "on";
      this.txtValorTextValue.TextAlign = HorizontalAlignment.Right;
    }

    /// <summary>
    /// InitialitzarFonts passes true for fixed text. For formula fields it first passes true and
    /// then false in the formula branch, so they end hidden.
    /// </summary>
    private void verMultlineaYAlineaciones(bool ver)
    {
      this.picAlineacionDerecha.Visible = ver;
      this.picAlineacionIzquierda.Visible = ver;
      this.picAliniacionCentro.Visible = ver;
      this.picMultiline.Visible = ver;
      this.lblMultilinea.Visible = ver;
    }

    /// <summary>
    /// Owner-drawn rows. The selected row is filled with the panel's dark blue before its text is
    /// drawn.
    /// </summary>
    private void lstFonts_DrawItem(object sender, DrawItemEventArgs e)
    {
      try
      {
        // With no items there is nothing to draw.
        if (this.lstFonts.Items.Count <= 0)
          return;
        e.DrawBackground();
        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
          e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(0, 32, 91)), e.Bounds);
        SolidBrush solidBrush = new SolidBrush(e.ForeColor);
        // e.Index can be -1 for the empty area. The Items indexer then throws and the catch skips
        // drawing that row.
        e.Graphics.DrawString(this.lstFonts.GetItemText(this.lstFonts.Items[e.Index]), e.Font, solidBrush, (RectangleF) e.Bounds);
        e.DrawFocusRectangle();
      }
      catch (Exception ex)
      {
      }
    }

    /// <summary>
    /// Same drawing as lstFonts_DrawItem, for the font-type entries.
    /// </summary>
    private void cmbFontType_DrawItem(object sender, DrawItemEventArgs e)
    {
      try
      {
        if (this.cmbFontType.Items.Count <= 0)
          return;
        e.DrawBackground();
        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
          e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(0, 32, 91)), e.Bounds);
        SolidBrush solidBrush = new SolidBrush(e.ForeColor);
        e.Graphics.DrawString(this.cmbFontType.GetItemText(this.cmbFontType.Items[e.Index]), e.Font, solidBrush, (RectangleF) e.Bounds);
        e.DrawFocusRectangle();
      }
      catch (Exception ex)
      {
      }
    }

    private void picEnviarComoImagen_Click(object sender, EventArgs e)
    {
      // A null tag behaves like "off", so the first click turns the switch on. Any tag other than
      // "off" counts as on.
      if (this.picEnviarComoImagen.Tag != null)
      {
        if (this.picEnviarComoImagen.Tag.Equals("off"))
        {
          this.picEnviarComoImagen.BackgroundImage = Resources.switch_ok;
          this.picEnviarComoImagen.Tag = "on";
          this.enviarComoImagenFija = true;
        }
        else
        {
          this.picEnviarComoImagen.BackgroundImage = Resources.switch_x;
          this.picEnviarComoImagen.Tag = "off";
          this.enviarComoImagenFija = false;
        }
      }
      else
      {
        this.picEnviarComoImagen.BackgroundImage = Resources.switch_ok;
        this.picEnviarComoImagen.Tag = "on";
        this.enviarComoImagenFija = true;
      }
    }

    /// <summary>
    /// Same filter as the other KeyPress handlers, except that a decimal separator is also refused
    /// as the first character. In en-US, "." in an empty box is rejected, while "3." is accepted.
    /// </summary>
    private void txtComprobarNumero_KeyPress(object sender, KeyPressEventArgs e)
    {
      TextBox textBox = (TextBox) sender;
      char numberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
      if (char.IsDigit(e.KeyChar))
      {
        e.Handled = false;
      }
      else if (char.IsControl(e.KeyChar))
      {
        e.Handled = false;
      }
      else if (e.KeyChar == numberDecimalSeparator && textBox.Text.Length != 0)
      {
        if (!textBox.Text.Contains(Convert.ToString(numberDecimalSeparator)))
          e.Handled = false;
        else
          e.Handled = true;
      }
      else
        e.Handled = true;
    }

    /// <summary>
    /// This handler does not call PonerValoresEnLasPropiedades. pMultilineaAutoSize picks up the
    /// tag only at the next sync.
    /// </summary>
    private void picAuto_Click(object sender, EventArgs e)
    {
      if (this.picAuto.Tag.Equals("on"))
      {
        this.picAuto.BackgroundImage = Resources.switch_x;
        this.picAuto.Tag = "off";
      }
      else
      {
        this.picAuto.BackgroundImage = Resources.switch_ok;
        this.picAuto.Tag = "on";
      }
    }

    public string getImagenMultilinea()
    {
      return string.Empty;
    }

    public void BuscarEstilosSoportado(string familyName)
    {
      // Both flags start false and are raised only by matching font files. An exception part-way
      // through keeps what was found up to that point.
      this.soportaNegrita = false;
      this.soportaCursiva = false;
      List<string> stringList = new List<string>();
      try
      {
        string fontsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Fonts);
        new System.Windows.Media.FontFamily(familyName);
        // The neutral-language family name is compared with each file's first family name.
        string fontFamilyNameFromFile = GetFontFamilyNameFromFamily(familyName);
        // GetFontNameFromFile runs only for files whose extension passed, because && stops at the
        // first false test.
        foreach (string file in Directory.GetFiles(fontsFolder))
        {
          if (!string.IsNullOrEmpty(file))
          {
            string extension = Path.GetExtension(file);
            string fileName = Path.GetFileName(file);
            // Only .ttf and .ttc files count, matched on the first family name read from the file.
            // For a .ttc only that first family is compared.
            if (!string.IsNullOrEmpty(extension) && (extension.ToLower() == ".ttf" || extension.ToLower() == ".ttc") && fontFamilyNameFromFile == GetFontNameFromFile(file))
            {
              System.Windows.Media.GlyphTypeface glyphTypeface = new System.Windows.Media.GlyphTypeface(new Uri(file));
              // A bold-italic file marks both styles. Weights other than Bold or Normal, and
              // styles other than Italic or Normal, raise neither flag.
              if (glyphTypeface.Style.Equals((object) System.Windows.FontStyles.Italic) && glyphTypeface.Weight.Equals((object) System.Windows.FontWeights.Bold))
              {
                this.soportaNegrita = true;
                this.soportaCursiva = true;
              }
              else if (glyphTypeface.Weight.Equals((object) System.Windows.FontWeights.Bold) && glyphTypeface.Style.Equals((object) System.Windows.FontStyles.Normal))
                this.soportaNegrita = true;
              else if (glyphTypeface.Style.Equals((object) System.Windows.FontStyles.Italic) && glyphTypeface.Weight.Equals((object) System.Windows.FontWeights.Normal))
                this.soportaCursiva = true;
            }
          }
        }
      }
      catch (Exception ex)
      {
      }
    }

    private static string GetFontNameFromFile(string filename)
    {
      PrivateFontCollection fontCollection = new PrivateFontCollection();
      fontCollection.AddFontFile(filename);
      // Only the first family in the file is returned.
      return fontCollection.Families[0].Name;
    }

    /// <summary>
    /// System.Drawing.FontFamily throws for a family that is not installed. BuscarEstilosSoportado
    /// then catches it with both flags still false.
    /// </summary>
    private static string GetFontFamilyNameFromFamily(string familyName)
    {
      // Language 0 gives the family name in the neutral language.
      return new FontFamily(familyName).GetName(0);
    }

    private void cmbFontType_SelectedIndexChanged(object sender, EventArgs e)
    {
      string str = string.Empty;
      // The current font is captured before the reload so it can be reselected if it is still in
      // the new list.
      if (this.lstFonts.Items.Count > 0 && this.lstFonts.SelectedItem != null)
        str = this.lstFonts.SelectedItem.ToString();
      // ctrl.mostrarPrinterFonts lives on ctrlPrincipal, not on this panel. Index 0 is the
      // printer-font entry. Any other index selects graphic fonts for every later CargarFuentesHR
      // call.
      this.ctrl.mostrarPrinterFonts = false;
      if (this.cmbFontType.SelectedIndex == 0)
        this.ctrl.mostrarPrinterFonts = true;
      // primeraCarga is still true while the constructor runs. Setting cmbFontType.SelectedIndex
      // there only updates the flags. The font list is reloaded only for changes made after
      // construction ends.
      if (!this.primeraCarga)
      {
        this.CargarFonts();
        if (this.lstFonts.Items.Count > 0)
        {
          if (string.IsNullOrEmpty(str))
            this.lstFonts.SelectedItem = 0;
          else
            this.lstFonts.SelectedItem = str;
        }
      }
      try
      {
        // Index 1 sets the flag and any other index clears it, including -1. The sync uses a
        // different rule in which only index 0 clears it.
        if (this.cmbFontType.SelectedIndex == 1)
          this.fuenteTipoGrafico = true;
        else
          this.fuenteTipoGrafico = false;
      }
      catch
      {
      }
    }

    /// <summary>
    /// When disposing, the designer container is disposed. base.Dispose then disposes the child
    /// controls through the Controls collection.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: creates the controls, sets their designer positions and the size and width
    /// lists, and wires the event handlers. The style and alignment buttons get no Tag here, so the
    /// constructor must set those tags before any click handler or sync reads them. picAuto starts
    /// at "off" and picEnviarComoImagen at "false".
    /// </summary>
    private void InitializeComponent()
    {
            this.pnlLineVistaPrevia = new System.Windows.Forms.Panel();
            this.pnlLineOption = new System.Windows.Forms.Panel();
            this.pnlLineTamano = new System.Windows.Forms.Panel();
            this.pnlLineListaFuente = new System.Windows.Forms.Panel();
            this.lblCharacterSpacing = new System.Windows.Forms.Label();
            this.lblTextValue = new System.Windows.Forms.Label();
            this.picUnderline = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picNegrita = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picCursiva = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblFontSize = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.lblFontLabel = new System.Windows.Forms.Label();
            this.panelFont = new System.Windows.Forms.Panel();
            this.lstFonts = new System.Windows.Forms.ListBox();
            this.panelSeparador = new System.Windows.Forms.Panel();
            this.cmbFontType = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.pnlLineInverted = new System.Windows.Forms.Panel();
            this.lblInverted = new System.Windows.Forms.Label();
            this.picInverted = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.lblMedidaDeSize = new System.Windows.Forms.Label();
            this.picAliniacionCentro = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAlineacionIzquierda = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picAlineacionDerecha = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.picMultiline = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblMultilinea = new System.Windows.Forms.Label();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblTantoPorciento = new System.Windows.Forms.Label();
            this.lblSendAsFixedImage = new System.Windows.Forms.Label();
            this.picEnviarComoImagen = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.lblAutoSize = new System.Windows.Forms.Label();
            this.picAuto = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
            this.cmbWidth = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.cmbFontSize = new BRIRITOR.Editor.Control.ColorComboBox.ComboBoxCustomize();
            this.txtValorTextValue = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            this.txtValorSpacing = new BRIRITOR.Editor.Control.ColoresTextBox.TextBoxCustomize();
            ((System.ComponentModel.ISupportInitialize)(this.picUnderline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNegrita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCursiva)).BeginInit();
            this.panelFont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInverted)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAliniacionCentro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlineacionIzquierda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlineacionDerecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMultiline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarComoImagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLineVistaPrevia
            // 
            this.pnlLineVistaPrevia.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineVistaPrevia.Location = new System.Drawing.Point(28, 399);
            this.pnlLineVistaPrevia.Name = "pnlLineVistaPrevia";
            this.pnlLineVistaPrevia.Size = new System.Drawing.Size(632, 1);
            this.pnlLineVistaPrevia.TabIndex = 238;
            // 
            // pnlLineOption
            // 
            this.pnlLineOption.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineOption.Location = new System.Drawing.Point(360, 182);
            this.pnlLineOption.Name = "pnlLineOption";
            this.pnlLineOption.Size = new System.Drawing.Size(300, 1);
            this.pnlLineOption.TabIndex = 231;
            // 
            // pnlLineTamano
            // 
            this.pnlLineTamano.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineTamano.Location = new System.Drawing.Point(360, 24);
            this.pnlLineTamano.Name = "pnlLineTamano";
            this.pnlLineTamano.Size = new System.Drawing.Size(300, 1);
            this.pnlLineTamano.TabIndex = 230;
            // 
            // pnlLineListaFuente
            // 
            this.pnlLineListaFuente.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineListaFuente.Location = new System.Drawing.Point(28, 24);
            this.pnlLineListaFuente.Name = "pnlLineListaFuente";
            this.pnlLineListaFuente.Size = new System.Drawing.Size(300, 1);
            this.pnlLineListaFuente.TabIndex = 229;
            // 
            // lblCharacterSpacing
            // 
            this.lblCharacterSpacing.AutoSize = true;
            this.lblCharacterSpacing.Font = new System.Drawing.Font("Arial", 12F);
            this.lblCharacterSpacing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblCharacterSpacing.Location = new System.Drawing.Point(357, 136);
            this.lblCharacterSpacing.Name = "lblCharacterSpacing";
            this.lblCharacterSpacing.Size = new System.Drawing.Size(84, 19);
            this.lblCharacterSpacing.TabIndex = 228;
            this.lblCharacterSpacing.Text = "Espaciado";
            // 
            // lblTextValue
            // 
            this.lblTextValue.AutoSize = true;
            this.lblTextValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.lblTextValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblTextValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblTextValue.Location = new System.Drawing.Point(24, 379);
            this.lblTextValue.Name = "lblTextValue";
            this.lblTextValue.Size = new System.Drawing.Size(107, 19);
            this.lblTextValue.TabIndex = 227;
            this.lblTextValue.Text = "VISTA PREVIA";
            // 
            // picUnderline
            // 
            this.picUnderline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picUnderline.Location = new System.Drawing.Point(540, 189);
            this.picUnderline.Name = "picUnderline";
            this.picUnderline.Size = new System.Drawing.Size(65, 65);
            this.picUnderline.TabIndex = 222;
            this.picUnderline.TabStop = false;
            this.picUnderline.Click += new System.EventHandler(this.picUnderline_Click);
            // 
            // picNegrita
            // 
            this.picNegrita.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picNegrita.Location = new System.Drawing.Point(360, 189);
            this.picNegrita.Name = "picNegrita";
            this.picNegrita.Size = new System.Drawing.Size(65, 65);
            this.picNegrita.TabIndex = 221;
            this.picNegrita.TabStop = false;
            this.picNegrita.Click += new System.EventHandler(this.picNegrita_Click);
            // 
            // picCursiva
            // 
            this.picCursiva.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picCursiva.Location = new System.Drawing.Point(450, 189);
            this.picCursiva.Name = "picCursiva";
            this.picCursiva.Size = new System.Drawing.Size(65, 65);
            this.picCursiva.TabIndex = 220;
            this.picCursiva.TabStop = false;
            this.picCursiva.Click += new System.EventHandler(this.picCursiva_Click);
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblFontSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblFontSize.Location = new System.Drawing.Point(356, 4);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(70, 19);
            this.lblFontSize.TabIndex = 219;
            this.lblFontSize.Text = "TAMAÑO";
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblFont.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblFont.Location = new System.Drawing.Point(356, 164);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(60, 19);
            this.lblFont.TabIndex = 218;
            this.lblFont.Text = "ESTILO";
            // 
            // lblFontLabel
            // 
            this.lblFontLabel.AutoSize = true;
            this.lblFontLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblFontLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblFontLabel.Location = new System.Drawing.Point(24, 4);
            this.lblFontLabel.Name = "lblFontLabel";
            this.lblFontLabel.Size = new System.Drawing.Size(148, 19);
            this.lblFontLabel.TabIndex = 217;
            this.lblFontLabel.Text = "LISTA DE FUENTES";
            // 
            // panelFont
            // 
            this.panelFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelFont.Controls.Add(this.lstFonts);
            this.panelFont.Controls.Add(this.panelSeparador);
            this.panelFont.Controls.Add(this.cmbFontType);
            this.panelFont.Location = new System.Drawing.Point(27, 32);
            this.panelFont.Name = "panelFont";
            this.panelFont.Size = new System.Drawing.Size(260, 327);
            this.panelFont.TabIndex = 216;
            // 
            // lstFonts
            // 
            this.lstFonts.BackColor = System.Drawing.Color.White;
            this.lstFonts.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstFonts.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lstFonts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstFonts.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lstFonts.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstFonts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lstFonts.FormattingEnabled = true;
            this.lstFonts.ItemHeight = 18;
            this.lstFonts.Location = new System.Drawing.Point(0, 35);
            this.lstFonts.Name = "lstFonts";
            this.lstFonts.Size = new System.Drawing.Size(260, 292);
            this.lstFonts.TabIndex = 40;
            this.lstFonts.TabStop = false;
            this.lstFonts.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lstFonts_DrawItem);
            this.lstFonts.SelectedIndexChanged += new System.EventHandler(this.lstFonts_SelectedIndexChanged);
            // 
            // panelSeparador
            // 
            this.panelSeparador.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.panelSeparador.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSeparador.Location = new System.Drawing.Point(0, 27);
            this.panelSeparador.Margin = new System.Windows.Forms.Padding(2);
            this.panelSeparador.Name = "panelSeparador";
            this.panelSeparador.Size = new System.Drawing.Size(260, 8);
            this.panelSeparador.TabIndex = 284;
            this.panelSeparador.UseWaitCursor = true;
            // 
            // cmbFontType
            // 
            this.cmbFontType.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cmbFontType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmbFontType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbFontType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFontType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.cmbFontType.FormattingEnabled = true;
            this.cmbFontType.Location = new System.Drawing.Point(0, 0);
            this.cmbFontType.Name = "cmbFontType";
            this.cmbFontType.Size = new System.Drawing.Size(260, 27);
            this.cmbFontType.TabIndex = 283;
            this.cmbFontType.SelectedIndexChanged += new System.EventHandler(this.cmbFontType_SelectedIndexChanged);
            // 
            // pnlLineInverted
            // 
            this.pnlLineInverted.BackColor = System.Drawing.Color.DarkGray;
            this.pnlLineInverted.Location = new System.Drawing.Point(359, 277);
            this.pnlLineInverted.Name = "pnlLineInverted";
            this.pnlLineInverted.Size = new System.Drawing.Size(300, 1);
            this.pnlLineInverted.TabIndex = 240;
            this.pnlLineInverted.Visible = false;
            // 
            // lblInverted
            // 
            this.lblInverted.AutoSize = true;
            this.lblInverted.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.lblInverted.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.lblInverted.Location = new System.Drawing.Point(355, 259);
            this.lblInverted.Name = "lblInverted";
            this.lblInverted.Size = new System.Drawing.Size(82, 19);
            this.lblInverted.TabIndex = 239;
            this.lblInverted.Text = "INVERTED";
            this.lblInverted.Visible = false;
            // 
            // picInverted
            // 
            this.picInverted.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picInverted.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picInverted.Location = new System.Drawing.Point(359, 284);
            this.picInverted.Name = "picInverted";
            this.picInverted.Size = new System.Drawing.Size(47, 31);
            this.picInverted.TabIndex = 241;
            this.picInverted.TabStop = false;
            this.picInverted.Click += new System.EventHandler(this.picInverted_Click);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Font = new System.Drawing.Font("Arial", 12F);
            this.lblSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSize.Location = new System.Drawing.Point(357, 37);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(66, 19);
            this.lblSize.TabIndex = 245;
            this.lblSize.Text = "Tamaño";
            // 
            // lblMedidaDeSize
            // 
            this.lblMedidaDeSize.AutoSize = true;
            this.lblMedidaDeSize.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMedidaDeSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblMedidaDeSize.Location = new System.Drawing.Point(597, 37);
            this.lblMedidaDeSize.Name = "lblMedidaDeSize";
            this.lblMedidaDeSize.Size = new System.Drawing.Size(27, 19);
            this.lblMedidaDeSize.TabIndex = 246;
            this.lblMedidaDeSize.Text = "pt.";
            // 
            // picAliniacionCentro
            // 
            this.picAliniacionCentro.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.AlineacionCentro;
            this.picAliniacionCentro.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAliniacionCentro.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAliniacionCentro.Location = new System.Drawing.Point(402, 331);
            this.picAliniacionCentro.Name = "picAliniacionCentro";
            this.picAliniacionCentro.Size = new System.Drawing.Size(35, 35);
            this.picAliniacionCentro.TabIndex = 249;
            this.picAliniacionCentro.TabStop = false;
            this.picAliniacionCentro.Click += new System.EventHandler(this.picAliniacionCentro_Click);
            // 
            // picAlineacionIzquierda
            // 
            this.picAlineacionIzquierda.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.AlineacionIzquierda;
            this.picAlineacionIzquierda.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAlineacionIzquierda.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAlineacionIzquierda.Location = new System.Drawing.Point(361, 331);
            this.picAlineacionIzquierda.Name = "picAlineacionIzquierda";
            this.picAlineacionIzquierda.Size = new System.Drawing.Size(35, 35);
            this.picAlineacionIzquierda.TabIndex = 250;
            this.picAlineacionIzquierda.TabStop = false;
            this.picAlineacionIzquierda.Click += new System.EventHandler(this.picAlineacionIzquierda_Click);
            // 
            // picAlineacionDerecha
            // 
            this.picAlineacionDerecha.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.AlineacionDerecha;
            this.picAlineacionDerecha.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAlineacionDerecha.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picAlineacionDerecha.Location = new System.Drawing.Point(443, 331);
            this.picAlineacionDerecha.Name = "picAlineacionDerecha";
            this.picAlineacionDerecha.Size = new System.Drawing.Size(35, 35);
            this.picAlineacionDerecha.TabIndex = 251;
            this.picAlineacionDerecha.TabStop = false;
            this.picAlineacionDerecha.Click += new System.EventHandler(this.picAlineacionDerecha_Click);
            // 
            // picMultiline
            // 
            this.picMultiline.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picMultiline.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picMultiline.Location = new System.Drawing.Point(484, 335);
            this.picMultiline.Name = "picMultiline";
            this.picMultiline.Size = new System.Drawing.Size(65, 31);
            this.picMultiline.TabIndex = 252;
            this.picMultiline.TabStop = false;
            this.picMultiline.Click += new System.EventHandler(this.picMultiline_Click);
            // 
            // lblMultilinea
            // 
            this.lblMultilinea.AutoSize = true;
            this.lblMultilinea.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMultilinea.Location = new System.Drawing.Point(556, 341);
            this.lblMultilinea.Name = "lblMultilinea";
            this.lblMultilinea.Size = new System.Drawing.Size(80, 19);
            this.lblMultilinea.TabIndex = 253;
            this.lblMultilinea.Text = "Multilinea";
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Font = new System.Drawing.Font("Arial", 12F);
            this.lblWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblWidth.Location = new System.Drawing.Point(357, 70);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(70, 19);
            this.lblWidth.TabIndex = 254;
            this.lblWidth.Text = "Anchura";
            // 
            // lblTantoPorciento
            // 
            this.lblTantoPorciento.AutoSize = true;
            this.lblTantoPorciento.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTantoPorciento.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblTantoPorciento.Location = new System.Drawing.Point(597, 71);
            this.lblTantoPorciento.Name = "lblTantoPorciento";
            this.lblTantoPorciento.Size = new System.Drawing.Size(24, 19);
            this.lblTantoPorciento.TabIndex = 255;
            this.lblTantoPorciento.Text = "%.";
            // 
            // lblSendAsFixedImage
            // 
            this.lblSendAsFixedImage.AutoSize = true;
            this.lblSendAsFixedImage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSendAsFixedImage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(58)))), ((int)(((byte)(58)))));
            this.lblSendAsFixedImage.Location = new System.Drawing.Point(357, 103);
            this.lblSendAsFixedImage.Name = "lblSendAsFixedImage";
            this.lblSendAsFixedImage.Size = new System.Drawing.Size(155, 19);
            this.lblSendAsFixedImage.TabIndex = 280;
            this.lblSendAsFixedImage.Text = "Send as fixed image";
            // 
            // picEnviarComoImagen
            // 
            this.picEnviarComoImagen.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picEnviarComoImagen.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picEnviarComoImagen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picEnviarComoImagen.Location = new System.Drawing.Point(513, 97);
            this.picEnviarComoImagen.Name = "picEnviarComoImagen";
            this.picEnviarComoImagen.Size = new System.Drawing.Size(47, 31);
            this.picEnviarComoImagen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picEnviarComoImagen.TabIndex = 279;
            this.picEnviarComoImagen.TabStop = false;
            this.picEnviarComoImagen.Tag = "false";
            this.picEnviarComoImagen.Click += new System.EventHandler(this.picEnviarComoImagen_Click);
            // 
            // lblAutoSize
            // 
            this.lblAutoSize.AutoSize = true;
            this.lblAutoSize.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoSize.Location = new System.Drawing.Point(556, 292);
            this.lblAutoSize.Name = "lblAutoSize";
            this.lblAutoSize.Size = new System.Drawing.Size(75, 19);
            this.lblAutoSize.TabIndex = 282;
            this.lblAutoSize.Text = "Auto size";
            this.lblAutoSize.Visible = false;
            // 
            // picAuto
            // 
            this.picAuto.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.switch_x;
            this.picAuto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picAuto.Location = new System.Drawing.Point(484, 284);
            this.picAuto.Name = "picAuto";
            this.picAuto.Size = new System.Drawing.Size(65, 31);
            this.picAuto.TabIndex = 281;
            this.picAuto.TabStop = false;
            this.picAuto.Tag = "off";
            this.picAuto.Visible = false;
            this.picAuto.Click += new System.EventHandler(this.picAuto_Click);
            // 
            // cmbWidth
            // 
            this.cmbWidth.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbWidth.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.cmbWidth.FormattingEnabled = true;
            this.cmbWidth.Items.AddRange(new object[] {
            "10",
            "25",
            "50",
            "75",
            "100",
            "125",
            "150",
            "175",
            "200",
            "300",
            "400",
            "600",
            "800"});
            this.cmbWidth.Location = new System.Drawing.Point(514, 66);
            this.cmbWidth.Name = "cmbWidth";
            this.cmbWidth.Size = new System.Drawing.Size(77, 27);
            this.cmbWidth.TabIndex = 256;
            this.cmbWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbWidth_KeyPress);
            // 
            // cmbFontSize
            // 
            this.cmbFontSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cmbFontSize.Font = new System.Drawing.Font("Arial", 12F);
            this.cmbFontSize.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.cmbFontSize.FormattingEnabled = true;
            this.cmbFontSize.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
            this.cmbFontSize.Location = new System.Drawing.Point(514, 33);
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.Size = new System.Drawing.Size(77, 27);
            this.cmbFontSize.TabIndex = 247;
            this.cmbFontSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValorSize_KeyPress);
            // 
            // txtValorTextValue
            // 
            this.txtValorTextValue.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorTextValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.txtValorTextValue.Location = new System.Drawing.Point(27, 411);
            this.txtValorTextValue.Name = "txtValorTextValue";
            this.txtValorTextValue.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtValorTextValue.Size = new System.Drawing.Size(632, 26);
            this.txtValorTextValue.TabIndex = 244;
            this.txtValorTextValue.Text = "Valor del texto";
            // 
            // txtValorSpacing
            // 
            this.txtValorSpacing.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtValorSpacing.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(32)))), ((int)(((byte)(91)))));
            this.txtValorSpacing.Location = new System.Drawing.Point(514, 132);
            this.txtValorSpacing.Name = "txtValorSpacing";
            this.txtValorSpacing.Size = new System.Drawing.Size(100, 26);
            this.txtValorSpacing.TabIndex = 243;
            this.txtValorSpacing.Text = "5";
            this.txtValorSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // pnlTextFix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(249)))), ((int)(((byte)(249)))));
            this.Controls.Add(this.lblAutoSize);
            this.Controls.Add(this.picAuto);
            this.Controls.Add(this.lblSendAsFixedImage);
            this.Controls.Add(this.picEnviarComoImagen);
            this.Controls.Add(this.cmbWidth);
            this.Controls.Add(this.lblTantoPorciento);
            this.Controls.Add(this.lblWidth);
            this.Controls.Add(this.lblMultilinea);
            this.Controls.Add(this.picMultiline);
            this.Controls.Add(this.picAlineacionDerecha);
            this.Controls.Add(this.picAlineacionIzquierda);
            this.Controls.Add(this.picAliniacionCentro);
            this.Controls.Add(this.cmbFontSize);
            this.Controls.Add(this.lblMedidaDeSize);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.txtValorTextValue);
            this.Controls.Add(this.txtValorSpacing);
            this.Controls.Add(this.picInverted);
            this.Controls.Add(this.pnlLineInverted);
            this.Controls.Add(this.lblInverted);
            this.Controls.Add(this.pnlLineVistaPrevia);
            this.Controls.Add(this.pnlLineOption);
            this.Controls.Add(this.pnlLineTamano);
            this.Controls.Add(this.pnlLineListaFuente);
            this.Controls.Add(this.lblCharacterSpacing);
            this.Controls.Add(this.lblTextValue);
            this.Controls.Add(this.picUnderline);
            this.Controls.Add(this.picNegrita);
            this.Controls.Add(this.picCursiva);
            this.Controls.Add(this.lblFontSize);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.lblFontLabel);
            this.Controls.Add(this.panelFont);
            this.Name = "pnlTextFix";
            this.Size = new System.Drawing.Size(685, 488);
            ((System.ComponentModel.ISupportInitialize)(this.picUnderline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNegrita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCursiva)).EndInit();
            this.panelFont.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picInverted)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAliniacionCentro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlineacionIzquierda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAlineacionDerecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMultiline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picEnviarComoImagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAuto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
  }
}

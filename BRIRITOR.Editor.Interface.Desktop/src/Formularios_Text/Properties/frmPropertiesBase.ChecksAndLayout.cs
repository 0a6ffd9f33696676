/*
 * Validates what the user entered in the counter and date panels and copies it onto the edited
 * counter or date object, picking laser or non-laser fields from the object's class name. Each
 * failed check throws an Exception whose message comes from ctrl.Traductor. It also maps Escape
 * and Return to cancel and accept, builds a per-product configuration folder path, and recolours
 * bitmaps. SepararLineas hard-wraps text to a textbox's pixel width. InitializeComponent lays out
 * a left column of icon boxes and a bottom bar with accept and cancel.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using BRIRITOR.Editor.Control;
using System.Reflection;
using System.IO.Compression;
using System.IO;
using System.Drawing;
using System.Net.NetworkInformation;
using BRIRITOR.TJX.Control;
using System.IO.Ports;
using VncSharp;

using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Persistance;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties {
  public partial class frmPropertiesBase : Form {
    /// <summary>
    /// Logger named "DesignerLog"; SepararLineas writes the exceptions it catches here.
    /// </summary>
    private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");

    /// <summary>
    /// Comprueba los datos del panel para el contador
    /// </summary>
    /// <param name="pnlInfo">Panel con la info de los controles del contador</param>
    private void ComprobarValoresContador(BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoCounter pnlInfo) {
      // Name and current value must be present; the later blocks require digits, restart, end and
      // step, so every parse further down has non-empty input.
      if (pnlInfo.pNameCounter == null || pnlInfo.pValueCounter == null || pnlInfo.pNameCounter == string.Empty || pnlInfo.pValueCounter == string.Empty) {
        throw new Exception(ctrl.Traductor("Frm_Prop_Base_Error_Counter"));
      }
      if (pnlInfo.pDigits == null || pnlInfo.pReboot == null || pnlInfo.pEndCounter == null || pnlInfo.pIncrementCounter == null) {
        throw new Exception(ctrl.Traductor("Frm_Prop_Base_Error_Counter"));
      }
      if (pnlInfo.pDigits == string.Empty || pnlInfo.pReboot == string.Empty || pnlInfo.pEndCounter == string.Empty || pnlInfo.pIncrementCounter == string.Empty) {
        throw new Exception(ctrl.Traductor("Frm_Prop_Base_Error_Counter"));
      }
      // Any of these four fields containing '#' is rejected before they are parsed as numbers.
      if (pnlInfo.pDigits.ToString().Contains("#") || pnlInfo.pReboot.ToString().Contains("#") || pnlInfo.pEndCounter.ToString().Contains("#") || pnlInfo.pIncrementCounter.ToString().Contains("#")) {
        throw new Exception(ctrl.Traductor("Frm_Prop_Base_Error_Counter"));
      }
      // Step count must be at least 1, so "0" gives the translated error, while non-numeric text
      // makes Convert.ToInt32 throw its own FormatException.
      if (pnlInfo.pSumarCada == string.Empty || Convert.ToInt32(pnlInfo.pSumarCada) < 1) {
        throw new Exception(ctrl.Traductor("Frm_Prop_Counter_Increment_each_error"));
      }
      // Only direction 1 checks the range, and it compares the end with the current value: value
      // 10, end 5 and direction 1 throws, while any other direction accepts it.
      if (Convert.ToInt32(pnlInfo.pEndCounter) < Convert.ToInt32(pnlInfo.pValueCounter) && pnlInfo.pDireccion == 1) {
        throw new Exception(ctrl.Traductor("Frm_Start_And_End_Counter"));
      }

      // Name and text are set for both counter kinds before the type-specific copy.
      objCounter.Name = pnlInfo.pNameCounter;
      objCounter.text = pnlInfo.pValueCounter;
      // A class name containing "laser" in any case is treated as TextCounterLaser; anything else
      // is cast to TextCounterAplink, which parses restart and end as Int64 and also stores the
      // variable name, step count and external data source fields.
      if (objCounter.GetType().Name.ToLower().Contains("laser")) {
        (objCounter as TextCounterLaser).CounterValue = int.Parse(pnlInfo.pValueCounter);
        (objCounter as TextCounterLaser).CounterMinimumDigits = int.Parse(pnlInfo.pDigits);
        (objCounter as TextCounterLaser).CounterStartValue = int.Parse(pnlInfo.pReboot);
        (objCounter as TextCounterLaser).CounterEndValue = int.Parse(pnlInfo.pEndCounter);
        (objCounter as TextCounterLaser).CounterJump = int.Parse(pnlInfo.pIncrementCounter);
        (objCounter as TextCounterLaser).CounterDirection = pnlInfo.pDireccion;
      }
      else {
        (objCounter as TextCounterAplink).CounterValue = int.Parse(pnlInfo.pValueCounter);
        (objCounter as TextCounterAplink).CounterMinimumDigits = int.Parse(pnlInfo.pDigits);
        (objCounter as TextCounterAplink).CounterStartValue = Convert.ToInt64(pnlInfo.pReboot);
        (objCounter as TextCounterAplink).CounterEndValue = Convert.ToInt64(pnlInfo.pEndCounter);
        (objCounter as TextCounterAplink).CounterJump = int.Parse(pnlInfo.pIncrementCounter);
        (objCounter as TextCounterAplink).CounterDirection = pnlInfo.pDireccion;
        (objCounter as TextCounterAplink).NombreVariable = pnlInfo.pNameCounter;
        (objCounter as TextCounterAplink).SumarCada = Convert.ToInt64(pnlInfo.pSumarCada);
        (objCounter as TextCounterAplink).NombreDelCampoInicioContadorExternalDatasoruce = pnlInfo.pNombreExternalDatasourcesInicioContador;
        (objCounter as TextCounterAplink).EsDeExternalDatasource = pnlInfo.pEsDeExternalDatasource;
      }
    }

    /// <summary>
    /// Comprueba los datos del panel para la fecha
    /// </summary>
    /// <param name="pnlInfo">Panel con la info de los controles de la fecha/hora</param>
    private void ComprobarValoresFecha(BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoData pnlInfo) {
      //Seteo los valores en la clase para que el preview sea correcto

      pnlInfo.PonerValoresEnLasPropiedades();

      // Read after PonerValoresEnLasPropiedades, so the format reflects the panel's current state.
      string temporalFormat = (pnlInfo.pFormatoFecha);
      if (pnlInfo.pNombreFecha == null || pnlInfo.pNombreFecha == string.Empty) {
        throw new Exception(ctrl.Traductor("Frm_Prop_Base_Info_error_Name_Date"));
      }
      if (pnlInfo.pFormatoFecha == null || pnlInfo.pFormatoFecha == string.Empty) {
        throw new Exception(ctrl.Traductor("Frm_Prop_Base_Info_error_Date_Format"));
      }
      // Laser date objects cannot mix date and time letters: "dd/MM HH:mm" throws, while
      // "dd/MM/yy" or "HH:mm" pass.
      if (objDate.GetType().Name.ToLower().Contains("laser")) {
        if (temporalFormat.Contains("d") || temporalFormat.Contains("Y") || temporalFormat.Contains("M") || temporalFormat.Contains("y")) {
          if (temporalFormat.Contains("h") || temporalFormat.Contains("m") || temporalFormat.Contains("s") || temporalFormat.Contains("H")) {
            throw new Exception(ctrl.Traductor("Frm_Prop_Base_Info_error_Date"));
          }
        }
      }
      // When the machine type is "tjx" in any case, the object is always handled as
      // TextDateTimeAplink, and the time letters tested are h, n, s and H.
      if (ctrl.machine.PMAQUINA.TYPE.ToString().ToLower().Equals("tjx")) {
        string strFormatoFecha = (objDate as TextDateTimeAplink).FormatoFecha;
        if (temporalFormat.Contains("d") || temporalFormat.Contains("Y") || temporalFormat.Contains("M") || temporalFormat.Contains("y")) {
          if (temporalFormat.Contains("h") || temporalFormat.Contains("n") || temporalFormat.Contains("s") || temporalFormat.Contains("H")) {
            throw new Exception(ctrl.Traductor("Frm_Prop_Base_Info_error_Date_TIJ"));
          }
        }

        // This branch copies format, offset, language, unit and variable name but not the external
        // data source flag.
        objDate.Name = pnlInfo.pNombreFecha;
        (objDate as TextDateTimeAplink).FormatoFecha = pnlInfo.pFormatoFecha;
        (objDate as TextDateTimeAplink).offsetCaducidad = pnlInfo.poffsetCaducidad;
        (objDate as TextDateTimeAplink).IdiomaFecha = pnlInfo.pIdiomaFecha;
        (objDate as TextDateTimeAplink).UnidadCaducidad = pnlInfo.pUnidadCaducidad;
        (objDate as TextDateTimeAplink).NombreVariable = pnlInfo.pNombreFecha;
        DateTime dteNow = DateTime.Now;
        (objDate as TextDateTimeAplink).text = pnlInfo.pText;
      }
      else {
        // Outside "tjx" the class name again chooses between the laser and non-laser property
        // sets.
        objDate.Name = pnlInfo.pNombreFecha;
        if (objDate.GetType().Name.ToLower().Contains("laser")) {
          (objDate as TextDateTimeLaser).FormatoFecha = pnlInfo.pFormatoFecha;
          (objDate as TextDateTimeLaser).offsetCaducidad = pnlInfo.poffsetCaducidad;
          (objDate as TextDateTimeLaser).IdiomaFecha = pnlInfo.pIdiomaFecha;
          (objDate as TextDateTimeLaser).UnidadCaducidad = pnlInfo.pUnidadCaducidad;
        }
        else {
          (objDate as TextDateTimeAplink).FormatoFecha = pnlInfo.pFormatoFecha;
          (objDate as TextDateTimeAplink).offsetCaducidad = pnlInfo.poffsetCaducidad;
          (objDate as TextDateTimeAplink).IdiomaFecha = pnlInfo.pIdiomaFecha;
          (objDate as TextDateTimeAplink).UnidadCaducidad = pnlInfo.pUnidadCaducidad;
          (objDate as TextDateTimeAplink).NombreVariable = pnlInfo.pNombreFecha;
          (objDate as TextDateTimeAplink).EsDeExternalDatasource = pnlInfo.pEsternalDatasources;
          // The external offset field name is copied only when the flag is set; otherwise the
          // object keeps whatever it held before.
          if ((objDate as TextDateTimeAplink).EsDeExternalDatasource) {
            (objDate as TextDateTimeAplink).NombreDelCampooffsetCaducidadExternalDatasoruce = pnlInfo.pNombreExternalDatasourcesOffset;
          }
          DateTime dteNow = DateTime.Now;

          (objDate as TextDateTimeAplink).text = pnlInfo.pText;
        }
      }
    }

    /// <summary>
    /// Escape goes through picCancel_MouseDown and Return through picAccept_Click, both with null
    /// arguments, so those handlers must not read sender or e.
    /// </summary>
    private void frmPropertiesBase_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode == Keys.Escape) {
        picCancel_MouseDown(null, null);
      }
      else if (e.KeyCode == Keys.Return) {
        bool boolEstaActivoAlgunoCursor = false;
        // While a pnlInfoVar panel is among the form's pnlInfo children, Return does not accept
        // the form.
        if (pnlInfo != null) {
          for (int i = 0; i < this.pnlInfo.Controls.Count; i++) {
            if (this.pnlInfo.Controls[i] is FormsProperties.frmControlesInformacion.pnlInfoVar) {
              boolEstaActivoAlgunoCursor = true;
              break;
            }
          }
        }
        if (!boolEstaActivoAlgunoCursor) {
          picAccept_Click(null, null);
        }
      }

    }

    /// <summary>
    /// Product name comes from the executing assembly's AssemblyProductAttribute, or the entry
    /// assembly name if that attribute is absent.
    /// </summary>
    public string getDirectorioConfiguracion() {
      string strProducto = string.Empty;
      object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), inherit: false);
      if (customAttributes.Length == 0) {
        strProducto = Assembly.GetEntryAssembly().GetName().Name;
      }
      else {
        strProducto = ((AssemblyProductAttribute)customAttributes[0]).Product;
      }

      // Starts from the parent of ApplicationData; on OS major version 6 or later it climbs one
      // more level, e.g. ...\AppData\Roaming becomes ...\AppData and then the folder above it,
      // with the product name appended after a backslash.
      string dir = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
      if (Environment.OSVersion.Version.Major >= 6) {
        dir = Directory.GetParent(dir).ToString();
      }
      return dir + @"\" + strProducto.ToString();
    }

    private Bitmap cambiarImagenDeA(Bitmap bmpRetocarImagen, Color actual, Color aPasar) {
        // Returns the same bitmap when BitmapConverter.QueColorEs already reports the target
        // colour's name; otherwise converts from actual to aPasar with tolerance 1.
        if (BRIRITOR.Editor.Persistance.BitmapConverter.QueColorEs(bmpRetocarImagen).Name != aPasar.Name) {
            int tolerance = 1;
            return BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bmpRetocarImagen, tolerance, actual, aPasar, true);
        }
        else {
            return bmpRetocarImagen;
        }
    }

    /// <summary>
    /// Builds lines that each end in "\r\n" and fit txtValueText's width as measured with the
    /// form's Graphics and the textbox font. Existing CRLF pairs are kept as breaks.
    /// </summary>
    private string SepararLineas(string texto, TextBox txtValueText) {
      string returnString = string.Empty;
      Graphics g = null;

      try {
        g = this.CreateGraphics();
        ArrayList alString = new ArrayList();
        bool skip = false;

        for (int i = 0; i < texto.Length; i++) {
          // A CRLF closes the current line and the character after it opens the next one; i skips
          // past it, and skip marks that character as already placed.
          if (texto[i].ToString().Equals("\r")) {
            if (texto[i + 1].ToString().Equals("\n")) {
              alString.Add(returnString + "\r\n");
              if (i + 2 < texto.Length) {
                returnString = texto[i + 2].ToString();
              }
              else {
                skip = true;
                break;
              }
              i += 2;
              skip = true;
            }
          }
          // When adding the current character overflows the width, the line must be broken here.
          if (g.MeasureString(returnString + texto[i].ToString(), txtValueText.Font).Width > txtValueText.Width) {
            // An overflowing space closes the line and becomes the start of the next one; that
            // leading space is stripped at the end.
            if (texto[i].ToString().Equals(" ")) {
              alString.Add(returnString + "\r\n");
              returnString = texto[i].ToString();
              skip = true;
            }
            else {
              // Walks back to the last space (index 0 excluded), counting steps in howFar. With
              // text "ab cde" overflowing at 'e' (i=5), the space is three steps back: "ab" is
              // emitted, returnString becomes " ", and i rewinds to 2 so "cd" is measured again on
              // the new line.
              int howFar = 0;
              bool hayCorte = false;
              for (int j = returnString.Length - 1; j > 0; j--) {
                howFar++;
                if (returnString[j].ToString().Equals(" ")) {
                  returnString = returnString.Substring(0, j);

                  alString.Add(returnString + "\r\n");
                  returnString = texto[i - howFar].ToString();
                  i -= howFar;
                  skip = true;
                  hayCorte = true;
                  break;
                }
              }
              // With no space to break at, the line is cut hard and the current character starts
              // the next one.
              if (!hayCorte) {
                alString.Add(returnString + "\r\n");
                returnString = texto[i].ToString();
                skip = false;
              }
            }
          }
          else {
            // If the character was already placed, it is appended only when the line holds just
            // the lone space left by a rewind; otherwise it is not added again.
            if (skip) {
              if (returnString.Equals(" ")) {
                returnString += texto[i].ToString();
              }
              else {
                returnString = returnString;
              }
            }
            else {
              returnString += texto[i].ToString();
            }
            skip = false;
          }
        }

        // The last partial line is added unless the text ended exactly on a break.
        if (!skip) {
          returnString = returnString.ToString().Substring(0, (returnString.Length));
          alString.Add(returnString + "\r\n");
        }

        returnString = string.Empty;

        // One leading space is dropped from each line before the lines are joined.
        for (int i = 0; i < alString.Count; i++) {
          if (alString[i].ToString().StartsWith(" ")) {
            alString[i] = alString[i].ToString().Substring(1, alString[i].ToString().Length - 1);
          }
          returnString += alString[i].ToString();
        }
      }
      catch (System.Exception e) {
        // On error the method still returns whatever returnString held at that moment.
        Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                                                    System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
      }
      finally {
        // Runs on success and failure alike, so the Graphics created at the start is always
        // released.
        if (g != null) {
          g.Dispose();
        }
      }

      return returnString;
    }

    private void picCancel_Click(object sender, EventArgs e) {
      this.salirSinGuardar = true; //Si le damos a cancelar, salimos sin guardar
      this.Close();
    }

    private void pnlLeft_Paint(object sender, PaintEventArgs e) {

    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The five left-column icon boxes start hidden. Setting the minimum and maximum size to the
    /// same value fixes the form at 800x599. The cancel box has both a Click and a MouseDown
    /// handler.
    /// </summary>
    private void InitializeComponent() {
      this.pnlLeft = new System.Windows.Forms.Panel();
      this.pnlDown = new System.Windows.Forms.Panel();
      this.picAccept = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
      this.picCancel = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
      this.picInfoExtra = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
      this.picInfo = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
      this.picLaser = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
      this.picFont = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
      this.picTools = new BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox();
      this.pnlLeft.SuspendLayout();
      this.pnlDown.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picAccept)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picCancel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picInfoExtra)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLaser)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picFont)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTools)).BeginInit();
      this.SuspendLayout();
      // 
      // pnlLeft
      // 
      this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
      this.pnlLeft.Controls.Add(this.picInfoExtra);
      this.pnlLeft.Controls.Add(this.picInfo);
      this.pnlLeft.Controls.Add(this.picLaser);
      this.pnlLeft.Controls.Add(this.picFont);
      this.pnlLeft.Controls.Add(this.picTools);
      this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnlLeft.Location = new System.Drawing.Point(0, 0);
      this.pnlLeft.Name = "pnlLeft";
      this.pnlLeft.Size = new System.Drawing.Size(115, 560);
      this.pnlLeft.TabIndex = 0;
      this.pnlLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlLeft_Paint);
      // 
      // pnlDown
      // 
      this.pnlDown.BackColor = System.Drawing.Color.FromArgb(216, 216, 216);
      this.pnlDown.Controls.Add(this.picAccept);
      this.pnlDown.Controls.Add(this.picCancel);
      this.pnlDown.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlDown.Location = new System.Drawing.Point(115, 490);
      this.pnlDown.Name = "pnlDown";
      this.pnlDown.Size = new System.Drawing.Size(669, 70);
      this.pnlDown.TabIndex = 1;
      // 
      // picAccept
      // 
      this.picAccept.BackColor = System.Drawing.Color.Transparent;
      this.picAccept.BackgroundColor = System.Drawing.Color.Transparent;
      this.picAccept.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.accept;
      this.picAccept.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.picAccept.BorderColor = System.Drawing.Color.PaleVioletRed;
      this.picAccept.BorderRadius = 5;
      this.picAccept.BorderSize = 0;
      this.picAccept.ForeColor = System.Drawing.Color.White;
      this.picAccept.Location = new System.Drawing.Point(601, 3);
      this.picAccept.Name = "picAccept";
      this.picAccept.Size = new System.Drawing.Size(60, 60);
      this.picAccept.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.picAccept.TabIndex = 38;
      this.picAccept.TabStop = false;
      this.picAccept.TextColor = System.Drawing.Color.White;
      this.picAccept.Click += new System.EventHandler(this.picAccept_Click);
      // 
      // picCancel
      // 
      this.picCancel.BackColor = System.Drawing.Color.Transparent;
      this.picCancel.BackgroundColor = System.Drawing.Color.Transparent;
      this.picCancel.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.cancel;
      this.picCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.picCancel.BorderColor = System.Drawing.Color.PaleVioletRed;
      this.picCancel.BorderRadius = 5;
      this.picCancel.BorderSize = 0;
      this.picCancel.ForeColor = System.Drawing.Color.White;
      this.picCancel.Location = new System.Drawing.Point(529, 3);
      this.picCancel.Name = "picCancel";
      this.picCancel.Size = new System.Drawing.Size(60, 60);
      this.picCancel.TabIndex = 37;
      this.picCancel.TabStop = false;
      this.picCancel.TextColor = System.Drawing.Color.White;
      this.picCancel.Click += new System.EventHandler(this.picCancel_Click);
      this.picCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picCancel_MouseDown);
      // 
      // picInfoExtra
      // 
      this.picInfoExtra.BackColor = System.Drawing.Color.Transparent;
      this.picInfoExtra.BackgroundColor = System.Drawing.Color.Transparent;
      this.picInfoExtra.BorderColor = System.Drawing.Color.PaleVioletRed;
      this.picInfoExtra.BorderRadius = 5;
      this.picInfoExtra.BorderSize = 0;
      this.picInfoExtra.ForeColor = System.Drawing.Color.White;
      this.picInfoExtra.Location = new System.Drawing.Point(3, 427);
      this.picInfoExtra.Name = "picInfoExtra";
      this.picInfoExtra.Size = new System.Drawing.Size(110, 100);
      this.picInfoExtra.TabIndex = 4;
      this.picInfoExtra.TabStop = false;
      this.picInfoExtra.TextColor = System.Drawing.Color.White;
      this.picInfoExtra.Visible = false;
      this.picInfoExtra.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picInfoExtra_MouseDown);
      // 
      // picInfo
      // 
      this.picInfo.BackColor = System.Drawing.Color.Transparent;
      this.picInfo.BackgroundColor = System.Drawing.Color.Transparent;
      this.picInfo.BorderColor = System.Drawing.Color.PaleVioletRed;
      this.picInfo.BorderRadius = 5;
      this.picInfo.BorderSize = 0;
      this.picInfo.ForeColor = System.Drawing.Color.White;
      this.picInfo.Location = new System.Drawing.Point(2, 215);
      this.picInfo.Name = "picInfo";
      this.picInfo.Size = new System.Drawing.Size(110, 100);
      this.picInfo.TabIndex = 3;
      this.picInfo.TabStop = false;
      this.picInfo.TextColor = System.Drawing.Color.White;
      this.picInfo.Visible = false;
      this.picInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picInfo_MouseDown);
      // 
      // picLaser
      // 
      this.picLaser.BackColor = System.Drawing.Color.Transparent;
      this.picLaser.BackgroundColor = System.Drawing.Color.Transparent;
      this.picLaser.BorderColor = System.Drawing.Color.PaleVioletRed;
      this.picLaser.BorderRadius = 5;
      this.picLaser.BorderSize = 0;
      this.picLaser.ForeColor = System.Drawing.Color.White;
      this.picLaser.Location = new System.Drawing.Point(2, 321);
      this.picLaser.Name = "picLaser";
      this.picLaser.Size = new System.Drawing.Size(110, 100);
      this.picLaser.TabIndex = 2;
      this.picLaser.TabStop = false;
      this.picLaser.TextColor = System.Drawing.Color.White;
      this.picLaser.Visible = false;
      this.picLaser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picLaser_MouseDown);
      // 
      // picFont
      // 
      this.picFont.BackColor = System.Drawing.Color.Transparent;
      this.picFont.BackgroundColor = System.Drawing.Color.Transparent;
      this.picFont.BorderColor = System.Drawing.Color.PaleVioletRed;
      this.picFont.BorderRadius = 5;
      this.picFont.BorderSize = 0;
      this.picFont.ForeColor = System.Drawing.Color.White;
      this.picFont.Location = new System.Drawing.Point(3, 109);
      this.picFont.Name = "picFont";
      this.picFont.Size = new System.Drawing.Size(110, 100);
      this.picFont.TabIndex = 1;
      this.picFont.TabStop = false;
      this.picFont.TextColor = System.Drawing.Color.White;
      this.picFont.Visible = false;
      this.picFont.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFont_MouseDown);
      // 
      // picTools
      // 
      this.picTools.BackColor = System.Drawing.Color.Transparent;
      this.picTools.BackgroundColor = System.Drawing.Color.Transparent;
      this.picTools.BorderColor = System.Drawing.Color.PaleVioletRed;
      this.picTools.BorderRadius = 5;
      this.picTools.BorderSize = 0;
      this.picTools.ForeColor = System.Drawing.Color.White;
      this.picTools.Location = new System.Drawing.Point(3, 3);
      this.picTools.Name = "picTools";
      this.picTools.Size = new System.Drawing.Size(110, 100);
      this.picTools.TabIndex = 0;
      this.picTools.TabStop = false;
      this.picTools.TextColor = System.Drawing.Color.White;
      this.picTools.Visible = false;
      this.picTools.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picTools_MouseDown);
      // 
      // frmPropertiesBase
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(249, 249, 249);
      this.ClientSize = new System.Drawing.Size(784, 560);
      this.Controls.Add(this.pnlDown);
      this.Controls.Add(this.pnlLeft);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximumSize = new System.Drawing.Size(800, 599);
      this.MinimumSize = new System.Drawing.Size(800, 599);
      this.Name = "frmPropertiesBase";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "BRIRITOR Designer";
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPropertiesBase_KeyDown);
      this.pnlLeft.ResumeLayout(false);
      this.pnlDown.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.picAccept)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picCancel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picInfoExtra)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picLaser)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picFont)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picTools)).EndInit();
      this.ResumeLayout(false);
    }
  }
}

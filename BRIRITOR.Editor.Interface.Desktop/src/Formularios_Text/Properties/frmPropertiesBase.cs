/*
 * Builds a property dialog for a single label element or a bitmap, choosing which side icons and
 * editing panels to show from the runtime type of the object passed in. The constructor first sets
 * the window title from the object's interfaces. It then takes one of two paths: the configuration
 * path for a laser literal, or ComprobarTipoObjeto, which stores the object in a typed field,
 * records its kind in tipo and calls the matching cargarPaneles method. Each loader shows and
 * stacks its icon pictures, creates the panels for that kind over the shared ctrl, and places
 * every panel at the same point (115, 0). Each then calls DisabledAllsPanelsCarregats and invokes
 * one icon's MouseDown handler with null arguments to pick the panel shown first. The panel and
 * object fields hold that shared state; fields for kinds that were not loaded stay null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using log4net;
using System.Reflection;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties
{
    public partial class frmPropertiesBase : Form
    {
        /// <summary>
        /// Public flag that starts true; nothing in this file reads or changes it after
        /// construction.
        /// </summary>
        public bool salirSinGuardar = true;

        /// <summary>
        /// Records the field kind chosen during loading. The Bitmap branch and any type-name switch
        /// with no matching case leave it at its default or previous value.
        /// </summary>
        private ctrlPrincipal.FieldTypes tipo;
        private object obj = new object();

        /// <summary>
        /// Set only on the configuration path, from the constructor argument of the same name.
        /// </summary>
        public bool verPropiedades;
        public bool verGrid;
        /// <summary>
        /// Shared controller, used for translation and handed to every panel. It must be assigned
        /// before ConfigurarIdiomas runs, because that method calls ctrl.Traductor.
        /// </summary>
        public ctrlPrincipal ctrl;
        public Dictionary<string,string> dicIdioma;

        #region varssss
        
        /// <summary>
        /// Editing panels. Each is created only by the loaders whose kind needs it; pnlLaser exists
        /// only for types whose name contains "laser".
        /// </summary>
        pnlTools pnlTools;
        pnlTextFix pnlText;
        pnlinfo pnlInfo;
        pnlInfoSpecial pnlInfoSpecial;
        pnlLaser pnlLaser;
        pnlPictogramas pnlPictograma;
        pnlInfoImageConsultaLinea pnlListaImagenes;

        /// <summary>
        /// Typed references to the edited object. At most one of these fields is set in a single
        /// ComprobarTipoObjeto run; the configuration path sets only objText.
        /// </summary>
        TextObject objText;
        TextObject objDate;
        TextObject objCounter;
        TextObject objVar;
        TextObject objForm;

        iBarcodeObject objBarcode;

        LineAplink objLine;

        FrameAplink objFrame;

        CercleAplink objCercle;
        ImageAplink objImage;

        private IContainer components;
        private Panel pnlLeft;
        private Panel pnlDown;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picTools;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picInfo;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picLaser;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picFont;
        internal BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picAccept;
        internal BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picCancel;
        private BRIRITOR.Editor.Core.Control.FCPictureBox.FCPictureBox picInfoExtra;

        #endregion

        #region construct
        
        /// <summary>
        /// Only the nullness of conf matters; its text is never read. When it is non-null, objeto
        /// must be a TextLiteralLaser, because the cast here sits outside any try block and a wrong
        /// type stops construction with an exception.
        /// </summary>
        public frmPropertiesBase(object objeto, ctrlPrincipal ctrl, string conf = null, bool verPropiedades = false)
        {
            
            InitializeComponent();
            // The form sees keystrokes before its focused control. cargarPanelesTexto turns this
            // back off for multi-line literals.
            KeyPreview = true;
            this.ctrl = ctrl;
            // ConfigurarIdiomas reads ctrl, so it must come after the assignment above. dicIdioma
            // is filled afterwards and is not used by the title logic.
            ConfigurarIdiomas(objeto);
            EsconderMenuIzquierda();
            this.dicIdioma = ctrl.idioma;

            if (conf != null) 
            {
                // Stored in objText before cargarPanelesConfiguracion runs, so that method's
                // objText and its parameter are the same object.
                objText = (TextLiteralLaser)objeto; // Ok because conf will always be a literal
                tipo = ctrlPrincipal.FieldTypes.FixedText;
                this.verPropiedades = verPropiedades;
                cargarPanelesConfiguracion((TextLiteralLaser)objText, verPropiedades);
            }
            else
            {
                ComprobarTipoObjeto(objeto);
            }
            
        }
        /// <summary>
        /// Sets Text by running independent type checks in sequence, so a later match overwrites an
        /// earlier one. Each title is the translated format string
        /// "Frm_Prop_Base_Tit_frmPropertiesBase" filled with a translated kind name, and the result
        /// is passed through Traductor again. If no check matches, the designer title stays.
        /// </summary>
        private void ConfigurarIdiomas(object objeto)
        {
            if (objeto is iLiteralObject)
            {
                Text =
                    ctrl.Traductor(string.Format(ctrl.Traductor("Frm_Prop_Base_Tit_frmPropertiesBase"),
                        ctrl.Traductor("Frm_Prop_Base_Text")));
            }
            if (objeto is iBarcodeObject)
            {
                Text =
                    ctrl.Traductor(string.Format(ctrl.Traductor("Frm_Prop_Base_Tit_frmPropertiesBase"),
                        ctrl.Traductor("Frm_Prop_Base_Barcode")));
            }
            if (objeto is iVariableObject)
            {
                Text =
                    ctrl.Traductor(string.Format(ctrl.Traductor("Frm_Prop_Base_Tit_frmPropertiesBase"),
                        ctrl.Traductor("Frm_Prop_Base_Variable")));
            }
            if (objeto is iDateTimeObject)
            {
                Text =
                    ctrl.Traductor(string.Format(ctrl.Traductor("Frm_Prop_Base_Tit_frmPropertiesBase"),
                        ctrl.Traductor("Frm_Prop_Base_Datetime")));
            }
            if (objeto is iCounterObject)
            {
                Text =
                    ctrl.Traductor(string.Format(ctrl.Traductor("Frm_Prop_Base_Tit_frmPropertiesBase"),
                        ctrl.Traductor("Frm_Prop_Base_Counters")));
            }
            if (objeto is LineAplink)
            {
                Text =
                    ctrl.Traductor(string.Format(ctrl.Traductor("Frm_Prop_Base_Tit_frmPropertiesBase"),
                        ctrl.Traductor("Frm_Prop_Base_Line")));
            }
            if (objeto is FrameAplink)
            {
                Text =
                    ctrl.Traductor(string.Format(ctrl.Traductor("Frm_Prop_Base_Tit_frmPropertiesBase"),
                        ctrl.Traductor("Frm_Prop_Base_Frame")));
            }
            // Formula objects that are also barcodes keep the barcode title here. Because this
            // check comes after the literal, variable, date and counter checks, it overrides them
            // for formula types.
            if (objeto is iFormulaObject)
            {
                if (objeto is iBarcodeObject)
                {
                    Text =
                        ctrl.Traductor(string.Format(ctrl.Traductor("Frm_Prop_Base_Tit_frmPropertiesBase"),
                            ctrl.Traductor("Frm_Prop_Base_Barcode")));
                }
                else
                {
                    Text =
                        ctrl.Traductor(string.Format(ctrl.Traductor("Frm_Prop_Base_Tit_frmPropertiesBase"),
                            ctrl.Traductor("Frm_Prop_Base_Formula")));
                }
            }
            if (objeto is ImageAplink)
            {
                Text =
                    ctrl.Traductor(string.Format(ctrl.Traductor("Frm_Prop_Base_Tit_frmPropertiesBase"),
                        ctrl.Traductor("Frm_Prop_Base_Picture")));
            }
            if (objeto is CercleAplink)
            {
                Text =
                    ctrl.Traductor(string.Format(ctrl.Traductor("Frm_Prop_Base_Tit_frmPropertiesBase"),
                        ctrl.Traductor("Frm_Main_Cercle_Toolbar")));
            }
        }
        
        /// <summary>
        /// An else-if chain, so only the first matching branch loads panels. Barcode comes first,
        /// so an object that is both a barcode and a formula is treated as a barcode. Any exception
        /// from a cast or from panel construction is logged with the declaring type and method name
        /// and then swallowed, leaving the form with whatever controls were added before the
        /// failure.
        /// </summary>
        private void ComprobarTipoObjeto(object objeto)
        {
            try
            {
                

                if (objeto is iBarcodeObject)
                {
                    tipo = ctrlPrincipal.FieldTypes.Barcode;
                    objBarcode = (iBarcodeObject)objeto;                   
                    cargarPanelesBarcode(objBarcode);
                }

                else if (objeto is iFormulaObject && objeto is TextObject || objeto is TextTurnoAplink)
                {
                    tipo = ctrlPrincipal.FieldTypes.Formula;
                    // Dispatch uses the lowercased runtime type name. For example,
                    // TextFormulaLaser becomes "textformulalaser". A subclass or any other name
                    // matches no case, so no panels are loaded.
                    switch (objeto.GetType().Name.ToLower())
                    {
                        case "textformulalaser":
                            objForm = (TextFormulaLaser)objeto;
                            tipo = ctrlPrincipal.FieldTypes.Formula;
                            cargarPanelesFormula(objForm);
                            break;
                        case "textformulaaplink":
                            objForm = (TextFormulaAplink)objeto;
                            tipo = ctrlPrincipal.FieldTypes.Formula;
                            cargarPanelesFormula(objForm);
                            break;
                        case "textturnoaplink":
                            objForm = (TextTurnoAplink)objeto;
                            tipo = ctrlPrincipal.FieldTypes.Turno;
                            // Shift objects keep tipo Turno, which overrides the Formula value set
                            // above, and use their own loader.
                            cargarPanelesTurno((TextTurnoAplink)objForm);
                            break;
                    }
                }

                else if (objeto is iLiteralObject && objeto is TextObject)
                {
                    // When the type name matches neither case, tipo and objText are left unchanged
                    // and no panels are loaded.
                    switch (objeto.GetType().Name.ToLower())
                    {
                        case "textliterallaser":
                            objText = (TextLiteralLaser)objeto;
                            tipo = ctrlPrincipal.FieldTypes.FixedText;
                            cargarPanelesTexto(objText);
                            break;
                        case "textliteralaplink":
                            objText = (TextLiteralAplink)objeto;
                            tipo = ctrlPrincipal.FieldTypes.FixedText;
                            cargarPanelesTexto(objText);
                            break;
                    }
                }

                else if (objeto is iVariableObject && objeto is TextObject)
                {
                    switch (objeto.GetType().Name.ToLower())
                    {
                        case "textvariablelaser":
                            objVar = (TextVariableLaser)objeto;
                            tipo = ctrlPrincipal.FieldTypes.VariableText;
                            cargarPanelesVar(objVar);
                            break;
                        case "textvariableaplink":
                            objVar = (TextVariableAplink)objeto;
                            tipo = ctrlPrincipal.FieldTypes.VariableText;
                            cargarPanelesVar(objVar);
                            break;
                    }
                }

                else if (objeto is iDateTimeObject && objeto is TextObject)
                {
                    switch (objeto.GetType().Name.ToLower())
                    {
                        case "textdatetimelaser":
                            objDate = (TextDateTimeLaser)objeto;
                            tipo = ctrlPrincipal.FieldTypes.Datetime;
                            cargarPanelesData(objDate);
                            break;
                        case "textdatetimeaplink":
                            objDate = (TextDateTimeAplink)objeto;
                            tipo = ctrlPrincipal.FieldTypes.Datetime;
                            cargarPanelesData(objDate);
                            break;
                    }
                }

                else if (objeto is iCounterObject && objeto is TextObject)
                {
                    switch (objeto.GetType().Name.ToLower())
                    {
                        case "textcounterlaser":
                            objCounter = (TextCounterLaser)objeto;
                            tipo = ctrlPrincipal.FieldTypes.Counter;
                            cargarPanelesCounter(objCounter);
                            break;
                        case "textcounteraplink":
                            objCounter = (TextCounterAplink)objeto;
                            tipo = ctrlPrincipal.FieldTypes.Counter;
                            cargarPanelesCounter(objCounter);
                            break;
                    }
                }

                else if (objeto.GetType() == typeof(LineAplink))
                {
                    objLine = (LineAplink)objeto;
                    tipo = ctrlPrincipal.FieldTypes.Line;
                    cargarPanelesLine(objLine);
                }

                else if (objeto.GetType() == typeof(FrameAplink))
                {
                    objFrame = (FrameAplink)objeto;
                    tipo = ctrlPrincipal.FieldTypes.Frame;
                    cargarPanelesFrame(objFrame);
                }

                else if (objeto.GetType() == typeof(CercleAplink))
                {
                    objCercle = (CercleAplink)objeto;
                    tipo = ctrlPrincipal.FieldTypes.Cercle;
                    cargarPanelesCercle(objCercle);
                }

                else if (objeto.GetType() == typeof(ImageAplink))
                {
                    objImage = (ImageAplink)objeto;
                    tipo = ctrlPrincipal.FieldTypes.Image;
                    cargarPanelesImage(objImage);
                }     

                else if (objeto.GetType() == typeof(Bitmap))
                {
                    // The bitmap branch loads its panel without setting tipo.
                    cargarPanelEvnoria((Bitmap)objeto);
                }

            }
            catch (Exception e)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
            }
        }

        /// <summary>
        /// Builds the font, info and laser icons and panels for a laser literal in configuration
        /// mode. pnlTextFix gets an extra true argument and pnlinfo gets FieldTypes.Configuration
        /// plus the caller's flag. The font and info icons use their disabled images, while the
        /// laser icon uses its enabled image.
        /// </summary>
        private void cargarPanelesConfiguracion(TextLiteralLaser objeto, bool verConfiguracion)
        {
            picFont.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.fontDisabled;
            picFont.Visible = true;
            picFont.Dock = DockStyle.Top;
            pnlText = new pnlTextFix(objeto, ctrl, ctrlPrincipal.FieldTypes.FixedText, true);

            picInfo.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.infoDisabled;
            picInfo.Visible = true;
            picInfo.Dock = DockStyle.Top;
            // Receives objText, which the constructor set to the same object as objeto.
            pnlInfo = new pnlinfo(objText, ctrl, ctrlPrincipal.FieldTypes.Configuration, verConfiguracion);

            picLaser.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.laserEnabled;
            picLaser.Visible = true;
            picLaser.Dock = DockStyle.Top;
            pnlLaser = new pnlLaser(objeto, ctrl, ctrlPrincipal.FieldTypes.FixedText);

            this.Controls.Add(pnlLaser);
            this.Controls.Add(pnlInfo);
            this.Controls.Add(pnlText);

            // All panels share one location and overlap, so which one is visible depends on the
            // later panel-selection calls, not on placement.
            pnlLaser.Location = new Point(115, 0);
            pnlInfo.Location = new Point(115, 0);
            pnlText.Location = new Point(115, 0);

            DisabledAllsPanelsCarregats();
            // Calls the handler directly with null sender and event arguments to open on the info
            // panel, so the handler must tolerate nulls.
            picInfo_MouseDown(null, null);
        }

        /// <summary>
        /// Reads the objText field rather than obText in several checks. The only caller passes
        /// objText, so both refer to the same object.
        /// </summary>
        private void cargarPanelesTexto(TextObject obText)
        {
            if (objText is TextLiteralAplink)
            {
                if (((TextLiteralAplink)objText).Multilinea)
                {
                    // With KeyPreview off, key events go straight to the focused control instead
                    // of passing through the form first. This happens when a literal is marked
                    // multi-line or its text already contains Environment.NewLine.
                    this.KeyPreview = false;
                }
                else if (((TextLiteralAplink)objText).text.Contains(System.Environment.NewLine))
                {
                    this.KeyPreview = false;
                }
            }

            picTools.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.toolsDisabled;
            picTools.Visible = true;
            picTools.Dock = DockStyle.Top;
            // With DockStyle.Top, WinForms docks controls in reverse z-order, so each BringToFront
            // places this icon below the icons already docked. The calling sequence therefore
            // fixes their top-to-bottom order.
            picTools.BringToFront();

            picFont.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.fontEnabled;
            picFont.Visible = true;
            picFont.Dock = DockStyle.Top;
            picFont.BringToFront();

            // Laser support is chosen by substring. "TextLiteralLaser" lowercases to
            // "textliterallaser" and matches, while "TextLiteralAplink" does not, so pnlLaser
            // stays null and is never added for it.
            if (objText.GetType().Name.ToLower().Contains("laser"))
            {
                picLaser.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.laserEnabled;
                picLaser.Visible = true;
                picLaser.Dock = DockStyle.Top;
                picLaser.BringToFront();
            }

            pnlTools = new pnlTools(obText, ctrl, ctrlPrincipal.FieldTypes.FixedText);

            pnlText = new pnlTextFix(obText, ctrl, ctrlPrincipal.FieldTypes.FixedText);
            if (objText.GetType().Name.ToLower().Contains("laser"))
            {
                pnlLaser = new pnlLaser(obText, ctrl, ctrlPrincipal.FieldTypes.FixedText);
            }

            Controls.Add(pnlTools);
            Controls.Add(pnlText);

            pnlTools.Location = new Point(115, 0);
            pnlText.Location = new Point(115, 0);
            
            // The same name test guards adding pnlLaser, which keeps the add in step with its
            // creation above.
            if (objText.GetType().Name.ToLower().Contains("laser"))
            {
                this.Controls.Add(pnlLaser);
                pnlLaser.Location = new Point(115, 0);
            }



            DisabledAllsPanelsCarregats();
            // Text fields open on the font panel. The variable, date and counter loaders open on
            // the info panel instead.
            picFont_MouseDown(null, null);
        }

        /// <summary>
        /// Loads the tools, font and info icons and panels for a variable field, plus the laser
        /// icon and panel when the type name contains "laser". All panels are tagged
        /// FieldTypes.VariableText.
        /// </summary>
        private void cargarPanelesVar(TextObject objvar)
        {
           

            picTools.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.toolsDisabled;
            picTools.Visible = true;
            picTools.Dock = DockStyle.Top;
            picTools.BringToFront();
            picFont.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.fontEnabled;
            picFont.Visible = true;
            picFont.Dock = DockStyle.Top;
            picFont.BringToFront();
            
            picInfo.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.infoDisabled;
            picInfo.Visible = true;
            picInfo.Dock = DockStyle.Top;
            picInfo.BringToFront();

            // Same laser-name rule as for literals: for example, "textvariablelaser" gets the
            // laser panel and "textvariableaplink" does not.
            if (objvar.GetType().Name.ToLower().Contains("laser"))
            {
                picLaser.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.laserEnabled;
                picLaser.Visible = true;
                picLaser.Dock = DockStyle.Top;
                picLaser.BringToFront();
            }

            pnlTools = new pnlTools(objvar, ctrl, ctrlPrincipal.FieldTypes.VariableText);
            pnlText = new pnlTextFix(objvar, ctrl, ctrlPrincipal.FieldTypes.VariableText);
            pnlInfo = new pnlinfo(objvar, ctrl, ctrlPrincipal.FieldTypes.VariableText);
            if (objvar.GetType().Name.ToLower().Contains("laser"))
            {
                pnlLaser = new pnlLaser(objvar, ctrl, ctrlPrincipal.FieldTypes.VariableText);
            }

            Controls.Add(pnlTools);
            Controls.Add(pnlText);
            Controls.Add(pnlInfo);
            pnlTools.Location = new Point(115, 0);
            pnlText.Location = new Point(115, 0);
            pnlInfo.Location = new Point(115, 0);
            if (objvar.GetType().Name.ToLower().Contains("laser"))
            {
                this.Controls.Add(pnlLaser);
                pnlLaser.Location = new Point(115, 0);
            }

            // Runs only after every panel is added, so the helper can act on all of them before
            // the info panel is selected.
            DisabledAllsPanelsCarregats();
            picInfo_MouseDown(null, null);
        }

        /// <summary>
        /// Same layout as the variable loader, with panels tagged FieldTypes.Counter. The font,
        /// info and laser icons get no new BackgroundImage here, so they keep whatever image they
        /// already have.
        /// </summary>
        private void cargarPanelesCounter(TextObject objcount)
        {
            

            picTools.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.toolsDisabled;
            picTools.Visible = true;
            picTools.Dock = DockStyle.Top;
            picTools.BringToFront();

            picFont.Visible = true;
            picFont.Dock = DockStyle.Top;
            picFont.BringToFront();

            picInfo.Visible = true;
            picInfo.Dock = DockStyle.Top;
            picInfo.BringToFront();

            if (objcount.GetType().Name.ToLower().Contains("laser"))
            {
                picLaser.Visible = true;
                picLaser.Dock = DockStyle.Top;
                picLaser.BringToFront();
            }

            pnlTools = new pnlTools(objcount, ctrl, ctrlPrincipal.FieldTypes.Counter);
            pnlText = new pnlTextFix(objcount, ctrl, ctrlPrincipal.FieldTypes.Counter);
            pnlInfo = new pnlinfo(objcount, ctrl, ctrlPrincipal.FieldTypes.Counter);
            // When the name lacks "laser", pnlLaser keeps its default null and the add below is
            // skipped.
            if (objcount.GetType().Name.ToLower().Contains("laser"))
            {
                pnlLaser = new pnlLaser(objcount, ctrl, ctrlPrincipal.FieldTypes.Counter);
            }

            Controls.Add(pnlTools);
            Controls.Add(pnlText);
            Controls.Add(pnlInfo);
            pnlTools.Location = new Point(115, 0);
            pnlText.Location = new Point(115, 0);
            pnlInfo.Location = new Point(115, 0);
            if (objcount.GetType().Name.ToLower().Contains("laser"))
            {
                this.Controls.Add(pnlLaser);
                pnlLaser.Location = new Point(115, 0);
            }

            // The counter dialog opens on the info panel through the same direct handler call with
            // null arguments.
            DisabledAllsPanelsCarregats();
            picInfo_MouseDown(null, null);
        }

        /// <summary>
        /// Date and time counterpart of the variable loader, with the same icon images and panels
        /// tagged FieldTypes.Datetime. It opens on the info panel.
        /// </summary>
        private void cargarPanelesData(TextObject objData)
        {
            

            picTools.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.toolsDisabled;
            picTools.Visible = true;
            picTools.Dock = DockStyle.Top;
            picTools.BringToFront();
            picFont.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.fontEnabled;
            picFont.Visible = true;
            picFont.Dock = DockStyle.Top;
            picFont.BringToFront();

            picInfo.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.infoDisabled;
            picInfo.Visible = true;
            picInfo.Dock = DockStyle.Top;
            picInfo.BringToFront();

            // For example, "textdatetimelaser" contains "laser" and gets the laser icon and panel,
            // while "textdatetimeaplink" does not.
            if (objData.GetType().Name.ToLower().Contains("laser"))
            {
                picLaser.BackgroundImage = global::BRIRITOR.Editor.Interface.Desktop.Properties.Resources.laserEnabled;
                picLaser.Visible = true;
                picLaser.Dock = DockStyle.Top;
                picLaser.BringToFront();
            }

            pnlTools = new pnlTools(objData, ctrl, ctrlPrincipal.FieldTypes.Datetime);
            pnlText = new pnlTextFix(objData, ctrl, ctrlPrincipal.FieldTypes.Datetime);
            pnlInfo = new pnlinfo(objData, ctrl, ctrlPrincipal.FieldTypes.Datetime);
            if (objData.GetType().Name.ToLower().Contains("laser"))
            {
                pnlLaser = new pnlLaser(objData, ctrl, ctrlPrincipal.FieldTypes.Datetime);
            }

            Controls.Add(pnlTools);
            Controls.Add(pnlText);
            Controls.Add(pnlInfo);
            pnlTools.Location = new Point(115, 0);
            pnlText.Location = new Point(115, 0);
            pnlInfo.Location = new Point(115, 0);
            // Repeats the name test from creation, so pnlLaser is added only when it was built.
            if (objData.GetType().Name.ToLower().Contains("laser"))
            {
                this.Controls.Add(pnlLaser);
                pnlLaser.Location = new Point(115, 0);
            }

            DisabledAllsPanelsCarregats();
            // The handler call comes last so that the info panel is selected after
            // DisabledAllsPanelsCarregats has processed every loaded panel.
            picInfo_MouseDown(null, null);
        }
        #endregion

        

    }
}

/*
 * Builds the column of side buttons and the stack of property panels that the properties form
 * shows for one kind of element: barcode, formula, line, frame, circle, image, shift text, or a
 * bitmap snapshot. Each loader sets the images, visibility and docking of the buttons it needs. It
 * then builds panels bound to the element and the shared ctrl controller, adds them to the form at
 * the same point (115, 0), and simulates button clicks so that one panel is showing at the start.
 * Panels are switched by toggling Visible: a click handler shows the panel of its own type and
 * hides every other control whose exact type is not Panel. The loaders fill the form's shared
 * panel fields (pnlTools, pnlText, pnlInfo and the optional ones), and the click handlers later
 * find those panels again by scanning Controls by type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties;
using BRIRITOR.Editor.Interface.Desktop.Properties;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties
{
	public partial class frmPropertiesBase : System.Windows.Forms.Form
    {
        /// <summary>
        /// Barcode loader: the Tools, Font and Info buttons always appear, a formula button appears
        /// for Externo and Aplink printers, and a Laser button appears when the element's runtime
        /// type name contains "laser". Each button is brought to front and docked Top. WinForms
        /// docks the front-most control last, so each later button lands below the earlier ones:
        /// Tools, then Font, then Info, then the optional buttons.
        /// </summary>
        private void cargarPanelesBarcode(iBarcodeObject objetoBarcode)
        { 
            ////////////////////
            //Tools
            picTools.BackgroundImage = Resources.toolsDisabled;           
            picTools.Visible = true;
            picTools.BringToFront();
            picTools.Dock = System.Windows.Forms.DockStyle.Top; 
            ///////////////////

            //Font
            picFont.BackgroundImage = Resources.fontEnabled;
            picFont.Visible = true;
            picFont.BringToFront();
            picFont.Dock = System.Windows.Forms.DockStyle.Top;
            ////////////////////

            //Info
            picInfo.BackgroundImage = Resources.BarcodeDisabled;            
            picInfo.Visible = true;            
            picInfo.BringToFront();
            picInfo.Dock = System.Windows.Forms.DockStyle.Top;
            ////////////

            //Info Extra (nomes BcpPro I BcpBriritor)
            if (ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals(Control.ctrlPrincipal.MachineTypes.Externo.ToString().ToUpper()) || ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals(Control.ctrlPrincipal.MachineTypes.Aplink.ToString().ToUpper()))
            {
                // The extra formula button appears only for BcpPro and BcpBriritor printers.
                // PRINTER_TYPE is matched by enum name, ignoring case, so renaming a MachineTypes
                // member changes which printers get it.
                picInfoExtra.BackgroundImage = Resources.BarcodeFormulaDisabled;
                picInfoExtra.Visible = true;
                picInfoExtra.BringToFront();
                picInfoExtra.Dock = System.Windows.Forms.DockStyle.Top;
            }
            ////////
            //Laser

            iBarcodeObject barcodeTemp = objetoBarcode;
            barcodeTemp.WizardGS1 = objetoBarcode.WizardGS1;

            // The test lowercases the runtime class name, so "laser" in any case anywhere in the
            // name qualifies. The same test is repeated when pnlLaser is built and again when it
            // is added, so all three copies must stay identical for the panel to exist whenever it
            // is added.
            if (objetoBarcode.GetType().Name.ToLower().Contains("laser"))
            {
                picLaser.BackgroundImage = Resources.laserEnabled;
                picLaser.Visible = true;
                picLaser.Dock = System.Windows.Forms.DockStyle.Top;                
                picLaser.BringToFront();
            }
            ///////////////////
            //Creacio dels panells del formulari de propietats

            //Tools
            pnlTools = new pnlTools(objetoBarcode, ctrl, ctrlPrincipal.FieldTypes.Barcode, false);
            //Text
            pnlText = new pnlTextFix(objetoBarcode, ctrl, ctrlPrincipal.FieldTypes.Barcode, false);
            //Info
           
            pnlInfo = new pnlinfo(barcodeTemp, ctrl, ctrlPrincipal.FieldTypes.Barcode, false);           
            
            //Info Extra
            if (ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals(Control.ctrlPrincipal.MachineTypes.Externo.ToString().ToUpper()) || ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals(Control.ctrlPrincipal.MachineTypes.Aplink.ToString().ToUpper()))
            {
                // Built from barcodeTemp, the same object that pnlInfo receives, so the info panel
                // and the formula panel both edit one barcode instance.
                pnlInfoSpecial = new pnlInfoSpecial(barcodeTemp, ctrl, ctrlPrincipal.FieldTypes.Barcode, false);
            }
            
            //Laser
            if (objetoBarcode.GetType().Name.ToLower().Contains("laser"))
            {
                // Created only under the type-name test; pnlLaser keeps whatever value it held
                // before when the test fails.
                pnlLaser = new pnlLaser(objetoBarcode, ctrl, ctrlPrincipal.FieldTypes.Barcode);
            }

            //Agregamos los paneles al form
            this.Controls.Add(pnlTools);                         
            // The panels are added before their Location is set; insertion order fixes their
            // z-order where they overlap, and Visible later decides which one is seen.
            this.Controls.Add(pnlText);
            // Right after this add, pnlInfo.Controls[0] is read, so pnlinfo must already hold at
            // least one child once it is constructed. Only a pnlBarcode child gets its
            // verPanelTexto event wired to FrmPropertiesBase_verPanelTexto.
            this.Controls.Add(pnlInfo);
            //mostrar u ocultar el boton del panel de texto segun el barcode
            if (pnlInfo.Controls[0] is pnlBarcode) ((pnlBarcode)pnlInfo.Controls[0]).verPanelTexto += FrmPropertiesBase_verPanelTexto;
            
            //Agregamos el panel pnlInfoSpecial al Controls
            if (ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals(Control.ctrlPrincipal.MachineTypes.Externo.ToString().ToUpper()) || ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals(Control.ctrlPrincipal.MachineTypes.Aplink.ToString().ToUpper()))
            {
                // Added under the same printer test that built the panel above, then placed at the
                // shared origin so it overlaps the others.
                this.Controls.Add(pnlInfoSpecial);
                pnlInfoSpecial.Location = new System.Drawing.Point(115, 0);
            }
                       
            // BcpRapido gets the same extra button and pnlInfoSpecial as BcpPro and BcpBriritor,
            // but here they are set up and added in one block. This runs after pnlInfo is added,
            // so pnlInfoSpecial sits later in Controls for this printer.
            if (ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals(Control.ctrlPrincipal.MachineTypes.Externo.ToString().ToUpper()))
            {
                picInfoExtra.BackgroundImage = Resources.BarcodeFormulaDisabled;
                picInfoExtra.Visible = true;
                picInfoExtra.BringToFront();
                picInfoExtra.Dock = System.Windows.Forms.DockStyle.Top;

                pnlInfoSpecial = new pnlInfoSpecial(barcodeTemp, ctrl, ctrlPrincipal.FieldTypes.Barcode, false);
                this.Controls.Add(pnlInfoSpecial);
                pnlInfoSpecial.Location = new System.Drawing.Point(115, 0);
            }
            
            // All content panels share the origin (115, 0); they are not laid out side by side,
            // and only Visible separates them.
            pnlTools.Location = new System.Drawing.Point(115, 0);
            pnlText.Location = new System.Drawing.Point(115, 0);
            pnlInfo.Location = new System.Drawing.Point(115, 0);

            //Agregamos el pnlLaser            
            if (objetoBarcode.GetType().Name.ToLower().Contains("laser"))
            {
                // Added only under the same type-name test that created pnlLaser earlier in this
                // method.
                this.Controls.Add(pnlLaser);
                pnlLaser.Location = new System.Drawing.Point(115, 0);
            }
            
            // After every panel exists, DisabledAllsPanelsCarregats runs, followed by two
            // simulated clicks with a null sender and null arguments, so those handlers must not
            // read sender or e; picFont_MouseDown below does not.
            DisabledAllsPanelsCarregats();
            // Unless tipo is Image, the font click makes pnlTextFix visible and hides the rest.
            // The info click that follows runs last, so its choice is the one left in place.
            picFont_MouseDown(null, null);
            picInfo_MouseDown(null, null);
        }

        /// <summary>
        /// Raised by the barcode info panel: ver false hides the Font button and ver true shows it
        /// again. Only the button changes; pnlText stays in Controls, and it can still be reached
        /// only through picFont.
        /// </summary>
        private void FrmPropertiesBase_verPanelTexto(bool ver)
        {
            if (!ver) 
            {
                picFont.Visible = false;
            }
            else 
            {
                picFont.Visible = true; 
            }
        }

        //CARGARPANELLESFORMULA
        private void cargarPanelesFormula(TextObject objForm)
        {
            // With KeyPreview false the form does not see key presses first, so arrow keys and
            // other keys go straight to the focused editing control.
            KeyPreview = false;

            ///////////////////
            //Tools
            picTools.BackgroundImage = Resources.toolsDisabled;
            picTools.Visible = true;
            picTools.Dock = System.Windows.Forms.DockStyle.Top;
            picTools.BringToFront();
            /////////

            /////
            //Font
            picFont.BackgroundImage = Resources.fontEnabled;
            picFont.Visible = true;
            picFont.Dock = System.Windows.Forms.DockStyle.Top;
            picFont.BringToFront();
            //////

            //////
            //Info
            picInfo.BackgroundImage = Resources.FormulaDisabled;
            // The Info button carries the formula image here, where the barcode loader uses the
            // barcode image.
            picInfo.Visible = true;
            picInfo.Dock = System.Windows.Forms.DockStyle.Top;
            picInfo.BringToFront();
            //////

            //Laser
            if (this.objForm.GetType().Name.ToLower().Contains("laser"))
            {
                // The laser test reads the form field this.objForm, while the panels below are
                // built from the objForm parameter that shadows it inside this method.
                picLaser.BackgroundImage = Resources.laserEnabled;
                picLaser.Visible = true;
                picLaser.Dock = System.Windows.Forms.DockStyle.Top;
                picLaser.BringToFront();
            }
            ///////////////////


            ///////////////////
            //Creacio de los panels del formulario de propiedades

            //Tools
            pnlTools = new pnlTools(objForm, ctrl, ctrlPrincipal.FieldTypes.Formula, false);
            //Text
            pnlText = new pnlTextFix(objForm, ctrl, ctrlPrincipal.FieldTypes.Formula, false);
            //Info            
            pnlInfo = new pnlinfo(objForm, ctrl, ctrlPrincipal.FieldTypes.Formula, false);

            //Laser
            if (this.objForm.GetType().Name.ToLower().Contains("laser"))
            {
                // Built from the parameter, under the test on the field.
                pnlLaser = new pnlLaser(objForm, ctrl, ctrlPrincipal.FieldTypes.Formula);
            }

            ///////////////////
            //Agregamos los paneles al Form
            this.Controls.Add(pnlTools);            
            // A formula always gets Tools, Text and Info; Laser is its only optional panel.
            this.Controls.Add(pnlText);
            this.Controls.Add(pnlInfo);

            pnlTools.Location = new System.Drawing.Point(115, 0);
            pnlText.Location = new System.Drawing.Point(115, 0);
            pnlInfo.Location = new System.Drawing.Point(115, 0);

            //Agregamos el panel laser
            if (this.objForm.GetType().Name.ToLower().Contains("laser"))
            {
                this.Controls.Add(pnlLaser);
                pnlLaser.Location = new System.Drawing.Point(115, 0);
            }
            
            
            // Unlike the barcode loader, no font click is simulated here; only the info click
            // runs, with null arguments.
            DisabledAllsPanelsCarregats();            
            picInfo_MouseDown(null, null);
        }

        //FIN CARGARPANELLESFORMULA

        /// <summary>
        /// Funcio que carrega els panells que s usaran en el formulari de propietats
        /// </summary>
        /// <param name="objLine">Objecte a carregar els panells</param>
        private void cargarPanelesLine(LineAplink objLine)
        {

            //Tools
            picTools.BackgroundImage = Resources.toolsDisabled;
            // Line loader: only Tools and Info are set up here, plus Laser by type name. picFont
            // is not touched, and picInfo is given the fontEnabled image.
            picTools.Visible = true;
            picTools.Dock = System.Windows.Forms.DockStyle.Top;
            picTools.BringToFront();
            //////

            //Info
            picInfo.BackgroundImage = Resources.fontEnabled;
            picInfo.Visible = true;
            picInfo.Dock = System.Windows.Forms.DockStyle.Top;
            picInfo.BringToFront();
            /////

            //Laser
            if (this.objLine.GetType().Name.ToLower().Contains("laser"))
            {
                // The type-name test uses the field this.objLine; the panels use the objLine
                // parameter.
                picLaser.BackgroundImage = Resources.laserEnabled;
                picLaser.Visible = true;
                picLaser.Dock = System.Windows.Forms.DockStyle.Top;
                picLaser.BringToFront();
            }
            ////////

            //Creacio dels panells del formulari de propietats
            //Tools
            pnlTools = new pnlTools(objLine, ctrl, ctrlPrincipal.FieldTypes.Line, false);

            //Info
            pnlInfo = new pnlinfo(objLine, ctrl, ctrlPrincipal.FieldTypes.Line, false);

            //Laser
            if (this.objLine.GetType().Name.ToLower().Contains("laser"))
            {
                pnlLaser = new pnlLaser(objLine, ctrl, ctrlPrincipal.FieldTypes.Line);
            }

            ////////

            //Agregamos los paneles al Control de Propiedades
            this.Controls.Add(pnlTools);            
            // No pnlTextFix is created for lines, so picTools_MouseDown finds none and leaves the
            // tools panel's EsconderAnclajes as it was. A font click would make nothing visible,
            // because it looks only for pnlTextFix.
            this.Controls.Add(pnlInfo);

            pnlTools.Location = new System.Drawing.Point(115, 0);            
            pnlInfo.Location = new System.Drawing.Point(115, 0);

            //Agregamos el panel laser
            if (this.objLine.GetType().Name.ToLower().Contains("laser"))
            {
                this.Controls.Add(pnlLaser);
                pnlLaser.Location = new System.Drawing.Point(115, 0);
            }
            
            // Starts on the info click, because Info is the only content panel here besides Tools
            // and the optional Laser panel.
            DisabledAllsPanelsCarregats();
            picInfo_MouseDown(null, null);
        }

        ///////////////////
        //Funcions privades
        /// <summary>
        /// Funcio que carrega els panells que s usaran en el formulari de propietats
        /// </summary>
        /// <param name="objFrame">Objecte a carregar els panells</param>
        private void cargarPanelesFrame(FrameAplink objFrame)
        {

            //Fills de picTools

            //Tools
            picTools.BackgroundImage = Resources.toolsDisabled;            
            // Frame loader, following the same steps as the line loader with FieldTypes.Frame. Its
            // laser test uses the field this.objFrame.
            picTools.Visible = true;
            picTools.Dock = System.Windows.Forms.DockStyle.Top;
            picTools.BringToFront();
            /////

            //Info
            picInfo.BackgroundImage = Resources.fontEnabled;
            picInfo.Visible = true;
            picInfo.Dock = System.Windows.Forms.DockStyle.Top; 
            picInfo.BringToFront();
            /////

            
            //Laser
            if (this.objFrame.GetType().Name.ToLower().Contains("laser"))
            {
                picLaser.BackgroundImage = Resources.laserEnabled;
                picLaser.Visible = true;
                picLaser.Dock = System.Windows.Forms.DockStyle.Top;
                picLaser.BringToFront();
            }
            ////////


            //Creacio dels panells del formulari de propietats

            //Tools
            pnlTools = new pnlTools(objFrame, ctrl, ctrlPrincipal.FieldTypes.Frame, false);
            //Info
            pnlInfo = new pnlinfo(objFrame, ctrl, ctrlPrincipal.FieldTypes.Frame, false);

            //Laser
            if (this.objFrame.GetType().Name.ToLower().Contains("laser"))
            {
                pnlLaser = new pnlLaser(objFrame, ctrl, ctrlPrincipal.FieldTypes.Frame);
            }
            ////////

            //Agregamos los paneles al Control de Propiedades
            this.Controls.Add(pnlTools);            
            // Only Tools and Info are added for frames, so the panel scans in the click handlers
            // find no pnlTextFix.
            this.Controls.Add(pnlInfo);

            pnlTools.Location = new System.Drawing.Point(115, 0);            
            pnlInfo.Location = new System.Drawing.Point(115, 0);

            //Agregamos el panel laser
            if (this.objFrame.GetType().Name.ToLower().Contains("laser"))
            {
                this.Controls.Add(pnlLaser);
                pnlLaser.Location = new System.Drawing.Point(115, 0);
            }
            
            DisabledAllsPanelsCarregats();
            picInfo_MouseDown(null, null);
        }

        /// <summary>
        /// Funcio que carrega els panells que s usaran en el formulari de propietats
        /// </summary>
        /// <param name="objCercle">Objecte a carregar els panells</param>
        private void cargarPanelesCercle(CercleAplink objCercle)
        {

            //Tools
            picTools.BackgroundImage = Resources.toolsDisabled;           
            // Circle loader, following the same steps as the line and frame loaders with
            // FieldTypes.Cercle. Its laser test uses the field this.objCercle.
            picTools.Visible = true;
            picTools.Dock = System.Windows.Forms.DockStyle.Top;
            picTools.BringToFront();
            /////

            //Info
            picInfo.BackgroundImage = Resources.fontEnabled;
            picInfo.Visible = true;
            picInfo.Dock = System.Windows.Forms.DockStyle.Top;
            picInfo.BringToFront();
            /////

            //Laser
            if (this.objCercle.GetType().Name.ToLower().Contains("laser"))
            {
                picLaser.BackgroundImage = Resources.laserEnabled;
                picLaser.Visible = true;
                picLaser.Dock = System.Windows.Forms.DockStyle.Top;
                picLaser.BringToFront();
            }
            ////////

            //Creacio dels panells del formulari de propietats

            //Tools
            pnlTools = new pnlTools(objCercle, ctrl, ctrlPrincipal.FieldTypes.Cercle, false);

            //Info
            pnlInfo = new pnlinfo(objCercle, ctrl, ctrlPrincipal.FieldTypes.Cercle, false);

            //Laser
            if (this.objCercle.GetType().Name.ToLower().Contains("laser"))
            {
                pnlLaser = new pnlLaser(objCercle, ctrl, ctrlPrincipal.FieldTypes.Cercle);
            }
            ////////

            //Agregamos los paneles al Control de Propiedades
            this.Controls.Add(pnlTools);
            // Same two-panel set as frames and lines; the Laser panel follows only when the type
            // name matches.
            this.Controls.Add(pnlInfo);

            pnlTools.Location = new System.Drawing.Point(115, 0);            
            pnlInfo.Location = new System.Drawing.Point(115, 0);

            //Agregamos el panel laser
            if (this.objCercle.GetType().Name.ToLower().Contains("laser"))
            {
                this.Controls.Add(pnlLaser);
                pnlLaser.Location = new System.Drawing.Point(115, 0);
            }
            
            DisabledAllsPanelsCarregats();
            picInfo_MouseDown(null, null);
        }

        /// <summary>
        /// Funcio que carrega els panells que s usaran en el formulari de propietats
        /// </summary>
        /// <param name="objImage">Objecte a carregar els panells</param>
        private void cargarPanelesImage(ImageAplink objImage)
        {

            //Tools
            picTools.BackgroundImage = Resources.toolsDisabled;
            // Image loader: Tools and Info always appear. The image-list and pictogram buttons and
            // panels depend on the dongle check, and Laser depends on the type name.
            picTools.Visible = true;
            picTools.Dock = System.Windows.Forms.DockStyle.Top;
            picTools.BringToFront();
            /////

            //Info            
            picInfo.BackgroundImage = Resources.fontEnabled;

            // picInfo takes the fontEnabled image here as well, as in the line, frame and circle
            // loaders.
            picInfo.Visible = true;
            picInfo.Dock = System.Windows.Forms.DockStyle.Top;
            picInfo.BringToFront();
            ////

            //Nomes en el cas de no tenir Dongle            
            if (ctrl.getNoDongle(false) == false)
            {
                // The two extra buttons need both a false getNoDongle(false) and a null Path. An
                // image that already has a Path gets neither button, although the two panels below
                // are still built and added whenever the dongle check passes.
                if (objImage.Path == null)
                {
                    //Lista Imagenes
                    picFont.BackgroundImage = Resources.ImagenesListaEnabled;
                    // picFont is reused as the image-list button. picFont_MouseDown checks for
                    // tipo Image and then shows pnlInfoImageConsultaLinea instead of pnlTextFix.
                    picFont.Visible = true;
                    picFont.Dock = System.Windows.Forms.DockStyle.Top;
                    picFont.BringToFront();

                    //Pictograma
                    picInfoExtra.BackgroundImage = Resources.pictogramaDisabled;
                    // picInfoExtra is reused as the pictogram button, docked after the image-list
                    // button so it sits below it.
                    picInfoExtra.Visible = true;
                    picInfoExtra.Dock = System.Windows.Forms.DockStyle.Top;
                    picInfoExtra.BringToFront();
                }
            }
            
            //Laser
            if (this.objImage.GetType().Name.ToLower().Contains("laser"))
            {
                // The type-name test for images reads the field this.objImage.
                picLaser.BackgroundImage = Resources.laserEnabled;
                picLaser.Visible = true;
                picLaser.Dock = System.Windows.Forms.DockStyle.Top;
                picLaser.BringToFront();
            }
            ////////

            //Creacio dels panells del formulari de propietats

            //Tools
            pnlTools = new pnlTools(objImage, ctrl, ctrlPrincipal.FieldTypes.Image, false);

            //Info
            pnlInfo = new pnlinfo(objImage, ctrl, ctrlPrincipal.FieldTypes.Image, false);

            //Nomes en el cas de no tenir Dongle
            if (ctrl.getNoDongle(false) == false)
            {

                //Pictograma
                pnlPictograma = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlPictogramas(objImage, ctrl, Domain.ObjectTypes.Image, false);

                //Lista Imagenes
                pnlListaImagenes = new BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoImageConsultaLinea(objImage, ctrl);
            }
                             
            //Laser
            if (this.objImage.GetType().Name.ToLower().Contains("laser"))
            {
                // Built under the same test on this.objImage that showed the Laser button above.
                pnlLaser = new pnlLaser(objImage, ctrl, ctrlPrincipal.FieldTypes.Image);
            }
            ////////

            //Agregamos los paneles al Control de Propiedades
            this.Controls.Add(pnlTools);            
            // No pnlTextFix exists for images, so the Font button's panel scan relies on tipo
            // being Image to find the image-list panel instead.
            this.Controls.Add(pnlInfo);

            pnlTools.Location = new System.Drawing.Point(115, 0);            
            pnlInfo.Location = new System.Drawing.Point(115, 0);

            //Nomes en el cas de no tenir Dongle
            if (ctrl.getNoDongle(false) == false)
            {
                // getNoDongle(false) is called three times in this method. The panels are built
                // under the second call and added under this one, so every call must return the
                // same answer.
                this.Controls.Add(pnlPictograma);
                this.Controls.Add(pnlListaImagenes);

                // Both extra panels share the origin with the other panels and appear only when
                // their button's handler makes them visible.
                pnlPictograma.Location = new System.Drawing.Point(115, 0);
                pnlListaImagenes.Location = new System.Drawing.Point(115, 0);
            }
            
            //Agregamos el panel laser
            if (this.objImage.GetType().Name.ToLower().Contains("laser"))
            {
                this.Controls.Add(pnlLaser);
                pnlLaser.Location = new System.Drawing.Point(115, 0);
            }
            
            // As in the other loaders, the info click runs last, with null arguments.
            DisabledAllsPanelsCarregats();
            picInfo_MouseDown(null, null);
        }        

        /// <summary>
        /// Shift-text loader: it replaces a null text with an empty string before any panel is
        /// built. It then builds the same Tools, Text and Info set as the formula loader with
        /// FieldTypes.Turno. The laser test and the panels use the form field objForm, not
        /// objTurno.
        /// </summary>
        private void cargarPanelesTurno(TextTurnoAplink objTurno)
        {            
            //Por las constantes
            if (objTurno.text == null)
            {
                // After this line, the shift text is never null; an element without text holds ""
                // for the panels that read it.
                objTurno.text = string.Empty;
            }
            //Por las teclas direccionales, para los botones puntuales

            KeyPreview = false;

            //Fins de tools
            picTools.BackgroundImage = Resources.toolsDisabled;
            picTools.Visible = true;
            picTools.Dock = System.Windows.Forms.DockStyle.Top;
            picTools.BringToFront();
            //////////

            //Fins de Texto
            picFont.BackgroundImage = Resources.fontEnabled;
            picFont.Visible = true;
            picFont.Dock = System.Windows.Forms.DockStyle.Top;
            picFont.BringToFront();
            //////////

            //Fins de formula
            picInfo.BackgroundImage = Resources.FormulaDisabled;
            // The Info button shows the formula image, as in the formula loader.
            picInfo.Visible = true;
            picInfo.Dock = System.Windows.Forms.DockStyle.Top;
            picInfo.BringToFront();
            ////////

            //Laser            
            if (objForm.GetType().Name.ToLower().Contains("laser"))
            {
                // The laser button depends on the runtime type name of objForm, not of objTurno.
                picLaser.BackgroundImage = Resources.laserEnabled;
                picLaser.Visible = true;
                picLaser.Dock = System.Windows.Forms.DockStyle.Top;
                picLaser.BringToFront();
            }
            /////////


            //Panels visibles del formulari de propietts

            //Panel de les tools
            pnlTools = new pnlTools(objForm, ctrl, ctrlPrincipal.FieldTypes.Turno, false);

            //Panel de propietats
            pnlText = new pnlTextFix(objForm, ctrl, ctrlPrincipal.FieldTypes.Turno, false);

            //Panel text info
            pnlInfo = new pnlinfo(objForm, ctrl, ctrlPrincipal.FieldTypes.Turno, false);

            //Panel Laser
            if (objForm.GetType().Name.ToLower().Contains("laser"))
            {
                // The laser panel here receives FieldTypes.Formula, while the other three panels
                // receive FieldTypes.Turno.
                pnlLaser = new pnlLaser(objForm, ctrl, ctrlPrincipal.FieldTypes.Formula);
            }
            //Posarlos visibles
            this.Controls.Add(pnlTools);            
            this.Controls.Add(pnlText);
            // Tools, Text and Info are always added for shift texts; the Laser panel follows only
            // under the type-name test.
            this.Controls.Add(pnlInfo);

            pnlTools.Location = new System.Drawing.Point(115, 0);
            pnlText.Location = new System.Drawing.Point(115, 0);

            pnlInfo.Location = new System.Drawing.Point(115, 0);

            if (objForm.GetType().Name.ToLower().Contains("laser"))
            {
                this.Controls.Add(pnlLaser);
                pnlLaser.Location = new System.Drawing.Point(115, 0);
            }
            ///////////////////////////

            DisabledAllsPanelsCarregats();

            // Unlike the barcode loader, only the info click is simulated.
            picInfo_MouseDown(null, null);
        }

        /// <summary>
        /// Funcio que carrega el panell que volem per veure el historic de evnoria
        /// </summary>
        /// <param name="bitmap">Recorte que volem veure</param>
        private void cargarPanelEvnoria(Bitmap bitmap)
        { 
            // Snapshot viewer: the title comes from the translator key, the cancel button is
            // hidden, and only picInfo and one pnlinfo built from the bitmap are set up. No Tools,
            // Text or Laser panels are created.
            this.Text = ctrl.Traductor("Frm_Evnoria_Text_Form");
            picCancel.Visible = false;

            //Panel text
            picInfo.BackgroundImage = Resources.fontEnabled;
            picInfo.Visible = true;
            picInfo.Dock = System.Windows.Forms.DockStyle.Top;
            picInfo.BringToFront();


            //Panel d'informacio (panel on es veura el evnoria)
            pnlInfo = new pnlinfo(bitmap, ctrl, ctrlPrincipal.FieldTypes.Bitmap, false);
            // tipo is set here to Bitmap. The click handlers branch on tipo, and picFont_MouseDown
            // treats any value other than Image like text.
            tipo = ctrlPrincipal.FieldTypes.Bitmap;

            // This is the only panel added here, and it is added without the Location call that
            // the other loaders make.
            this.Controls.Add(pnlInfo);

            DisabledAllsPanelsCarregats();
            // DisabledAllsPanelsCarregats runs before the info click, as in the other loaders, so
            // the snapshot panel is handled by the same switching path.
            picInfo_MouseDown(null, null);
        }

        #region Events       
        #region PICS
        /// <summary>
        /// Tools click: after DisabledAllsPics, picTools is marked active with Tag "on", and its
        /// enabled image is stretched. The handler then walks Controls, shows pnlTools at the
        /// origin, and hides every other control whose exact type is not Panel.
        /// </summary>
        private void picTools_MouseDown(object sender, MouseEventArgs e)
        {
            DisabledAllsPics();
            picTools.Tag = "on";
            picTools.BackgroundImage = Resources.toolsEnabled;
            picTools.BackgroundImageLayout = ImageLayout.Stretch;

            // The type checks use GetType() ==, not is, so only the exact class pnlTools matches;
            // a subclass of pnlTools would be hidden by the else branch.
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i].GetType() == typeof(pnlTools))
                {
                    // For each pnlTools found, a second full pass looks for pnlTextFix. With one
                    // of each, the inner body runs once; with none (lines, frames, circles,
                    // images), it never runs.
                    for (int j = 0; j < Controls.Count; j++)
                    {
                        if (Controls[j].GetType() == typeof(pnlTextFix))
                        {
                            // The text panel's esconderAnclajes flag is copied into the tools
                            // panel's EsconderAnclajes, so the tools panel is updated from the
                            // text panel each time it is opened.
                            bool status = ((pnlTextFix)Controls[j]).esconderAnclajes;
                            ((pnlTools)Controls[i]).EsconderAnclajes = status;
                        }
                    }

                    // The panel is moved back to (115, 0) each time it is shown, so it reappears
                    // at the shared origin even if it was moved after loading.
                    Controls[i].Visible = true;
                    Controls[i].Location = new System.Drawing.Point(115, 0);
                }
                else if (Controls[i].GetType() != typeof(System.Windows.Forms.Panel))
                {
                    // Any control whose runtime type is not exactly Panel is hidden, including
                    // pnlText, pnlInfo and the optional panels. Only controls of the plain Panel
                    // type keep their visibility.
                    Controls[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Font click: after DisabledAllsPics, picFont is marked active. The handler then shows one
        /// panel, chosen by tipo, and hides every other control whose exact type is not Panel,
        /// using the same scan as the Tools click.
        /// </summary>
        private void picFont_MouseDown(object sender, MouseEventArgs e)
        {
            DisabledAllsPics();
            picFont.Tag = "on";
            picFont.BackgroundImage = Resources.fontEnabled;
            picFont.BackgroundImageLayout = ImageLayout.Stretch;

            // For images, picFont acts as the image-list button, so its icon is replaced right
            // after the default font image was set.
            if (tipo == ctrlPrincipal.FieldTypes.Image)
            {
                picFont.BackgroundImage = Resources.ImagenesListaEnabled;
                picFont.BackgroundImageLayout = ImageLayout.Stretch;
            }

            for (int i = 0; i < Controls.Count; i++)
            {
                // tipo is checked for every control. For Image, pnlInfoImageConsultaLinea is
                // shown; otherwise pnlTextFix is shown. If the chosen type was never added, for
                // example an image element whose dongle check failed or a line element, the loop
                // only hides controls and nothing becomes visible.
                if (tipo == ctrlPrincipal.FieldTypes.Image)
                {
                    if (Controls[i].GetType() == typeof(BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Formularios_Text.FormsProperties.frmControlesInformacion.pnlInfoImageConsultaLinea))
                    {
                        // The image-list panel is reset to the shared origin whenever it is shown.
                        Controls[i].Visible = true;
                        Controls[i].Location = new System.Drawing.Point(115, 0);
                    }
                    else if (Controls[i].GetType() != typeof(System.Windows.Forms.Panel))
                    {
                        Controls[i].Visible = false;
                    }
                }
                else
                {
                    if (Controls[i].GetType() == typeof(pnlTextFix))
                    {
                        // For every tipo other than Image, including Bitmap, the text panel is the
                        // one made visible.
                        Controls[i].Visible = true;
                        Controls[i].Location = new System.Drawing.Point(115, 0);
                    }
                    else if (Controls[i].GetType() != typeof(System.Windows.Forms.Panel))
                    {
                        // Same rule as the Tools handler: only controls whose exact type is Panel
                        // escape hiding.
                        Controls[i].Visible = false;
                    }
                }

            }
        }
        #endregion
        #endregion
    }
}

/*
 * Handles a click on the design canvas while a side-toolbar tool is armed: it builds a new design
 * object at the clicked point, hands it to the matching properties panel, then disarms the tool
 * and re-enables the rest of the window. The shared state it relies on is the form's
 * TypeObjectClcikMode, the canvas, the controller ctrl with its machine type, and the bolTeCanvis
 * change flag. The file also covers several other form actions. Copy, cut and paste menu items
 * forward to helper methods. Closing the form first hands the canvas data-source connection to the
 * controller, then offers a yes/no dialog before saving. Other methods build a configuration path,
 * drop per-tab collections whose tab is gone, and append an empty new-document tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using log4net;
using System.Threading;
using BRIRITOR.Editor.Control;
using System.Diagnostics;
using System.Reflection;

namespace BRIRITOR.Editor.Interface.Desktop {
    public partial class FormMain : Form {

		/// <summary>
		/// X and Y are the clicked canvas coordinates. The object is built only when nothing is
		/// selected on the canvas. Every creating branch ends with the same three steps: reset the
		/// mode, re-enable the window, refresh the buttons. In every case the toolbar highlight
		/// loop at the end then runs.
		/// </summary>
		private void canvas_CanvasMouseClick (float X, float Y, int idObject)
		{
			// The INI/FIN Debug pair brackets each method of this file in the log, and MethodBase
			// reflection supplies the fully qualified type and method name.
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			
			//No es necesario comprobar que el usuario seleccionó un control, ya que esto solo pasaría cuando tengamos seleccionado algo en toolbar
			
			//Este if esta porque a veces tenemos el focus en otro lugar y entonces al hacer click en el dibujo canvas no dispara el evento de añadir nuevo control, en lugar de eso borra el objeto seleccionado
			if ( canvas.SelectedObjects.Length == 0 ) {
				
				// There is no case for FieldTypes.None and no default, so a click with no tool
				// armed creates nothing and falls straight through to the toolbar loop below.
				switch ( this.TypeObjectClcikMode ) {
						
					case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Barcode:
						
						// Barcodes are built directly with Code128 as the starting symbology, with
						// no machine-type switch, so every machine gets the same object.
						BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink barcodeNuevo = new BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink();
						barcodeNuevo.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128;
						barcodeNuevo.PositionX = X;
						barcodeNuevo.PositionY = Y;
						EnviarAPropieadadesBarcodes( barcodeNuevo );
						
						// Setting the mode back to None is what stops the next canvas click from
						// creating a second object. EnablarTodaLaPantallaMenosCanvas(true) gives
						// back the controls outside the canvas, and VerBotonesSegunObjeto redraws
						// the buttons for the current selection. The same three lines close each
						// branch below.
						this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
						EnablarTodaLaPantallaMenosCanvas( true );
						VerBotonesSegunObjeto(canvas.SelectedObjects);
						
						break;

					case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Counter:
						
						// The object returned by CrearObjetoCounter is replaced by a fresh
						// TextCounterAplink in each of the three listed machine types.
						BRIRITOR.Editor.Domain.TextObject counterNuevo = ctrl.CrearObjetoCounter();
						
						// ToUpper makes the machine-type match case-insensitive, so "aplink"
						// reaches the APLINK case. For any type other than HR, APLINK or TJX no
						// case runs: nothing is positioned or sent to the properties panel, and
						// TypeObjectClcikMode stays armed for the next click.
						switch (ctrl.machine.PMAQUINA.TYPE.ToUpper()) {
							
							case "HR":
								// The HR, APLINK and TJX branches here are identical. A change
								// meant for one machine type has to be split out of the others.
								counterNuevo = new BRIRITOR.Editor.Domain.TextCounterAplink();
								counterNuevo.PositionX = X;
								counterNuevo.PositionY = Y;
								EnviarAPropiedadesCounterAplink( (BRIRITOR.Editor.Domain.TextCounterAplink)counterNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "APLINK":
								counterNuevo = new BRIRITOR.Editor.Domain.TextCounterAplink();
								counterNuevo.PositionX = X;
								counterNuevo.PositionY = Y;

								EnviarAPropiedadesCounterAplink( (BRIRITOR.Editor.Domain.TextCounterAplink)counterNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "TJX":
								counterNuevo = new BRIRITOR.Editor.Domain.TextCounterAplink();
								counterNuevo.PositionX = X;
								counterNuevo.PositionY = Y;

								EnviarAPropiedadesCounterAplink( (BRIRITOR.Editor.Domain.TextCounterAplink)counterNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
						}

						break;
						
					case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Datetime:
						// DateTime
						
						BRIRITOR.Editor.Domain.TextObject DateTimeNuevo = ctrl.CrearObjetoCounter();
						
						switch (ctrl.machine.PMAQUINA.TYPE.ToUpper()) {
							
							case "HR":
								DateTimeNuevo = new BRIRITOR.Editor.Domain.TextDateTimeAplink();
								DateTimeNuevo.PositionX = X;
								DateTimeNuevo.PositionY = Y;

								EnviarAPropiedadesDateTimeAplink( (BRIRITOR.Editor.Domain.TextDateTimeAplink)DateTimeNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "APLINK":
								DateTimeNuevo = new BRIRITOR.Editor.Domain.TextDateTimeAplink();
								DateTimeNuevo.PositionX = X;
								DateTimeNuevo.PositionY = Y;


								EnviarAPropiedadesDateTimeAplink( (BRIRITOR.Editor.Domain.TextDateTimeAplink)DateTimeNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								break;
								
							case "TJX":
								DateTimeNuevo = new BRIRITOR.Editor.Domain.TextDateTimeAplink();
								DateTimeNuevo.PositionX = X;
								DateTimeNuevo.PositionY = Y;


								EnviarAPropiedadesDateTimeAplink( (BRIRITOR.Editor.Domain.TextDateTimeAplink)DateTimeNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								break;
								
						}

				
						break;
						
					case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.FixedText:
						
						// Fixed text follows the same pattern: the CrearObjetoFixedText result is
						// overwritten by a TextLiteralAplink in each listed machine type.
						BRIRITOR.Editor.Domain.TextObject textNuevo = ctrl.CrearObjetoFixedText();
						
						switch ( ctrl.machine.PMAQUINA.TYPE.ToUpper() ) {
							
							case "HR":
								textNuevo = new BRIRITOR.Editor.Domain.TextLiteralAplink();
								textNuevo.PositionY = Y;
								textNuevo.PositionX = X;
								EnviarAPropiedadesTextAplink( (BRIRITOR.Editor.Domain.TextLiteralAplink)textNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "APLINK":
								textNuevo = new BRIRITOR.Editor.Domain.TextLiteralAplink();
								textNuevo.PositionY = Y;
								textNuevo.PositionX = X;
								EnviarAPropiedadesTextAplink( (BRIRITOR.Editor.Domain.TextLiteralAplink)textNuevo );

								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "TJX":
								textNuevo = new BRIRITOR.Editor.Domain.TextLiteralAplink();
								textNuevo.PositionY = Y;
								textNuevo.PositionX = X;
								EnviarAPropiedadesTextAplink( (BRIRITOR.Editor.Domain.TextLiteralAplink)textNuevo );

								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
						}

						break;
						
					case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Frame:
						
						// Unlike the text cases, the frame returned by the controller is kept and
						// only positioned. The cast at the call relies on CrearObjetoRecuadro
						// returning a FrameAplink, otherwise it throws InvalidCastException.
						BRIRITOR.Editor.Domain.BaseObject recuadroNuevo = ctrl.CrearObjetoRecuadro();
						
						switch (ctrl.machine.PMAQUINA.TYPE.ToUpper()) {
							
							case "HR":
								recuadroNuevo.PositionX = X;
								recuadroNuevo.PositionY = Y;
								EnviarAPropiedadesFrameAplink( (BRIRITOR.Editor.Domain.FrameAplink)recuadroNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "APLINK":
								recuadroNuevo.PositionX = X;
								recuadroNuevo.PositionY = Y;
								EnviarAPropiedadesFrameAplink( (BRIRITOR.Editor.Domain.FrameAplink)recuadroNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "TJX":
								recuadroNuevo.PositionX = X;
								recuadroNuevo.PositionY = Y;
								EnviarAPropiedadesFrameAplink( (BRIRITOR.Editor.Domain.FrameAplink)recuadroNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
						}

						break;
						
					case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Cercle:
						
						// The circle from CrearObjetoCirculo is cast to CercleAplink in each
						// branch, so it must be of that type.
						BRIRITOR.Editor.Domain.BaseObject cercleNuevo = ctrl.CrearObjetoCirculo();
						switch (ctrl.machine.PMAQUINA.TYPE.ToUpper()) {
							
							case "HR":
								cercleNuevo.PositionX = X;
								cercleNuevo.PositionY = Y;
								( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo ).dicCirculoPorCanvas = canvas.dicCirculo;
								( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo ).CercleWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(canvas.dicCirculo["width"]));
								( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo ).CercleHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(canvas.dicCirculo["height"]));
								( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo ).LineWidth = 1;
								EnviarAPropiedadesCercleAplink( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "APLINK":
								cercleNuevo.PositionX = X;
								cercleNuevo.PositionY = Y;
								( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo ).dicCirculoPorCanvas = canvas.dicCirculo;
								( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo ).CercleWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(canvas.dicCirculo["width"]));
								( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo ).CercleHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(canvas.dicCirculo["height"]));
								( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo ).LineWidth = 1;
								EnviarAPropiedadesCercleAplink( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
								
							case "TJX":
								cercleNuevo.PositionX = X;
								cercleNuevo.PositionY = Y;
								( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo ).dicCirculoPorCanvas = canvas.dicCirculo;
								( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo ).CercleWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(canvas.dicCirculo["width"]));
								( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo ).CercleHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(canvas.dicCirculo["height"]));
								( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo ).LineWidth = 1;
								EnviarAPropiedadesCercleAplink( (BRIRITOR.Editor.Domain.CercleAplink)cercleNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
								
						}

						break;
						
					case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Image://image
						
						// As with the frame, the controller's image object is kept and cast to
						// ImageAplink when sent to the properties panel.
						BRIRITOR.Editor.Domain.BaseObject imageNuevo = ctrl.CrearObjetoImagen();

						switch (ctrl.machine.PMAQUINA.TYPE.ToUpper()) {
							
							case "HR":
								imageNuevo.PositionX = X;
								imageNuevo.PositionY = Y;
								EnviarAPropiedadesImageAplink( (BRIRITOR.Editor.Domain.ImageAplink)imageNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "APLINK":
								imageNuevo.PositionX = X;
								imageNuevo.PositionY = Y;
								EnviarAPropiedadesImageAplink( (BRIRITOR.Editor.Domain.ImageAplink)imageNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "TJX":
								imageNuevo.PositionX = X;
								imageNuevo.PositionY = Y;
								EnviarAPropiedadesImageAplink( (BRIRITOR.Editor.Domain.ImageAplink)imageNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
						}

						break;

					case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.ImagePrediseny://imagen predisen
						// Predesigned images skip the machine-type switch and hand the click point
						// to Handle_btnAddPredisenyImage, which does the creation.
						Handle_btnAddPredisenyImage(X, Y);

						this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
						EnablarTodaLaPantallaMenosCanvas( true );
						VerBotonesSegunObjeto(canvas.SelectedObjects);
						
						break;

					case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Line://line
						
						// The line object from CrearObjetoLinea is kept and cast to LineAplink for
						// the properties panel.
						BRIRITOR.Editor.Domain.BaseObject lineNuevo = ctrl.CrearObjetoLinea();
			
						switch (ctrl.machine.PMAQUINA.TYPE.ToUpper()) {
							
							case "HR":
								lineNuevo.PositionX = X;
								lineNuevo.PositionY = Y;
								// The second argument is true for HR and APLINK but false for TJX
								// (below). This is the only place in this method where the three
								// machine types are treated differently.
								EnviarAPropiedadesLineAplink( (BRIRITOR.Editor.Domain.LineAplink)lineNuevo, true );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "APLINK":
								lineNuevo.PositionX = X;
								lineNuevo.PositionY = Y;
								EnviarAPropiedadesLineAplink( (BRIRITOR.Editor.Domain.LineAplink)lineNuevo, true );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "TJX":
								lineNuevo.PositionX = X;
								lineNuevo.PositionY = Y;
								// TJX passes false here, unlike the HR and APLINK branches above.
								EnviarAPropiedadesLineAplink( (BRIRITOR.Editor.Domain.LineAplink)lineNuevo, false );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
						}

						break;
						
					case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.VariableText://variable
						
						// Variable text is replaced by a new TextVariableAplink in each listed
						// machine type, like the counter case.
						BRIRITOR.Editor.Domain.TextObject variableNuevo = ctrl.CrearObjetoVar();

						switch (ctrl.machine.PMAQUINA.TYPE.ToUpper()) {
							
							case "HR":
								variableNuevo = new BRIRITOR.Editor.Domain.TextVariableAplink();
								variableNuevo.PositionX = X;
								variableNuevo.PositionY = Y;

								EnviarAPropiedadesVaribaleAplink( (BRIRITOR.Editor.Domain.TextVariableAplink)variableNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "APLINK":
								variableNuevo = new BRIRITOR.Editor.Domain.TextVariableAplink();
								variableNuevo.PositionX = X;
								variableNuevo.PositionY = Y;

								EnviarAPropiedadesVaribaleAplink( (BRIRITOR.Editor.Domain.TextVariableAplink)variableNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
							case "TJX":
								variableNuevo = new BRIRITOR.Editor.Domain.TextVariableAplink();
								variableNuevo.PositionX = X;
								variableNuevo.PositionY = Y;

								EnviarAPropiedadesVaribaleAplink( (BRIRITOR.Editor.Domain.TextVariableAplink)variableNuevo );
								
								this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
								EnablarTodaLaPantallaMenosCanvas( true );
								VerBotonesSegunObjeto(canvas.SelectedObjects);
								
								break;
								
						}

						break;
						
					case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Formula://formula
						
						// Formula fields are built directly as TextFormulaAplink with no
						// machine-type switch.
						BRIRITOR.Editor.Domain.TextFormulaAplink CounterDateTimeNuevo = new BRIRITOR.Editor.Domain.TextFormulaAplink();
						CounterDateTimeNuevo.PositionX = X;
						CounterDateTimeNuevo.PositionY = Y;

						EnviarAPropiedadesFormulaAplink( CounterDateTimeNuevo );
								
						this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
						EnablarTodaLaPantallaMenosCanvas( true );
						VerBotonesSegunObjeto(canvas.SelectedObjects);

						break;
						
						
					case BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.Turno://turno
						
						// Shift (turno) fields are likewise built directly, independent of machine
						// type.
						BRIRITOR.Editor.Domain.TextTurnoAplink turnoNuevo = new BRIRITOR.Editor.Domain.TextTurnoAplink();

						turnoNuevo.PositionX = X;
						turnoNuevo.PositionY = Y;
						EnviarAPropiedadesTextTurnoAplink( turnoNuevo );
								
						this.TypeObjectClcikMode = BRIRITOR.Editor.Control.ctrlPrincipal.FieldTypes.None;
						EnablarTodaLaPantallaMenosCanvas( true );
						VerBotonesSegunObjeto(canvas.SelectedObjects);

						break;
				
						
				}
			
			} else {
			
				// With an object already selected the click creates nothing. TypeObjectClcikMode
				// is left as it is here, so an armed tool stays armed until a click lands with an
				// empty selection.
				VerBotonesSegunObjeto(canvas.SelectedObjects);
			
			}
			
			//Esto es para que se quede seleccionado solo el objeto que hemos seleccionado.
			//Hay que hacerlo porque si no al hacer click en otro objeto parecena que seleccionamos tambien los otros objetos seleccinoados, pero esto no es asi, porque solo estan dibujados con el check seleccionado
			for ( int i = 0;i < this.toolSideToolbar.Items.Count;i++ ) {
				
				// Each ToolStripButton gets the same light grey background (246, 246, 246); other
				// kinds of toolbar item are skipped.
				if ( ( this.toolSideToolbar.Items[i] is ToolStripButton ) ) {
					
					( (ToolStripButton)( this.toolSideToolbar.Items[i] ) ).BackColor = Color.FromArgb(246, 246, 246);
					
					// For the button currently in the Selected state, it is disabled, focus moves
					// to the toolbar, and then it is re-enabled. Dropping the re-enable would
					// leave that button unusable.
					if ( ( (ToolStripButton)( this.toolSideToolbar.Items[i] ) ).Selected ) {
						
						( (ToolStripButton)( this.toolSideToolbar.Items[i] ) ).Enabled = false;
						this.toolSideToolbar.Select();
						( (ToolStripButton)( this.toolSideToolbar.Items[i] ) ).Enabled = true;
					}
				}
			}

			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
		
		/// <summary>
		/// Forwards to Copy; the form fields it fills are what the paste handler later passes on.
		/// </summary>
		private void copiarToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			
			Copy();
			
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
		
		/// <summary>
		/// Forwards to Cut; like copy, it only delegates.
		/// </summary>
		private void cortarToolStripMenuItem_Click(object sender, EventArgs e)
		{			
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			
			Cut();
			
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
		
		private void pegarToolStripMenuItem_Click( object sender, EventArgs e )
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			
			// Paste receives the form's cut and copy fields plus CopiadoEnTipoMaquina, so what is
			// pasted depends on what those fields hold when the item is clicked.
			Paste(this.cut, this.copy, this.CopiadoEnTipoMaquina);
			
		}
		
		private void FormMain_FormClosing( object sender, FormClosingEventArgs e )
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			
			
			// The render is stopped and the canvas data-source state is handed to the controller
			// before the save prompt. The connection and sheet are passed only when not null,
			// while the selected row is always passed.
			ctrl.matarRender();
			if ( canvas.dataBaseConnection != null ) {
				ctrl.setTMPDataBaseConnection( canvas.dataBaseConnection );
			}
			ctrl.setTMPdataBaseConnectionFilaSeleccionada( canvas.dataBaseConnectionFilaSeleccionada );
			
			if ( canvas.dataBaseConnectionHojaSeleccionada != null ) {
				ctrl.setTMPdataBaseConnectionHojaSeleccionada( canvas.dataBaseConnectionHojaSeleccionada );
			}
			
			//Primero miramos si hay objetos en el canvas, ya que si no están los no hay ninguna duda de que quiere salir siempre
			bool hayObjetos = false;
			// hayObjetos becomes true only when the controller's object collection has at least
			// one element. When ctrl is null it stays false, which leads to the no-prompt exit
			// path.
			if ( ctrl != null ) {
				if ( ctrl.ColeccionDeObjetos.getObjectCollection().Count == 0 ) {
					hayObjetos = false;
				} else {
					hayObjetos = true;
				}
			}
			//acaba de mirar si hay objetos en el canvas

			if ( bolTeCanvis & hayObjetos ) {

				// The yes/no dialog appears only when bolTeCanvis is set and objects exist; with
				// bool operands the non-short-circuit & gives the same result as &&. e.Cancel is
				// never set in this method, so a "no" answer lets the close go on without saving.
				Forms_Messages.frmMensajePreguntaSioNo frmMensaje = new Forms_Messages.frmMensajePreguntaSioNo(ctrl.Traductor("Frm_Message_Title_Info"), ctrl.Traductor("Frm_Main_Save_Format"), false, null, "", false, null);
				frmMensaje.ShowDialog();

				if ( frmMensaje.RespuestaAfirmativa ) {

					// Canvas_alto and Canvas_ancho are turned into strings, run through the
					// separator conversion and parsed back to double. Width is passed to
					// GuardarUbf before height.
					double alto = Convert.ToDouble( ctrl.CambiarElSeparadorDeDecimalesPorElCulture( Canvas_alto.ToString() ) );
					double ancho = Convert.ToDouble( ctrl.CambiarElSeparadorDeDecimalesPorElCulture( Canvas_ancho.ToString() ) );

					ctrl.GuardarUbf( strNombreFormato, ancho, alto, canvas.formatoDelCanvas, canvas.guardarConfiguraciondelFormato, ctrl.machine, true, false);
					// Both the form's flag and the canvas's copy of it are cleared so neither
					// still reports pending changes once the save has been made.
					bolTeCanvis = false;
					canvas.bolTeCanvis = false;

					// Blocks the UI thread for 250 ms before asking the application to exit.
					Thread.Sleep( 250 );
					
					try {
						
						// An exception from Application.Exit is written to the error log with the
						// method name and is not rethrown.
						Application.Exit();
						
					} catch (Exception ex) {

						Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
						
					}
				}
				
			} else {
				
				// When there are no pending changes or no objects, the form is disposed, closed,
				// paused for 250 ms, hidden and the application exits, with no dialog.
				this.Dispose();
				this.Close();
				Thread.Sleep( 250 );

				this.Visible = false;
				
				Application.Exit();
				
			}

			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
		
		/// <summary>
		/// Devolvemos el directorio que contiene el programa o crea el directorio si no existe
		/// </summary>
		/// <returns></returns>
		public string getDirectorioDeConfiguracion()
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			// The product name comes from the executing assembly's AssemblyProductAttribute. When
			// that attribute is absent, the entry assembly's simple name is used instead.
			Object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				string nombrePrincipalDelPrograma = String.Empty;
				if (attributes.Length == 0) {
					nombrePrincipalDelPrograma = Assembly.GetEntryAssembly().GetName().Name;
				} else {
					nombrePrincipalDelPrograma = ((AssemblyProductAttribute)attributes[0]).Product;
				}
			
			// Starts from the parent of the roaming ApplicationData folder and, on OS major
			// version 6 or later, climbs one more level. Example: C:\Users\<user>\AppData\Roaming
			// becomes C:\Users\<user>. The body only builds this path; nothing here creates or
			// checks the directory.
			string dirConfiguracion = Directory.GetParent( Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) ).FullName;
			
			if (Environment.OSVersion.Version.Major >= 6) {

				dirConfiguracion = Directory.GetParent(dirConfiguracion).ToString();
			
			}
			
			// The separator is a hard-coded backslash, giving for example
			// C:\Users\<user>\ProductName.
			string strPathConfig = dirConfiguracion + "\\" + nombrePrincipalDelPrograma.ToString();
			
			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			
			return strPathConfig;
		}
		
		/// <summary>
		/// Este metodo sirve para borrar las colecciones (Dictionary) que no se usan porque se han cerrado las fichas de los canvas
		/// </summary>
		void refrescarListaDeColeccionesMultidocumentos()
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			
			// Keys of ListaDeCanvas that match no tab's Text are collected first and removed
			// afterwards. Removing them inside the foreach would change the collection being
			// enumerated. Example: keys "A" and "B" with one tab titled "A" collect only "B".
			List<string> listaDeColecciones = new List<string>();
			foreach( var item in ListaDeCanvas ) {
				
				bool encontradoPagina = false;
				for (int i = 0; i < this.tabsCanvas.TabPages.Count; i++) {
					
					// Equals is an ordinal, case-sensitive comparison, so a tab whose title
					// differs only in case does not keep its entry.
					if ( item.Key.Equals( this.tabsCanvas.TabPages[i].Text ) ) {
					
						encontradoPagina = true;
						break;
						
					}
					
				}
				
				if ( encontradoPagina == false ) {
					
					listaDeColecciones.Add(item.Key);
					
				}
				
			}
			
			for (int i = 0; i < listaDeColecciones.Count; i++) {
				
				// For each orphaned key, its objects are removed before its canvas entry.
				this.BorrarObjetosDeLaLista(listaDeColecciones[i]);
				this.BorrarUnCanvas(listaDeColecciones[i]);
				
			}

			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
		
		private void tabsCanvas_PonerPestañaDeNuevo()
		{
			Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
			
			// The blank tab is appended only when DongleNotFound is false; otherwise the tab strip
			// is left unchanged.
			if ( DongleNotFound == false ) {
				
				this.tabsCanvas.TabPages.Add(String.Empty);
				tabNewVacío tabnewvacio = new tabNewVacío();
				// Count - 1 addresses the page just added by the line above, which receives a
				// tabNewVacío control.
				this.tabsCanvas.TabPages[this.tabsCanvas.TabPages.Count - 1].Controls.Add(tabnewvacio);
				
			}

			Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
		}
    }
}

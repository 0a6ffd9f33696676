/*
 * Copies the edits made in the properties form's panels back onto the element being edited, which
 * is a literal text, a variable, a counter or a date-time, and then closes the form. Each of the
 * four save methods runs the same sequence: check the text panel, let pnlTools store X/Y, set
 * alignment, parse the position, map the rotation, set colour by printer type, set the printable
 * flag, and copy laser timings when the object's type name contains "laser". The variable, counter
 * and date methods also validate the info panel held in pnlInfo.Controls[0]. Any exception stops
 * the sequence before Close, so the form stays open and fields already written keep their new
 * values. A last method copies saved advanced barcode settings onto a barcode panel.
 */
using log4net;
using System;
using System.Reflection;
using System.Windows.Forms;
using BRIRITOR.Editor.Canvas;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Messages;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties;
using System.Drawing;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties
{
    public partial class frmPropertiesBase : Form
    {
        #region METODOS
        /// <summary>
        /// Funcion para guardar el objeto Text dado que el evento se realiza desde varios botones.
        /// </summary>
        private void guardarCambiosObjetoText()
        {
            try
            {
                // objText is passed by ref, so the check can reassign the field itself. It runs
                // first so every later assignment lands on whatever object it leaves there.
                ComprobarValoresPanelTexto(ref objText);
                // Called before any pnlTools value is read below, so the position, anchor and
                // rotation read afterwards are whatever the panel holds once this call has run.
                pnlTools.guardarValoresXY();

                // For most text objects this is the final alignment. For a multiline
                // TextLiteralAplink it is overwritten inside the block below.
                objText.Alignment = pnlTools.panchor;

                #region VALORES DE LAS MULTILINEAS
                //Calculamos el Alignment del texto Multilinea
                if (objText is TextLiteralAplink && ((TextLiteralAplink)objText).Multilinea == true)
                {
                    //Cargamos en el objeto el texto de las multilineas
                    objText.textoDespuesDeAceptarPropiedades = objText.text;

                    #region CALCULAR IMAGEN DE MULTILINEA
                    // Runs after textoDespuesDeAceptarPropiedades is filled from text and before
                    // pnlText.pAlineacion is read.
                    pnlText.getImagenMultilinea();
                    #endregion

                    //Cargamos las variables necesarias en el objeto

                    //Alineacion horizontal (left, right, center)
                    if (pnlText.pAlineacion != null)
                    {
                        // Maps the word alignment to an anchor code and writes it back into
                        // pnlTools.panchor: "left" gives "1", "center" gives "2" and "right" gives
                        // "3". Any other string leaves panchor unchanged. objText.Alignment set
                        // earlier is not touched here.
                        switch (pnlText.pAlineacion)
                        {
                            case "left":
                                pnlTools.panchor = "1";
                                break;
                            case "right":
                                pnlTools.panchor = "3";
                                break;
                            case "center":
                                pnlTools.panchor = "2";
                                break;

                        }
                    }
                #endregion
                    #region VALIDAR VALORES CALCULADOS
                    //Validar valores calculados para que la multilinea funcione correctamente.
                    //Se calculan por la vista grafica, no por la logica de la impresora)

                    if (pnlTools.panchor != null)
                    {
                        // Maps the anchor code back to a word for Multilinea_Alineacion: "3" gives
                        // right, "2" gives center, and anything else, including "1", gives left.
                        // Example: pAlineacion "center" sets panchor to "2", so
                        // Multilinea_Alineacion becomes "center". This block is only reached for a
                        // TextLiteralAplink, so the check that follows always forces Alignment
                        // back to "1". Only Multilinea_Alineacion keeps the chosen side.
                        switch (pnlTools.panchor)
                        {
                            //Multilinea_Alineacion Rigth
                            case "3":
                                //Multilinea_Alineacion Right
                                ((TextLiteralAplink)objText).Multilinea_Alineacion = "right";
                                //Alignment Rigth
                                objText.Alignment = "3";
                                break;
                            //Multilinea_Alineacion Center
                            case "2":
                                //Multilinea_Alineacion Center
                                ((TextLiteralAplink)objText).Multilinea_Alineacion = "center";
                                //Alignment Center
                                objText.Alignment = "2";
                                break;
                            //Multilinea_Alineacion Left                      
                            default:
                                //Multilinea_Alineacion Left
                                ((TextLiteralAplink)objText).Multilinea_Alineacion = "left";
                                //Alignment Left
                                objText.Alignment = "1";
                                break;
                        }
                        //Dado que en la logica del objeto, todo el texto sale por la linea 1 le ponemos numero 1, y luego ellos se distribuyen sabiendo en que almofadilla estan
                        if (objText is TextLiteralAplink)
                            objText.Alignment = "1";
                    }  
                    #endregion


                }

                //Guardamos datos del Objeto
                objText.PositionX = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionHorizontal));
                objText.PositionY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionVertical));
                
                // A null rotation sets Rotate_0 here, and the switch below matches no case for
                // null, so the value stays. A non-null value outside "0", "90", "180" and "270"
                // matches no case either and leaves Rotation at its previous value.
                if (pnlTools.protation == null) 
                { 
                    objText.Rotation = RotationAngle.Rotate_0; 
                }
                switch (pnlTools.protation)
                {
                    case "0": 
                        objText.Rotation = RotationAngle.Rotate_0; 
                        break;
                    case "90": 
                        objText.Rotation = RotationAngle.Rotate_90; 
                        break;
                    case "180": 
                        objText.Rotation = RotationAngle.Rotate_180; 
                        break;
                    case "270": 
                        objText.Rotation = RotationAngle.Rotate_270; 
                        break;
                } 
                // On HR printers the colour comes from the three HR selection methods, and the
                // graphic font type is copied from pnlText. Color itself is not written in this
                // branch. On other machines HRColor and Color both receive pcolor.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                {
                    //ERRORES DE RULER PEN
                    objText.HRColor = pnlTools.HRSeleccionarColor();
                    objText.HRTonalidadColor = pnlTools.HRSeleccionTonalidadColor();
                    objText.HRTonalidadColorId = pnlTools.HRSeleccionTonalidadColorId();// userPPC-333 10.01.15 Añadimos Id de TonalidadColor

                    // 16.06.15 Guardamos Tamaño de Letra Aviso doble Líneas Etiqueta

                    objText.fuenteTipoGrafico = pnlText.fuenteTipoGrafico;
                }
                else
                {
                    objText.HRColor = pnlTools.pcolor;
                    objText.Color = pnlTools.pcolor;
                }
                // Printable is set whichever printer branch ran. After it, the laser block is
                // chosen by the runtime type name lowercased and containing "laser", and the
                // object is then cast to TextLiteralLaser.
                objText.Printable = pnlTools.pprintable;

                //GRAVE y FIBER
                if (objText.GetType().Name.ToLower().Contains("laser"))
                {
                    //Parametros Laser
                    ((TextLiteralLaser)this.objText).Duty = int.Parse(pnlLaser.pDuty);
                    ((TextLiteralLaser)this.objText).LasFreq = int.Parse(pnlLaser.pFrecuency);
                    ((TextLiteralLaser)this.objText).JumpDelay = int.Parse(pnlLaser.pJumpDelay);
                    ((TextLiteralLaser)this.objText).JumpSpeed = int.Parse(pnlLaser.pJumpSpeed);
                    ((TextLiteralLaser)this.objText).LoffDelay = int.Parse(pnlLaser.pLaserOffDelay);
                    ((TextLiteralLaser)this.objText).LonDelay = int.Parse(pnlLaser.pLaserOnDelay);
                    ((TextLiteralLaser)this.objText).MarkDelay = int.Parse(pnlLaser.pMarkDelay);
                    ((TextLiteralLaser)this.objText).MarkSpeed = int.Parse(pnlLaser.pMarkSpeed);
                    ((TextLiteralLaser)this.objText).PolDelay = int.Parse(pnlLaser.pPolygonDelay);
                }

                // Only reached if every step succeeded. The laser values are parsed with int.Parse
                // in panel order, so an empty or non-numeric field throws and leaves the earlier
                // laser fields already updated.
                Close();
            }
            catch (Exception ex)
            {
                //Error de GUARDAR
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                // The exception message is itself passed through ctrl.Traductor along with the
                // title key. ShowDialog is modal, so the user must dismiss it before returning to
                // the still-open properties form.
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Base_ERROR"), ctrl.Traductor(ex.Message), 1, true, false);
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Funcion para guardar el objeto Var dado que el evento se realiza desde varios botones.
        /// </summary>
        private void guardarCambiosObjetoVar()
        {
            // Same sequence as the text save but with no multiline handling and no graphic font
            // copy. At the end the variable-specific info panel is pushed and validated.
            try
            {
                // Passed by ref for the same reason as in the text save: the check may replace
                // objVar before the assignments that follow.
                ComprobarValoresPanelTexto(ref objVar);
                pnlTools.guardarValoresXY();

                objVar.Alignment = pnlTools.panchor;
                // Unlike a multiline text, a variable keeps Alignment equal to panchor. Its
                // Multilinea_Alineacion word is derived from that same code by
                // getTextoAlineacionSegunAnchorage.
                objVar.Multilinea_Alineacion = getTextoAlineacionSegunAnchorage(pnlTools.panchor);//Aqui no estamos insertando al eleccionar multilinea, pues no puede serlo en este caso

                //Guardamos datos del Objeto

                objVar.PositionX = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionHorizontal));
                // Same culture-adjusted parse as for text objects. A failure here skips rotation,
                // colour, laser values and the info-panel validation.
                objVar.PositionY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionVertical));

                // Null maps to Rotate_0, and unrecognised strings leave Rotation untouched,
                // exactly as in the text save.
                if (pnlTools.protation == null) 
                { 
                    objVar.Rotation = RotationAngle.Rotate_0; 
                } 
                switch (pnlTools.protation) 
                { 
                    case "0": 
                        objVar.Rotation = RotationAngle.Rotate_0; 
                        break; 
                    case "90": 
                        objVar.Rotation = RotationAngle.Rotate_90; 
                        break; 
                    case "180":
                        objVar.Rotation = RotationAngle.Rotate_180; 
                        break; 
                    case "270": 
                        objVar.Rotation = RotationAngle.Rotate_270; 
                        break; 
                } 
                // In the HR branch only the three HR colour fields are set. Outside HR, pcolor is
                // written to both HRColor and Color.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                {
                    //ERRORES DE RULER PEN
                    objVar.HRColor = pnlTools.HRSeleccionarColor();
                    objVar.HRTonalidadColor = pnlTools.HRSeleccionTonalidadColor();
                    objVar.HRTonalidadColorId = pnlTools.HRSeleccionTonalidadColorId();
                }
                else
                {
                    objVar.HRColor = pnlTools.pcolor;
                    objVar.Color = pnlTools.pcolor;
                }

                // Printable is assigned before the laser check. The laser block casts to
                // TextVariableLaser after the same case-insensitive "laser" test on the type name.
                objVar.Printable = pnlTools.pprintable;

                //GRAVE Y FIBER
                if (objVar.GetType().Name.ToLower().Contains("laser"))
                {
                    //Parametros Laser
                    ((TextVariableLaser)this.objVar).Duty = int.Parse(pnlLaser.pDuty);
                    ((TextVariableLaser)this.objVar).LasFreq = int.Parse(pnlLaser.pFrecuency);
                    ((TextVariableLaser)this.objVar).JumpDelay = int.Parse(pnlLaser.pJumpDelay);
                    ((TextVariableLaser)this.objVar).JumpSpeed = int.Parse(pnlLaser.pJumpSpeed);
                    ((TextVariableLaser)this.objVar).LoffDelay = int.Parse(pnlLaser.pLaserOffDelay);
                    ((TextVariableLaser)this.objVar).LonDelay = int.Parse(pnlLaser.pLaserOnDelay);
                    ((TextVariableLaser)this.objVar).MarkDelay = int.Parse(pnlLaser.pMarkDelay);
                    ((TextVariableLaser)this.objVar).MarkSpeed = int.Parse(pnlLaser.pMarkSpeed);
                    ((TextVariableLaser)this.objVar).PolDelay = int.Parse(pnlLaser.pPolygonDelay);
                }

                // Assumes the first child of pnlInfo is a pnlInfoVar. A different control type or
                // an empty collection throws, and the catch keeps the form open.
                FormsProperties.frmControlesInformacion.pnlInfoVar pnlDatosVariables = (FormsProperties.frmControlesInformacion.pnlInfoVar)this.pnlInfo.Controls[0];
                // Pushes the panel's inputs into its properties before ComprobarValoresVariables
                // runs, so the check sees the current user entries.
                pnlDatosVariables.PonerValoresEnLasPropiedades();
                ComprobarValoresVariables(pnlDatosVariables);

                // Close is reached only after the variable panel check returns without throwing.
                Close();
            }
            catch (Exception ex)
            {
                //Error de GUARDAR
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Base_ERROR"), ctrl.Traductor(ex.Message), 1, true, false);
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Funcion para guardar el objeto Counter dado que el evento se realiza desde varios botones.
        /// </summary>
        private void guardarCambiosObjetoCounter()
        {
            // Mirrors the variable save step for step. The differences are the TextCounterLaser
            // cast and the pnlInfoCounter validation at the end.
            try
            {
                // By ref, so ComprobarValoresPanelTexto can swap objCounter before the fields
                // below are written.
                ComprobarValoresPanelTexto(ref objCounter);
                pnlTools.guardarValoresXY();

                objCounter.Alignment = pnlTools.panchor;
                // Alignment stays the raw anchor code, and the word form comes from
                // getTextoAlineacionSegunAnchorage, as for variables.
                objCounter.Multilinea_Alineacion = getTextoAlineacionSegunAnchorage(pnlTools.panchor);//Aqui no estamos insertando al eleccionar multilinea, pues no puede serlo en este caso

                //Guardamos datos del Objeto

                objCounter.PositionX = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionHorizontal));
                // A parse failure on either coordinate aborts before rotation, colour and the
                // counter panel check.
                objCounter.PositionY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionVertical));

                // Rotation mapping is identical to the other saves: null gives Rotate_0, and an
                // unknown string keeps the old angle.
                if (pnlTools.protation == null) 
                { 
                    objCounter.Rotation = RotationAngle.Rotate_0; 
                } 
                switch (pnlTools.protation) 
                { 
                    case "0": 
                        objCounter.Rotation = RotationAngle.Rotate_0; 
                        break; 
                    case "90":
                        objCounter.Rotation = RotationAngle.Rotate_90; 
                        break; 
                    case "180": 
                        objCounter.Rotation = RotationAngle.Rotate_180; 
                        break;
                    case "270": 
                        objCounter.Rotation = RotationAngle.Rotate_270; 
                        break; 
                } 
                // The HR branch sets the HR colour, tonality and tonality id only. Other printers
                // get pcolor in both colour fields.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                {
                    //ERRORES DE RULER PEN
                    objCounter.HRColor = pnlTools.HRSeleccionarColor();
                    objCounter.HRTonalidadColor = pnlTools.HRSeleccionTonalidadColor();
                    objCounter.HRTonalidadColorId = pnlTools.HRSeleccionTonalidadColorId();
                }
                else
                {
                    objCounter.HRColor = pnlTools.pcolor;
                    objCounter.Color = pnlTools.pcolor;
                }
                // Set before the laser block, which casts to TextCounterLaser after the same
                // type-name test.
                objCounter.Printable = pnlTools.pprintable;

                //GRAVE Y FIBER
                if (objCounter.GetType().Name.ToLower().Contains("laser"))
                {
                    //Parametros Laser
                    ((TextCounterLaser)this.objCounter).Duty = int.Parse(pnlLaser.pDuty);
                    ((TextCounterLaser)this.objCounter).LasFreq = int.Parse(pnlLaser.pFrecuency);
                    ((TextCounterLaser)this.objCounter).JumpDelay = int.Parse(pnlLaser.pJumpDelay);
                    ((TextCounterLaser)this.objCounter).JumpSpeed = int.Parse(pnlLaser.pJumpSpeed);
                    ((TextCounterLaser)this.objCounter).LoffDelay = int.Parse(pnlLaser.pLaserOffDelay);
                    ((TextCounterLaser)this.objCounter).LonDelay = int.Parse(pnlLaser.pLaserOnDelay);
                    ((TextCounterLaser)this.objCounter).MarkDelay = int.Parse(pnlLaser.pMarkDelay);
                    ((TextCounterLaser)this.objCounter).MarkSpeed = int.Parse(pnlLaser.pMarkSpeed);
                    ((TextCounterLaser)this.objCounter).PolDelay = int.Parse(pnlLaser.pPolygonDelay);
                }

                // Casts the first child of pnlInfo to pnlInfoCounter. A mismatch or empty
                // collection throws into the catch.
                FormsProperties.frmControlesInformacion.pnlInfoCounter pnlDatosVariables = (FormsProperties.frmControlesInformacion.pnlInfoCounter)this.pnlInfo.Controls[0];
                // Loads the panel's entries into its properties first so ComprobarValoresContador
                // validates the current input.
                pnlDatosVariables.cargarValoresEnPropiedades();
                ComprobarValoresContador(pnlDatosVariables);

                // Only reached once the counter check has returned normally.
                Close();
            }
            catch (Exception ex)
            {
                //Error de GUARDAR
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Base_ERROR"), ctrl.Traductor(ex.Message), 1, true, false);
                f.ShowDialog();
            }
        }
        /// <summary>
        /// Funcion para guardar el objeto DateTime dado que el evento se realiza desde varios botones.
        /// </summary>
        private void guardarCambiosObjetoDateTime()
        {
            // Same sequence as the counter save, except the final check uses the date panel. No
            // method is called on that panel before it is validated.
            try
            {
                // By ref, so the check may replace objDate before anything below writes to it.
                ComprobarValoresPanelTexto(ref objDate);
                pnlTools.guardarValoresXY();

                    // Alignment keeps the anchor code, and Multilinea_Alineacion gets its word
                    // form from getTextoAlineacionSegunAnchorage.
                    objDate.Alignment = pnlTools.panchor;
                    objDate.Multilinea_Alineacion = getTextoAlineacionSegunAnchorage(pnlTools.panchor);//Aqui no estamos insertando al eleccionar multilinea, pues no puede serlo en este caso

                //Guardamos datos del Objeto

                    objDate.PositionX = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionHorizontal));
                    // Parsed through the culture-separator conversion. A failure skips every later
                    // step, including the date panel check.
                    objDate.PositionY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionVertical));

                // Null gives Rotate_0, and any string outside the four cases keeps the previous
                // angle.
                if (pnlTools.protation == null) 
                { 
                    objDate.Rotation = RotationAngle.Rotate_0; 
                } 
                switch (pnlTools.protation) 
                { 
                    case "0": 
                        objDate.Rotation = RotationAngle.Rotate_0; 
                        break; 
                    case "90":
                        objDate.Rotation = RotationAngle.Rotate_90; 
                        break; 
                    case "180": 
                        objDate.Rotation = RotationAngle.Rotate_180; 
                        break;
                    case "270": 
                        objDate.Rotation = RotationAngle.Rotate_270; 
                        break; 
                } 
                // HR printers take the three HR colour selections. Others write pcolor into both
                // HRColor and Color.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                {
                    //ERRORES DE RULER PEN
                    objDate.HRColor = pnlTools.HRSeleccionarColor();
                    objDate.HRTonalidadColor = pnlTools.HRSeleccionTonalidadColor();
                    objDate.HRTonalidadColorId = pnlTools.HRSeleccionTonalidadColorId();
                }
                else
                {
                    objDate.HRColor = pnlTools.pcolor;
                    objDate.Color = pnlTools.pcolor;
                }
                // Set before the laser block, which casts to TextDateTimeLaser after the same
                // type-name test.
                objDate.Printable = pnlTools.pprintable;

                //GRAVE Y FIBER
                if (objDate.GetType().Name.ToLower().Contains("laser"))
                {
                    //Parametros Laser
                    ((TextDateTimeLaser)this.objDate).Duty = int.Parse(pnlLaser.pDuty);
                    ((TextDateTimeLaser)this.objDate).LasFreq = int.Parse(pnlLaser.pFrecuency);
                    ((TextDateTimeLaser)this.objDate).JumpDelay = int.Parse(pnlLaser.pJumpDelay);
                    ((TextDateTimeLaser)this.objDate).JumpSpeed = int.Parse(pnlLaser.pJumpSpeed);
                    ((TextDateTimeLaser)this.objDate).LoffDelay = int.Parse(pnlLaser.pLaserOffDelay);
                    ((TextDateTimeLaser)this.objDate).LonDelay = int.Parse(pnlLaser.pLaserOnDelay);
                    ((TextDateTimeLaser)this.objDate).MarkDelay = int.Parse(pnlLaser.pMarkDelay);
                    ((TextDateTimeLaser)this.objDate).MarkSpeed = int.Parse(pnlLaser.pMarkSpeed);
                    ((TextDateTimeLaser)this.objDate).PolDelay = int.Parse(pnlLaser.pPolygonDelay);
                }

                // Casts pnlInfo.Controls[0] to pnlInfoData and passes it straight to
                // ComprobarValoresFecha. Unlike the variable and counter saves, no
                // load-into-properties call runs first.
                FormsProperties.frmControlesInformacion.pnlInfoData pnlDatosVariables = (FormsProperties.frmControlesInformacion.pnlInfoData)this.pnlInfo.Controls[0];
                ComprobarValoresFecha(pnlDatosVariables);

                // Only reached once the date check has returned normally.
                Close();
            }
            catch (Exception ex)
            {
                //Error de GUARDAR
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                frmMensajeUnicoOk f = new frmMensajeUnicoOk(ctrl.Traductor("Frm_Prop_Base_ERROR"), ctrl.Traductor(ex.Message), 1, true, false);
                f.ShowDialog();
            }
        }
        #endregion

        /// <summary>
        /// Copies nine saved advanced barcode settings onto the panel's properties, one assignment
        /// each, in the order listed. Nothing is read back or validated here, so the panel receives
        /// exactly the saved values.
        /// </summary>
        public void CargarConfiguracionGuardadaDeLosParametrosAvanzados(pnlBarcodeAdvanced.advanced_barcode_parameters avanced, pnlBarcodeAdvanced pnlAdv)
        {
            pnlAdv.BearerBarStyle = avanced.BearerBarStyle;
            pnlAdv.BearerBarWidth = avanced.BearerBarWidth;
            pnlAdv.DatamatrixEncoding = avanced.DatamatrixEncoding;
            pnlAdv.DatamatrixSize = avanced.DatamatrixSize;
            pnlAdv.QREncoding = avanced.QREncoding;
            pnlAdv.QRErrorLvl = avanced.QRErrorLvl;
            pnlAdv.QuietZone = avanced.QuietZone;
            pnlAdv.Ratio = avanced.Ratio;
            pnlAdv.Symbology = avanced.Symbology;
        }
    }
}

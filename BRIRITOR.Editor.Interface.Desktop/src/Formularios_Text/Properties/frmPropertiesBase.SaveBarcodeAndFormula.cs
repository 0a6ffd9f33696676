/*
 * Writes the edits made in the property panels back into the element being edited, for barcode
 * elements and for formula text elements, and then closes the form. The barcode path branches on
 * the machine's printer type. Externo and Aplink share one route that reads pnlText, pnlTools, the
 * barcode panel in pnlInfo and the advanced panel in pnlInfoSpecial. TJX reads a different barcode
 * panel and has no advanced panel. With any other printer type nothing is written and the form
 * stays open. Each panel must first push its controls into its properties, through
 * PonerValoresEnLasPropiedades, guardarValoresXY or MeterValoresALasPropiedades, before those
 * properties are read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties;
using BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.Properties
{
    public partial class frmPropertiesBase : Form
    {
        /// <summary>
        /// Copies the barcode panels' state into objBarcode and closes the form. The barcode part
        /// ends by casting objBarcode to BarcodeFormulaAplink, so the element must be of that type.
        /// The TextObject part runs only when the element is also a TextObject. For GS1 symbologies
        /// the field objBarcode may be replaced by the object returned from
        /// ctrl.interPretarFormulaGS1.
        /// </summary>
        private void guardarCambiosObjetoBarcode()
        {
            // Printer types are matched by comparing the upper-cased enum names, so Externo and
            // Aplink take this branch together. The Externo-only colour choice further down uses a
            // direct enum comparison instead.
            if (ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals(ctrlPrincipal.MachineTypes.Externo.ToString().ToUpper())
                || ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals(ctrlPrincipal.MachineTypes.Aplink.ToString().ToUpper()))
            {
                if (objBarcode is TextObject)
                {
                    // The text panel must copy its controls into pitalic, pnegrita, psize and the
                    // other properties before they are read. double.Parse then throws if psize or
                    // pspacing is not a number in the current culture.
                    pnlText.PonerValoresEnLasPropiedades();
                    (objBarcode as TextObject).cursiva = pnlText.pitalic.ToString();
                    (objBarcode as TextObject).negrita = pnlText.pnegrita.ToString();
                    (objBarcode as TextObject).subrayado = pnlText.psubrallat.ToString();
                    (objBarcode as TextObject).fuente = pnlText.pfuente;
                    (objBarcode as TextObject).tamano = double.Parse(pnlText.psize);
                    (objBarcode as TextObject).separacion = double.Parse(pnlText.pspacing);

                    pnlTools.guardarValoresXY();

                    (objBarcode as TextObject).Alignment = pnlTools.panchor;
                    (objBarcode as TextObject).PositionX = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionHorizontal));
                    (objBarcode as TextObject).PositionY = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionVertical));
                    // A null rotation matches no case in the switch below, so it ends as Rotate_0
                    // here. Any string other than "0", "90", "180" or "270" leaves the element's
                    // previous rotation.
                    if (pnlTools.protation == null)
                    {
                        (objBarcode as TextObject).Rotation = RotationAngle.Rotate_0;
                    }
                    switch (pnlTools.protation)
                    {
                        case "0":
                            (objBarcode as TextObject).Rotation = RotationAngle.Rotate_0;
                            break;
                        case "90":
                            (objBarcode as TextObject).Rotation = RotationAngle.Rotate_90;
                            break;
                        case "180":
                            (objBarcode as TextObject).Rotation = RotationAngle.Rotate_180;
                            break;
                        case "270":
                            (objBarcode as TextObject).Rotation = RotationAngle.Rotate_270;
                            break;
                    }
                    
                    // Externo stores the human-readable colour as a colour, tone and tone id
                    // chosen in the tools panel. Other printers in this branch put the single
                    // pcolor into both HRColor and Color.
                    if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
                    {
                        (objBarcode as BaseObject).HRColor  = pnlTools.HRSeleccionarColor();
                        (objBarcode as BaseObject).HRTonalidadColor = pnlTools.HRSeleccionTonalidadColor();
                        (objBarcode as BaseObject).HRTonalidadColorId = pnlTools.HRSeleccionTonalidadColorId();
                    }
                    else
                    {
                        (objBarcode as BaseObject).HRColor = pnlTools.pcolor;
                        (objBarcode as TextObject).Color = pnlTools.pcolor;
                    }

                    (objBarcode as TextObject).Printable = pnlTools.pprintable;
                }

                // pnlInfo and pnlInfoSpecial must hold these exact panel types as their first
                // child, or the casts throw InvalidCastException.
                Forms_Edicion.Fomularios_Barcodes.pnlBarcode pnlBarcode = (Forms_Edicion.Fomularios_Barcodes.pnlBarcode)pnlInfo.Controls[0];
                Forms_Edicion.Fomularios_Barcodes.pnlBarcodeAdvanced pnlBarcodeAdvanced = (Forms_Edicion.Fomularios_Barcodes.pnlBarcodeAdvanced)pnlInfoSpecial.Controls[0];
                
                //En el caso que fuera de GS1-128/UCC1-28
                //El caso de que fuera de GS1-128/UCC1-28 pondremos siempre el EAN-128... el panel de gs1 no sabe diferenciar el qhoce y el ean128 porque solo tiene el boton "gs1"
                if (pnlBarcode.pWizardGS1 && objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128)
                {
                    // The panel's pSimbologia is updated as well as the element. Later, every
                    // symbology other than UccEan128 is overwritten with pSimbologia, and keeping
                    // both in step lets the GS1 choice survive that step.
                    objBarcode.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128;
                    pnlBarcode.pSimbologia = Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128;
                }
                //En el caso que fuera de GS1-128/UCC1-28
                else if (pnlBarcode.pWizardGS1 && objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix)
                {
                    // Same pairing for DataMatrix with the GS1 wizard: the element and the panel
                    // both become GS1DataMatrix.
                    objBarcode.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix;
                    pnlBarcode.pSimbologia = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix;
                }

                //En el caso que NO fuera de GS1-128/UCC1-28
                if (!pnlBarcode.pWizardGS1 && objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128)
                {
                    // Runs only for plain Code128, meaning Code128 with the GS1 wizard off.
                    ctrl.getMaquinaNuevaV2();
                }
                
                objBarcode.WizardGS1 = pnlBarcode.pWizardGS1;
                objBarcode.Ratio = pnlBarcodeAdvanced.Ratio;
                objBarcode.BarHeight = pnlBarcode.obj.BarHeight;
                objBarcode.enviarComoImagenFija = pnlBarcode.getEnviarComoImagenFija();
                // new Bitmap(image, width, height) draws the preview into a separate bitmap of the
                // same size. The element then holds its own image rather than the panel's preview
                // object.
                objBarcode.imagenFijaHR = new Bitmap(pnlBarcode.pImagenVistaPrevia, Convert.ToInt32(pnlBarcode.pImagenVistaPrevia.Width), Convert.ToInt32(pnlBarcode.pImagenVistaPrevia.Height));
                objBarcode.BarWidth = pnlBarcode.obj.BarWidth;
                objBarcode.tipoDeCodigoVariableOFijo = pnlBarcode.bTipoCodigoVariableOFijo;
                objBarcode.QuietZone  = pnlBarcodeAdvanced.QuietZone;
                
                // UccEan128 skips this block, so its symbology is not taken from the panel here.
                // Every other symbology ends the block with the panel's pSimbologia.
                if (objBarcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128)
                {
                    if (objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix
                        || objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix
                        )
                    {
                        if (objBarcode.WizardGS1)
                        {
                            objBarcode.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix;
                        }
                    }

                    // The element's own symbology is tested here, before it is replaced from the
                    // panel. For Code93 the printer firmware version is split on dots and its
                    // fourth part is compared. For example, "1.0.0.3500" gives 3500 < 3565, so the
                    // barcode is sent as a fixed image.
                    if (objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code93)
                    {
                        string version = ctrl.TraerVersionImpresoraActual();
                        if (version != String.Empty)
                        {
                            string[] f = version.Split('.');
                            if (f[3] != null && f[3] != String.Empty)
                                if (Convert.ToInt16(f[3].ToString()) < 3565)
                                {
                                    objBarcode.enviarComoImagenFija = true;
                                }
                        }
                    }
                    // Whatever the checks above set, the element takes the panel's symbology at
                    // this point.
                    objBarcode.Symbology = pnlBarcode.pSimbologia;
                }
                
                objBarcode.CodePage = pnlBarcode.obj.CodePage;
                objBarcode.pSegPerRow = pnlBarcode.obj.pSegPerRow;
                objBarcode.BarWidthAdjust = pnlBarcode.obj.BarWidthAdjust;
                                
                // Only Code128 and Code39 keep the advanced panel's start/stop character flag.
                // Every other symbology stores false.
                if (objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128 || objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code39)
                {
                    objBarcode.StartStopChar = pnlBarcodeAdvanced.StartStopChar;
                }
                else
                {
                    objBarcode.StartStopChar = false;
                }

                if (objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix
                    || objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix)
                {
                    objBarcode.DataMatrixEncoding = pnlBarcodeAdvanced.DatamatrixEncoding;
                    // DataMatrix uses BarWidth as its module size. The stored format string is
                    // always "Auto", while the rows and columns come from formatDatamatrix below.
                    objBarcode.DataMatrixFormat = "Auto";
                    objBarcode.DataMatrixModuleSize = pnlBarcode.obj.BarWidth;
                    objBarcode.posicionDelCodigo = pnlBarcode.obj.posicionDelCodigo;
                    objBarcode.formatDatamatrix = pnlBarcodeAdvanced.obj.formatDatamatrix;

                    if (objBarcode.formatDatamatrix != null)
                    {
                        // A format other than "AUTO" (in any case) is read as rows x columns. For
                        // example, "12x36" splits on 'x' into Code2DRows 12 and Code2DColumns 36
                        // through Convert.ToInt16.
                        if (!objBarcode.formatDatamatrix.ToString().ToUpper().Equals("AUTO"))
                        {
                            string[] eRc = objBarcode.formatDatamatrix.Split('x');
                            objBarcode.Code2DRows = Convert.ToInt16(eRc[0]);
                            objBarcode.Code2DColumns = Convert.ToInt16(eRc[1]);
                        }
                    }
                }
                else if (objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode)
                {
                    // QR codes take their encoding and error level from the advanced panel, and
                    // their module size from BarWidth.
                    objBarcode.QREncoding = pnlBarcodeAdvanced.QREncoding;
                    objBarcode.QRErrorLevel = pnlBarcodeAdvanced.QRErrorLvl;
                    objBarcode.QRModuleSize = pnlBarcode.obj.BarWidth;
                }

                if (objBarcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix ||
                    objBarcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128)
                {
                    // Only these three styles are mapped, to the stored numbers 0 none, 1 frame and
                    // 2 horizontal bars. Any other value leaves the element's bearer bar style
                    // unchanged.
                    switch (pnlBarcodeAdvanced.BearerBarStyle)
                    {
                        case Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None:
                            objBarcode.BearerBarStyle = 0;
                            break;
                        case Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.HorizontalBars:
                            objBarcode.BearerBarStyle = 2;
                            break;
                        case Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.Frame:
                            objBarcode.BearerBarStyle = 1;
                            break;
                    }
                }
                if (objBarcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix ||
                    objBarcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128)
                {
                    objBarcode.BearerBarWidth = pnlBarcodeAdvanced.BearerBarWidth;
                }
                if (objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Codabar)
                {
                    // Codabar start and stop characters come from the preview barcode control and
                    // are stored as strings.
                    objBarcode.Characterstart = pnlBarcode.muestraBarcode.CodabarStartChar.ToString();
                    objBarcode.Characterfinish = pnlBarcode.muestraBarcode.CodabarStopChar.ToString();
                }

                // When the panel object has no code yet, the preview barcode's code is used.
                if (pnlBarcode.obj.code == null || pnlBarcode.obj.code == String.Empty)
                {
                    objBarcode.code = pnlBarcode.muestraBarcode.Code;
                }
                
                // The EAN-13 add-on is recognised only when the symbology is EAN13 and the
                // selected list entry is exactly "EAN - 13 ADD 5". In that case the supplement
                // code and type are copied. Otherwise both are emptied and the code is taken from
                // the panel object.
                if ((pnlBarcode.obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN13 && pnlBarcode.nombreDeLaListaSeleccionado.Equals("EAN - 13 ADD 5")))
                {
                    objBarcode.eanSupplyCode = pnlBarcode.obj.eanSupplyCode;
                    objBarcode.eanSupplyType = pnlBarcode.obj.eanSupplyType;
                }
                else
                {
                    objBarcode.eanSupplyCode = String.Empty;
                    objBarcode.eanSupplyType = String.Empty;
                    objBarcode.code = pnlBarcode.obj.code;
                }
                
                objBarcode.posicionDelCodigo = pnlBarcode.obj.posicionDelCodigo;

                // The variable/fixed setting is compared as lower-case text. A fixed code makes
                // the formula name, the formula value and the code all equal to the preview's
                // code. A variable code keeps the formula name and mirrors it into the formula
                // value.
                if (objBarcode.tipoDeCodigoVariableOFijo.ToString().ToLower().Equals("fijo"))
                {
                    (objBarcode as BarcodeFormulaAplink).FormulaName = pnlBarcode.muestraBarcode.Code;
                    (objBarcode as BarcodeFormulaAplink).FormulaValue = pnlBarcode.muestraBarcode.Code;
                    (objBarcode as BarcodeFormulaAplink).code = pnlBarcode.muestraBarcode.Code;
                }
                else
                {
                    (objBarcode as BarcodeFormulaAplink).FormulaValue = (objBarcode as BarcodeFormulaAplink).FormulaName;
                    (objBarcode as BarcodeFormulaAplink).code = pnlBarcode.muestraBarcode.Code;
                }

                //Si es gs1 con wizard el barcode debe de buscar la formula y meter los datos dentro
                if ((objBarcode as BarcodeFormulaAplink).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix || (objBarcode as BarcodeFormulaAplink).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128)
                {
                    if ((objBarcode as BarcodeFormulaAplink).FormulaName != null)
                    {
                        // Only GS1 symbologies with a formula name are passed on. The returned
                        // object replaces the field objBarcode, so anything that reads objBarcode
                        // after this sees the interpreted element.
                        objBarcode = ctrl.interPretarFormulaGS1(objBarcode as BarcodeFormulaAplink);
                    }
                }
                // Closes the form only after every value above has been written.
                Close();
            }
            else if (ctrl.machine.PRINTER_TYPE.ToString().ToUpper().Equals(ctrlPrincipal.MachineTypes.TJX.ToString().ToUpper()))
            {
                if (objBarcode is TextObject)
                {
                    // Same text and position transfer as the Externo/Aplink route. Here the panel
                    // must also refresh its properties before the parses.
                    pnlText.PonerValoresEnLasPropiedades();
                    (objBarcode as TextObject).cursiva = pnlText.pitalic.ToString();
                    (objBarcode as TextObject).negrita = pnlText.pnegrita.ToString();
                    (objBarcode as TextObject).subrayado = pnlText.psubrallat.ToString();
                    (objBarcode as TextObject).fuente = pnlText.pfuente;
                    (objBarcode as TextObject).tamano = double.Parse(pnlText.psize);
                    (objBarcode as TextObject).separacion = double.Parse(pnlText.pspacing);

                    pnlTools.guardarValoresXY();

                    (objBarcode as TextObject).Alignment = pnlTools.panchor;
                    (objBarcode as TextObject).PositionX = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionHorizontal));
                    (objBarcode as TextObject).PositionY = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionVertical));

                    // A null rotation falls back to Rotate_0, and unknown strings leave the
                    // previous rotation, exactly as in the other branch.
                    if (pnlTools.protation == null)
                    {
                        (objBarcode as TextObject).Rotation = RotationAngle.Rotate_0;
                    }

                    // The TJX symbology is derived from the element's symbology as it stands now,
                    // before the GS1 and panel changes further down. This happens only when the
                    // element is a TextObject.
                    objBarcode.SymbologyTIJ = ctrl.getSymbologiaTJXSegunSymbologiaNeodynamics(objBarcode.Symbology);
                    switch (pnlTools.protation)
                    {
                        case "0":
                            (objBarcode as TextObject).Rotation = RotationAngle.Rotate_0;
                            break;
                        case "90":
                            (objBarcode as TextObject).Rotation = RotationAngle.Rotate_90;
                            break;
                        case "180":
                            (objBarcode as TextObject).Rotation = RotationAngle.Rotate_180;
                            break;
                        case "270":
                            (objBarcode as TextObject).Rotation = RotationAngle.Rotate_270;
                            break;
                    }

                    (objBarcode as BaseObject).Color = pnlTools.pcolor;
                    (objBarcode as TextObject).Printable = pnlTools.pprintable;
                }
                // The TJX branch expects a pnlBarcodeTJX in pnlInfo and reads no advanced panel.
                // Ratio, QuietZone, encodings and bearer bars are therefore not written here.
                Forms_Edicion.Fomularios_Barcodes.pnlBarcodeTJX pnlBarcode = (Forms_Edicion.Fomularios_Barcodes.pnlBarcodeTJX)pnlInfo.Controls[0];

                //En el caso que fuera de GS1-128/UCC1-28
                if (pnlBarcode.pWizardGS1 && objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128)
                {
                    // Only the element is changed here, not the panel's pSimbologia. The later
                    // guard that keeps GS1DataMatrix is what prevents the panel from overwriting
                    // that case.
                    objBarcode.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128;
                }
                //En el caso que fuera de GS1-128/UCC1-28
                else if (pnlBarcode.pWizardGS1 && objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix)
                {
                    objBarcode.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix;
                }

                //En el caso que el código empiece por & y sea Datamatrix lo tratamos como GS1
                if (!ctrl.NOdongle)
                {
                    // Runs only while ctrl.NOdongle is false. For example, a DataMatrix whose code
                    // is "&01…" turns the wizard flag on in the panel and becomes GS1DataMatrix,
                    // and that flag is then copied to the element.
                    if (pnlBarcode.obj.code != null && pnlBarcode.obj.code.StartsWith("&") && (objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix))
                    {
                        pnlBarcode.pWizardGS1 = true;
                        objBarcode.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix;
                    }
                }
                // Copies the panel object's first-creation flag onto the element.
                objBarcode.EsLaPrimeraVezQueLoCreo = pnlBarcode.obj.EsLaPrimeraVezQueLoCreo;
                objBarcode.WizardGS1 = pnlBarcode.pWizardGS1;
                objBarcode.BarHeight = pnlBarcode.obj.BarHeight;
                // The fixed-image flag is read from a field of the TJX panel, not from a method as
                // in the other branch. The Code93 version check below can still force it to true.
                objBarcode.enviarComoImagenFija = pnlBarcode.enviarComoImagenFija;
                objBarcode.BarWidth = pnlBarcode.obj.BarWidth;
                objBarcode.tipoDeCodigoVariableOFijo = pnlBarcode.bTipoCodigoVariableOFijo;

                if (objBarcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128)
                {
                    if (objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix
                                        || objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix
                        )
                    {
                        if (objBarcode.WizardGS1)
                        {
                            objBarcode.Symbology = Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix;
                        }
                    }
                    // Same firmware rule as the other branch: a fourth version part below 3565
                    // sends a Code93 barcode as a fixed image.
                    if (objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code93)
                    {
                        string version = ctrl.TraerVersionImpresoraActual();
                        if (version != String.Empty)
                        {
                            string[] f = version.Split('.');
                            if (f[3] != null && f[3] != String.Empty)
                                if (Convert.ToInt16(f[3].ToString()) < 3565)
                                {
                                    objBarcode.enviarComoImagenFija = true;
                                }
                        }
                    }
                    // GS1DataMatrix is kept as it is. Any other symbology in this block takes the
                    // panel's pSimbologia.
                    if (objBarcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix)
                    {
                        objBarcode.Symbology = pnlBarcode.pSimbologia;
                    }
                }
                objBarcode.CodePage = pnlBarcode.obj.CodePage;
                objBarcode.pSegPerRow = pnlBarcode.obj.pSegPerRow;
                objBarcode.BarWidthAdjust = pnlBarcode.obj.BarWidthAdjust;

                // There is no advanced panel here. Code128 and Code39 keep whatever start/stop
                // flag they already had, and every other symbology is set to false.
                if (objBarcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128 && objBarcode.Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.Code39)
                {
                    objBarcode.StartStopChar = false;
                }

                if (objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix
                    || objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix)
                {
                    objBarcode.DataMatrixFormat = "Auto";
                    objBarcode.DataMatrixModuleSize = pnlBarcode.obj.BarWidth;
                    objBarcode.posicionDelCodigo = pnlBarcode.obj.posicionDelCodigo;
                    // The TIJ-specific box, human-readable text, mode and rotate values are copied
                    // only for DataMatrix and GS1DataMatrix.
                    objBarcode.pValorBoxTIJ = pnlBarcode.obj.pValorBoxTIJ;
                    objBarcode.pValorHrtTIJ = pnlBarcode.obj.pValorHrtTIJ;
                    objBarcode.pValorModeTIJ = pnlBarcode.obj.pValorModeTIJ;
                    objBarcode.pValorRotateTIJ = pnlBarcode.obj.pValorRotateTIJ;
                }
                else if (objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode)
                {
                    // QR codes get only their module size, taken from BarWidth.
                    objBarcode.QRModuleSize = pnlBarcode.obj.BarWidth;
                }

                if (objBarcode.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Codabar)
                {
                    objBarcode.Characterstart = pnlBarcode.muestraBarcode.CodabarStartChar.ToString();
                    objBarcode.Characterfinish = pnlBarcode.muestraBarcode.CodabarStopChar.ToString();
                }

                //En el caso de que fuera nuevo.. no tendriamos nada en .code por eso si que se lo metemos a pelo...
                if (pnlBarcode.obj.code == null || pnlBarcode.obj.code == String.Empty)
                {
                    objBarcode.code = pnlBarcode.muestraBarcode.Code;
                }

                if ((pnlBarcode.obj.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN13 && pnlBarcode.nombreDeLaListaSeleccionado.Equals("EAN - 13 ADD 5")))
                {
                    objBarcode.eanSupplyCode = pnlBarcode.obj.eanSupplyCode;
                    objBarcode.eanSupplyType = pnlBarcode.obj.eanSupplyType;
                }
                else
                {
                    // Unlike the other branch, the supplement code and type are left as they were
                    // when the EAN-13 add-on case does not apply.
                    objBarcode.code = pnlBarcode.obj.code;
                }
                objBarcode.posicionDelCodigo = pnlBarcode.obj.posicionDelCodigo;

                // Here the variable/fixed setting is compared with the enum value Fijo rather than
                // as text. The effect on formula name, formula value and code is the same as in
                // the other branch.
                if (objBarcode.tipoDeCodigoVariableOFijo == Editor.Domain.Barcodes.TipoDeCodigoVariableOFijo.Fijo)
                {
                    (objBarcode as BarcodeFormulaAplink).FormulaName = pnlBarcode.muestraBarcode.Code;
                    (objBarcode as BarcodeFormulaAplink).FormulaValue = pnlBarcode.muestraBarcode.Code;
                    (objBarcode as BarcodeFormulaAplink).code = pnlBarcode.muestraBarcode.Code;
                }
                else
                {
                    (objBarcode as BarcodeFormulaAplink).FormulaValue = (objBarcode as BarcodeFormulaAplink).FormulaName;
                    (objBarcode as BarcodeFormulaAplink).code = pnlBarcode.muestraBarcode.Code;
                }

                //Si es gs1 con wizard el barcode debe de buscar la formula y meter los datos dentro
                if ((objBarcode as BarcodeFormulaAplink).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix || (objBarcode as BarcodeFormulaAplink).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.UccEan128)
                {
                    if ((objBarcode as BarcodeFormulaAplink).FormulaName != null)
                    {
                        // Only GS1DataMatrix or UccEan128 elements with a formula name are
                        // interpreted, and the returned object replaces the field objBarcode.
                        objBarcode = ctrl.interPretarFormulaGS1(objBarcode as BarcodeFormulaAplink);
                    }
                }

                // Closes the form once the TJX values have been written.
                Close();
            }
        }
        
        /// <summary>
        /// Copies the text, tools, laser and formula panels into objForm and closes the form. The
        /// laser parts assume that a type whose name contains "laser" is a TextFormulaLaser. The
        /// remaining parts cast to TextFormulaAplink.
        /// </summary>
        private void guardarCambiosObjetoFormula()
        {
            // Passed by ref, so the text-panel check may change objForm itself before the rest of
            // the method writes to it.
            ComprobarValoresPanelTexto(ref objForm);
            //GET VALUES OF TOOLS
            pnlTools.guardarValoresXY();
            objForm.Alignment = pnlTools.panchor;

            objForm.Alignment = pnlTools.panchor;
            // The panel positions have their decimal separator switched to the culture's one
            // before parsing, the same way as for barcodes.
            objForm.PositionX = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionHorizontal));
            objForm.PositionY = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(pnlTools.pposicionVertical));
            // A null rotation becomes Rotate_0. Strings outside the four cases keep the previous
            // rotation.
            if (pnlTools.protation == null)
            {
                objForm.Rotation = RotationAngle.Rotate_0;
            }
            switch (pnlTools.protation)
            {
                case "0":
                    objForm.Rotation = RotationAngle.Rotate_0;
                    break;
                case "90":
                    objForm.Rotation = RotationAngle.Rotate_90;
                    // Rotating by 90, 180 or 270 replaces the anchor chosen in the tools panel
                    // with a fixed alignment code, here "4", "9" and "3". Rotation "0" keeps the
                    // panel's anchor.
                    objForm.Alignment = "4";
                    break;
                case "180":
                    objForm.Rotation = RotationAngle.Rotate_180;
                    objForm.Alignment = "9";
                    break;
                case "270":
                    objForm.Rotation = RotationAngle.Rotate_270;
                    objForm.Alignment = "3";
                    break;
            }
            // Externo stores the human-readable colour as a colour, tone and tone id and leaves
            // Color as it was. Any other printer type writes pcolor into both HRColor and Color.
            if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo)
            {
                objForm.HRColor  = pnlTools.HRSeleccionarColor();
                objForm.HRTonalidadColor = pnlTools.HRSeleccionTonalidadColor();
                objForm.HRTonalidadColorId = pnlTools.HRSeleccionTonalidadColorId();
            }
            else
            {
                objForm.HRColor = pnlTools.pcolor;
                objForm.Color = pnlTools.pcolor;
            }
            objForm.Printable = pnlTools.pprintable;
            
            // Laser elements are detected by a case-insensitive "laser" in the runtime type name.
            // Each laser panel value is parsed with int.Parse, so "20" becomes 20, while an empty
            // or non-numeric value throws FormatException.
            if (objForm.GetType().Name.ToLower().Contains("laser"))
            {
                (objForm as TextFormulaLaser).Duty = int.Parse(pnlLaser.pDuty);
                (objForm as TextFormulaLaser).LasFreq = int.Parse(pnlLaser.pFrecuency);
                (objForm as TextFormulaLaser).JumpDelay = int.Parse(pnlLaser.pJumpDelay);
                (objForm as TextFormulaLaser).JumpSpeed = int.Parse(pnlLaser.pJumpSpeed);
                (objForm as TextFormulaLaser).LoffDelay = int.Parse(pnlLaser.pLaserOffDelay);
                (objForm as TextFormulaLaser).LonDelay = int.Parse(pnlLaser.pLaserOnDelay);
                (objForm as TextFormulaLaser).MarkDelay = int.Parse(pnlLaser.pMarkDelay);
                (objForm as TextFormulaLaser).MarkSpeed = int.Parse(pnlLaser.pMarkSpeed);
                (objForm as TextFormulaLaser).PolDelay = int.Parse(pnlLaser.pPolygonDelay);
            }

            //GET VALUES OF FORMULA
            pnlFormula pnlF = (pnlFormula)pnlInfo.Controls[0];
            // The formula panel must copy its controls into pName, pText and the object list
            // before they are read.
            pnlF.MeterValoresALasPropiedades();

            // The laser path sets the object list and the name through TextFormulaLaser. It sets
            // FormulaValue through a TextFormulaAplink cast, so the object must be that type as
            // well. FormulaName and the check-digit flag are not written for laser formulas.
            if (objForm.GetType().Name.ToLower().Contains("laser"))
            {
                (objForm as TextFormulaLaser).listaDeObjetos = pnlF.plistadoDeObjetosEnLaFormula;
                (objForm as TextFormulaLaser).Name = pnlF.pName;
                (objForm as TextFormulaAplink).FormulaValue = pnlF.pText;
            }
            else
            {
                (objForm as TextFormulaAplink).listaDeObjetos = pnlF.plistadoDeObjetosEnLaFormula;
                (objForm as TextFormulaAplink).Name = pnlF.pName;
                (objForm as TextFormulaAplink).FormulaName = pnlF.pName;
                (objForm as TextFormulaAplink).FormulaValue = pnlF.pText;
                (objForm as TextFormulaAplink).FormulaWithCheckDigit = pnlF.pFormulaWithCheckDigit;
            }

            // Closes the form after the formula values are stored.
            Close();
        }
    }
}

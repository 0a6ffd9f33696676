/*
 * Builds the barcode preview for the editing panel from the properties of the object being edited,
 * and reports problems in an error bar. The method configures a fresh barcode instance step by
 * step: common values, then length checks, then per-symbology values, then formula-derived code
 * and cleanup of the code text. For external printers it can instead have a render service on the
 * local machine draw the object, and it briefly changes the Printable flags of related canvas
 * objects. It then swaps the new image into the preview panel. Any exception along the way
 * replaces the preview with an error image, and the panel stays usable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using System.Drawing;
using Neodynamic.WinControls.BarcodeProfessional;
using System.Linq;
using BRIRITOR.Editor.Control.ColorComboBox;
using BRIRITOR.HR.Control;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Persistance;
using BarcodeSymbology = Neodynamic.WinControls.BarcodeProfessional.Symbology;
namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes
{
    public partial class pnlBarcode : UserControl
    {
        private void crearUnObjetoDeMuestra(Symbology SymbologiaDecodigoDeMuestra)
        {
            // Si el panel de barcode me inicializo no tiene chance de Hacer el barcode de muletilla
            if (EstoyInicializandoElPanel)
            {
                return;
            }

            try
            {
                // Each call replaces the shared muestraBarcode field with a new instance, so no
                // setting carries over from an earlier preview.
                muestraBarcode = new BarcodeProfessional();
                if (obj != null)
                {
                    muestraBarcode.AddChecksum = obj.AddCheckDigit;
                }
                muestraBarcode.QRCodeProcessTilde = true;
                muestraBarcode.Symbology = SymbologiaDecodigoDeMuestra;
                // pSimbologia overwrites the argument just assigned, so the panel's current
                // symbology decides what is drawn. The argument is still used below to choose the
                // per-symbology values.
                muestraBarcode.Symbology = pSimbologia;

                muestraBarcode.BarcodeUnit = BarcodeUnit.Cm;
                muestraBarcode.Font = barcodeFont;

                // A maxDigits of zero is treated as "no limit set" and becomes 200. For example, a
                // 250-character code then fails the check below.
                if (maxDigits == 0) { maxDigits = 200; }

                // CARGO ALGUNOS VALORES COMUNES PARA LA MAYORIA DE LOS BARCODES
                CargarValoresComunesParaBarcodes(ref muestraBarcode);

                // The length check runs on the code as it stands after the common values are
                // loaded. It only shows or hides the message; rendering goes on either way, so a
                // code of the wrong length can still produce a preview or end in the catch block.
                if (muestraBarcode.Code.Length < minDigits || muestraBarcode.Code.Length > maxDigits)
                {
                    showErrorBar(ctrl.Traductor("Frm_Prop_Bcode_Numero_Erroneo"));
                }
                else
                {
                    hideErrorBar();
                }

                CargarValoresIndividualesSegunLaSimbologia(SymbologiaDecodigoDeMuestra, ref muestraBarcode);

                pnlVistaPrevia.BackgroundImageLayout = ImageLayout.Center;

                // Segments per row come from the stored value when it is positive, otherwise from
                // the combo box text. Anything that fails to convert falls back to 4: for example,
                // empty or non-numeric text, or a value above 255, which overflows Convert.ToByte.
                if (obj.Symbology == BarcodeSymbology.GS1DataBarExpandedStacked)
                {
                    try
                    {
                        if (obj.pSegPerRow > 0)
                            muestraBarcode.SegmentsPerRow = Convert.ToByte(obj.pSegPerRow);
                        else
                            muestraBarcode.SegmentsPerRow = Convert.ToByte(cmbSegPerRow.Text);
                    }
                    catch { muestraBarcode.SegmentsPerRow = 4; }
                }
                // ACA SE ESTABLECEN LOS VALORES INDIVIDUALES PARTICULARES DE CADA BARCODE
                if (obj.Symbology == BarcodeSymbology.Planet)
                {
                    muestraBarcode.Symbology = BarcodeSymbology.Planet;
                }
                else if (obj.Symbology == BarcodeSymbology.Code39 || obj.Symbology == BarcodeSymbology.Code39Extended)
                {
                    muestraBarcode.DisplayStartStopChar = obj.StartStopChar;
                }
                else if (obj.Symbology == BarcodeSymbology.DataMatrix || (obj.WizardGS1 && obj.Symbology == BarcodeSymbology.GS1_128))
                {
                    muestraBarcode.Symbology = BarcodeSymbology.DataMatrix;
                    // After the switch to DataMatrix, the common values are loaded again against
                    // the new symbology.
                    CargarValoresComunesParaBarcodes(ref muestraBarcode);
                }
                else if (obj.Symbology == BarcodeSymbology.GS1DataBarExpandedStacked)
                {
                    muestraBarcode.Symbology = BarcodeSymbology.GS1DataBarExpandedStacked;
                }
                else
                {
                    muestraBarcode.Symbology = pSimbologia;
                }

                // The matrix size applies to DataMatrix and to any GS1-128, wizard-built or not. A
                // null or empty format means Auto. A string not listed in the switch hits the
                // default case and leaves DataMatrixFormat as the common values set it.
                if (obj.Symbology == BarcodeSymbology.DataMatrix || obj.Symbology == BarcodeSymbology.GS1_128)
                {
                    if (obj.formatDatamatrix != null && obj.formatDatamatrix != string.Empty)
                    {
                        switch (obj.formatDatamatrix.ToString())
                        {
                            case "Auto": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Auto; break;
                            case "10x10": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size10x10; break;
                            case "12x12": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size12x12; break;
                            case "14x14": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size14x14; break;
                            case "16x16": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size16x16; break;
                            case "18x18": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size18x18; break;
                            case "20x20": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size20x20; break;
                            case "22x22": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size22x22; break;
                            case "24x24": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size24x24; break;
                            case "26x26": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size26x26; break;
                            case "32x32": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size32x32; break;
                            case "36x36": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size36x36; break;
                            case "40x40": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size40x40; break;
                            case "44x44": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size44x44; break;
                            case "48x48": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size48x48; break;
                            case "52x52": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size52x52; break;
                            case "64x64": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size64x64; break;
                            case "72x72": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size72x72; break;
                            case "80x80": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size80x80; break;
                            case "88x88": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size88x88; break;
                            case "96x96": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size96x96; break;
                            case "104x104": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size104x104; break;
                            case "120x120": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size120x120; break;
                            case "132x132": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size132x132; break;
                            case "144x144": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size144x144; break;
                            case "8x32": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size8x32; break;
                            case "12x26": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size12x26; break;
                            case "12x36": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size12x36; break;
                            case "16x36": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size16x36; break;
                            case "16x48": muestraBarcode.DataMatrixFormat = DataMatrixFormat.Size16x48; break;
                            default: break;
                        }
                    }
                    else
                    {
                        muestraBarcode.DataMatrixFormat = DataMatrixFormat.Auto;
                    }
                }
                else
                {
                    muestraBarcode.DataMatrixFormat = DataMatrixFormat.Auto;
                }

                if (muestraBarcode.Symbology == BarcodeSymbology.QRCode)
                {
                    // Byte mode with UTF-8 keeps characters outside ASCII intact in QR codes
                    // instead of limiting the content to a narrower character set.
                    muestraBarcode.QRCodeEncoding = QRCodeEncoding.Byte;
                    muestraBarcode.QRCodeByteEncodingName = "utf-8";
                }

                Image imagenDelBarcode;
                // An empty code is taken from the object's formula. The result is also written
                // back into obj.code, so the edited object changes as a side effect of drawing the
                // preview. If obj is not a BarcodeFormulaAplink or the formula fails, the
                // exception is swallowed and the code stays empty.
                if (muestraBarcode.Code == null || muestraBarcode.Code == String.Empty)
                {
                    try
                    {
                        string codefromformula = ctrl.InterpretarFormula(((BarcodeFormulaAplink)obj).FormulaValue);
                        obj.code = codefromformula;
                        muestraBarcode.Code = codefromformula;
                    }
                    catch { }
                }

                if (obj.Symbology == BarcodeSymbology.GS1DataBarExpandedStacked || obj.Symbology == BarcodeSymbology.QRCode)
                {
                    // Double quotes are stripped from GS1 DataBar Expanded Stacked and QR code
                    // content before drawing.
                    muestraBarcode.Code = muestraBarcode.Code.Replace("\"", "");
                }

                if (obj.Symbology == BarcodeSymbology.EanUpc)
                {
                    // Only the exact strings "Digits2", "Digits5" and "None", or null, change the
                    // supplement. Any other value leaves whatever the common values set. "None"
                    // also resets the supplement code to "0".
                    if (obj.Supplement == "Digits2")
                    {
                        muestraBarcode.EanUpcSupplement = Supplement.Digits2;
                        muestraBarcode.EanUpcSupplementCode = obj.SupplementCode;
                    }
                    else if (obj.Supplement == "Digits5")
                    {
                        muestraBarcode.EanUpcSupplement = Supplement.Digits5;
                        muestraBarcode.EanUpcSupplementCode = obj.SupplementCode;
                    }
                    else if (obj.Supplement == "None")
                    {
                        muestraBarcode.EanUpcSupplement = Supplement.None;
                        muestraBarcode.EanUpcSupplementCode = "0";
                    }
                    else if (obj.Supplement == null)
                    {
                        muestraBarcode.EanUpcSupplement = Supplement.None;
                    }
                    //if they have an isbn and want signs inside, this will repair it
                    if (obj.TextISBN != null)
                    {
                        // A stored ISBN text replaces the human-readable text under the bars,
                        // while the encoded code stays the same.
                        muestraBarcode.Text = obj.TextISBN.ToString();
                    }

                    muestraBarcode.DisplayLightMarginIndicator = obj.DisplayLightMarginIndicator;
                }
                if (muestraBarcode.Symbology == BarcodeSymbology.Codabar)
                {
                    // Every occurrence of the configured start and stop characters is removed, not
                    // only those at the ends. For example, with 'A' as both, "A12A34A" becomes
                    // "1234".
                    muestraBarcode.Code = muestraBarcode.Code.Replace(muestraBarcode.CodabarStartChar.ToString(), "");
                    muestraBarcode.Code = muestraBarcode.Code.Replace(muestraBarcode.CodabarStopChar.ToString(), "");
                }


                // Two images are produced. The one without an argument is the on-screen preview,
                // which may be replaced below. The one from GetBarcodeImage(180) is kept in
                // pImagenVistaPrevia.
                imagenDelBarcode = muestraBarcode.GetBarcodeImage();
                Image imagenDelBarcodeDefinitiva = muestraBarcode.GetBarcodeImage(180);

                // The render-service path runs only for external printer machines, and only when
                // the selected symbology item's image index is not 1. If no list item is selected,
                // SelectedItems[0] throws and control goes to the catch block.
                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.Externo && lstSymbolgy.SelectedItems[0].ImageIndex != 1)
                {
                    ((TextObject)obj).text = ((BarcodeFormulaAplink)obj).code;
                    // Maps each hidden object's intIdOrden to its original Printable text, so the
                    // flags can be restored after rendering.
                    Dictionary<long, string> printableObjetosVistosQueNosirven = new Dictionary<long, string>();
                    List<BaseObject> JSONadevolver = new List<BaseObject>();
                    ILecturaEscrituraHRUBF hr = FachadaHR.getControlLecturaEscritura(-1);
                    string guid = string.Empty;
                    string guid2 = string.Empty;
                    string posByte = string.Empty;

                    if (obj != null)
                    {
                        posByte = obj.posicionDelCodigo.ToString();
                    }

                    // For variable codes, every variable, counter or date-time text object whose
                    // name appears in the barcode's formula name is hidden from printing. Each one
                    // is also added to the list sent to the render service ahead of the barcode,
                    // so the service can resolve the formula.
                    if (obj.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable)
                    {
                        List<BaseObject> objetosParaCampturar = new List<BaseObject>();
                        //Dentro de este bucle puedo sacar el codigo de barras para transferirlo al render
                        for (int j = 0; j < ctrl.ColeccionDeObjetos.getObjectCollection().Count; j++)
                        {
                            if (
                            ctrl.ColeccionDeObjetos.getObjectCollection()[j] is TextVariableAplink ||
                            ctrl.ColeccionDeObjetos.getObjectCollection()[j] is TextCounterAplink ||
                            ctrl.ColeccionDeObjetos.getObjectCollection()[j] is TextDateTimeAplink)
                            {
                                string namevar = string.Empty;
                                if (ctrl.ColeccionDeObjetos.getObjectCollection()[j] is TextVariableAplink)
                                {
                                    namevar = ((TextVariableAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[j]).Name;
                                }
                                if (ctrl.ColeccionDeObjetos.getObjectCollection()[j] is TextCounterAplink)
                                {
                                    namevar = ((TextCounterAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[j]).Name;
                                }
                                if (ctrl.ColeccionDeObjetos.getObjectCollection()[j] is TextDateTimeAplink)
                                {
                                    namevar = ((TextDateTimeAplink)ctrl.ColeccionDeObjetos.getObjectCollection()[j]).Name;
                                }
                                if (((BarcodeFormulaAplink)obj).FormulaName.Contains(namevar))
                                {
                                    printableObjetosVistosQueNosirven.Add(ctrl.ColeccionDeObjetos.getObjectCollection()[j].intIdOrden, ctrl.ColeccionDeObjetos.getObjectCollection()[j].Printable.ToString());
                                    ctrl.ColeccionDeObjetos.getObjectCollection()[j].Printable = "No";
                                    objetosParaCampturar.Add(ctrl.ColeccionDeObjetos.getObjectCollection()[j]);
                                }
                            }
                        }
                        if (objetosParaCampturar.Count > 0)
                        {
                            for (int i = 0; i < objetosParaCampturar.Count; i++)
                            {
                                JSONadevolver.Add(objetosParaCampturar[i]);
                            }
                        }
                    }

                    // The barcode is saved at position 0,0 so the rendered image starts at its
                    // top-left corner. The original coordinates are put back right after the save
                    // and the JSON are produced.
                    double x1 = ((BaseObject)obj).PositionX;
                    double y1 = ((BaseObject)obj).PositionY;
                    JSONadevolver.Add(((BaseObject)obj));

                    ((BaseObject)obj).PositionX = 0;
                    ((BaseObject)obj).PositionY = 0;
                    // The width and height of the image just drawn by the library are passed as
                    // the area to save into. guid and guid2 come back by reference and identify
                    // the saved object for DevolverJson.
                    bool devolucion = hr.SaveObjectHR(JSONadevolver, imagenDelBarcode.Width, imagenDelBarcode.Height, 3, ctrl.machine, ctrl, true, ref guid, ref guid2);
                    string json = hr.DevolverJson(((BaseObject)obj).Name, guid, guid2, ((BaseObject)obj).ObjectType, ((BaseObject)obj).objectWidth, ((BaseObject)obj).objectHeight, false);

                    ((BaseObject)obj).PositionX = x1;
                    ((BaseObject)obj).PositionY = y1;

                    if (devolucion)
                    {
                        // The exchange with the render service is strictly ordered: clear memory,
                        // send the object, render, query the render, then fetch the image bytes.
                        // If the connection fails, the library image stays as the preview.
                        if (HRControl.Conectar("127.0.0.1", 9901))
                        {
                            HRControl.EnviarTCPARender(HRControl.LimpiarMemoriaRender());//limpio la memoria de render
                            HRControl.EnviarTCPARender(HRControl.EnviarJsonObjetoConcreto(json));//envio el objeto
                            HRControl.EnviarTCPARender(HRControl.Renderizar());//Renderizo
                            HRControl.EnviarTCPARender(HRControl.ConsultarRenderizado());//Obtengo noetos de renderizado
                            byte[] bytesResultado = HRControl.EnviarTCPARender(HRControl.RecuperarImagen());//pido la imagen
                            // The library image is disposed before the variable is pointed at the
                            // service's image, because nothing else holds it.
                            imagenDelBarcode.Dispose();
                            imagenDelBarcode = ctrl.byteArrayToImage(bytesResultado);
                            if (imagenDelBarcode != null)
                            {
                                // The service image is scaled by 102.25/180 on each side. For
                                // example, a 180 by 360 image becomes 102 by 205 after
                                // Convert.ToInt16 rounds. The unscaled image is disposed once the
                                // resized copy exists.
                                var ss = new Size(Convert.ToInt16(imagenDelBarcode.Width * 102.25 / 180), Convert.ToInt16(imagenDelBarcode.Height * 102.25 / 180));
                                Image imagenDelServicio = imagenDelBarcode;
                                imagenDelBarcode = new Bitmap(imagenDelServicio, ss);
                                imagenDelServicio.Dispose();
                            }
                            else
                            {
                                // When the returned bytes do not form an image, a fixed 100 by 56
                                // placeholder is shown instead.
                                imagenDelBarcode = new Bitmap(BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA, new Size(100, 56));
                            }
                        }
                    }

                    // Restores the Printable flags that were changed above, looked up by
                    // intIdOrden. Only stored values that read "YES" or "NO" in any letter case
                    // are written back; any other value leaves the object at "No".
                    foreach (KeyValuePair<long, string> valor in printableObjetosVistosQueNosirven)
                    {
                        switch (valor.Value.ToUpper())
                        {
                            case "YES": ctrl.getObject(valor.Key).CanvasObject.Printable = "Yes"; break;
                            case "NO": ctrl.getObject(valor.Key).CanvasObject.Printable = "No"; break;
                        }
                    }
                }

                // The new image is assigned before the old one is disposed, so the panel never
                // paints a disposed image.
                Image imagenDeFondoAnterior = pnlVistaPrevia.BackgroundImage;
                pnlVistaPrevia.BackgroundImage = imagenDelBarcode;
                if (imagenDeFondoAnterior != null) { imagenDeFondoAnterior.Dispose(); }
                // pImagenVistaPrevia holds the image from GetBarcodeImage(180), separate from the
                // panel background. The catch block relies on this to avoid disposing it.
                pImagenVistaPrevia = imagenDelBarcodeDefinitiva;
                pnlVistaPrevia.Refresh();
                // When the image is wider than the panel it is zoomed to fit, except for GS1
                // DataBar Expanded Stacked, which stays centered at its own size.
                if (pnlVistaPrevia.Width < pnlVistaPrevia.BackgroundImage.Width)
                {
                    if (pSimbologia == BarcodeSymbology.GS1DataBarExpandedStacked)
                    {
                        pnlVistaPrevia.BackgroundImageLayout = ImageLayout.Center;
                    }
                    else
                    {
                        pnlVistaPrevia.BackgroundImageLayout = ImageLayout.Zoom;
                    }
                }

                if (muestraBarcode.Symbology == BarcodeSymbology.QRCode)
                {
                    int len = muestraBarcode.Code.Length;
                    imagenDelBarcode = pnlVistaPrevia.BackgroundImage;
                    Dictionary<int, int> dd = new Dictionary<int, int>();
                    dd.Add(26, 15);
                    dd.Add(49, 18);
                    dd.Add(72, 21);
                    dd.Add(98, 24);
                    dd.Add(125, 27);
                    dd.Add(163, 30);
                    dd.Add(203, 33);
                    dd.Add(249, 36);
                    dd.Add(298, 39);
                    dd.Add(351, 42);
                    dd.Add(407, 45);
                    dd.Add(468, 48);
                    dd.Add(534, 51);
                    dd.Add(601, 54);
                    dd.Add(669, 57);
                    dd.Add(739, 60);
                    int eq = 0;
                    foreach (var eqq in dd)
                    {
                        if (eq == 0)
                        {
                            eq = eqq.Value;
                        }
                        else
                        {
                            if (!(len > eqq.Key)) { break; }
                            eq = eqq.Value;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The error image replaces the preview. The previous background is disposed unless
                // it is the same object as pImagenVistaPrevia, which must stay valid for its other
                // users.
                Image fondoPrevioAlError = pnlVistaPrevia.BackgroundImage;
                pnlVistaPrevia.BackgroundImage = Resources.ErrorCodigoDeBarras;
                if (fondoPrevioAlError != null && fondoPrevioAlError != pImagenVistaPrevia) { fondoPrevioAlError.Dispose(); }
                pnlVistaPrevia.BackgroundImageLayout = ImageLayout.Zoom;
                // A message already showing, such as the length error from above, is kept, and the
                // format message is not shown over it.
                if (!lblErrorBar.Visible)
                {
                    showErrorBar(ctrl.Traductor("Frm_Prop_Bcode_Formato_o_digito"));
                }
            }

        }
        /// <summary>
        /// Hides the error bar without clearing its text. The next showErrorBar call sets new text
        /// anyway.
        /// </summary>
        private void hideErrorBar()
        {
            lblErrorBar.Visible = false;
        }
        private void showErrorBar(string message)
        {
            // Planet barcodes never show the error bar. Both the length and the format messages
            // are suppressed for them, even though the error image still appears on failure.
            if (obj.Symbology != BarcodeSymbology.Planet)
            {
                lblErrorBar.Text = message;
                lblErrorBar.Visible = true;
            }
        }
    }
}

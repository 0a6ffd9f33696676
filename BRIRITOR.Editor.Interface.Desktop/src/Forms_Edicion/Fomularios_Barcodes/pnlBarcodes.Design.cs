/*
 * Sets up a barcode-drawing object from this panel's controls, the edited barcode object `obj` and
 * the shared `AdvancedParameters` settings, and keeps the size inputs in range while the user
 * types. `AdvancedParameters` links the two setup methods.
 * `CargarValoresIndividualesSegunLaSimbologia` writes per-symbology defaults into it, and
 * `CargarValoresComunesParaBarcodes` reads it back together with sizes, the code text and the text
 * position. `setBarcode` stores the object being edited and rebuilds the preview through
 * `lstSymbolgy_SelectedIndexChanged`. The text-change handler also calls that rebuild, after
 * clamping and saving the sizes into `obj`. Key-press handlers filter what can be typed before any
 * text reaches these conversions.
 */
using System;
using System.Windows.Forms;
using log4net;
using System.Reflection;
using System.Globalization;
using System.Linq;
using System.Diagnostics;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Domain;
using BarcodeSymbology = Neodynamic.WinControls.BarcodeProfessional.Symbology;

namespace BRIRITOR.Editor.Interface.Desktop.Forms_Edicion.Fomularios_Barcodes
{
    public partial class pnlBarcode : UserControl
    {
        /// <summary>
        /// Writes sizes, module sizes, ratio, byte encodings, the code text, text position, bearer
        /// bars, checksum display, quiet zone and 2D encodings onto the passed
        /// `BarcodeProfessional`. The code text comes from one of three sources in priority order:
        /// the formula list, then the fixed value, variable or typed formula, then a built-in
        /// sample when `bAutoSuggestBarcodeValue` is set. Some settings (alignment,
        /// `BarWidthAdjustment`, Codabar start and stop characters) are written to the
        /// `muestraBarcode` field rather than to the parameter.
        /// </summary>
        private void CargarValoresComunesParaBarcodes(ref BarcodeProfessional barcode)
        {
            // Any exception is only logged, so properties after the failing step keep their
            // previous values, and the method returns normally.
            try
            {
                // Only the exact text "0" is replaced by "1", and the text box itself is changed
                // too, so the user sees the corrected value.
                if (txtValueBarHeight.Text == "0")
                    txtValueBarHeight.Text = "1";

                barcode.BarHeight = Math.Round(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueBarHeight.Text)), 2);
                // Guard bars are 15% taller than the data bars, so a bar height of 20 gives a
                // guard height of 23.
                barcode.GuardBarHeight = barcode.BarHeight * 1.15;

                if (cmbBarWidth.Text == "0")
                    cmbBarWidth.Text = "1";

                // The entered width is scaled by 25.4/180. For example, a combo value of 2 gives
                // about 0.2822, and 1 gives about 0.1411.
                barcode.BarWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(cmbBarWidth.Text)) / 180 * 25.4f;

                if (barcode.Symbology == BarcodeSymbology.DataMatrix || barcode.Symbology == BarcodeSymbology.MicroPDF417)
                {
                    // DataMatrix and MicroPDF417 recompute the module size from the combo text
                    // with the same factor, so it equals `BarWidth`.
                    barcode.DataMatrixModuleSize = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(cmbBarWidth.Text)) / 180 * 25.4f;
                }
                else if (barcode.Symbology == BarcodeSymbology.QRCode)
                {
                    barcode.QRCodeModuleSize = barcode.BarWidth;
                }
                else if (barcode.Symbology == BarcodeSymbology.AztecCode)
                {
                    barcode.AztecCodeModuleSize = barcode.BarWidth;
                    // For Aztec, the computed module size is also stored on the edited object, not
                    // only on the drawing object.
                    obj.AztecCodeModuleSize = barcode.AztecCodeModuleSize;
                }
                else if (barcode.Symbology == BarcodeSymbology.Pharmacode)
                {
                    // For Pharmacode, the widths derive from one unit w: thin bars are w, spacing
                    // is 2w and thick bars are 3w. With w = 0.5 that gives 0.5, 1 and 1.5.
                    barcode.PharmacodeThinBarWidth = barcode.BarWidth;
                    barcode.PharmacodeBarsSpacing = barcode.BarWidth * 2;
                    barcode.PharmacodeThickBarWidth = barcode.BarWidth * 3;
                }
                // A ratio of 0 is treated as unset and replaced by 3.
                barcode.BarRatio = AdvancedParameters.Ratio == 0 ? 3 : AdvancedParameters.Ratio;
                // The code page is applied to the QR and DataMatrix byte encodings only when it is
                // neither null nor empty. Otherwise the object's current encoding names stay.
                if (AdvancedParameters.ConvertCodePage != null && AdvancedParameters.ConvertCodePage != "")
                    barcode.QRCodeByteEncodingName = AdvancedParameters.ConvertCodePage;
                if (AdvancedParameters.ConvertCodePage != null && AdvancedParameters.ConvertCodePage != "")
                    barcode.DataMatrixByteEncodingName = AdvancedParameters.ConvertCodePage;
                // Collects the text that will become the barcode's `Code`.
                string cadenaFinal = string.Empty;
                // When a formula list exists, its parts are concatenated in order. String entries
                // are appended as they are, and every other entry is cast to `TextObject` and its
                // `text` appended. For example, "(01)" followed by a `TextObject` with text "123"
                // gives "(01)123".
                if (obj.listaDeFormula != null && obj.listaDeFormula.Count > 0)
                {
                    for (int i = 0; i < obj.listaDeFormula.Count; i++)
                    {
                        if (obj.listaDeFormula[i].GetType() == typeof(string))
                            cadenaFinal += obj.listaDeFormula[i].ToString();
                        else
                            cadenaFinal += ((TextObject)obj.listaDeFormula[i]).text;
                    }
                }
                else if (!bAutoSuggestBarcodeValue)
                {
                    // For a fixed code, the text comes from the fixed value box, or for "EAN - 13
                    // ADD 5" from the first element returned by `dividirCodigoEnDos(12, 5, "")`.
                    if (obj.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                    {
                        if (lstSymbolgy.SelectedItems.Count > 0 && lstSymbolgy.SelectedItems[0].Text.Equals("EAN - 13 ADD 5"))
                            cadenaFinal = dividirCodigoEnDos(12, 5, "")[0];
                        else
                            cadenaFinal = txtValueFixed.Text;
                        // Double quotes are removed from the fixed code before it is encoded.
                        cadenaFinal = cadenaFinal.Replace("\"", "");
                    }
                    else
                    {
                        // A variable index above 0 means a named variable was chosen. Its current
                        // text is looked up through `ctrl` by the object's `FormulaName` and
                        // mirrored into the fixed value box.
                        if (cmbVariables.SelectedIndex > 0)
                        {
                            // This cast requires that a variable-type object is a
                            // `BarcodeFormulaAplink`. Any other type throws and ends in the catch
                            // below.
                            var formulaPrincipal = ((BarcodeFormulaAplink)obj);
                            cadenaFinal = ((TextObject)ctrl.getVariableObject(formulaPrincipal.FormulaName)).text;
                            txtValueFixed.Text = cadenaFinal;
                        }
                        else if (cmbVariables.SelectedIndex == 0)
                        {
                            // Index 0 means the fixed box holds a formula, which
                            // `ctrl.InterpretarFormula` evaluates into the code text.
                            cadenaFinal = ctrl.InterpretarFormula(txtValueFixed.Text);
                            // For DataMatrix or GS1 composite codes built with the GS1 wizard,
                            // quotes left in the interpreted result are stripped.
                            if ((pSimbologia == BarcodeSymbology.DataMatrix || pSimbologia == BarcodeSymbology.Code128GS1CompositeEAN128) && obj.WizardGS1)
                                cadenaFinal = cadenaFinal.Replace("\"", "");
                        }
                    }
                }
                else
                {
                    // In suggestion mode, any EAN supplement left from an earlier selection is
                    // cleared unless the selected list entry is "EAN - 13 ADD 5".
                    if (!lstSymbolgy.SelectedItems[0].Text.Equals("EAN - 13 ADD 5"))
                    {
                        barcode.Extended = false;
                        barcode.EanUpcSupplement = Supplement.None;
                    }
                    // Chooses a sample value per symbology so the preview renders something valid
                    // for that type. Types not listed fall back to "123456".
                    switch (pSimbologia)
                    {
                        case BarcodeSymbology.Code128:
                            cadenaFinal = "1234567890";
                            break;
                        case BarcodeSymbology.DataMatrix:
                            cadenaFinal = "123456789012";
                            break;
                        case BarcodeSymbology.Code128GS1CompositeEAN128:
                            cadenaFinal = "(01)12345678901234(10)123ABC";
                            break;
                        case BarcodeSymbology.EAN:
                            // The EAN-13 with five-digit add-on sample turns on the supplement and
                            // sets its own five-digit supplement code next to the 17-character
                            // main sample.
                            if (lstSymbolgy.SelectedItems[0].Text.Equals("EAN - 13 ADD 5"))
                            {
                                cadenaFinal = "12345678901212345";
                                barcode.Extended = true;
                                barcode.EanUpcSupplement = Supplement.Digits5;
                                barcode.EanUpcSupplementCode = "12345";
                            }
                            else
                                cadenaFinal = "123456789012";
                            break;
                        case BarcodeSymbology.EAN8:
                            cadenaFinal = "1234567";
                            break;
                        case BarcodeSymbology.ITF14:
                            cadenaFinal = "1234567890123";
                            break;
                        case BarcodeSymbology.PDF417:
                            cadenaFinal = "123456789012";
                            break;
                        case BarcodeSymbology.MacroPDF417:
                            cadenaFinal = "123456789012";
                            break;
                        case BarcodeSymbology.MatrixImage:
                            cadenaFinal = " 123456789";
                            break;
                        case BarcodeSymbology.GS1DataBarExpandedStacked:
                            cadenaFinal = "#010264783";
                            break;
                        case BarcodeSymbology.GS1DataBarLimited:
                            cadenaFinal = "#010264783";
                            break;
                        case BarcodeSymbology.MSIPlesseymark:
                            cadenaFinal = "123456789";
                            break;
                        case BarcodeSymbology.AztecCode:
                            cadenaFinal = "ABC 123456789";
                            break;
                        case BarcodeSymbology.Codabar:
                            cadenaFinal = "2030405060";
                            break;
                        case BarcodeSymbology.Pharmacode:
                            cadenaFinal = "12345";
                            break;
                        case BarcodeSymbology.EAN13:
                            cadenaFinal = "978-1234567897";
                            break;
                        case BarcodeSymbology.GS1DataMatrix:
                            cadenaFinal = "(01)93712345678904(3103)001234|911A2B3C4D5E";
                            break;
                        default:
                            cadenaFinal = "123456";
                            break;
                    }
                    // The chosen sample is shown in the fixed value box, so the user can see or
                    // edit what the preview encodes.
                    txtValueFixed.Text = cadenaFinal;
                }
                // Tracks whether the code was already split into main part and supplement, so the
                // plain assignment below is skipped.
                bool setSuppData = false;
                if ((lstSymbolgy.SelectedItems.Count > 0) && (lstSymbolgy.SelectedItems[0].Text.Equals("EAN - 13 ADD 5")))
                {
                    setSuppData = true;
                    // For "EAN - 13 ADD 5", `Code` takes element 0 of the split result and the
                    // five-digit supplement takes element 1. This overrides whatever `cadenaFinal`
                    // holds.
                    string[] datosDelCodigo = dividirCodigoEnDos(12, 5, "");


                    barcode.Code = datosDelCodigo[0].ToString();
                    barcode.EanUpcSupplement = Supplement.Digits5;
                    barcode.EanUpcSupplementCode = datosDelCodigo[1];
                }
                if (!setSuppData)
                {
                    barcode.Code = cadenaFinal;
                }
                // For fixed codes, the box is rewritten from what was actually encoded. With a
                // supplement, that is `Code` followed by the supplement code. Quotes are then
                // removed once more.
                if (obj.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                {
                    if ((lstSymbolgy.SelectedItems[0].Text.Equals("EAN - 13 ADD 5")))
                    {
                        txtValueFixed.Text = barcode.Code + barcode.EanUpcSupplementCode;
                    }
                    else
                        txtValueFixed.Text = cadenaFinal;
                    txtValueFixed.Text = txtValueFixed.Text.Replace("\"", "");
                }
                // Only the three listed positions are handled. `Debajo` and `Arriba` change only
                // the alignment, and `NoVisible` only hides the code. Any other value leaves both
                // objects as they were.
                switch (obj.posicionDelCodigo)
                {
                    case PosicionDelCodigo.Debajo:
                        barcode.CodeAlignment = Neodynamic.WinControls.BarcodeProfessional.Alignment.BelowCenter;
                        muestraBarcode.CodeAlignment = Neodynamic.WinControls.BarcodeProfessional.Alignment.BelowCenter;
                        break;
                    case PosicionDelCodigo.NoVisible:
                        barcode.DisplayCode = false;
                        muestraBarcode.DisplayCode = false;
                        break;
                    case PosicionDelCodigo.Arriba:
                        barcode.CodeAlignment = Neodynamic.WinControls.BarcodeProfessional.Alignment.AboveCenter;
                        muestraBarcode.CodeAlignment = Neodynamic.WinControls.BarcodeProfessional.Alignment.AboveCenter;
                        break;
                }
                barcode.BearerBarStyle = AdvancedParameters.BearerBarStyle;
                // A bearer bar width of 0 is treated as unset and replaced by 1.
                barcode.BearerBarWidth = AdvancedParameters.BearerBarWidth == 0 ? 1 : AdvancedParameters.BearerBarWidth;

                // The bar width adjustment is computed by `ctrl` from the preview's bar width and
                // the configured offset. QR, DataMatrix and MicroPDF417 are excluded and keep
                // their current adjustment.
                if (muestraBarcode.Symbology != BarcodeSymbology.QRCode && muestraBarcode.Symbology != BarcodeSymbology.DataMatrix && muestraBarcode.Symbology != BarcodeSymbology.MicroPDF417)
                    muestraBarcode.BarWidthAdjustment = ctrl.CalcularBarWidthAdjustment(muestraBarcode.BarWidth, AdvancedParameters.BarWidthOffset);

                // For Codabar, the start character comes from `obj.Characterstart` (default A) and
                // the stop character from `obj.Characterfinish` (default B). Letters are matched
                // case-insensitively, and the matching combo entry is selected so the controls
                // show the same choice.
                if (muestraBarcode.Symbology == BarcodeSymbology.Codabar)
                {
                    if (obj.Characterstart != null)
                    {
                        // A non-null value other than A–D leaves both the preview's start
                        // character and the combo unchanged.
                        switch (obj.Characterstart.ToUpper())
                        {
                            case "A":
                                muestraBarcode.CodabarStartChar = CodabarStartStopChar.A;
                                cmbStart.SelectedItem = "A";
                                break;
                            case "B":
                                muestraBarcode.CodabarStartChar = CodabarStartStopChar.B;
                                cmbStart.SelectedItem = "B";
                                break;
                            case "C":
                                muestraBarcode.CodabarStartChar = CodabarStartStopChar.C;
                                cmbStart.SelectedItem = "C";
                                break;
                            case "D":
                                muestraBarcode.CodabarStartChar = CodabarStartStopChar.D;
                                cmbStart.SelectedItem = "D";
                                break;
                        }
                    }
                    else
                    {
                        muestraBarcode.CodabarStartChar = CodabarStartStopChar.A;
                        cmbStart.SelectedItem = "A";
                    }

                    if (obj.Characterfinish != null)
                    {
                        switch (obj.Characterfinish.ToUpper())
                        {
                            case "A":
                                muestraBarcode.CodabarStopChar = CodabarStartStopChar.A;
                                cmbFinish.SelectedItem = "A";
                                break;
                            case "B":
                                muestraBarcode.CodabarStopChar = CodabarStartStopChar.B;
                                cmbFinish.SelectedItem = "B";
                                break;
                            case "C":
                                muestraBarcode.CodabarStopChar = CodabarStartStopChar.C;
                                cmbFinish.SelectedItem = "C";
                                break;
                            case "D":
                                muestraBarcode.CodabarStopChar = CodabarStartStopChar.D;
                                cmbFinish.SelectedItem = "D";
                                break;
                        }
                    }
                    else
                    {
                        muestraBarcode.CodabarStopChar = CodabarStartStopChar.B;
                        cmbFinish.SelectedItem = "B";
                    }
                }

                // Whether the check digit is printed follows the object's `AddCheckDigit` flag.
                if (obj.AddCheckDigit)
                {
                    barcode.DisplayChecksum = true;
                }
                else
                {
                    barcode.DisplayChecksum = false;
                }

                // The last settings copied from `AdvancedParameters` are the quiet zone,
                // DataMatrix and QR encodings and the QR error correction level. These are the
                // values that `CargarValoresIndividualesSegunLaSimbologia` may have just written
                // there.
                barcode.QuietZoneWidth = (AdvancedParameters.QuietZone);
                barcode.DataMatrixEncoding = AdvancedParameters.DatamatrixEncoding;
                barcode.QRCodeEncoding = AdvancedParameters.QREncoding;
                barcode.QRCodeErrorCorrectionLevel = AdvancedParameters.QRErrorLvl;
            }
            catch (Exception ex)
            {
                Log.Error("Error en " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name, ex);
            }

        }

        /// <summary>
        /// Does nothing unless `bSetDefaultParameters` is set. When it is set, it applies default
        /// bearer bar, checksum, guard bar, quiet zone and encoding settings for the given
        /// symbology, then copies the resulting values into `AdvancedParameters`. The parameter
        /// shadows the `muestraBarcode` field, so all writes here go to the object passed by ref.
        /// </summary>
        private void CargarValoresIndividualesSegunLaSimbologia(Symbology simbologia,ref BarcodeProfessional muestraBarcode)
        {
            if (bSetDefaultParameters)
            {
                // Every branch turns bearer bars off except ITF14, which draws them as a frame.
                // The final `else` covers every symbology not listed.
                if (simbologia == BarcodeSymbology.Code128GS1CompositeEAN128)
                {
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                }

                else if (simbologia == BarcodeSymbology.EAN8)
                {
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                    muestraBarcode.AddChecksum = true;
                    muestraBarcode.GuardBar = true;
                }
                else if (simbologia == BarcodeSymbology.EAN)
                {
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                    muestraBarcode.AddChecksum = true;
                    muestraBarcode.GuardBar = true;
                }
                else if (simbologia == BarcodeSymbology.DataMatrix || simbologia == BarcodeSymbology.MicroPDF417)
                {
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                    // DataMatrix and MicroPDF417 get no quiet zone and ASCII encoding.
                    muestraBarcode.QuietZoneWidth = 0;
                    muestraBarcode.DataMatrixEncoding = Neodynamic.WinControls.BarcodeProfessional.DataMatrixEncoding.ASCII;
                }
                else if (simbologia == BarcodeSymbology.QRCode)
                {
                    // QR codes also get ASCII encoding and no quiet zone.
                    muestraBarcode.QRCodeEncoding = Neodynamic.WinControls.BarcodeProfessional.QRCodeEncoding.ASCII;
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                    muestraBarcode.QuietZoneWidth = 0;
                }
                else if (simbologia == BarcodeSymbology.Code128)
                {
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                    muestraBarcode.AddChecksum = true;
                }
                else if (simbologia == BarcodeSymbology.Code128GS1)
                {
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                }
                else if (simbologia == BarcodeSymbology.Code39)
                {
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                    muestraBarcode.AddChecksum = false;
                }
                else if (simbologia == BarcodeSymbology.Code93)
                {
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                    muestraBarcode.AddChecksum = true;
                    muestraBarcode.DisplayChecksum = true;
                }
                else if (simbologia == BarcodeSymbology.Code93Extended)
                {
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                    muestraBarcode.AddChecksum = true;
                    muestraBarcode.DisplayChecksum = true;
                }
                else if (simbologia == BarcodeSymbology.ITF14)
                {
                    // ITF14 is the only case that sets a frame, a fixed bar ratio of 3 and no
                    // added checksum.
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.Frame;
                    muestraBarcode.BarRatio = 3;
                    muestraBarcode.AddChecksum = false;
                }
                else if (simbologia == BarcodeSymbology.PDF417)
                {
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                    muestraBarcode.AddChecksum = true;
                    muestraBarcode.GuardBar = true;
                }
                else if (simbologia == BarcodeSymbology.MacroPDF417)
                {
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                    muestraBarcode.AddChecksum = true;
                    muestraBarcode.GuardBar = true;
                }
                else if (simbologia == BarcodeSymbology.Codabar)
                {
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;
                    muestraBarcode.AddChecksum = true;
                    muestraBarcode.GuardBar = true;
                    // The Codabar start character follows `obj.Characterstart` (default A,
                    // case-insensitive), and the start combo is kept in step.
                    if (obj.Characterstart != null)
                    {
                        switch (obj.Characterstart.ToUpper())
                        {
                            case "A":
                                muestraBarcode.CodabarStartChar = CodabarStartStopChar.A;
                                cmbStart.SelectedItem = "A";
                                break;
                            case "B":
                                muestraBarcode.CodabarStartChar = CodabarStartStopChar.B;
                                cmbStart.SelectedItem = "B";
                                break;
                            case "C":
                                muestraBarcode.CodabarStartChar = CodabarStartStopChar.C;
                                cmbStart.SelectedItem = "C";
                                break;
                            case "D":
                                muestraBarcode.CodabarStartChar = CodabarStartStopChar.D;
                                cmbStart.SelectedItem = "D";
                                break;
                        }
                    }
                    else
                    {
                        muestraBarcode.CodabarStartChar = CodabarStartStopChar.A;
                        cmbStart.SelectedItem = "A";
                    }

                    // Unlike the start character, the stop character is read from the finish
                    // combo's current selection, with B as the default when nothing is selected.
                    // Values other than A–D change nothing.
                    if (cmbFinish.SelectedItem != null)
                    {
                        switch (cmbFinish.SelectedItem.ToString().ToUpper())
                        {
                            case "A":
                                muestraBarcode.CodabarStopChar = CodabarStartStopChar.A;
                                cmbFinish.SelectedItem = "A";
                                break;
                            case "B":
                                muestraBarcode.CodabarStopChar = CodabarStartStopChar.B;
                                cmbFinish.SelectedItem = "B";
                                break;
                            case "C":
                                muestraBarcode.CodabarStopChar = CodabarStartStopChar.C;
                                cmbFinish.SelectedItem = "C";
                                break;
                            case "D":
                                muestraBarcode.CodabarStopChar = CodabarStartStopChar.D;
                                cmbFinish.SelectedItem = "D";
                                break;
                        }
                    }
                    else
                    {
                        muestraBarcode.CodabarStopChar = CodabarStartStopChar.B;
                        cmbFinish.SelectedItem = "B";
                    }
                }
                else
                    muestraBarcode.BearerBarStyle = Neodynamic.WinControls.BarcodeProfessional.BearerBarStyle.None;

                // Copies the resulting settings back, so later reads of `AdvancedParameters` see
                // these defaults, including the chosen symbology.
                AdvancedParameters.BearerBarStyle = muestraBarcode.BearerBarStyle;
                AdvancedParameters.DatamatrixEncoding = muestraBarcode.DataMatrixEncoding;
                AdvancedParameters.QREncoding = muestraBarcode.QRCodeEncoding;
                AdvancedParameters.QRErrorLvl = muestraBarcode.QRCodeErrorCorrectionLevel;
                AdvancedParameters.QuietZone = muestraBarcode.QuietZoneWidth;
                AdvancedParameters.Ratio = muestraBarcode.BarRatio;
                AdvancedParameters.Symbology = simbologia;
            }
        }

        /// <summary>
        /// The argument must implement `iBarcodeObject`, or the cast throws. After
        /// `InicializarBarcode`, the selection handler is invoked with null sender and args to
        /// rebuild the preview for the new object.
        /// </summary>
        public void setBarcode(object barcode)
        {
            obj = (iBarcodeObject)barcode;
            InicializarBarcode();
            lstSymbolgy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Returns the same object instance that the panel edits in place.
        /// </summary>
        public iBarcodeObject getBarcode()
        {
            return obj;
        }



        /// <summary>
        /// Each of these three handlers suppresses the key when `ComprobarNumero` returns true.
        /// </summary>
        private void txtValueBarHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ComprobarNumero((TextBox)sender, e);

        }
        private void txtValueQuietZone_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ComprobarNumero((TextBox)sender, e);

        }
        private void txtValueRatio_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = ComprobarNumero((TextBox)sender, e);
        }

        /// <summary>
        /// Returns true when the key must be rejected. It allows digits, backspace (character code
        /// 8) and the current culture's decimal separator, but the separator only if the box does
        /// not already contain one. For example, in a culture using ",", typing "," into "12,5" is
        /// rejected.
        /// </summary>
        private bool ComprobarNumero(TextBox sender, KeyPressEventArgs e)
        {
            //cogemos el separador decimal de la configuración regional del usuario
            char dec = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

            if (char.IsDigit(e.KeyChar))
                return false;

            if (e.KeyChar == 08)
                return false;

            if (e.KeyChar == dec && !sender.Text.Contains(dec.ToString()))
                return false;

            return true;

        }

        /// <summary>
        /// Runs only after the panel is initialized, so text set during setup does not trigger
        /// updates. The order matters: the ITF14 clamp may rewrite the height box before the sizes
        /// are copied to `obj`, and the preview is rebuilt last from those sizes.
        /// </summary>
        private void txtValuesChanges_TextChanged(object sender, EventArgs e)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            if (initialized)
            {
                ControlMaxMinITF14();
                ActualizarMedidasBarcode();
                lstSymbolgy_SelectedIndexChanged(null, null);
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

        }

        private void ControlMaxMinITF14()
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            if (obj.Symbology == BarcodeSymbology.ITF14 && txtValueBarHeight.Text != string.Empty && txtValueBarHeight.Text != "." && txtValueBarHeight.Text != "," && Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueBarHeight.Text)) > 0)
            {
                var losmm = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueBarHeight.Text));
                // The machine's height and width are stored as text, so they pass through the same
                // separator conversion before parsing.
                var altomaximo = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.HEIGHT));
                var anchomaximo = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                BaseObject obj2 = (BaseObject)obj;
                // With rotation 0 or 180 the bars run along the machine height, and with 90 or 270
                // along its width. For example, a typed height of 60 against a machine height of
                // 50 sets 50 on the object and in the box. Other rotation values leave
                // `obj.BarHeight` untouched here.
                if (obj2.Rotation == RotationAngle.Rotate_0 || obj2.Rotation == RotationAngle.Rotate_180)
                {
                    if (losmm > altomaximo)
                    {
                        obj.BarHeight = altomaximo;
                        txtValueBarHeight.Text = altomaximo.ToString();
                    }
                    else
                        obj.BarHeight = losmm;
                }
                else if (obj2.Rotation == RotationAngle.Rotate_90 || obj2.Rotation == RotationAngle.Rotate_270)
                {
                    if (losmm > anchomaximo)
                    {
                        obj.BarHeight = anchomaximo;
                        txtValueBarHeight.Text = anchomaximo.ToString();
                    }
                    else
                        obj.BarHeight = losmm;
                }
            }
            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
        }


        /// <summary>
        /// Copies the typed height and bar width into the edited object. An empty, zero or
        /// lone-separator height falls back to 20, and an empty or zero width falls back to 3.
        /// </summary>
        private void ActualizarMedidasBarcode()
        {
            if (txtValueBarHeight.Text != string.Empty && txtValueBarHeight.Text != "." && txtValueBarHeight.Text != "," && Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueBarHeight.Text)) > 0)
                obj.BarHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(txtValueBarHeight.Text));
            else
                obj.BarHeight = 20;

            if (cmbBarWidth.Text != string.Empty && Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(cmbBarWidth.Text)) > 0)
                obj.BarWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(cmbBarWidth.Text));
            else
                obj.BarWidth = 3;

        }

        public BarcodeProfessional getBarcodeProfesional()
        {
            return muestraBarcode;
        }

        /// <summary>
        /// The combo text is parsed as a whole number, so only integer widths reach `obj`. Each
        /// change rebuilds the sample object for the current symbology.
        /// </summary>
        private void cmbBarWidth_TextChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).Text != string.Empty)
            {
                obj.BarWidth = Convert.ToInt32(((ComboBox)sender).Text);
                crearUnObjetoDeMuestra(obj.Symbology);
            }
        }

        /// <summary>
        /// The same update as the text-change handler, run when an entry is picked from the list.
        /// </summary>
        private void cmbBarWidth_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (((ComboBox)sender).Text != string.Empty)
            {
                obj.BarWidth = Convert.ToInt32(((ComboBox)sender).Text);
                crearUnObjetoDeMuestra(obj.Symbology);
            }
        }

        /// <summary>
        /// When `ctrl.txtSinDecimales_KeyPress` returns true, that result is stored in `Handled`
        /// and the range checks below are skipped.
        /// </summary>
        private void cmbBarWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (ctrl.txtSinDecimales_KeyPress(sender, e))
            {
                e.Handled = ctrl.txtSinDecimales_KeyPress(sender, e);
                return;
            }

            if (Char.IsNumber(e.KeyChar) && ((ComboBox)sender).Text != string.Empty)
            {
                ComboBox combo = (ComboBox)sender;
                // Builds the text as it would look after the key replaces the current selection,
                // so the range check sees the future value. For example, text "5" with the caret
                // at the end and "3" typed gives "53", which is over 50 and is rejected.
                string texto = combo.Text.Remove(combo.SelectionStart, combo.SelectionLength).Insert(combo.SelectionStart, e.KeyChar.ToString());
                int numero = Convert.ToInt32(texto);
                if (numero > 50 || numero < 1)
                    e.Handled = true;
            }
            else if (Char.IsNumber(e.KeyChar) && ((ComboBox)sender).Text == string.Empty)
            {
                // In an empty combo, a first digit of 0 is rejected, so the width cannot start
                // with zero.
                if (Convert.ToInt32(Convert.ToInt32(e.KeyChar.ToString())) == 0)
                    e.Handled = true;
            }
        }
    }
}

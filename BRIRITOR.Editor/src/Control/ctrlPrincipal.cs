/*
 * Produces the bitmap that the editor shows for one barcode object, following one of two paths
 * depending on whether the object is marked fixed or variable. The fixed path interprets the
 * object's formula and hands the result, a computed height and the object's TIJ settings to
 * `AtributosComunesITJX.SymbologiaBarcode`, then rescales the image it returns. The variable path
 * configures a Neodynamic `BarcodeProfessional` instance from the object's properties, resolving
 * its content through the editor's variable lookup and formula interpreters, then renders, rotates
 * and in some cases resizes the image. Both paths write their results back onto the object: the
 * text, the image, the object size and several defaulted properties. Each failure ends in a stored
 * placeholder image rather than an exception reaching the caller.
 */
using System;
using System.Reflection;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Domain;
using Barcodes = BRIRITOR.Editor.Domain.Barcodes;

namespace BRIRITOR.Editor.Control
{
    partial class ctrlPrincipal
    {
        /// <summary>
        /// Returns the barcode image and also stores it in `objeto.imagenBitmapBarcodeTIJ`, so
        /// callers can read it from either place. The method also mutates the object it is given:
        /// zero-valued settings are replaced by defaults, the interpreted text is written back and,
        /// on the variable path, `objectWidth` and `objectHeight` are updated.
        /// </summary>
        public System.Drawing.Bitmap getImagenBarcodeTIJ(BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink objeto, System.Drawing.Graphics g = null)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // The fixed branch returns inside this block, so nothing after the `else` runs for
            // fixed objects.
            if (objeto.tipoDeCodigoVariableOFijo == Domain.Barcodes.TipoDeCodigoVariableOFijo.Fijo)
            {
                #region Valores Mapeados
                // Starts from the object's own TIJ symbology code, which is only replaced for the
                // PDF417 family below.
                string valorDeCodigo = objeto.SymbologyTIJ;
                try
                {
                    if (objeto.Symbology == Symbology.MicroPDF417 || objeto.Symbology == Symbology.PDF417)
                    {
                        // Both MicroPDF417 and PDF417 send this same code instead of
                        // `SymbologyTIJ`.
                        valorDeCodigo = "71";

                        if (objeto.formatDatamatrix != null)
                        {
                            // `TraerMedidaDatamatrix` turns the format string into a measure; a
                            // numeric measure becomes the bar height directly.
                            string medida = this.TraerMedidaDatamatrix(objeto.formatDatamatrix);
                            // A non-numeric measure other than "Auto" makes `ToInt16` throw a
                            // FormatException, which the catch below turns into the placeholder
                            // image.
                            if (medida != string.Empty && !medida.Equals("Auto"))
                            {
                                objeto.BarHeight = System.Convert.ToInt16(medida);
                            }
                            else
                            {
                                // With no usable measure the height is derived from the bar width:
                                // BarWidth 3 gives 3 * 3.333 = 9.999, which `ToInt16` rounds to
                                // 10.
                                objeto.BarHeight = System.Convert.ToInt16(objeto.BarWidth * 3.333);
                            }
                        }
                    }

                    // The height is enlarged by 50% above 5 and by 20% otherwise, rounded by
                    // `Convert.ToInt32` (midpoints go to the even neighbour). For example, 10
                    // becomes 15, 7 becomes 10.5 and then 10, and 4 becomes 4.8 and then 5.
                    int valorAlto = System.Convert.ToInt32(objeto.BarHeight);

                    if (valorAlto > 5)
                    {
                        valorAlto = System.Convert.ToInt32(valorAlto * 1.5);
                    }
                    else
                    {
                        valorAlto = System.Convert.ToInt32(valorAlto * 1.2);
                    }

                    // Together the two steps multiply by 8.26771 * 25.4 / 180, which is about
                    // 1.1667. For example, a height of 15 gives 124.01565, then 3149.99751 / 180,
                    // roughly 17.5.
                    double valorAltoConMultiplicacion = valorAlto * 8.26771;
                    valorAltoConMultiplicacion = valorAltoConMultiplicacion * 25.4 / 180;

                    // A mode of 0 is filled from the Datamatrix format and written back to the
                    // object, so later calls reuse it. The check at the resize step below sees
                    // this updated value.
                    if (objeto.pValorModeTIJ == 0)
                    {
                        objeto.pValorModeTIJ = getModeSegunDatamatrixFormat(objeto.formatDatamatrix);
                    }
                    // The interpreted formula becomes both the stored text and the content passed
                    // to the TIJ generator.
                    System.Text.StringBuilder valorContenido = new System.Text.StringBuilder(this.InterpretarFormula(objeto.FormulaName.ToString()));
                    objeto.text = valorContenido.ToString();
                    objeto.imagenBitmapBarcodeTIJ = BRIRITOR.TJX.Control.Funciones_Versiones_TJX.AtributosComunesITJX.SymbologiaBarcode(valorDeCodigo,
                                                                                                                                    valorContenido,
                                                                                                                                    valorAltoConMultiplicacion,
                                                                                                                                    objeto.pValorRotateTIJ,
                                                                                                                                    objeto.pValorModeTIJ,
                                                                                                                                    objeto.pValorBoxTIJ,
                                                                                                                                    objeto.scaleTIJ,
                                                                                                                                    objeto.pValorHrtTIJ);

                    // The default size is the generated image's own size, but both branches below
                    // replace it.
                    System.Drawing.Size size = new System.Drawing.Size(objeto.imagenBitmapBarcodeTIJ.Width, objeto.imagenBitmapBarcodeTIJ.Height);

                    // This branch runs only when the mode is still 0 after the lookup above. Both
                    // sides scale by `BarWidth / 3.8` and truncate, so 190 x 95 pixels with
                    // BarWidth 2 gives 100 x 50.
                    if (objeto.pValorModeTIJ == 0)
                    {
                        double valorW = objeto.imagenBitmapBarcodeTIJ.Width * objeto.BarWidth / 3.8;
                        double valorH = objeto.imagenBitmapBarcodeTIJ.Height * objeto.BarWidth / 3.8;
                        // `ToInt16` throws OverflowException above 32767; that exception also ends
                        // in the placeholder image.
                        size = new System.Drawing.Size(System.Convert.ToInt16(System.Math.Truncate(valorW)), System.Convert.ToInt16(System.Math.Truncate(valorH)));
                    }
                    else
                    {
                        // `Width * 180 / 300` is integer arithmetic, so it truncates before the
                        // 1.4 factor. For example, a width of 100 gives 60 and then 84, and a
                        // width of 101 also gives 60 and then 84.
                        double valorW = objeto.imagenBitmapBarcodeTIJ.Width * 180 / 300 * 1.4;
                        double valorH = objeto.imagenBitmapBarcodeTIJ.Height * 180 / 300 * 1.4;
                        size = new System.Drawing.Size(System.Convert.ToInt16(valorW), System.Convert.ToInt16(valorH));
                    }
                    // The `Bitmap(Image, Size)` constructor draws a scaled copy, so the unscaled
                    // bitmap can be disposed once the copy exists.
                    System.Drawing.Bitmap imagenOriginal = objeto.imagenBitmapBarcodeTIJ;
                    objeto.imagenBitmapBarcodeTIJ = new System.Drawing.Bitmap(imagenOriginal, size);//Redimensiona el tamaño para Windows
                    imagenOriginal.Dispose();
                }
                catch (Exception exc)
                {
                    // Any failure in this branch, including conversion errors, is logged and
                    // replaced by the resource image rather than rethrown.
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + exc.ToString());
                    objeto.imagenBitmapBarcodeTIJ = BRIRITOR.Editor.Core.Properties.Resources.IMAGEN_NO_ENCONTRADA;
                }
                // The return value is either the resized generator image or the placeholder, and
                // it is always the value stored on the object.
                return objeto.imagenBitmapBarcodeTIJ;
                #endregion
            }
            else
            {

                #region Barcode de impresora
                // `objectAux` refers to the same object as `objeto`, so defaults and sizes written
                // through it are visible through `objeto` and through the interface view below.
                Barcodes.BarcodeFormulaAplink objectAux = objeto;

                System.Drawing.Color colorBarcode = System.Drawing.Color.Black;

                // A size of 0 is replaced by 10 and stored on the object before the font is built.
                if (objectAux.tamano == 0)
                {
                    objectAux.tamano = 10;
                }
                // The font is requested as `FieldTypes.FixedText`, using the object's own style
                // flags, and is used for the human-readable text under or above the bars.
                System.Drawing.Font fuente = this.TraerFuenteDelObjetoBMP(FieldTypes.FixedText,
                                                                          objectAux.fuente,
                                                                          objectAux.tamano,
                                                                          objectAux.negrita,
                                                                          objectAux.cursiva,
                                                                          objectAux.subrayado,
                                                                          objectAux.inverso);

                // Most of the remaining configuration reads and writes through this interface view
                // of the same object.
                Barcodes.iBarcodeObject objetoBarcodeInterface = objeto;

                // A new renderer is created on every call; the settings below are applied in order
                // and several depend on values set earlier.
                Neodynamic.WinControls.BarcodeProfessional.BarcodeProfessional barcode = new BarcodeProfessional();
                barcode.BarcodeUnit = BarcodeUnit.Pixel;
                barcode.Symbology = objetoBarcodeInterface.Symbology;
                barcode.Font = fuente;
                barcode.SegmentsPerRow = objetoBarcodeInterface.pSegPerRow;
                // Tilde processing is turned on for every symbology before any content is
                // assigned.
                barcode.QRCodeProcessTilde = true;
                if (objeto.tipoDeCodigoVariableOFijo == Domain.Barcodes.TipoDeCodigoVariableOFijo.Fijo)
                {
                    #region Codigo Fijo
                    if (objetoBarcodeInterface.Symbology == Symbology.MaxiCode)
                    {
                        if (objetoBarcodeInterface.code != null && objetoBarcodeInterface.code != string.Empty)
                        {
                            barcode.Code = objetoBarcodeInterface.code;

                            if (barcode.Code != null && barcode.Code != string.Empty)
                            {
                                ((Domain.TextObject)objetoBarcodeInterface).text = barcode.Code;
                            }
                            else
                            {
                                barcode.Code = ((Domain.TextObject)objetoBarcodeInterface).text;
                            }
                        }
                        else if ((objetoBarcodeInterface.code == null || objetoBarcodeInterface.code == string.Empty)
                                 && objetoBarcodeInterface is Domain.TextObject
                                 && ((Domain.TextObject)objetoBarcodeInterface).text != null)
                        {
                            objetoBarcodeInterface.code = ((Domain.TextObject)objetoBarcodeInterface).text;
                            objetoBarcodeInterface.code = this.InterpretarFormula(((Domain.TextObject)objetoBarcodeInterface).text);
                            barcode.Code = objetoBarcodeInterface.code;
                            ((Domain.TextObject)objetoBarcodeInterface).text = barcode.Code;
                        }
                    }
                    else if (objetoBarcodeInterface.Symbology == Symbology.PDF417)
                    {
                        if (objetoBarcodeInterface.code != null && objetoBarcodeInterface.code != string.Empty)
                        {
                            barcode.Code = objetoBarcodeInterface.code;

                            if (barcode.Code != null && barcode.Code != string.Empty)
                            {
                                ((Domain.TextObject)objetoBarcodeInterface).text = barcode.Code;
                            }
                            else
                            {
                                barcode.Code = ((Domain.TextObject)objetoBarcodeInterface).text;
                            }
                        }
                        else if ((objetoBarcodeInterface.code == null || objetoBarcodeInterface.code == string.Empty)
                                 && objetoBarcodeInterface is Domain.TextObject
                                 && ((Domain.TextObject)objetoBarcodeInterface).text != null)
                        {
                            objetoBarcodeInterface.code = ((Domain.TextObject)objetoBarcodeInterface).text;
                            objetoBarcodeInterface.code = this.InterpretarFormula(((Domain.TextObject)objetoBarcodeInterface).text);
                            barcode.Code = objetoBarcodeInterface.code;
                            ((Domain.TextObject)objetoBarcodeInterface).text = barcode.Code;
                        }
                    }
                    else if (objetoBarcodeInterface.Symbology == Symbology.QRCode && objetoBarcodeInterface.WizardGS1)
                    {
                        if (objetoBarcodeInterface.code != null && objetoBarcodeInterface.code != string.Empty)
                        {
                            barcode.Code = objetoBarcodeInterface.code;

                            if (barcode.Code != null && barcode.Code != string.Empty)
                            {
                                ((Domain.TextObject)objetoBarcodeInterface).text = barcode.Code;
                            }
                            else
                            {
                                barcode.Code = ((Domain.TextObject)objetoBarcodeInterface).text;
                            }
                        }
                        else if ((objetoBarcodeInterface.code == null || objetoBarcodeInterface.code == string.Empty)
                                 && objetoBarcodeInterface is Domain.TextObject
                                 && ((Domain.TextObject)objetoBarcodeInterface).text != null)
                        {
                            objetoBarcodeInterface.code = ((Domain.TextObject)objetoBarcodeInterface).text;
                            objetoBarcodeInterface.code = this.InterpretarFormula(((Domain.TextObject)objetoBarcodeInterface).text);
                            barcode.Code = objetoBarcodeInterface.code;
                            ((Domain.TextObject)objetoBarcodeInterface).text = barcode.Code;
                        }
                    }
                    else
                    {
                        // Codabar hides its start and stop characters in the rendered text.
                        if (objetoBarcodeInterface.Symbology == Symbology.Codabar)
                        {
                            barcode.DisplayStartStopChar = false;
                        }
                        if (objetoBarcodeInterface.code == null || objetoBarcodeInterface.code == string.Empty)
                        {
                            if (objetoBarcodeInterface is Domain.TextObject && ((Domain.TextObject)objetoBarcodeInterface).text != null)
                            {
                                objetoBarcodeInterface.code = ((Domain.TextObject)objetoBarcodeInterface).text;
                                objetoBarcodeInterface.code = this.InterpretarFormula(((Domain.TextObject)objetoBarcodeInterface).text);
                            }
                        }
                        barcode.Code = objetoBarcodeInterface.code;

                        // With the "Digit5" supplement, a 17-character code is split: the first 12
                        // characters form the main code, and the 5-digit supplement comes from
                        // `eanSupplyCode`, not from the remaining characters.
                        if (objetoBarcodeInterface.eanSupplyType != null && objetoBarcodeInterface.eanSupplyType != string.Empty && objetoBarcodeInterface.eanSupplyType.Equals("Digit5"))
                        {
                            if (objetoBarcodeInterface.code.Length == 17)
                            {
                                string auxCodigoDeBarras = objetoBarcodeInterface.code.Substring(0, 12);
                                barcode.Code = auxCodigoDeBarras;
                                barcode.EanUpcSupplement = Supplement.Digits5;
                                barcode.EanUpcSupplementCode = objetoBarcodeInterface.eanSupplyCode;
                            }
                            else
                            {
                                barcode.Code = objetoBarcodeInterface.code;
                                barcode.EanUpcSupplement = Supplement.Digits5;
                                barcode.EanUpcSupplementCode = objetoBarcodeInterface.eanSupplyCode;
                            }
                        }

                        ((Domain.TextObject)objetoBarcodeInterface).text = barcode.Code;
                    }
                    #endregion
                }
                else
                {
                    #region Codigo Variable
                    // Resolves the printed content of a variable barcode: from a mapped variable
                    // object if one is found, otherwise from the formula interpreters.
                    string name = string.Empty;
                    string formula = string.Empty;
                    Domain.BaseObject mapeado = null;

                    if ((objetoBarcodeInterface as Barcodes.BarcodeFormulaAplink).Symbology == Symbology.MaxiCode)
                    {
                        (objetoBarcodeInterface as Barcodes.BarcodeFormulaAplink).FormulaName = this.getFormulaNameDeUnGS11128((Barcodes.BarcodeFormulaAplink)objetoBarcodeInterface);
                        // For MaxiCode and PDF417 the formula name is first rebuilt by
                        // `getFormulaNameDeUnGS11128` and stored, so both `name` and `formula` see
                        // the rebuilt value.
                        name = (objetoBarcodeInterface as Barcodes.BarcodeFormulaAplink).FormulaName;
                        formula = (objetoBarcodeInterface as Domain.iFormulaObject).FormulaName;
                    }
                    else if ((objetoBarcodeInterface as Barcodes.BarcodeFormulaAplink).Symbology == Symbology.PDF417)
                    {
                        (objetoBarcodeInterface as Barcodes.BarcodeFormulaAplink).FormulaName = this.getFormulaNameDeUnGS11128((Barcodes.BarcodeFormulaAplink)objetoBarcodeInterface);
                        name = (objetoBarcodeInterface as Barcodes.BarcodeFormulaAplink).FormulaName;
                        formula = (objetoBarcodeInterface as Domain.iFormulaObject).FormulaName;
                    }
                    else
                    {
                        // Every other symbology uses the stored formula name unchanged.
                        name = (objetoBarcodeInterface as Barcodes.BarcodeFormulaAplink).FormulaName;
                        formula = (objetoBarcodeInterface as Domain.iFormulaObject).FormulaName;
                    }

                    // Only a set name with an empty formula uses getVariableObject. Every other
                    // combination, including both set or both null, looks the formula up with
                    // getVariableObjectEvnoria.
                    if (name != null && (formula == null || formula == string.Empty))
                    {
                        // The variable lookup by name is used when only the name is set.
                        mapeado = this.getVariableObject(name);
                    }
                    else if ((name == null || name == string.Empty) && formula != null)
                    {
                        mapeado = this.getVariableObjectEvnoria(formula);
                    }
                    else
                    {
                        {
                            mapeado = this.getVariableObjectEvnoria(formula);
                        }
                    }

                    // A mapped `TextObject` supplies its text. Any other mapped type yields an
                    // empty code, which the empty-code fallback before rendering replaces with the
                    // stored `code`.
                    if (mapeado != null)
                    {
                        if (mapeado is Domain.TextObject) //Variable
                        {
                            barcode.Code = ((Domain.TextObject)mapeado).text;
                        }
                        else
                        {
                            barcode.Code = string.Empty;
                        }
                    }
                    else
                    {
                        try
                        {
                            // With no mapped variable, the formula is evaluated. An empty result
                            // falls back to the object's stored text.
                            barcode.Code = this.InterpretarFormulaEvnoria(formula);
                            if (barcode.Code == string.Empty)
                            {
                                barcode.Code = ((Barcodes.BarcodeFormulaAplink)objetoBarcodeInterface).text;
                            }
                            // Double quotes are stripped, so a result of "ABC" with its quotes is
                            // printed as ABC.
                            if (barcode.Code.Contains("\""))
                            {
                                barcode.Code = barcode.Code.Replace("\"", "");
                            }
                            // A result that still contains "Right(" is discarded and the stored
                            // code is interpreted with `InterpretarFormula` instead.
                            if (barcode.Code.Contains("Right("))//Debe ser asi para al pasar a impre, la vari se muestre bien
                            {
                                barcode.Code = this.InterpretarFormula(objetoBarcodeInterface.code);
                            }
                        }
                        catch
                        {
                            // Any exception while evaluating, for example a null result reaching
                            // `Contains`, falls back to interpreting the stored code.
                            barcode.Code = this.InterpretarFormula(objetoBarcodeInterface.code);
                        }
                    }
                    #endregion
                }

                // Scales the stored height by 180 / `C_SCREEN_DPI`. The guard bars get the same
                // value times 1.15, so a stored height of 50 gives 9000 / `C_SCREEN_DPI` for the
                // bars and 15% more for the guard bars.
                if (objetoBarcodeInterface.BarHeight > 0) //Si es cero, usar el default de la libreria
                {
                    barcode.BarHeight = objetoBarcodeInterface.BarHeight * 180.0 / ctrlPrincipal.C_SCREEN_DPI;
                    barcode.GuardBarHeight = (objetoBarcodeInterface.BarHeight * 180.0) / ctrlPrincipal.C_SCREEN_DPI * 1.15;
                }

                // A bar width of 0 is replaced by 3 on the object. This happens before the width
                // conversion below and before the Aztec and Pharmacode sizes, which also read it.
                if (objetoBarcodeInterface.BarWidth == 0)
                {
                    objetoBarcodeInterface.BarWidth = 3;
                }

                // QR, Aztec and Pharmacode take their dimensions from module or bar-width settings
                // further down, so the general bar width is not set for them. The symbologies are
                // compared by name.
                if (!barcode.Symbology.ToString().Equals(Symbology.QRCode.ToString()) && !barcode.Symbology.ToString().Equals(Symbology.AztecCode.ToString()) && !barcode.Symbology.ToString().Equals(Symbology.Pharmacode.ToString()))
                {
                    barcode.BarWidth = objetoBarcodeInterface.BarWidth / ctrlPrincipal.C_SCREEN_DPI * 25.4f;
                }

                // Only styles 0, 1 and 2 are mapped; any other value leaves the renderer's default
                // style.
                switch (objetoBarcodeInterface.BearerBarStyle)
                {
                    case 0:
                        barcode.BearerBarStyle = BearerBarStyle.None;
                        break;
                    case 1:
                        barcode.BearerBarStyle = BearerBarStyle.Frame;
                        break;
                    case 2:
                        barcode.BearerBarStyle = BearerBarStyle.HorizontalBars;
                        break;
                }

                // A bearer-bar width of 0 becomes 1 and is stored on the object.
                if (objetoBarcodeInterface.BearerBarWidth == 0)
                {
                    objetoBarcodeInterface.BearerBarWidth = 1;
                }
                barcode.BearerBarWidth = objetoBarcodeInterface.BearerBarWidth;

                if (barcode.Symbology != Symbology.DataMatrix && barcode.Symbology != Symbology.QRCode && barcode.Symbology != Symbology.MicroPDF417 && barcode.Symbology != Symbology.PDF417)
                {
                    // The adjustment is computed from the already converted `barcode.BarWidth`, so
                    // it must stay after the width assignment above. The 2D symbologies listed are
                    // skipped.
                    barcode.BarWidthAdjustment = this.CalcularBarWidthAdjustment(barcode.BarWidth, objetoBarcodeInterface.BarWidthAdjust);
                }

                if (objetoBarcodeInterface.AddCheckDigit)
                {
                    barcode.AddChecksum = true;
                }
                else
                {
                    barcode.AddChecksum = false;
                }

                if (objetoBarcodeInterface.Symbology == Symbology.MicroPDF417 || objeto.Symbology == Symbology.PDF417)
                {
                    // The PDF417 family gets three times the quiet zone of other symbologies: a
                    // stored value of 3 gives 7.62 here and 2.54 otherwise.
                    barcode.QuietZoneWidth = (objetoBarcodeInterface.QuietZone) * 2.54;
                }
                else
                {
                    barcode.QuietZoneWidth = (objetoBarcodeInterface.QuietZone) * 2.54 / 3;
                }

                // A ratio of 0 becomes 3 on the object before it is passed to the renderer.
                if (objetoBarcodeInterface.Ratio == 0)
                {
                    objetoBarcodeInterface.Ratio = 3;
                }
                barcode.BarRatio = objetoBarcodeInterface.Ratio;

                // Any position other than these three leaves the renderer's defaults for display
                // and alignment.
                switch (objetoBarcodeInterface.posicionDelCodigo)
                {
                    case Barcodes.PosicionDelCodigo.NoVisible:
                        barcode.DisplayCode = false;
                        break;
                    case Barcodes.PosicionDelCodigo.Arriba:
                        barcode.CodeAlignment = Alignment.AboveCenter;
                        break;
                    case Barcodes.PosicionDelCodigo.Debajo:
                        barcode.CodeAlignment = Alignment.BelowCenter;
                        break;
                }

                #region Datamatrix QRCode Pdf417 MaxiCode
                // For MicroPDF417 and PDF417, the Datamatrix encoding, format and module size are
                // configured from the object's Datamatrix settings.
                if (objetoBarcodeInterface.Symbology == Symbology.MicroPDF417 || objetoBarcodeInterface.Symbology == Symbology.PDF417)
                {
                    barcode.DataMatrixEncoding = DataMatrixEncoding.AutoSelect;
                    if (objetoBarcodeInterface.formatDatamatrix != null && objetoBarcodeInterface.formatDatamatrix != string.Empty)
                    {
                        // Each listed text maps to the matching library size. A text not listed
                        // leaves the format at its current value, while null or empty selects
                        // Auto.
                        switch (objetoBarcodeInterface.formatDatamatrix.ToString())
                        {
                            case "Auto":
                                barcode.DataMatrixFormat = DataMatrixFormat.Auto;
                                break;
                            case "10x10":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size10x10;
                                break;
                            case "12x12":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size12x12;
                                break;
                            case "14x14":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size14x14;
                                break;
                            case "16x16":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size16x16;
                                break;
                            case "18x18":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size18x18;
                                break;
                            case "20x20":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size20x20;
                                break;
                            case "22x22":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size22x22;
                                break;
                            case "24x24":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size24x24;
                                break;
                            case "26x26":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size26x26;
                                break;
                            case "32x32":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size32x32;
                                break;
                            case "36x36":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size36x36;
                                break;
                            case "40x40":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size40x40;
                                break;
                            case "44x44":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size44x44;
                                break;
                            case "48x48":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size48x48;
                                break;
                            case "52x52":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size52x52;
                                break;
                            case "64x64":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size64x64;
                                break;
                            case "72x72":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size72x72;
                                break;
                            case "80x80":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size80x80;
                                break;
                            case "88x88":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size88x88;
                                break;
                            case "96x96":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size96x96;
                                break;
                            case "104x104":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size104x104;
                                break;
                            case "120x120":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size120x120;
                                break;
                            case "132x132":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size132x132;
                                break;
                            case "144x144":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size144x144;
                                break;
                            case "8x32":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size8x32;
                                break;
                            case "12x26":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size12x26;
                                break;
                            case "12x36":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size12x36;
                                break;
                            case "16x36":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size16x36;
                                break;
                            case "16x48":
                                barcode.DataMatrixFormat = DataMatrixFormat.Size16x48;
                                break;
                        }
                    }
                    else
                    {
                        barcode.DataMatrixFormat = DataMatrixFormat.Auto;
                    }

                    // A module size of 0 becomes 10 on the object and is then scaled by
                    // `C_SCREEN_DPI / 300`, so 10 gives `C_SCREEN_DPI` / 30.
                    if (objetoBarcodeInterface.DataMatrixModuleSize == 0)
                    {
                        objetoBarcodeInterface.DataMatrixModuleSize = 10;
                    }
                    barcode.DataMatrixModuleSize = objetoBarcodeInterface.DataMatrixModuleSize * ctrlPrincipal.C_SCREEN_DPI / 300f;

                    // A non-empty code page sets the byte encoding name used by the renderer.
                    if (objetoBarcodeInterface.CodePage != null && objetoBarcodeInterface.CodePage != string.Empty)
                    {
                        barcode.QRCodeByteEncodingName = objetoBarcodeInterface.CodePage;
                    }
                }
                else if (objetoBarcodeInterface.Symbology == Symbology.QRCode)
                {
                    // The encoding that stays is Automatic, assigned below, and the "utf-8" name
                    // is replaced whenever the object has a code page.
                    barcode.QRCodeEncoding = QRCodeEncoding.Byte;
                    barcode.QRCodeByteEncodingName = "utf-8";
                    barcode.QRCodeVersion = QRCodeVersion.Automatic;

                    barcode.QRCodeErrorCorrectionLevel = objetoBarcodeInterface.QRErrorLevel;
                    barcode.QRCodeEncoding = QRCodeEncoding.Automatic;

                    // The module size is the stored QR module size divided by `C_SCREEN_DPI` and
                    // multiplied by 25.4.
                    barcode.QRCodeModuleSize = objetoBarcodeInterface.QRModuleSize / ctrlPrincipal.C_SCREEN_DPI * 25.4f;
                    if (objetoBarcodeInterface.CodePage != null && objetoBarcodeInterface.CodePage != string.Empty)
                    {
                        barcode.QRCodeByteEncodingName = objetoBarcodeInterface.CodePage;
                    }
                }
                else if (objetoBarcodeInterface.Symbology == Symbology.AztecCode)
                {
                    // The module size is derived from the bar width, which was already defaulted
                    // to 3 if it was 0, so only a negative width skips this. The derived size is
                    // also stored on the object.
                    double BarWidth = objetoBarcodeInterface.BarWidth;
                    if (BarWidth > 0)
                    {
                        objetoBarcodeInterface.AztecCodeModuleSize = (objetoBarcodeInterface.BarWidth) / ctrlPrincipal.C_SCREEN_DPI * 25.4;
                        barcode.AztecCodeModuleSize = objetoBarcodeInterface.AztecCodeModuleSize;
                    }
                }
                else if (objetoBarcodeInterface.Symbology == Symbology.Pharmacode)
                {
                    double BarWidth = objetoBarcodeInterface.BarWidth;
                    // The thin bar is derived from the bar width; spacing is twice and the thick
                    // bar three times that value. A thin bar t gives a spacing of 2t and a thick
                    // bar of 3t.
                    barcode.PharmacodeThinBarWidth = (objetoBarcodeInterface.BarWidth) / ctrlPrincipal.C_SCREEN_DPI * 25.4f;
                    barcode.PharmacodeBarsSpacing = barcode.PharmacodeThinBarWidth * 2;
                    barcode.PharmacodeThickBarWidth = barcode.PharmacodeThinBarWidth * 3;
                }
                #endregion

                #region Valores de entrada
                // Objects from an external data source keep the renderer's default colours; all
                // others are drawn entirely in black.
                if (!((BaseObject)objetoBarcodeInterface).EsDeExternalDatasource)
                {
                    barcode.ForeColor = colorBarcode;
                    barcode.BarColor = colorBarcode;
                    barcode.BorderColor = colorBarcode;
                    barcode.TextForeColor = colorBarcode;
                }

                // An unnamed object gets "Barcode" followed by the count returned for its type,
                // such as Barcode3 for a count of 3.
                if (((BaseObject)objetoBarcodeInterface).Name == null || ((BaseObject)objetoBarcodeInterface).Name == string.Empty)
                {
                    ((BaseObject)objetoBarcodeInterface).Name = "Barcode" + this.contarPorTiposDeObjetos(objetoBarcodeInterface.GetType());
                }

                // The start character is matched case-insensitively, and only A to D are applied.
                // Any other text leaves the renderer's default.
                if (objetoBarcodeInterface.Characterstart != null && objetoBarcodeInterface.Characterstart != string.Empty)
                {
                    switch (objetoBarcodeInterface.Characterstart.ToString().ToUpper())
                    {
                        case "A":
                            barcode.CodabarStartChar = CodabarStartStopChar.A;
                            break;

                        case "B":
                            barcode.CodabarStartChar = CodabarStartStopChar.B;
                            break;

                        case "C":
                            barcode.CodabarStartChar = CodabarStartStopChar.C;
                            break;

                        case "D":
                            barcode.CodabarStartChar = CodabarStartStopChar.D;
                            break;
                    }
                }

                // The stop character follows the same rule: A to D case-insensitively, anything
                // else ignored.
                if (objetoBarcodeInterface.Characterfinish != null && objetoBarcodeInterface.Characterfinish != string.Empty)
                {
                    switch (objetoBarcodeInterface.Characterfinish.ToString().ToUpper())
                    {
                        case "A":
                            barcode.CodabarStopChar = CodabarStartStopChar.A;
                            break;

                        case "B":
                            barcode.CodabarStopChar = CodabarStartStopChar.B;
                            break;

                        case "C":
                            barcode.CodabarStopChar = CodabarStartStopChar.C;
                            break;

                        case "D":
                            barcode.CodabarStopChar = CodabarStartStopChar.D;
                            break;
                    }
                }
                #endregion

                //Por defecto, todos los barcodes salen en modo horizontal, debo rotarlos, si es que estan asi definidos
                try
                {
                    // An empty resolved code falls back to the object's stored `code` before
                    // rendering.
                    if (barcode.Code == string.Empty)
                    {
                        barcode.Code = objetoBarcodeInterface.code;
                    }

                    // `rotacionDelObjeto` takes the bitmap by reference, so it can replace the
                    // image with a rotated one.
                    System.Drawing.Bitmap imagenBarcode = (System.Drawing.Bitmap)barcode.GetBarcodeImage();
                    this.rotacionDelObjeto((BaseObject)objetoBarcodeInterface, ref imagenBarcode);

                    // The object's size is the pixel size times 102.25 / 180, rounded to even at
                    // midpoints. For example, a width of 360 gives 204.5, which becomes 204.
                    objectAux.objectWidth = System.Convert.ToInt64(imagenBarcode.Width * 102.25f / 180);
                    objectAux.objectHeight = System.Convert.ToInt64(imagenBarcode.Height * 102.25f / 180);
                    objectAux.imagenBitmapBarcodeTIJ = imagenBarcode;
                    System.Drawing.SizeF sizeDelBarcode = new System.Drawing.SizeF(
                        System.Convert.ToInt32(imagenBarcode.Width * 102.25f / 300 / 3.8f),
                        System.Convert.ToInt32(imagenBarcode.Height * 102.25f / 300 / 4));
                    objectAux.imagenBitmapBarcodeTIJ = (System.Drawing.Bitmap)barcode.GetBarcodeImage();

                    #region Resize Barcode

                    // For MicroPDF417, QR and PDF417 the image is rendered again and resized with
                    // `ResizeBitmap` to the object size just computed. The Int16 conversion throws
                    // above 32767.
                    if (objectAux.Symbology == Symbology.MicroPDF417
                      || objectAux.Symbology == Symbology.QRCode
                      || objeto.Symbology == Symbology.PDF417)
                    {
                        imagenBarcode = (System.Drawing.Bitmap)barcode.GetBarcodeImage();

                        objectAux.objectWidth = System.Convert.ToInt64(imagenBarcode.Width * 102.25f / 180);
                        objectAux.objectHeight = System.Convert.ToInt64(imagenBarcode.Height * 102.25f / 180);
                        sizeDelBarcode = new System.Drawing.Size(System.Convert.ToInt32(objectAux.objectWidth), System.Convert.ToInt32(objectAux.objectHeight));

                        objectAux.imagenBitmapBarcodeTIJ = this.ResizeBitmap(imagenBarcode, System.Convert.ToInt16(sizeDelBarcode.Width), System.Convert.ToInt16(sizeDelBarcode.Height));
                    }

                    #endregion
                    // Any exception while rendering or resizing leads to one retry with a rebuilt
                    // code in the catch below.
                    return objectAux.imagenBitmapBarcodeTIJ;
                }
                catch (Exception)
                {
                    try
                    {
                        // The retry rebuilds the formula name and writes it to both `code` and
                        // `FormulaName`, so the object keeps the rebuilt value even if the retry
                        // fails.
                        string code = this.getFormulaNameDeUnGS11128((Barcodes.BarcodeFormulaAplink)objetoBarcodeInterface);
                        (objetoBarcodeInterface as Barcodes.BarcodeFormulaAplink).code = code;
                        (objetoBarcodeInterface as Barcodes.BarcodeFormulaAplink).FormulaName = code;

                        // For MaxiCode and PDF417, the retry takes its code from the object
                        // returned by `interPretarFormulaGS1`.
                        if ((objetoBarcodeInterface as Barcodes.BarcodeFormulaAplink).Symbology == Symbology.MaxiCode)
                        {
                            BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink test = this.interPretarFormulaGS1((Barcodes.BarcodeFormulaAplink)objetoBarcodeInterface);
                            this.InterpretarFormula(test.code.ToString());
                            barcode.Code = test.code;
                        }
                        else if ((objetoBarcodeInterface as Barcodes.BarcodeFormulaAplink).Symbology == Symbology.PDF417)
                        {
                            BRIRITOR.Editor.Domain.Barcodes.BarcodeFormulaAplink test = this.interPretarFormulaGS1((Barcodes.BarcodeFormulaAplink)objetoBarcodeInterface);
                            this.InterpretarFormula(test.code.ToString());
                            barcode.Code = test.code;
                        }
                        else
                        {
                            // Every other symbology interprets the rebuilt code with
                            // `InterpretarFormula`.
                            string test = this.InterpretarFormula((objetoBarcodeInterface as Barcodes.BarcodeFormulaAplink).code.ToString());
                            barcode.Code = test;
                        }


                        // The retry renders and rotates as before, but sizes the object with
                        // 102.25 / 300 instead of 102.25 / 180.
                        System.Drawing.Bitmap imagen = (System.Drawing.Bitmap)barcode.GetBarcodeImage();
                        this.rotacionDelObjeto((BaseObject)objetoBarcodeInterface, ref imagen);

                        objectAux.objectWidth = System.Convert.ToInt64(imagen.Width * 102.25f / 300);
                        objectAux.objectHeight = System.Convert.ToInt64(imagen.Height * 102.25f / 300);
                        // Each dimension is rounded to an integer first and then divided by 3.8 or
                        // 4. For example, a width of 600 gives 204.5, rounded to 204, then 204 /
                        // 3.8, about 53.68.
                        System.Drawing.SizeF sizeDelBarcode = new System.Drawing.SizeF(
                            System.Convert.ToInt32(imagen.Width * 102.25f / 300) / 3.8f,
                            System.Convert.ToInt32(imagen.Height * 102.25f / 300) / 4.0f);
                        // The stored image comes from the overload called with 300 and the size
                        // computed above.
                        objectAux.imagenBitmapBarcodeTIJ = (System.Drawing.Bitmap)barcode.GetBarcodeImage(300, sizeDelBarcode);

                        #region Resize Barcode

                        // The 2D symbologies are again re-rendered and resized to the 102.25 / 180
                        // object size, which overwrites the sizes set in this retry.
                        if (objectAux.Symbology == Symbology.MicroPDF417
                          || objectAux.Symbology == Symbology.QRCode
                          || objeto.Symbology == Symbology.PDF417
                           )
                        {
                            imagen = (System.Drawing.Bitmap)barcode.GetBarcodeImage();

                            objectAux.objectWidth = System.Convert.ToInt64(imagen.Width * 102.25f / 180);
                            objectAux.objectHeight = System.Convert.ToInt64(imagen.Height * 102.25f / 180);
                            sizeDelBarcode = new System.Drawing.Size(System.Convert.ToInt32(objectAux.objectWidth), System.Convert.ToInt32(objectAux.objectHeight));

                            objectAux.imagenBitmapBarcodeTIJ = this.ResizeBitmap(imagen, System.Convert.ToInt16(sizeDelBarcode.Width), System.Convert.ToInt16(sizeDelBarcode.Height));
                        }
                        #endregion
                        return objectAux.imagenBitmapBarcodeTIJ;
                    }
                    catch
                    {
                        // If the retry also fails, a copy of the error resource image is scaled by
                        // 102.25 / 180 and stored. For example, 180 x 90 becomes 102 x 51.
                        System.Drawing.Bitmap imagen = new System.Drawing.Bitmap(BRIRITOR.Editor.Core.Properties.Resources.ErrorCreacionCodigoDeBarras);
                        System.Drawing.Size size = new System.Drawing.Size(System.Convert.ToInt32(imagen.Width * 102.25 / 180.0),
                        System.Convert.ToInt32(imagen.Height * 102.25 / 180.0));
                        objectAux.imagenBitmapBarcodeTIJ = new System.Drawing.Bitmap(imagen, size);

                        return objectAux.imagenBitmapBarcodeTIJ;
                    }
                }
                #endregion
            }
        }


    }
}

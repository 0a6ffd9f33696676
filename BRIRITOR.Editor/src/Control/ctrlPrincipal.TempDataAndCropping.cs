/*
 * Builds the formula text for a GS1-style barcode, keeps a few temporary settings, encrypts and
 * decrypts single strings with Triple DES, keeps the list of recently opened format files, and
 * crops bitmaps to their drawn content. The formula builder reads shared state that is not
 * declared here: the object collection, a lookup of per-code lengths in
 * diccionarioDeCodificaciones, and the barcode's own dictionaries of codes, variable names,
 * lengths and check-digit flags. The recent-formats methods share lstUltimosFormatos:
 * cargarListaDeUltimosFormatos fills it from configuration, setUltimosFormatos rebuilds and
 * persists it, and getUltimosFormatos hands it out. The cropping methods scan pixels with GetPixel
 * to find content bounds and pass the resulting rectangle to CropImage.
 */
using System;
using BRIRITOR.Editor.Domain;
using System.Security.Cryptography;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Domain.Barcodes;
using System.Collections.Generic;
using System.Drawing;

namespace BRIRITOR.Editor.Control
{
    /// <summary>
    /// Descripción breve de ctrlPrincipal.
    /// </summary>
    public partial class ctrlPrincipal
    {
        #region Funciones para la busqueda de la formulas y la aplicación del check digit

        /// <summary>
        /// Returns the formula text for objetoBarcode, and may rewrite objetoBarcode.FormulaName
        /// while doing so. If an existing text formula already covers the barcode, its FormulaName
        /// is returned. Otherwise the text is rebuilt, one segment per entry of diccodigoMasterGS1,
        /// in the dictionary's enumeration order. If that dictionary is null, or if any step
        /// throws, the barcode's code value is returned instead.
        /// </summary>
        public string getFormulaNameDeUnGS11128(BarcodeFormulaAplink objetoBarcode)
        {
            // Set when at least one text formula in the collection is found referenced by the
            // barcode's FormulaName; this decides between returning FormulaName and regenerating.
            bool formulaIsCorrect = false;
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // getObjectCollection() is called again on every pass and on every access, so the
            // collection is re-read each time rather than held in a local.
            for (int i = 0; i < this.ColeccionDeObjetos.getObjectCollection().Count; i++)
            {
                if(this.ColeccionDeObjetos.getObjectCollection()[i] is TextFormulaAplink)
                {
                    string valorFormula = ((TextFormulaAplink)ColeccionDeObjetos.getObjectCollection()[i]).FormulaValue;
                    string name = ((TextFormulaAplink)ColeccionDeObjetos.getObjectCollection()[i]).FormulaName;
                    // When the barcode formula still holds a text formula's value but not its
                    // name, the value is swapped for the name. Several text formulas can each
                    // rewrite FormulaName in turn, because the loop does not stop at the first
                    // match.
                    if (objetoBarcode.FormulaName.Contains(valorFormula) && !objetoBarcode.FormulaName.Contains(name))
                    {
                        objetoBarcode.FormulaName = objetoBarcode.FormulaName.Replace(valorFormula, name);
                        formulaIsCorrect = true;
                    }else if(objetoBarcode.FormulaName.Contains(name))
                    {
                        // The name is already present, so the formula counts as correct and no
                        // rewrite is needed.
                        formulaIsCorrect = true;
                    }
                }
            }
            // Accumulates the segments; each segment tests this for empty to decide whether to
            // write a leading "&" separator, so only the first segment has none.
            string cadena = string.Empty;
            try
            {

                // Regeneration path: no text formula matched, so the formula is rebuilt from the
                // barcode's dictionaries.
                if (!formulaIsCorrect)
                {
                    //Sino tengo la formula para el barcode lo regenero.
                    string formulaActual = string.Empty;
                    string formula = string.Empty;
                    // Reset for each code from the length entry: true when that entry contains
                    // "n", false otherwise. It only picks between the Right(...) padded form and
                    // the bare form of a segment.
                    bool isVariableLengthMode = true;
                    // Without the code dictionary there is nothing to build from, so the code
                    // value is returned (see the else branch below).
                    if (objetoBarcode.diccodigoMasterGS1 != null)
                    {

                        // Each entry's Key is the code, possibly with parentheses and spaces, and
                        // its Value is the literal data used when no variable is bound to that
                        // code.
                        foreach (var dic in objetoBarcode.diccodigoMasterGS1)
                        {
                            // A code found in dicformulaCreadaGS1 is bound to a named variable.
                            // The lookup uses the trimmed key, but later lookups in
                            // diccheckDigitsEnIA use dic.Key untrimmed.
                            if ((objetoBarcode.dicformulaCreadaGS1 != null) && objetoBarcode.dicformulaCreadaGS1.ContainsKey(dic.Key.Trim()))
                            {
                                string nameVariable = (objetoBarcode.dicformulaCreadaGS1[dic.Key.Trim()]);
                                nameVariable = nameVariable.Trim();
                                nameVariable = nameVariable.Trim();
                                // getVariableObject resolves the variable name to a design object.
                                // When it returns null, the code falls back to the literal
                                // dic.Value in the else branch further down.
                                BaseObject obj = getVariableObject(nameVariable);
                                if (obj != null)
                                {
                                    // The cast to TextObject throws for a non-text object; the
                                    // outer catch then makes the method return objetoBarcode.code.
                                    string textoVariable = ((TextObject)obj).text;
                                    if (objetoBarcode != null)
                                    {
                                        // With length information the segment can be padded to a
                                        // fixed width. Without it (the else branch) the variable
                                        // is emitted bare.
                                        if (objetoBarcode.diclongitudDeLasVariables != null)
                                        {
                                            // Parentheses are stripped to form the lookup key, so
                                            // "(01)" becomes "01".
                                            string keyCodMasterGS1 = dic.Key.Replace(")", "");
                                            keyCodMasterGS1 = keyCodMasterGS1.Replace("(", "");
                                            string length = string.Empty;
                                            if (diccionarioDeCodificaciones.ContainsKey(keyCodMasterGS1))
                                            {
                                                length = diccionarioDeCodificaciones[keyCodMasterGS1];
                                            }
                                            else
                                            {
                                                // When the exact code is not in the lookup, its last
                                                // character is replaced by "n" and tried again, e.g.
                                                // "3103" becomes "310n". If that key is also absent,
                                                // the indexer throws and the catch returns the code
                                                // value.
                                                keyCodMasterGS1 = keyCodMasterGS1.Substring(0, keyCodMasterGS1.Length - 1) + "n";
                                                length = diccionarioDeCodificaciones[keyCodMasterGS1];
                                            }
                                            // An "n" in the length entry marks variable length.
                                            // The n is removed so that only the digit count
                                            // remains, e.g. "n14" or "14n" both become "14".
                                            if (length.Contains("n"))
                                            {
                                                isVariableLengthMode = true;
                                                length = length.Replace("n", "");
                                            }
                                            else
                                            {
                                                isVariableLengthMode = false;
                                            }
                                            string stringLength = string.Empty;
                                            // stringLength becomes a run of that many "0"
                                            // characters, e.g. length "6" gives "000000". It is
                                            // the padding prefix written inside Right(...).
                                            int posicionesVariableDeLaIA = Convert.ToInt32(length);
                                            for (int i = 0; i < posicionesVariableDeLaIA; i++)
                                            {
                                                stringLength = stringLength + "0";
                                            }
                                            // Check-digit flags decide whether a
                                            // Modulo10(variable) call is appended after the
                                            // variable in the emitted text.
                                            if (objetoBarcode.diccheckDigitsEnIA != null)
                                            {
                                                if (objetoBarcode.diccheckDigitsEnIA.ContainsKey(dic.Key))
                                                {
                                                    if (objetoBarcode.diccheckDigitsEnIA[dic.Key])
                                                    {

                                                        // Example with key "(01)", variable V1, length "14",
                                                        // fixed length and check digit on: cadena becomes
                                                        // (01)& Right("00000000000000" & V1 &
                                                        // Modulo10(V1),14 ) &.
                                                        if (cadena == string.Empty)
                                                        {
                                                            if(!isVariableLengthMode)
                                                            {
                                                                cadena = dic.Key + "& Right(\"" + stringLength + "\" & " + nameVariable + " & Modulo10(" + nameVariable + ")," + length + " ) &";
                                                                formula = formula + dic.Key + "-true";
                                                            }
                                                            else
                                                            {
                                                                // Variable-length form: no padding and no
                                                                // Right(...), e.g. (10)&V1 & Modulo10(V1) &.
                                                                cadena = dic.Key + "&" + nameVariable + " & Modulo10(" + nameVariable + ") &";
                                                                formula = formula + dic.Key + "-true";
                                                            }

                                                        }
                                                        else
                                                        {
                                                            // Same shapes as above, with "&" written before the
                                                            // key to join the new segment to the existing text.
                                                            if (!isVariableLengthMode)
                                                            {
                                                                cadena = cadena + "&" + dic.Key + "& Right(\"" + stringLength + "\" & " + nameVariable + " & Modulo10(" + nameVariable + ")," + length + " ) &";
                                                                formula = formula + dic.Key + "-true";
                                                            }
                                                            else
                                                            {
                                                                cadena = cadena + "&" + dic.Key + "&" + nameVariable + " & Modulo10(" + nameVariable + ") &";
                                                                formula = formula + dic.Key + "-true";
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Flag present but false: the same padded or bare
                                                        // shapes are emitted, only without the Modulo10
                                                        // call.
                                                        if (cadena == string.Empty)
                                                        {
                                                            if (!isVariableLengthMode)
                                                            {
                                                                cadena = dic.Key + "& Right(\"" + stringLength + "\" & " + nameVariable + "," + length + " ) &";
                                                                formula = formula + dic.Key + "-true";
                                                            }
                                                            else
                                                            {
                                                                cadena = dic.Key + "&" + nameVariable + "&";
                                                                formula = formula + dic.Key + "-true";
                                                            }

                                                        }
                                                        else
                                                        {
                                                            if (!isVariableLengthMode)
                                                            {
                                                                cadena = cadena + "&" + dic.Key + "& Right(\"" + stringLength + "\" & " + nameVariable + "," + length + " ) &";
                                                                formula = formula + dic.Key + "-true";
                                                            }
                                                            else
                                                            {
                                                                cadena = cadena + "&" + dic.Key + "&" + nameVariable + "&";
                                                                formula = formula + dic.Key + "-true";
                                                            }
                                                        }

                                                    }
                                                }
                                                else
                                                {
                                                    // Code missing from the check-digit dictionary:
                                                    // segments are emitted without Modulo10, and formula
                                                    // is left unchanged for this code.
                                                    if (cadena == string.Empty)
                                                    {
                                                        if (!isVariableLengthMode)
                                                        {
                                                            cadena = dic.Key + "& Right(\"" + stringLength + "\" & " + nameVariable + "," + length + " ) &";
                                                        }
                                                        else
                                                        {
                                                            cadena = dic.Key + "& " + nameVariable + " &";
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (!isVariableLengthMode)
                                                        {
                                                            cadena = cadena + "&" + dic.Key + "& Right(\"" + stringLength + "\" & " + nameVariable + "," + length + " ) &";
                                                        }
                                                        else
                                                        {
                                                            cadena = cadena + "&" + dic.Key + "&" + nameVariable + "&";
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // No check-digit dictionary at all: the same padded
                                                // or bare shapes are emitted with no Modulo10 call.
                                                if (cadena == string.Empty)
                                                {
                                                    if (!isVariableLengthMode)
                                                    {
                                                        cadena = cadena + dic.Key + "& Right(\"" + stringLength + "\" & " + nameVariable + "," + length + " ) &";
                                                    }
                                                    else
                                                    {
                                                        cadena = cadena + dic.Key + "&" + nameVariable + "&";
                                                    }

                                                }
                                                else
                                                {
                                                    if(!isVariableLengthMode)
                                                    {
                                                        cadena = cadena + "&" + dic.Key + "& Right(\"" + stringLength + "\" & " + nameVariable + "," + length + " ) &";
                                                    }else
                                                    {
                                                        cadena = cadena + "&" + dic.Key + "&" + nameVariable + "&";
                                                    }
                                                    
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // No length dictionary: the variable is emitted bare,
                                            // with no padding, whatever the code's length rule.
                                            if (cadena == string.Empty)
                                            {
                                                cadena = cadena + dic.Key + "&" + nameVariable + "&";
                                            }
                                            else
                                            {
                                                cadena = cadena + "&" + dic.Key + "&" + nameVariable + "&";
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // No object found for the variable name, so the literal
                                    // dic.Value is used. It is written as is unless a check-digit
                                    // flag is set for the trimmed key.
                                    if (objetoBarcode.diccheckDigitsEnIA == null || !objetoBarcode.diccheckDigitsEnIA.ContainsKey(dic.Key.Trim()) || !objetoBarcode.diccheckDigitsEnIA[dic.Key.Trim()])
                                    {
                                        if (cadena == string.Empty)
                                        {
                                            cadena = cadena + dic.Key + "&" + dic.Value;
                                            formulaActual = formulaActual + "&" + dic.Key + "&" + dic.Value;
                                        }
                                        else
                                        {
                                            cadena = cadena + "&" + dic.Key + "&" + dic.Value;
                                            formulaActual = formulaActual + "&" + dic.Key + "&" + dic.Value;
                                        }
                                    }
                                    else
                                    {
                                        string strTextoFecha = string.Empty;
                                        // Check digit requested for literal data: the code's
                                        // length rule is looked up with parentheses stripped, the
                                        // same way as for variables.
                                        string aux = dic.Key.Replace(")", "");
                                        aux = aux.Replace("(", "");
                                        if (diccionarioDeCodificaciones.ContainsKey(aux))
                                        {
                                            string posiciones = diccionarioDeCodificaciones[aux];
                                            // Only fixed-length rules can trim. A rule containing
                                            // "n", or a missing rule, leaves strTextoFecha empty
                                            // here, and it is filled from dic.Value below.
                                            if(!posiciones.Contains("n"))
                                            {
                                                // A value that already fills the fixed length is
                                                // taken to carry a digit in its last place, which is
                                                // dropped before Modulo10 is appended. Example: rule
                                                // "4", value "1234" gives 123 & Modulo10(123).
                                                if (Convert.ToInt32(posiciones) == dic.Value.Length)
                                                {
                                                    strTextoFecha = dic.Value.Substring(0, dic.Value.Length - 1);
                                                }
                                                else
                                                {
                                                    strTextoFecha = dic.Value;
                                                }
                                            }
                                            
                                        }
                                        // Any case that did not set strTextoFecha falls back to
                                        // the full value.
                                        if (strTextoFecha == string.Empty)
                                        {
                                            strTextoFecha = dic.Value;
                                        }
                                        if (cadena == string.Empty)
                                        {
                                            // The value appears twice, once as data and once as
                                            // the Modulo10 argument, and no trailing "&" is added
                                            // for this kind of segment.
                                            cadena = cadena + dic.Key + "&" + strTextoFecha + " & Modulo10(" + strTextoFecha + ")";
                                        }
                                        else
                                        {
                                            cadena = cadena + "&" + dic.Key + "&" + strTextoFecha + " & Modulo10(" + strTextoFecha + ")";
                                        }
                                        formulaActual = formulaActual + "&" + dic.Key + "&" + strTextoFecha + " & Modulo10(" + strTextoFecha + ")";
                                    }
                                }
                            }
                            else
                            {
                                // The code has no variable binding at all. A set check-digit flag
                                // (untrimmed key) appends Modulo10 of the whole value, which is
                                // not shortened here the way the branch above shortens it.
                                if ((objetoBarcode.diccheckDigitsEnIA != null) && (objetoBarcode.diccheckDigitsEnIA.ContainsKey(dic.Key)) && objetoBarcode.diccheckDigitsEnIA[dic.Key])
                                {
                                    string strTextoAUsar = dic.Value.Substring(1, dic.Value.Length - 1);
                                    if (cadena == string.Empty)
                                    {
                                        // Here the key is trimmed but the value is not, unlike the
                                        // no-check-digit branch below, which trims both.
                                        cadena = cadena + dic.Key.Trim() + "&" + dic.Value + "& Modulo10(" + dic.Value + ")";
                                    }
                                    else
                                    {
                                        cadena = cadena + "&" + dic.Key.Trim() + "&" + dic.Value + "& Modulo10(" + dic.Value + ")";
                                    }
                                    formulaActual = formulaActual + "&" + dic.Key + "&" + dic.Value;
                                    formula = formula + dic.Key + "-true";
                                }
                                else
                                {
                                    // Plain literal segment: trimmed key followed by trimmed
                                    // value.
                                    if (cadena == string.Empty)
                                    {
                                        cadena = cadena + dic.Key.Trim() + "&" + dic.Value.Trim();
                                    }
                                    else
                                    {
                                        cadena = cadena + "&" + dic.Key.Trim() + "&" + dic.Value.Trim();
                                    }
                                    formulaActual = formulaActual + "&" + dic.Key + "&" + dic.Value;
                                }
                            }
                        }
                    }
                    else
                    {
                        // No code dictionary: the barcode's raw code is used as the formula.
                        cadena = objetoBarcode.code;
                    }
                }
                else
                {
                    // A matching text formula was found; FormulaName may already have been
                    // rewritten by the loop above.
                    cadena = objetoBarcode.FormulaName;
                }
            }
            catch
            {
                // Any exception during regeneration, such as a missing length key, a failed cast
                // or a non-numeric length, yields the barcode's code value.
                cadena = objetoBarcode.code;
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return cadena;
        }
        #endregion

        #region metodos para datos temporales
        /// <summary>
        /// Setters and getters for values kept only in memory on this control. Getters log entry
        /// only, and nothing here validates or persists the values.
        /// </summary>
        public void setTMPVersionDesignerFormato(string strVersionDesignerFormato)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            TemporalversionDesignerEnFormato=strVersionDesignerFormato;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        public string getTMPVersionDesignerFormato()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return TemporalversionDesignerEnFormato;
        }

        /// <summary>
        /// Stores the connection string as given; no check is made that it is usable.
        /// </summary>
        public void setTMPDataBaseConnection(string strdataBaseConnection)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            TemporaldataBaseConnection = strdataBaseConnection;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        public string getTMPDataBaseConnection()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return TemporaldataBaseConnection;
        }

        /// <summary>
        /// Keeps the selected row index; the parameter is an int despite its str prefix.
        /// </summary>
        public void setTMPdataBaseConnectionFilaSeleccionada(int strdataBaseConnectionFilaSeleccionada)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            TemporaldataBaseConnectionFilaSeleccionada = strdataBaseConnectionFilaSeleccionada;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        public int getTMPdataBaseConnectionFilaSeleccionada()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return TemporaldataBaseConnectionFilaSeleccionada;
        }

        /// <summary>
        /// Keeps the selected sheet name alongside the connection string and row index.
        /// </summary>
        public void setTMPdataBaseConnectionHojaSeleccionada(string strdataBaseConnectionHojaSeleccionada)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            TemporaldataBaseConnectionHojaSeleccionada = strdataBaseConnectionHojaSeleccionada;
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        public string getTMPdataBaseConnectionHojaSeleccionada()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return TemporaldataBaseConnectionHojaSeleccionada;
        }

        #endregion

        /// <summary>
        /// <para>Encripta en Triple DES.</para>
        /// <para>Encripta una palabra</para>
        /// </summary>
        /// <param name="texto"></param>
        /// <returns>string</returns>
        public string EncriptarUnaPalabra(string texto)
        {
            // Encrypts texto with Triple DES and returns the ciphertext as Base64. On any
            // exception the error is logged and the original plain text is returned unchanged, so
            // callers cannot tell success from failure by the return type.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // desEncriptarUnaPalabra uses this same string to build its key, so changing it in
                // only one method breaks round trips.
                string TDESKey = "CHANGE_ME_TRIPLEDES_KEY";
                byte[] Results;
                UTF8Encoding UTF8 = new UTF8Encoding();
                byte[] TDESKeyBytes;
                byte[] DataToEncrypt = UTF8.GetBytes(texto);

                // MD5 turns the key string into 16 bytes, which Triple DES accepts as a two-part
                // key; the hash provider is cleared right after use.
                MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
                TDESKeyBytes = HashProvider.ComputeHash(UTF8.GetBytes(TDESKey)); HashProvider.Clear();
                TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
                // ECB mode needs no IV, so equal input always yields equal output; PKCS7 padding
                // rounds the data up to whole 8-byte blocks. Decryption must use the same mode and
                // padding.
                TDESAlgorithm.Key = TDESKeyBytes; TDESAlgorithm.Mode = CipherMode.ECB; TDESAlgorithm.Padding = PaddingMode.PKCS7;
                ICryptoTransform Encryptor = TDESAlgorithm.CreateEncryptor();
                // TransformFinalBlock processes the whole input in one call and adds the padding,
                // e.g. 5 UTF-8 bytes become one 8-byte block.
                Results = Encryptor.TransformFinalBlock(DataToEncrypt, 0, DataToEncrypt.Length);
                TDESAlgorithm.Clear();
                // Base64 makes the bytes storable as text; an 8-byte result becomes 12 characters.
                texto = Convert.ToBase64String(Results, 0, Results.Length);
            }
            catch (Exception ex)
            {
                // texto still holds its input value here, and that value is what gets returned.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return texto;
        }

        /// <summary>
        /// <para>Desencripta en Triple DES.</para>
        /// <para>Desencripta una palabra</para>
        /// </summary>
        /// <param name="textoEncriptado"></param>
        /// <returns>string</returns>
        public string desEncriptarUnaPalabra(string textoEncriptado)
        {
            // Reverses EncriptarUnaPalabra: Base64 decode, Triple DES decrypt with the MD5-derived
            // key, then UTF-8 decode. Input that is not valid Base64, or that does not decrypt to
            // valid padding, is logged and returned unchanged.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                string TDESKey = "CHANGE_ME_TRIPLEDES_KEY";
                byte[] Results;
                UTF8Encoding UTF8 = new UTF8Encoding();
                byte[] TDESKeyBytes;
                // Base64 decoding runs first, so malformed text throws before any cipher work and
                // ends in the catch.
                byte[] DataToDecrypt = Convert.FromBase64String(textoEncriptado);
                MD5CryptoServiceProvider HashProvider = new MD5CryptoServiceProvider();
                TDESKeyBytes = HashProvider.ComputeHash(UTF8.GetBytes(TDESKey));
                HashProvider.Clear();
                TripleDESCryptoServiceProvider TDESAlgorithm = new TripleDESCryptoServiceProvider();
                TDESAlgorithm.Key = TDESKeyBytes;
                TDESAlgorithm.Mode = CipherMode.ECB;
                TDESAlgorithm.Padding = PaddingMode.PKCS7;
                ICryptoTransform Decryptor = TDESAlgorithm.CreateDecryptor();
                // Wrong key or corrupted data normally shows up here as a padding error and is
                // caught below.
                Results = Decryptor.TransformFinalBlock(DataToDecrypt, 0, DataToDecrypt.Length);
                TDESAlgorithm.Clear();
                // The bytes are read back as UTF-8, matching the encoding used when encrypting.
                textoEncriptado = UTF8.GetString(Results);
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return textoEncriptado;
        }

        /// <summary>
        /// Returns a copy of bmp with a fixed number of rows cut from the bottom, picked by
        /// barWidth. A null bmp is returned as is.
        /// </summary>
        private Bitmap recortarTextoBarcodeTIJ(Bitmap bmp, int barWidth)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (bmp != null)
            {
                //El texto que muestra por mostrar el codigo de barras
                int x = 0;
                int y = 0;
                x = 0;
                int width = bmp.Width;
                int cutting = 0;
                int height = 0;
                // Only widths 2 to 6 have a cut amount; any other width leaves cutting at 0, and
                // the clone then covers the whole bitmap.
                if(Convert.ToInt32(barWidth) == 2)
                {
                    cutting = 15;
                }else if (Convert.ToInt32(barWidth) == 3)
                {
                    cutting = 17;
                }else if (Convert.ToInt32(barWidth) == 4)
                {
                    cutting = 22;
                }
                else if (Convert.ToInt32(barWidth) == 5)
                {
                    cutting = 26;
                }
                else if(Convert.ToInt32(barWidth) == 6)
                {
                    cutting = 32;
                }
                // Example: barWidth 3 on a 100-pixel-high bitmap gives height 83, keeping rows 0
                // to 82. The bitmap must be taller than the cut for Clone to accept the rectangle.
                height = bmp.Height - cutting;
                System.Drawing.Rectangle recorte = new Rectangle(x, y, width, height);
                // Clone returns a new bitmap in the same pixel format; the input bitmap is left
                // untouched.
                return bmp.Clone(recorte, bmp.PixelFormat) ;

            }
            return bmp;
        }

        #region funciones para los ultimos ficheros desginer
        /// <summary>
        /// Returns the list field itself, so callers share the same instance until
        /// setUltimosFormatos or cargarListaDeUltimosFormatos replaces it.
        /// </summary>
        public List<string> getUltimosFormatos()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return this.lstUltimosFormatos;
        }

        /// <summary>
        /// Puts a newly opened format path at the front of the recent list, keeps at most five
        /// entries, and saves the list through the configuration object. Every failure is
        /// swallowed, including a null path or list, and then the FIN line is not logged.
        /// </summary>
        public void setUltimosFormatos(string rutaFormato)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            try
            {
                // Repairs a doubled ".ubf.ubf" ending and turns backslashes into forward slashes,
                // so one file always compares equal to itself in the list.
                if (rutaFormato.EndsWith(".ubf.ubf"))
                    rutaFormato = rutaFormato.Replace(".ubf.ubf", ".ubf").Replace("\\", "/");
                rutaFormato = rutaFormato.Replace("\\", "/");
                // A path that is already listed leaves the order unchanged; it is not moved to the
                // front, but the list is still saved below.
                if (!this.lstUltimosFormatos.Contains(rutaFormato) && rutaFormato != string.Empty)
                {
                    List<string> lstAux = new List<string>();
                    // The new path goes first; contador counts entries in lstAux, starting at 1
                    // for this one.
                    string cadenaInsertar = LecturaEscrituraFicheroConfiguacionVersionEscritorio.QuitarBarrasDobles(rutaFormato);
                    lstAux.Add(cadenaInsertar);
                    int contador = 1;
                    // Existing entries follow in their old order, skipping empty strings and
                    // anything that normalizes to a path already in lstAux.
                    for (int i = 0; i < this.lstUltimosFormatos.Count; i++)
                    {
                        if (this.lstUltimosFormatos[i] != string.Empty)
                        {
                            string cadena = this.lstUltimosFormatos[i].ToString();
                            // Each old entry is rebuilt with a .ubf extension; Path.Combine can
                            // put back a backslash, which the next line turns into a forward
                            // slash.
                            cadena = Path.Combine(Path.GetDirectoryName(this.lstUltimosFormatos[i]), Path.GetFileNameWithoutExtension(this.lstUltimosFormatos[i]) + ".ubf");
                            cadena = cadena.Replace("\\", "/");
                            cadena = LecturaEscrituraFicheroConfiguacionVersionEscritorio.QuitarBarrasDobles(cadena);
                            if(!lstAux.Contains(cadena))
                            {
                                lstAux.Add(cadena);
                                contador++;
                            }
                            
                        }
                        // Stops once five entries are collected. Example: old list a,b,c,d,e plus
                        // new f gives f,a,b,c,d.
                        if (contador == 5)
                        {
                            break;
                        }
                    }
                    // Replaces the field with a new list, so lists handed out earlier by
                    // getUltimosFormatos do not see the change.
                    this.lstUltimosFormatos = lstAux;
                }

                // Saving is done after every call, even when the list did not change; a failure
                // here is ignored and the in-memory list keeps the update.
                LecturaEscrituraFicheroConfiguacionVersionEscritorio obj = getConfiguracio();
                try
                {
                    obj.setUltimosFormatos(this.lstUltimosFormatos);
                }
                catch
                {

                }
                Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Replaces the in-memory recent list with the one held by the configuration object. This
        /// is how lstUltimosFormatos gets filled before the get and set methods read it.
        /// </summary>
        public void cargarListaDeUltimosFormatos()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            LecturaEscrituraFicheroConfiguacionVersionEscritorio obj = getConfiguracio();
            this.lstUltimosFormatos = obj.getUltimosFormatos();
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Goes straight to the configuration object held in the configuracion field, while the
        /// recent-formats methods fetch theirs through getConfiguracio().
        /// </summary>
        public void setUltimaRutaImagen(string rutaImagenes)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            this.configuracion.setUltimaRutaImagen(rutaImagenes);
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Reads the last image folder back from the same configuration object that
        /// setUltimaRutaImagen writes to.
        /// </summary>
        public string getUltimaRutaImagen()
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return this.configuracion.getUltimaRutaImagen();
        }

        /// <summary>
        /// Crops bmp to the bounding box of its content. A pixel counts as content when it is not
        /// fully transparent and not pure white, so any channel below 255 qualifies. The four scans
        /// find the left, top, right and bottom edges in that order, and each edge keeps its
        /// default when no content is found, so a blank bitmap is passed through at full size.
        /// </summary>
        public System.Drawing.Bitmap RecortarBitmap(Bitmap bmp )
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            
            int xback = bmp.Width;
            int yback = bmp.Height;
            int x = 0;
            int y = 0;
            bool salir = false;
            // Left edge: columns are scanned left to right, each from top to bottom; the first
            // content pixel sets x. The salir flag breaks the outer loop on its next pass.
            for (int i = 0; i < bmp.Width - 1; i++)
            {
                if (salir)
                {
                    break;
                }
                for (int j = 0; j < bmp.Height - 1; j++)
                {
                    Color c = bmp.GetPixel(i, j);
                    if (c.A != 0)
                    {
                        if (c.R != 255 || c.G != 255 || c.B != 255)
                        {
                            x = i;
                            salir = true;
                            break;
                        }
                    }
                }
            }
            salir = false;
            // Top edge: same scan with rows as the outer loop; the first content pixel sets y.
            for (int i = 0; i < bmp.Height - 1; i++)
            {
                if (salir)
                {
                    break;
                }
                for (int j = 0; j < bmp.Width - 1; j++)
                {
                    Color c = bmp.GetPixel(j, i);
                    if (c.A != 0)
                    {
                        if (c.R != 255 || c.G != 255 || c.B != 255)
                        {
                            y = i;
                            salir = true;
                            break;
                        }
                    }
                }
            }
            //X final
            salir = false;
            // Right edge: columns are scanned from the right, each from bottom to top.
            for (int i = bmp.Width - 1; i > 0; i--)
            {
                if (salir)
                {
                    break;
                }
                for (int j = bmp.Height - 1; j >= 0; j--)
                {
                    Color c = bmp.GetPixel(i, j);
                    if (c.A != 0)
                    {
                        if (c.R != 255 || c.G != 255 || c.B != 255)
                        {
                            // Using i + 2 makes the width xback - x keep one extra column past the
                            // last content column.
                            xback = i + 2;
                            salir = true;
                            break;
                        }
                    }
                }
            }

            salir = false;
            // Bottom edge: rows are scanned from the bottom; yback = i + 2 likewise keeps one
            // extra row.
            for (int i = bmp.Height - 1; i > 0; i--)
            {
                if (salir)
                {
                    break;
                }
                for (int j = bmp.Width - 1; j > 0; j--)
                {
                    Color c = bmp.GetPixel(j, i);
                    if (c.A != 0)
                    {
                        if (c.R != 255 || c.G != 255 || c.B != 255)
                        {
                            yback = i + 2;
                            salir = true;
                            break;
                        }
                    }
                }
            }

            // Example: content in columns 10 to 20 and rows 5 to 15 gives x 10, y 5, xback 22,
            // yback 17, so the rectangle is (10, 5, 12, 12).
            Rectangle rango = new Rectangle(new Point(x, y), new Size(xback - x, yback - y));
            return (CropImage(bmp, rango));

        }

        /// <summary>
        /// Trims only the horizontal margins and keeps the full height: y stays 0 and yback stays
        /// bmp.Height. Content uses the same test as RecortarBitmap, any alpha and not pure white.
        /// </summary>
        public System.Drawing.Bitmap RecortarBitmapMargenInicialFuente(Bitmap bmp)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            int xback = bmp.Width;
            int yback = bmp.Height;
            int x = 0;
            int y = 0;
            bool salir = false;
            int margenEliminado1 = 0;
            // margenEliminado1 counts loop passes, including the extra pass on which salir breaks
            // the loop, so it ends at x + 2 whenever content is found.
            for (int i = 0; i < bmp.Width - 1; i++)
            {
                margenEliminado1++;
                if (salir)
                {
                    break;
                }
                for (int j = 0; j < bmp.Height - 1; j++)
                {
                    Color c = bmp.GetPixel(i, j);
                    if (c.A != 0)
                    {
                        if (c.R != 255 || c.G != 255 || c.B != 255)
                        {
                            x = i;
                            salir = true;
                            break;
                        }
                    }
                }
            }
            //X final
            salir = false;
            int margenEliminado2 = 0;
            // Right edge, scanned the same way as in RecortarBitmap; margenEliminado2 is counted
            // but not read afterwards.
            for (int i = bmp.Width - 1; i > 0; i--)
            {
                margenEliminado2++;
                if (salir)
                {
                    break;
                }
                for (int j = bmp.Height - 1; j >= 0; j--)
                {
                    Color c = bmp.GetPixel(i, j);
                    if (c.A != 0)
                    {
                        if (c.R != 255 || c.G != 255 || c.B != 255)
                        {
                            xback = i + 2;
                            salir = true;
                            break;
                        }
                    }
                }
            }

            // The width is xback - margenEliminado1, which equals xback - x - 2. Example: content
            // in columns 10 to 20 gives x 10, margin 12, xback 22, so the rectangle is (10, 0, 10,
            // height). With no content the margin ends at Width - 1 and the rectangle is one
            // column wide.
            Rectangle rango = new Rectangle(new Point(x, y), new Size(xback - margenEliminado1, yback));
            return (CropImage(bmp, rango));

        }

        /// <summary>
        /// Crops bmp to its content the way RecortarBitmap does, but with a looser background test.
        /// It also writes the crop offset and size, converted by the formula below and rounded to
        /// two decimals, into obj through the ref parameter.
        /// </summary>
        public System.Drawing.Bitmap RecortarBitmapMargenes(Bitmap bmp, ref TextObject obj)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            int xback = bmp.Width;
            int yback = bmp.Height;
            int x = 0;
            int y = 0;
            bool salir = false;
            int margenEliminado1 = 0;
            for (int i = 0; i < bmp.Width - 1; i++)
            {
                margenEliminado1++;
                if (salir)
                {
                    break;
                }
                for (int j = 0; j < bmp.Height - 1; j++)
                {
                    Color c = bmp.GetPixel(i, j);
                    if (c.A != 0)
                    {
                        // Any channel below 250 counts as content, so near-white pixels such as
                        // antialiasing fringes are treated as background and trimmed.
                        if (c.R < 250 || c.G < 250 || c.B < 250)
                        {
                            x = i;
                            salir = true;
                            break;
                        }
                    }
                }
            }
            //X final
            salir = false;
            for (int i = bmp.Width - 1; i > 0; i--)
            {
                if (salir)
                {
                    break;
                }
                for (int j = bmp.Height - 1; j >= 0; j--)
                {
                    Color c = bmp.GetPixel(i, j);
                    if (c.A != 0)
                    {
                        if (c.R < 250 || c.G < 250 || c.B < 250)
                        {
                            // Using i + 1 here, unlike + 2 in RecortarBitmap, makes the width end
                            // exactly at the last content column.
                            xback = i + 1;
                            salir = true;
                            break;
                        }
                    }
                }
            }
            //Y Inicio
            salir = false;
            int margenEliminado2 = 0;
            // Top edge scan, rows first; margenEliminado2 is counted but not used afterwards.
            for (int i = 0; i < bmp.Height - 1; i++)
            {
                margenEliminado2++;
                if (salir)
                {
                    break;
                }
                for (int j = 0; j < bmp.Width - 1; j++)
                {
                    Color c = bmp.GetPixel(j, i);
                    if (c.A != 0)
                    {
                        if (c.R < 250 || c.G < 250 || c.B < 250)
                        {
                            y = i;
                            salir = true;
                            break;
                        }
                    }
                }
            }
            //Y final
            salir = false;
            for (int i = bmp.Height - 1; i > 0; i--)
            {
                if (salir)
                {
                    break;
                }
                for (int j = bmp.Width - 1; j > 0; j--)
                {
                    Color c = bmp.GetPixel(j, i);
                    if (c.A != 0)
                    {
                        if (c.R < 250 || c.G < 250 || c.B < 250)
                        {
                            // Bottom edge, again with + 1, so the height ends exactly at the last
                            // content row.
                            yback = i + 1;
                            salir = true;
                            break;
                        }
                    }
                }
            }

            Rectangle rango = new Rectangle(new Point(x, y), new Size(xback - x, yback - y));
            //Sacanmos los mm por si nos hacen falta para hacer los rangos de impresión del barcode cuando imprimimos un string
            double xInMM = (x * 25.4) / 102.25;
            // Each pixel value is multiplied by 25.4 and divided by 102.25. Example: x = 409 gives
            // 10388.6 / 102.25 = 101.6.
            double yInMM = (y * 25.4) / 102.25;
            double backXInMM = ((xback - x) * 25.4) / 102.25;
            double backYInMM = ((yback - y) * 25.4) / 102.25;

            // The rounded values are kept on the text object, so obj carries the offset and size
            // of this crop after the call.
            obj.recortarBitmapX = Math.Round(xInMM, 2);
            obj.recortarBitmapY = Math.Round(yInMM, 2);
            obj.WidthBitmapRecortado = Math.Round(backXInMM, 2);
            obj.HeightBitmapRecortado = Math.Round(backYInMM, 2);

            // The rectangle is built from the pixel values, not from the rounded millimetre
            // values, so the rounding has no effect on the image.
            return (CropImage(bmp, rango));

        }
        #endregion
    }//final de clase
}

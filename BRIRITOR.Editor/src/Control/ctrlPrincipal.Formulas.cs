/*
 * Turns label formulas into the text they print. A formula is a string of '&'-separated tokens:
 * quoted literals, names of objects in the control's object collection, bracketed codes such as
 * "(01)", and Modulo10(...) check-digit calls. The interpreters walk the tokens left to right and
 * append each object's current text or the literal. Between tokens they carry one pending code, so
 * that the next object's text is left-padded to the width diccionarioDeCodificaciones gives that
 * code. A formula holding "&Modulo10(" after its start goes to AplicarMod10FormulaCompleta, which
 * evaluates the call's argument and appends one check digit to the numeric result. The remaining
 * methods resolve objects by name, read or write their text, and return the name itself when
 * nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Barcodes;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using log4net;
namespace BRIRITOR.Editor.Control
{
    public partial class ctrlPrincipal
    {
 		/// <summary>
 		/// Evaluates a formula string into printable text. The tokens are processed in order and
 		/// their pieces concatenated, and empty tokens from "&amp;&amp;" or a leading '&amp;' are
 		/// dropped by the split. The code reads diccionarioDeCodificaciones for widths and
 		/// getVariableObject for names, and changes neither.
 		/// </summary>
 		public string InterpretarFormula(string formula)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string valorOriginal = formula;
            // The test needs the leading '&', so a formula written "Modulo10(...)" with nothing
            // before it does not take this path and reaches the token loop below instead.
            bool esMod10 = formula.Contains("&Modulo10(");
            int indexMod10;
            if (esMod10)
            {
                indexMod10 = formula.IndexOf("&Modulo10(");
                // Index 0 means the formula starts with "&Modulo10(" and has nothing before it;
                // that case returns the text exactly as written, with no evaluation and no check
                // digit.
                if (indexMod10 > 0)
                {
                    formula = formula.Substring(0, indexMod10 - 1);
                    // valorOriginal, not the shortened formula, is passed on, because
                    // AplicarMod10FormulaCompleta locates the Modulo10 call by itself.
                    return AplicarMod10FormulaCompleta(valorOriginal);
                }
                else
                    return formula;
            }

            string textoRetorno = "";
            if (formula != null)
            {
                string[] tokens = formula.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);

                // checkDigit and longitud carry state from a bare code token such as "(01)" to the
                // next object token. longitud holds the code without brackets, and checkDigit says
                // padding is pending. Both are cleared only once a width entry has actually been
                // found and used.
                bool checkDigit = false;
                string longitud = string.Empty;


                foreach (string item in tokens)
                {
                    // A token of the form "name,extra" with a non-empty second part is looked up
                    // by its first part only. A token with no comma, an empty second part or more
                    // than one comma is looked up whole. Quotes are stripped either way, so
                    // "\"ABC\"" is looked up as ABC.
                    string[] campos = item.Trim().Split(new char[] { ',' });
                    string itemAEvaluar = string.Empty;

                    if (campos.Length == 2 && campos[1] != null && campos[1].ToString() != string.Empty)
                    {
                        itemAEvaluar = campos[0].ToString().Trim();
                        if (itemAEvaluar.Contains("\""))
                        {
                            itemAEvaluar = itemAEvaluar.Replace("\"", "");
                        }
                    }
                    else
                    {

                        itemAEvaluar = item.Trim();
                        if (itemAEvaluar.Contains("\""))
                        {
                            itemAEvaluar = itemAEvaluar.Replace("\"", "");
                        }



                    }




                    // A token that names an object takes priority over every other reading, even
                    // if it also looks like a code or a Modulo10 call. If the object is not a
                    // TextObject, the token adds nothing to the result.
                    if (getVariableObject(itemAEvaluar) != null) // evaluamos con la coleccion devuelta
                    {
                        BaseObject objeto = getVariableObject(itemAEvaluar);

                        if (objeto is TextObject)
                        {
                            // Padding happens only while a code is pending. Example: after "(01)",
                            // longitud is "01"; if diccionarioDeCodificaciones["01"] held "14",
                            // text "123" would be appended as "00000000000123".
                            if (checkDigit && longitud != string.Empty)
                            {
                                if (longitud.Contains("\""))
                                {
                                    longitud = longitud.Replace("\"", "");
                                }
                                // When the exact code is not a key, its last character is replaced
                                // by 'n' and the lookup is tried again, so "3103" is looked up as
                                // "310n".
                                if (!diccionarioDeCodificaciones.ContainsKey(longitud))
                                {
                                    longitud = longitud.Substring(0, longitud.Length - 1) + "n";
                                }

                                if (diccionarioDeCodificaciones.ContainsKey(longitud))
                                {
                                    string valorCodificacion = diccionarioDeCodificaciones[longitud];
                                    // A value containing 'n' marks a width that is not fixed: the
                                    // text goes in unpadded, but the pending code is still
                                    // cleared. Otherwise the value must parse as an integer, or
                                    // Convert.ToInt32 throws. PadLeft never truncates, so text
                                    // longer than the width is kept whole.
                                    if (!valorCodificacion.Contains("n"))
                                    {
                                        int cantidad = Convert.ToInt32(valorCodificacion);

                                        textoRetorno += (objeto as TextObject).text.PadLeft(cantidad, '0');
                                        checkDigit = false;
                                        longitud = string.Empty;
                                    }
                                    else
                                    {
                                        textoRetorno += (objeto as TextObject).text;
                                        checkDigit = false;
                                        longitud = string.Empty;
                                    }
                                }
                                else
                                {
                                    // Neither form of the code is a key, so the text is appended
                                    // as is and the code stays pending for the following object
                                    // token.
                                    textoRetorno += (objeto as TextObject).text;
                                }
                            }
                            else
                            {
                                textoRetorno += (objeto as TextObject).text;
                            }
                        }
                    }
                    else if (item.Contains("Modulo10(") && !esMod10)
                    {
                        // Removing every "Modulo10", "(" and ")" leaves the bare argument.
                        // Example: "Modulo10(VAR1,x)" becomes "VAR1,x" and then "VAR1"; quotes are
                        // stripped a few lines below.
                        string itemAEvaluarVar = item.Replace("Modulo10", "");
                        itemAEvaluarVar = itemAEvaluarVar.Replace(")", "");
                        itemAEvaluarVar = itemAEvaluarVar.Replace("(", "");

                        // Any exception in this block is caught, such as text that Convert.ToInt64
                        // cannot parse or a number too large for a long. The whole token is then
                        // appended as literal text without its quotes.
                        try
                        {
                            int checkDigitValue = 0;
                            string[] camposMod10 = itemAEvaluarVar.Split(new char[] { ',' });
                            if (camposMod10.Length == 2 && camposMod10[1] != null && camposMod10[1] != string.Empty)
                            {
                                itemAEvaluarVar = camposMod10[0].ToString().Trim();
                            }
                            if (itemAEvaluarVar.Contains("\""))
                            {
                                itemAEvaluarVar = itemAEvaluarVar.Replace("\"", "");
                            }
                            if (getVariableObject(itemAEvaluarVar.Trim()) != null) // evaluamos con la coleccion devuelta
                            {
                                BaseObject objeto = getVariableObject(itemAEvaluarVar.Trim());
                                if (objeto is TextObject)
                                {
                                    // The check digit is computed from this variable's own text
                                    // alone, not from the text built so far.
                                    checkDigitValue = Modulo10(Convert.ToInt64(((TextObject)objeto).text));

                                    bool removeBracket = false;
                                    // Walks back from the end of the result to the last ')' and
                                    // drops the character just after it before the digit is
                                    // appended. Example: "(01)0123" finds ')' at index 3, removes
                                    // the '0' at index 4, becomes "(01)123" and then gets the
                                    // digit. With no ')' the result is left as it was.
                                    int textoRetornoLenght = textoRetorno.Length;

                                    while (!removeBracket)
                                    {

                                        if (textoRetornoLenght == 0)
                                        {
                                            removeBracket = true;
                                        }
                                        else if (textoRetorno[textoRetornoLenght - 1].ToString().Equals(")"))
                                        {
                                            // The character after the last code, the padding zero that
                                            // the check digit replaces, goes. A code at the end has none.
                                            if (textoRetornoLenght < textoRetorno.Length)
                                                textoRetorno = textoRetorno.Remove(textoRetornoLenght, 1);
                                            removeBracket = true;
                                        }
                                        textoRetornoLenght--;
                                    }

                                    textoRetorno += checkDigitValue.ToString();
                                }
                            }
                            else
                            {
                                // The argument named no object, so it is read as a number itself.
                                // "Modulo10(12345)" appends only the check digit of 12345, not the
                                // digits 12345.
                                checkDigitValue = Modulo10(Convert.ToInt64(itemAEvaluarVar));
                                textoRetorno += checkDigitValue.ToString();
                            }
                        }
                        catch
                        {

                            textoRetorno += item.Trim().Replace("\"", "");
                        }

                    }
                    else if (item.Trim().ToString().Contains("Right") && checkDigit && longitud != string.Empty)
                    {
                        // If neither the code nor its 'n' form is a key, the indexer below throws
                        // KeyNotFoundException, and this method does not catch it. Otherwise the
                        // token appends nothing to the result and leaves the pending code in
                        // place.
                        if (!diccionarioDeCodificaciones.ContainsKey(longitud))
                        {
                            longitud = longitud.Substring(0, longitud.Length - 1) + "n";
                        }
                        string valorCodificacion = diccionarioDeCodificaciones[longitud];
                        if (!valorCodificacion.Contains("n"))
                        {
                            int cantidad = Convert.ToInt32(valorCodificacion);

                        }
                    }
                    else if (item.Trim().ToString().Contains(")") && item.Trim().ToString().Contains("("))
                    {
                        // Splitting at ')' turns "(10)ABC" into "(10" and "ABC". The code and its
                        // trailing text are appended as "(10)ABC", and longitud becomes "(10)"
                        // without checkDigit being set, so no padding follows. A bare "(01)"
                        // leaves an empty second part and goes to the else branch.
                        string[] campos2 = item.Trim().Split(new char[] { ')' });
                        if (campos2.Length == 2 && campos2[1] != null && campos2[1] != string.Empty)
                        {
                            longitud = campos2[0] + ")";
                            textoRetorno = textoRetorno + longitud + campos2[1].ToString();
                        }
                        else
                        {
                            // A bare code sets the pending state: longitud gets the code with
                            // every bracket removed, and the token itself, brackets included, is
                            // appended to the result.
                            longitud = item.Trim().ToString().Replace(")", "");
                            longitud = longitud.Replace("(", "");
                            checkDigit = true;

                            textoRetorno += item.Trim().Replace("\"", "");
                        }
                    }
                    else
                    {
                        // Anything else counts as a literal. Quotes are removed and the rest
                        // appended, so "\"-\"" adds a dash and an unknown unquoted name adds the
                        // name itself.
                        textoRetorno += item.Trim().Replace("\"", "");
                    }


                }
                return textoRetorno;
            }
            return string.Empty;
        }

        /// <summary>
        /// Aplica el MOD10 en toda la formula que no teienes  codificacion , al finalizar lo evaluamos para saber la si aplica a la formula completa
        /// </summary>
        /// <param name="formula"></param>
        /// <returns></returns>
        public string AplicarMod10FormulaCompleta(string formula)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string textoRetorno = "";

            // Only the text after the first "&Modulo10(" is evaluated, and anything before it is
            // left out of the result. Example: "A&Modulo10(B&C)" evaluates "B&C". TrimEnd removes
            // every trailing ')', so an argument that ends in a bracket, such as a code, loses
            // that bracket as well.
            int indexMod10 = formula.IndexOf("&Modulo10(");
            // A formula without the call, or one that starts with it, is returned unchanged, with
            // no check digit.
            if (indexMod10 > 0)
            {
                string checkDigitFormula = formula.Substring(indexMod10, formula.Length - indexMod10);
                checkDigitFormula = checkDigitFormula.Replace("&Modulo10(", "").TrimEnd(new char[] { ')' });

                if (checkDigitFormula != null)
                {
                    // The token loop follows InterpretarFormula, except that Modulo10 and "Right"
                    // tokens get no handling of their own and are treated as codes or literals.
                    string[] tokens = checkDigitFormula.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);

                    bool checkDigit = false;
                    string longitud = string.Empty;


                    foreach (string item in tokens)
                    {
                        string[] campos = item.Trim().Split(new char[] { ',' });
                        string itemAEvaluar = string.Empty;

                        if (campos.Length == 2 && campos[1] != null && campos[1].ToString() != string.Empty)
                        {
                            itemAEvaluar = campos[0].ToString().Trim();
                            if (itemAEvaluar.Contains("\""))
                            {
                                itemAEvaluar = itemAEvaluar.Replace("\"", "");
                            }
                        }
                        else
                        {

                            itemAEvaluar = item.Trim();
                            if (itemAEvaluar.Contains("\""))
                            {
                                itemAEvaluar = itemAEvaluar.Replace("\"", "");
                            }
                        }




                        if (getVariableObject(itemAEvaluar) != null) // evaluamos con la coleccion devuelta
                        {
                            BaseObject objeto = getVariableObject(itemAEvaluar);

                            if (objeto is TextObject)
                            {
                                // Same padding rule as in InterpretarFormula: the width for the
                                // pending code, also tried with its last character as 'n',
                                // left-pads the text with zeros.
                                if (checkDigit && longitud != string.Empty)
                                {
                                    if (longitud.Contains("\""))
                                    {
                                        longitud = longitud.Replace("\"", "");
                                    }

                                    if (!diccionarioDeCodificaciones.ContainsKey(longitud))
                                    {
                                        longitud = longitud.Substring(0, longitud.Length - 1) + "n";
                                    }

                                    if (diccionarioDeCodificaciones.ContainsKey(longitud))
                                    {
                                        string valorCodificacion = diccionarioDeCodificaciones[longitud];
                                        if (!valorCodificacion.Contains("n"))
                                        {
                                            int cantidad = Convert.ToInt32(valorCodificacion);

                                            textoRetorno += (objeto as TextObject).text.PadLeft(cantidad, '0');
                                            checkDigit = false;
                                            longitud = string.Empty;
                                        }
                                        else
                                        {
                                            textoRetorno += (objeto as TextObject).text;
                                            checkDigit = false;
                                            longitud = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        textoRetorno += (objeto as TextObject).text;
                                    }
                                }
                                else
                                {
                                    textoRetorno += (objeto as TextObject).text;
                                }
                            }
                        }
                        else if (item.Trim().ToString().Contains(")") && item.Trim().ToString().Contains("("))
                        {
                            // Both kinds of code token copy their brackets into the result, so any
                            // code in the argument leaves a ')' behind and the numeric test below
                            // skips the check digit.
                            string[] campos2 = item.Trim().Split(new char[] { ')' });
                            if (campos2.Length == 2 && campos2[1] != null && campos2[1] != string.Empty)
                            {
                                longitud = campos2[0] + ")";
                                textoRetorno = textoRetorno + longitud + campos2[1].ToString();
                            }
                            else
                            {
                                longitud = item.Trim().ToString().Replace(")", "");
                                longitud = longitud.Replace("(", "");
                                checkDigit = true;

                                textoRetorno += item.Trim().Replace("\"", "");
                            }
                        }
                        else
                        {
                            textoRetorno += item.Trim().Replace("\"", "");
                        }
                    }

                }
            }
            else
            {
                return formula;
            }

            // Any letter or parenthesis left in the result skips the check digit, and only a
            // warning is logged. All() is also true for an empty string, so empty text, like
            // text that does not fit in a long, also skips the check digit.
            long valorNumerico;
            if (textoRetorno.All(c => char.IsNumber(c)) && long.TryParse(textoRetorno, out valorNumerico))
            {
                // Example: a result of "12345" becomes "12345" followed by the single digit
                // Modulo10 returns for 12345.
                int checkDigitValue = Modulo10(valorNumerico);

                textoRetorno += checkDigitValue.ToString();
            }
            else
            {
                Log.Warn("Warning: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + Environment.NewLine + Traductor("Frm_Formula_Mod10Disabled"));
            }
            return textoRetorno;
        }

        /// <summary>
        /// Interpretame la formula GS1 
        /// </summary>
       
        public BarcodeFormulaAplink interPretarFormulaGS1(BarcodeFormulaAplink obj)
        {
            // Fills the values of a GS1 barcode formula. Each entry of dicformulaCreadaGS1 pairs a
            // bracketed code key with the name of the object whose text fills it. The value for
            // each key is written back into diccodigoMasterGS1 under the same key, and the width
            // used goes into diclongitudDeLasVariables. So obj is both input and output, and the
            // same instance is returned.
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string codigoFuncion = string.Empty;
            try
            {
                foreach (KeyValuePair<string, string> item in obj.dicformulaCreadaGS1)
                {
                    string nombre = item.Value;
                    // A name that finds no object, or finds one that is not a TextObject, is used
                    // as the value itself.
                    BaseObject objeto = getVariableObject(nombre);
                    string valor = string.Empty;
                    if (objeto is TextObject)
                    {

                        // Date objects are rewritten as yyMMdd. Text that Convert.ToDateTime
                        // cannot parse is used unchanged.
                        if (objeto is TextDateTimeAplink)
                        {
                            try
                            {
                                
                                    if (objeto != null)
                                {
                                    valor = Convert.ToDateTime(((TextObject)objeto).text).ToString("yyMMdd");
                                }
                                else
                                {
                                    valor = nombre;
                                }
                            }
                            catch
                            {
                                if (objeto != null)
                                {
                                    valor = ((TextObject)objeto).text;
                                }
                                else
                                {
                                    valor = nombre;
                                }
                              
                            }
                        }
                        else
                        {
                            if (objeto is TextCounterAplink)
                            {
                                try
                                {
                                   

                                        // A counter's minimum digit count is recorded as this
                                        // key's width first; for a fixed-width code the dictionary
                                        // width below overwrites it. An exception in this block is
                                        // swallowed and leaves valor empty.
                                        obj.diclongitudDeLasVariables[item.Key] = ((TextCounterAplink)objeto).CounterMinimumDigits;

                                    if (objeto != null)
                                    {
                                        valor = ((TextObject)objeto).text;
                                    }
                                    else
                                    {
                                        valor = nombre;
                                    }

                                }
                                catch
                                {

                                }
                            }
                            else
                            {
                                valor = ((TextObject)objeto).text;
                            }
                        }
                    }
                    else
                    {
                        valor = nombre;
                    }

                    string itemAEvaluar = item.Key.ToString().Replace(")", "");
                    itemAEvaluar = itemAEvaluar.ToString().Replace("(", "");
                    // The key without brackets must exist in diccionarioDeCodificaciones. A
                    // missing key throws, and the outer catch then returns obj with the earlier
                    // entries already rewritten and the later ones untouched.
                    string valorCodificacion = diccionarioDeCodificaciones[itemAEvaluar];
                    string codificacion = string.Empty;


                    // Fixed width: when diccheckDigitsEnIA marks the bracketed code as true, the
                    // value's check digit is appended first and the whole is padded after.
                    // Example: width "14" and value "123" give "123" plus its digit, left-padded
                    // to 14 characters. A value that is not a whole number makes Convert.ToInt64
                    // throw into the outer catch.
                    if (!valorCodificacion.Contains("n"))
                    {
                        if (obj.diccheckDigitsEnIA != null)
                        {
                            if (obj.diccheckDigitsEnIA.ContainsKey("(" + itemAEvaluar + ")") && obj.diccheckDigitsEnIA["(" + itemAEvaluar + ")"])
                            {
                                valor = valor + Modulo10(Convert.ToInt64(valor));
                            }
                        }

                        // diccodigoMasterGS1 must already hold the key, or the lookup throws; its
                        // old entry is replaced at the end of the loop body.
                        codificacion = obj.diccodigoMasterGS1[item.Key];
                        
                        valor = valor.PadLeft(Convert.ToInt32(valorCodificacion), '0');
                        obj.diclongitudDeLasVariables[item.Key] = Convert.ToInt32(valorCodificacion);
                    }
                    else
                    {
                        codificacion = obj.diccodigoMasterGS1[item.Key];

                        // Variable width: the object's raw text replaces valor, so a date is not
                        // reformatted to yyMMdd here. A name with no object keeps the name as its
                        // value.
                        if (objeto != null)
                        {
                            valor = ((TextObject)objeto).text;
                        }
                      
                    }


                    // This write is the method's output for the key. diccodigoMasterGS1 is not the
                    // dictionary being enumerated, so changing it inside the loop is allowed.
                    obj.diccodigoMasterGS1[item.Key] = valor;
                    

                    codigoFuncion = string.Empty;
                }

                return obj;
            }
            catch
            {
                // Any failure stops the loop, and obj is returned partly updated; the caller gets
                // no sign of the error.
                return obj;
            }
        }

        /// <summary>
        /// Evaluates either a formula object or a formula string. If a TextFormulaAplink's Name
        /// equals the argument, that object's FormulaValue is evaluated; otherwise the argument is
        /// treated as the formula itself. The tokens follow InterpretarFormula's rules, but there
        /// is no whole-formula Modulo10 path: each Modulo10 token gets its own check digit.
        /// </summary>
        public string InterpretarFormulaEvnoria(string formula)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            // Only the first matching formula object is used, and it is matched by Name, not by
            // FormulaName.
            for (int i = 0; i < ColeccionDeObjetos.getObjectCollection().Count; i++)
            {
                if (ColeccionDeObjetos.getObjectCollection()[i].Name.Equals(formula) && ColeccionDeObjetos.getObjectCollection()[i] is TextFormulaAplink)
                {
                    formula = ((TextFormulaAplink)ColeccionDeObjetos.getObjectCollection()[i]).FormulaValue;
                    break;
                }
            }
            // A null argument, or a matched object whose FormulaValue is null, gives an empty
            // string.
            if (formula != null)
            {
                string textoRetorno = "";
                string[] tokens = formula.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries);

                bool checkDigit = false;
                string longitud = string.Empty;


                foreach (string item in tokens)
                {
                    string[] campos = item.Trim().Split(new char[] { ',' });
                    string itemAEvaluar = string.Empty;

                    if (campos.Length == 2 && campos[1] != null && campos[1].ToString() != string.Empty)
                    {
                        itemAEvaluar = campos[0].ToString().Trim();
                        if (itemAEvaluar.Contains("\""))
                        {
                            itemAEvaluar = itemAEvaluar.Replace("\"", "");
                        }
                    }
                    else
                    {

                        itemAEvaluar = item.Trim();
                        if (itemAEvaluar.Contains("\""))
                        {
                            itemAEvaluar = itemAEvaluar.Replace("\"", "");
                        }



                    }




                    if (this.getVariableObject(itemAEvaluar) != null) // evaluamos con la coleccion devuelta
                    {
                        BaseObject objeto = this.getVariableObject(itemAEvaluar);


                        if (objeto is TextObject)
                        {


                            if (checkDigit && longitud != string.Empty)
                            {
                                if (longitud.Contains("\""))
                                {
                                    longitud = longitud.Replace("\"", "");
                                }

                                if (!diccionarioDeCodificaciones.ContainsKey(longitud))
                                {
                                    longitud = longitud.Substring(0, longitud.Length - 1) + "n";
                                }

                                if (diccionarioDeCodificaciones.ContainsKey(longitud))
                                {
                                    string valorCodificacion = diccionarioDeCodificaciones[longitud];
                                    if (!valorCodificacion.Contains("n"))
                                    {
                                        int cantidad = Convert.ToInt32(valorCodificacion);

                                        textoRetorno += (objeto as TextObject).text.PadLeft(cantidad, '0');
                                        checkDigit = false;
                                        longitud = string.Empty;
                                    }
                                    else
                                    {
                                        textoRetorno += (objeto as TextObject).text;
                                        checkDigit = false;
                                        longitud = string.Empty;
                                    }
                                }
                                else
                                {
                                    textoRetorno += (objeto as TextObject).text;
                                }
                            }
                            else
                            {
                                textoRetorno += (objeto as TextObject).text;
                            }
                        }
                    }
                    else if (item.Contains("Modulo10"))
                    {
                        string itemAEvaluarVar = item.Replace("Modulo10", "");
                        itemAEvaluarVar = itemAEvaluarVar.Replace(")", "");
                        itemAEvaluarVar = itemAEvaluarVar.Replace("(", "");

                        try
                        {
                            int checkDigitValue = 0;
                            string[] camposMod10 = itemAEvaluarVar.Split(new char[] { ',' });
                            if (camposMod10.Length == 2 && camposMod10[1] != null && camposMod10[1] != string.Empty)
                            {
                                itemAEvaluarVar = camposMod10[0].ToString().Trim();
                            }
                            if (itemAEvaluarVar.Contains("\""))
                            {
                                itemAEvaluarVar = itemAEvaluarVar.Replace("\"", "");
                            }
                            if (this.getVariableObject(itemAEvaluarVar.Trim()) != null) // evaluamos con la coleccion devuelta
                            {
                                BaseObject objeto = this.getVariableObject(itemAEvaluarVar.Trim());
                                if (objeto is TextObject)
                                {
                                    checkDigitValue = Modulo10(Convert.ToInt64(((TextObject)objeto).text));
                                    bool removeBracket = false;
                                    // Same bracket walk as in InterpretarFormula: the character
                                    // after the last ')' in the result is dropped before the digit
                                    // is appended.
                                    int textoRetornoLenght = textoRetorno.Length;

                                    while (!removeBracket)
                                    {

                                        if (textoRetornoLenght == 0)
                                        {
                                            removeBracket = true;
                                        }
                                        else if (textoRetorno[textoRetornoLenght - 1].ToString().Equals(")"))
                                        {
                                            // The character after the last code, the padding zero that
                                            // the check digit replaces, goes. A code at the end has none.
                                            if (textoRetornoLenght < textoRetorno.Length)
                                                textoRetorno = textoRetorno.Remove(textoRetornoLenght, 1);
                                            removeBracket = true;
                                        }
                                        textoRetornoLenght--;
                                    }
                                    textoRetorno += checkDigitValue.ToString();
                                }
                            }
                            else
                            {
                                checkDigitValue = Modulo10(Convert.ToInt64(itemAEvaluarVar));
                                textoRetorno += checkDigitValue.ToString();
                            }
                        }
                        catch
                        {

                            textoRetorno += item.Trim().Replace("\"", "");
                        }

                    }
                    else if (item.Trim().ToString().Contains("Right") && checkDigit && longitud != string.Empty)
                    {
                        // As in InterpretarFormula, the token appends nothing to the result. A
                        // code missing in both its plain and 'n' forms throws
                        // KeyNotFoundException.
                        if (!diccionarioDeCodificaciones.ContainsKey(longitud))
                        {
                            longitud = longitud.Substring(0, longitud.Length - 1) + "n";
                        }
                        string valorCodificacion = diccionarioDeCodificaciones[longitud];
                        if (!valorCodificacion.Contains("n"))
                        {
                            int cantidad = Convert.ToInt32(valorCodificacion);

                        }
                    }
                    else if (item.Trim().ToString().Contains(")") && item.Trim().ToString().Contains("("))
                    {
                        // Bracket tokens follow the same two cases as in InterpretarFormula: a
                        // code with trailing text is copied as is, and a bare code becomes the
                        // pending one.
                        string[] campos2 = item.Trim().Split(new char[] { ')' });
                        if (campos2.Length == 2 && campos2[1] != null && campos2[1] != string.Empty)
                        {
                            longitud = campos2[0] + ")";
                            textoRetorno = textoRetorno + longitud + campos2[1].ToString();
                        }
                        else
                        {
                            longitud = item.Trim().ToString().Replace(")", "");
                            longitud = longitud.Replace("(", "");
                            checkDigit = true;

                            textoRetorno += item.Trim().Replace("\"", "");
                        }

                    }
                    else
                    {
                        textoRetorno += item.Trim().Replace("\"", "");
                    }

                }
                return textoRetorno;
            }
            return string.Empty;
        }

        /// <summary>
        /// Evaluamos la formula y devolvemos su valor en string
        /// </summary>
        /// <param name="formula"></param>
        /// <returns></returns>
        public string valorDeUnaFormula(TextFormulaAplink formula)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string valor = string.Empty;

            string validarmod10Formula = string.Empty;
            string formulaGenerada = string.Empty;
            string ultimaParteFormula = string.Empty;

            string formulaOriginal = formula.FormulaValue;
            // A formula with "&Modulo10(" is split there. ultimaParteFormula keeps the call
            // without its '&', and FormulaValue holds only the part before the call while the
            // object list is built; it is restored at the end. Example: "A&\"-\"&Modulo10(B)"
            // gives the prefix "A&\"-\"" and the tail "Modulo10(B)".
            bool esMod10 = formulaOriginal.Contains("&Modulo10(");
            if (esMod10)
            {
                int index3 = formulaOriginal.IndexOf("&Modulo10(");
                ultimaParteFormula = formulaOriginal.Substring(index3 + 1, formulaOriginal.Length - 1 - index3);

                validarmod10Formula = formulaOriginal.Substring(0, index3);

                formula.FormulaValue = validarmod10Formula;

            }

            // listaDeObjetos caches the parsed formula on the formula object and is rebuilt only
            // when it is null or empty. Later calls reuse the same objects and read their current
            // text, so a changed FormulaValue is not parsed again while the list has entries.
            if (formula.listaDeObjetos == null || formula.listaDeObjetos.Count == 0)
            {
                formula.listaDeObjetos = new List<object>();

                string[] partesObjetos;

                // This split keeps empty parts. A part with a quote character is stored as a
                // string; any other part is matched against the collection.
                partesObjetos = formula.FormulaValue.Split('&');

                for (int i = 0; i < partesObjetos.Length; i++)
                {
                    // Every object whose text (TextLiteralAplink) or NombreVariable (counters,
                    // variables, dates) equals the part is added, so one part can add several
                    // objects or none. An unquoted part that matches nothing is dropped rather
                    // than kept as literal text.
                    if (!partesObjetos[i].ToString().Contains("\""))
                    {
                        for (int j = 0; j < this.getColeccionDeObjetos().getObjectCollection().Count; j++)
                        {
                            if (this.getColeccionDeObjetos().getObjectCollection()[j] is TextLiteralAplink)
                            {
                                if (((TextLiteralAplink)this.getColeccionDeObjetos().getObjectCollection()[j]).text.Equals(partesObjetos[i]))
                                {
                                    formula.listaDeObjetos.Add(this.getColeccionDeObjetos().getObjectCollection()[j]);
                                }
                            }
                            else if (this.getColeccionDeObjetos().getObjectCollection()[j] is TextCounterAplink)
                            {
                                if (((TextCounterAplink)this.getColeccionDeObjetos().getObjectCollection()[j]).NombreVariable.Equals(partesObjetos[i]))
                                {
                                    formula.listaDeObjetos.Add(this.getColeccionDeObjetos().getObjectCollection()[j]);
                                }
                            }
                            else if (this.getColeccionDeObjetos().getObjectCollection()[j] is TextVariableAplink)
                            {
                                if (((TextVariableAplink)this.getColeccionDeObjetos().getObjectCollection()[j]).NombreVariable.Equals(partesObjetos[i]))
                                {
                                    formula.listaDeObjetos.Add(this.getColeccionDeObjetos().getObjectCollection()[j]);
                                }
                            }
                            else if (this.getColeccionDeObjetos().getObjectCollection()[j] is TextDateTimeAplink)
                            {
                                if (((TextDateTimeAplink)this.getColeccionDeObjetos().getObjectCollection()[j]).NombreVariable.Equals(partesObjetos[i]))
                                {
                                    formula.listaDeObjetos.Add(this.getColeccionDeObjetos().getObjectCollection()[j]);
                                }
                            }
                        }
                    }
                    else
                    {
                        formula.listaDeObjetos.Add(partesObjetos[i].ToString());
                    }
                }

                // The Modulo10 tail is stored as a plain string at the end of the cache.
                if (esMod10)
                {
                    formula.listaDeObjetos.Add(ultimaParteFormula);
                }
            }

            // Strings add themselves with quotes removed, each object adds its current text, and
            // items of any other type add nothing.
            foreach (object item in formula.listaDeObjetos)
            {
                if (item is string)
                {
                    string itemFormat = item.ToString().Replace("\"", "");
                    valor += itemFormat;
                }
                else if (item is TextLiteralAplink)
                {
                    valor += ((TextLiteralAplink)item).text;
                }
                else if (item is TextCounterAplink)
                {
                    valor += ((TextCounterAplink)item).text;
                }
                else if (item is TextVariableAplink)
                {
                    valor += ((TextVariableAplink)item).text;
                }
                else if (item is TextDateTimeAplink)
                {
                    valor += ((TextDateTimeAplink)item).text;
                }

            }

            // For a Modulo10 formula the concatenated valor is not returned. FormulaValue is put
            // back first, then the full original text goes to AplicarMod10FormulaCompleta, which
            // evaluates only the call's argument.
            if (esMod10)
            {
                formula.FormulaValue = formulaOriginal;


                formulaGenerada = AplicarMod10FormulaCompleta(formulaOriginal);

                return formulaGenerada;
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return valor;
        }


        

      

      
        /// <summary>
        /// Writes valor into every matching object in the collection, not just the first.
        /// Variables, counters and dates are matched by NombreVariable, formulas by FormulaName.
        /// Always returns an empty string.
        /// </summary>
        public string SetvalorDeUnObjetoVariable(string name, string valor)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            for (int i = 0; i < this.ColeccionDeObjetos.getObjectCollection().Count; i++)
            {
                if (this.ColeccionDeObjetos.getObjectCollection()[i] is TextVariableAplink)
                {
                    if (((TextVariableAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).NombreVariable.Equals(name))
                    {
                        ((TextVariableAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).ValueVariable = valor;
                        ((TextVariableAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).text = valor;

                        
                    }
                }
                else if (this.ColeccionDeObjetos.getObjectCollection()[i] is TextCounterAplink)
                {
                    // A counter needs valor to be a whole number, or Convert.ToInt32 throws out of
                    // this method after the earlier objects have already been written. Its minimum
                    // digit count becomes the length of valor, so "007" keeps three digits.
                    if (((TextCounterAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).NombreVariable.Equals(name))
                    {
                        ((TextCounterAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).CounterValue = Convert.ToInt32(valor);
                        ((TextCounterAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).CounterMinimumDigits = valor.Length;
                        ((TextCounterAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).text = valor;


                    }
                }
                else if (this.ColeccionDeObjetos.getObjectCollection()[i] is TextDateTimeAplink)
                {
                    if (((TextDateTimeAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).NombreVariable.Equals(name))
                    {
                        ((TextDateTimeAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).text = valor.ToString();
                    }
                }
                else if (this.ColeccionDeObjetos.getObjectCollection()[i] is TextFormulaAplink)
                {
                    if (((TextFormulaAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).FormulaName.Equals(name))
                    {
                        ((TextFormulaAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).text = valor;
                    }
                }
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return string.Empty;
        }

        /// <summary>
        /// Looks name up across the whole collection, and the last match in collection order
        /// decides. A literal whose text equals name, or a variable, counter or date whose
        /// NombreVariable equals name, yields name itself. Only a TextFormulaAplink matched by
        /// FormulaName yields other text, its FormulaValue. With no match, or an empty result, name
        /// is returned.
        /// </summary>
        public string valorDeUnObjetoVariable(string name)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string valor = string.Empty;
            for (int i = 0; i < this.ColeccionDeObjetos.getObjectCollection().Count; i++)
            {
                if (this.ColeccionDeObjetos.getObjectCollection()[i] is TextLiteralAplink)
                {
                    if (((TextLiteralAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).text.Equals(name))
                    {
                        valor = ((TextLiteralAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).text;
                    }
                }
                else if (this.ColeccionDeObjetos.getObjectCollection()[i] is TextVariableAplink)
                {
                    if (((TextVariableAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).NombreVariable.Equals(name))
                    {
                        valor = ((TextVariableAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).NombreVariable.ToString();
                    }
                }
                else if (this.ColeccionDeObjetos.getObjectCollection()[i] is TextCounterAplink)
                {
                    if (((TextCounterAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).NombreVariable.Equals(name))
                    {
                        valor = ((TextCounterAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).NombreVariable.ToString();
                    }
                }
                else if (this.ColeccionDeObjetos.getObjectCollection()[i] is TextDateTimeAplink)
                {
                    if (((TextDateTimeAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).NombreVariable.Equals(name))
                    {
                        valor = ((TextDateTimeAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).NombreVariable.ToString();
                    }
                }
                else if (this.ColeccionDeObjetos.getObjectCollection()[i] is TextFormulaAplink)
                {
                    if (((TextFormulaAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).FormulaName.Equals(name))
                    {
                        valor = ((TextFormulaAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).FormulaValue;
                    }
                }

            }


            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (valor == null || valor == string.Empty)
            {
                valor = name;
            }

            return valor;
        }

        /// <summary>
        /// Returns the FormulaValue of the first TextFormulaAplink whose FormulaName equals
        /// nombreFormula. If a BarcodeFormulaAplink with that FormulaName comes first, the name
        /// goes to valorDeUnObjetoVariable, which returns the FormulaValue of a text formula with
        /// the same FormulaName, or the name. Objects with a null FormulaName are skipped.
        /// </summary>
        public string textoDeLaFormulaPorNombreFormula(string nombreFormula)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string valor = string.Empty;
            for (int i = 0; i < this.ColeccionDeObjetos.getObjectCollection().Count; i++)
            {
                if (this.ColeccionDeObjetos.getObjectCollection()[i] is TextFormulaAplink)
                {
                    if (((TextFormulaAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).FormulaName != null)
                    {
                        if (((TextFormulaAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).FormulaName.Equals(nombreFormula))
                        {
                            // A match returns at once, so a text formula with an empty
                            // FormulaValue gives the empty string rather than the name.
                            valor = ((TextFormulaAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).FormulaValue;
                            return valor;
                        }
                    }

                }
                else if (this.ColeccionDeObjetos.getObjectCollection()[i] is BarcodeFormulaAplink)
                {
                    if (((BarcodeFormulaAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).FormulaName != null)
                    {
                        if (((BarcodeFormulaAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).FormulaName.Equals(nombreFormula))
                        {
                            valor = valorDeUnObjetoVariable(((BarcodeFormulaAplink)this.ColeccionDeObjetos.getObjectCollection()[i]).FormulaName);
                            return valor;
                        }
                    }
                }

            }

            // Only reached when nothing matched, so the name itself comes back.
            if (valor == string.Empty)
            {
                valor = nombreFormula;
            }



            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return valor;
        }

        /// <summary>
        /// Searches the objects that CargarUbf loads from rutaFormato, not ColeccionDeObjetos.
        /// Among them it looks for TextVariableAplink objects whose Name equals nombreFormula and
        /// returns the text of the last one. Variables with a null NombreVariable are skipped. A
        /// null or empty path, or no match, returns nombreFormula.
        /// </summary>
        public string textoDeLaFormulaPorNombreFormulaEvnoria(string nombreFormula, string rutaFormato)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            string valor = string.Empty;

            if (rutaFormato != null && rutaFormato != string.Empty)
            {
                double currX;
                double currY;
                List<BaseObject> loadedObjects = this.CargarUbf(rutaFormato, out currX, out currY, MachineTypes.Aplink);                

                // The search runs over the reordered list, and a later match overwrites an earlier
                // one.
                List<BaseObject> objetosOrdenados = this.ReordenarListaUltimoLasFormulas(loadedObjects);
                for (int i = 0; i < objetosOrdenados.Count; i++)
                {
                    if (objetosOrdenados[i] is TextVariableAplink)
                    {
                        if (((TextVariableAplink)objetosOrdenados[i]).NombreVariable != null)
                        {
                            if (((TextVariableAplink)objetosOrdenados[i]).Name.Equals(nombreFormula))
                            {
                                valor = ((TextVariableAplink)objetosOrdenados[i]).text;
                            }
                        }
                    }

                }

                // An empty text on a matched variable also falls back to nombreFormula.
                if (valor == string.Empty)
                {
                    valor = nombreFormula;
                }
            }
            if (valor == string.Empty)
            {
                valor = nombreFormula;
            }
            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);
            return valor;
        }
    }
}

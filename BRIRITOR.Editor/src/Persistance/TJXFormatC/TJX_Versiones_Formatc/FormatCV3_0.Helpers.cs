/*
 * Helpers for FormatCV3_0 that write a format.c file line by line into mydocpath and turn label
 * objects into C source text. GuardarEnArchivo owns the file: its first call in a run, tracked by
 * the guardando field, replaces any existing format.c, and later calls append, while LineaEscrita
 * keeps a copy of every line written. calcularTextoDeUnbarcode turns a barcode's '&' formula into
 * C lines that build a string, relying on crearFormatoFechas and its token dictionary to convert
 * date formats into % specifiers. ComprobarSiHayParteDinamica and cambiarTipoDeCodigo both switch
 * Auto barcodes whose symbology is neither DataMatrix nor QR Code to Fijo, so they change the
 * objects they inspect. The unit and text measuring helpers work in whole millimetres, with text
 * measured at 180 dpi.
 */
using System.CodeDom;
using System.Diagnostics.SymbolStore;
using System.Collections;
using System;
using BRIRITOR.Editor;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.ComponentModel;
using System.Runtime.Remoting.Lifetime;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Compression;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Persistance;
using BRIRITOR.Editor.Domain;
using BRIRITOR.TJX.Control;
using BRIRITOR.Util;
using Neodynamic.WinControls.BarcodeProfessional;
using System.Collections.Generic;
using log4net;

namespace BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc
{
    public partial class FormatCV3_0 : ITJX_ControlFormatc
    {
        /// <summary>
        /// Static logger named "DesignerLog", shared by every instance of the class.
        /// </summary>
        static readonly ILog Log = LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Obtiene la ruta de fichero de formato C generado
        /// </summary>
        /// <returns>Devuelve una cadena con la ruta del fichero generado</returns>
        public string devolverRutaFichero()
        {
            // Returns the full path only when format.c already exists in mydocpath; otherwise
            // String.Empty, so callers test for an empty string rather than null.
            if (File.Exists(Path.Combine(mydocpath, "format.c"))) { 

                return Path.Combine(mydocpath, "format.c");
            }
            return String.Empty;
        }
        /// <summary>
        /// Guarda una línea en el fichero de formato C
        /// </summary>
        /// <param name="linea">Línea a guardar</param>
        private void GuardarEnArchivo(string linea)
        {
            // Lines starting with "//" are dropped entirely: they are neither written to the file
            // nor added to LineaEscrita.
            if (!linea.StartsWith("//"))
            {
                // While guardando is false the next line starts a fresh file, so content left from
                // an earlier run is removed before anything is written.
                if (!guardando)
                {
                    if (File.Exists(Path.Combine(mydocpath, "format.c")))
                    {
                        File.Delete(Path.Combine(mydocpath, "format.c"));
                    }

                        // The writer is kept in the fichero field but closed after every line, so
                        // no handle stays open between calls.
                        fichero = File.CreateText(Path.Combine(mydocpath, "format.c"));
                    fichero.WriteLine(linea);

                    LineaEscrita.Add(linea);
                    fichero.Close();
                    // Setting the flag after the first line is written sends every later call to
                    // the append branch.
                    guardando = true;
                }
                else
                {

                        // Each later line reopens the file in append mode, writes and closes it
                        // again, so the file on disk is complete after every call.
                        fichero = File.AppendText(Path.Combine(mydocpath, "format.c"));

                    fichero.WriteLine(linea);
                    LineaEscrita.Add(linea);
                    fichero.Close();

                }
            }
        }
        /// <summary>
        /// Función que comprueba si en un diseño hay parte dinámica
        /// </summary>
        /// <param name="ctrl">Control principal</param>
        /// <param name="col">En caso de que se requiera realizar una comprobación en una colección que no sea la del control principal esta colección</param>
        /// <returns>Devuelve true si hay parte dinámica, false en caso contrario</returns>
        private bool ComprobarSiHayParteDinamica(ctrlPrincipal ctrl, List<BaseObject> col = null)
        {
            // Dynamic cases return true as soon as they are found; reaching the end returns this
            // false, which is also the result for an empty collection.
            bool existePartedinamica = false;

            // With no col argument the shared coleccion is scanned; otherwise the caller's list is
            // scanned with the same rules.
            if (col == null)
            {
                for (int i = 0; i < coleccion.Count; i++)
                {
                    var obj = coleccion[i];
                    // Counters, variable texts and date texts always make the design dynamic,
                    // whatever their other settings.
                    if (coleccion[i] is TextCounterAplink)
                    {
                        return true;
                    }
                    else if (coleccion[i] is TextVariableAplink)
                    {
                        return true;
                    }
                    else if (coleccion[i] is TextDateTimeAplink)
                    {
                        return true;
                    }
                    else if (coleccion[i] is BarcodeFormulaAplink)
                    {
                        // Only objects that are both BarcodeFormulaAplink and iBarcodeObject are
                        // checked; other barcodes never make the design dynamic here.
                        if (coleccion[i] is iBarcodeObject)
                        {
                            BarcodeFormulaAplink BarcodeF = (BarcodeFormulaAplink)coleccion[i];
                            // This check changes the object: an Auto barcode of any symbology
                            // other than DataMatrix or QR Code is set to Fijo and the scan moves
                            // on, so only Auto DataMatrix or QR Code barcodes count as dynamic.
                            if (BarcodeF.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Auto)
                            {
                                if (BarcodeF.Symbology != Symbology.DataMatrix && BarcodeF.Symbology != Symbology.QRCode)
                                {
                                    BarcodeF.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                                }
                            }
                            if (BarcodeF.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Auto)
                            {
                                return true;
                            }
                        }
                    }

                }
            }
            else
            {


                // Same rules as the branch above, including the switch of Auto barcodes to Fijo,
                // applied to the caller's list instead of coleccion.
                for (int i = 0; i < col.Count; i++)
                {
                    var obj = col[i];
                    if (col[i] is TextCounterAplink)
                    {
                        return true;
                    }
                    else if (col[i] is TextVariableAplink)
                    {
                        return true;
                    }
                    else if (col[i] is TextDateTimeAplink)
                    {
                        return true;
                    }
                    else if (col[i] is BarcodeFormulaAplink)
                    {
                        if (col[i] is iBarcodeObject)
                        {
                            BarcodeFormulaAplink BarcodeF = (BarcodeFormulaAplink)col[i];
                            if (BarcodeF.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Auto)
                            {
                                if (BarcodeF.Symbology != Symbology.DataMatrix && BarcodeF.Symbology != Symbology.QRCode)
                                {
                                    BarcodeF.tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                                }
                            }
                            if (BarcodeF.tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Auto)
                            {
                                return true;
                            }
                        }
                    }

                }
            }
            return existePartedinamica;


        }

        /// <summary>
        /// Millimetres to pixels at the given dpi, rounded by Convert.ToInt32 to the nearest
        /// integer with ties to even; 25.4 mm at 180 dpi gives 180.
        /// </summary>
        private int PasarDeMilimetrosAPixels(double milimetros, int dpis)
        {
            return Convert.ToInt32(milimetros / 25.4 * dpis);
        }

        /// <summary>
        /// Inverse of the conversion above, also rounded to a whole number: 100 px at 180 dpi is
        /// 14.11 mm and returns 14. A dpis of zero gives infinity or NaN, which Convert.ToInt32
        /// rejects with an OverflowException.
        /// </summary>
        private int PasarDePxelesAMilimetros(double pixeles, int dpis)
        {
            return Convert.ToInt32(pixeles * 25.4 / dpis);
        }
        /// <summary>
        /// Se le envía un texto object y este devuelve el tamaño textual siendo en la posicion 0 el tamaño textual horizontal y en 1 el textual vertical
        /// </summary>
        /// <param name="obj">Recibe un TextObject</param>
        /// <returns>Devuelve un string[] con el tamaño textual</returns>
        private string[] getMedidaDeUnaFuente(TextObject obj)
        {
            string[] dev = new string[] { "0", "0" };
            bool negrita = false;
            bool cursiva = false;
            bool subrayado = false;
            // Each style flag counts only when its string is "yes" in any letter case; null or any
            // other value leaves that style off.
            if (obj.negrita != null && obj.negrita.ToLower().Equals("yes"))
            {
                negrita = true;
            }
            if (obj.subrayado != null && obj.subrayado.ToLower().Equals("yes"))
            {
                subrayado = true;
            }
            if (obj.cursiva != null && obj.cursiva.ToLower().Equals("yes"))
            {
                cursiva = true;
            }
            // The flags are combined with bitwise OR, so bold and italic together give
            // FontStyle.Bold | FontStyle.Italic.
            FontStyle fs = FontStyle.Regular;
            if (negrita)
            {
                fs = fs | FontStyle.Bold;
            }
            if (cursiva)
            {
                fs = fs | FontStyle.Italic;
            }
            if (subrayado)
            {
                fs = fs | FontStyle.Underline;
            }



            // The size in tamano is scaled by two fixed factors and used in pixel units; a tamano
            // of 10 gives a font of about 14.2 px.
            Font fuentecalculos = new Font(obj.fuente, Convert.ToSingle(obj.tamano * 0.35277777910232544 * 4.0255906116394076), fs, GraphicsUnit.Pixel);

            SizeF tam;

            // g is a field created once from a 1000 by 1000 bitmap and reused by every later call.
            if (g == null)
            {
                Bitmap imagen = new Bitmap(1000, 1000);
                g = Graphics.FromImage(imagen);
            }


            // Only the measured size is kept, so the font is disposed right after measuring.
            tam = g.MeasureString(obj.text, fuentecalculos);
            fuentecalculos.Dispose();

            // Width and height are read as pixels at 180 dpi and returned as whole millimetres;
            // for example a width of 360 px is 50.8 mm and becomes "51".
            dev[0] = PasarDePxelesAMilimetros(tam.Width, 180).ToString();
            dev[1] = PasarDePxelesAMilimetros(tam.Height, 180).ToString();

            return dev;
        }

        private DateTime crearObjetoDatetimeSegunObjetoDateAplink(TextDateTimeAplink fecha)
        {
            // The date starts from the local clock at the moment of the call, so two calls can
            // give different results.
            DateTime dev = DateTime.Now;

            // Unit "4" adds months and "5" adds years; every other value, including null, adds
            // days. The C code emitted in calcularTextoDeUnbarcode maps units differently: there
            // "3" adds days and other values add nothing.
            switch (fecha.UnidadCaducidad)
            {
                case "4":
                    dev = dev.AddMonths(fecha.offsetCaducidad);
                    break;
                case "5":
                    dev = dev.AddYears(fecha.offsetCaducidad);
                    break;
                default:
                    dev = dev.AddDays(fecha.offsetCaducidad);
                    break;
            }
            return dev;
        }

        private string[] calcularTextoDeUnbarcode(iBarcodeObject obj)
        {

            // Lines of C code collected in order and returned as an array; only the date
            // declaration is written to the file directly during the call.
            ArrayList arrayDeLineas = new ArrayList();
            // Holds one double quote, used to close the printf format in the counter lines.
            String cc = "\"";

            // A missing code is filled from the object's text; the cast to BarcodeFormulaAplink
            // here and below throws InvalidCastException for any other barcode type.
            if (obj.code == null)
            {
                obj.code = ((BarcodeFormulaAplink)obj).text;
            }
            // The formula is split at every '&', so each piece is either a literal or the name of
            // another object on the label; a formula without '&' gives a single piece.
            String[] CadenaDividida = ((BarcodeFormulaAplink)obj).FormulaName.ToString().Split('&');
            String[] nuevaDivision = new string[CadenaDividida.Length];

            for (int i = 0; i < CadenaDividida.Length; i++)
            {
                // Spaces around each piece are removed. Spaces inside quoted literals are kept, so
                // "Lot 5" is emitted as "Lot 5".
                nuevaDivision[i] = CadenaDividida[i].ToString().Trim();
            }

            #region declaración de variables de texto
            // str is the C buffer that receives the final barcode text; each piece gets its own
            // 200-char buffer strN, which is then copied or appended into str.
            string dev = "char str [200];";
            arrayDeLineas.Add(dev);
            #endregion

            #region asignación de cadenas
            // cambiar makes the C declaration of the date variables be written only once per call,
            // however many date pieces the formula has.
            bool cambiar = false;
            for (int i = 0; i < nuevaDivision.Length; i++)
            {

                // The first piece is copied into str with strcpy, which starts the string; every
                // later piece is appended with strcat, so the order of pieces in the formula is
                // the order of text in the barcode.
                if (i == 0)
                {
                    // Pieces that are not object names are treated as literal text.
                    if (!ctrl.ExisteNombreDeObjeto(nuevaDivision[i]))
                    {

                        #region declaración de variable
                        dev = "char str" + i + "[200];";
                        arrayDeLineas.Add(dev);
                        #endregion

                        #region asignacion
                        // Quotes in a literal are removed before it is wrapped in a new pair of
                        // quotes. A formula piece such as "\"ABC\"" therefore becomes
                        // strcpy(str0,"ABC");.
                        if (nuevaDivision[i].Contains("\""))
                        {
                            nuevaDivision[i] = nuevaDivision[i].Replace("\"", "");
                        }
                        dev = "strcpy(str" + i + ",\"" + (nuevaDivision[i].ToString()) + "\");";
                        dev.Replace(" )", ")");
                        dev.Replace("( ", "(");
                        arrayDeLineas.Add(dev);
                        // Example for the formula "LOT" & C1, with C1 a counter of 4 minimum
                        // digits: the first piece gives char str0[200]; strcpy(str0,"LOT");
                        // strcpy(str,str0); and the second adds char str1[200];
                        // sprintf(str1,"%4.4d",C1); strcat(str,str1);.
                        dev = "strcpy(str,str" + i.ToString() + ");";

                        arrayDeLineas.Add(dev);
                        #endregion
                    }
                    else
                    {
                        // Named pieces are looked up as objects; a piece whose object is none of
                        // the three handled types emits nothing, not even its strN declaration.
                        BaseObject objV = ctrl.getVariableObject(nuevaDivision[i].ToString());
                        if (objV is TextCounterAplink)
                        {
                            #region declaración de variable
                            dev = "char str" + i + "[200];";
                            arrayDeLineas.Add(dev);
                            #endregion

                            #region declaración de variable contador
                            // Width and precision are both CounterMinimumDigits, so in C a value
                            // of 7 with 4 minimum digits prints as 0007.
                            dev = "sprintf(str" + i + ",\"%" + ((TextCounterAplink)objV).CounterMinimumDigits + "." + ((TextCounterAplink)objV).CounterMinimumDigits + "d" + cc + "," + nuevaDivision[i].ToString() + ");";

                            arrayDeLineas.Add(dev);
                            dev = "strcpy(str,str" + i.ToString() + ");";
                            dev.Replace(" )", ")");
                            dev.Replace("( ", "(");

                            arrayDeLineas.Add(dev);
                            #endregion
                        }
                        else if (objV is TextVariableAplink)
                        {
                            #region declaración de variable
                            dev = "char str" + i + "[200];";

                            arrayDeLineas.Add(dev);
                            #endregion

                            #region declaración de variable texto dinámico
                            // The piece name is emitted as a C identifier, not a string literal,
                            // so the generated code reads the variable's value when it runs.
                            dev = "strcpy(str" + i + "," + nuevaDivision[i].ToString() + ");";

                            arrayDeLineas.Add(dev);
                            dev = "strcpy(str,str" + i.ToString() + ");";
                            dev.Replace(" )", ")");
                            dev.Replace("( ", "(");

                            arrayDeLineas.Add(dev);
                            #endregion
                        }
                        else if (objV is TextDateTimeAplink)
                        {

                            #region inicialización de tiempo
                            if (!cambiar)
                            {
                                cambiar = true;
                                // The declaration goes straight into format.c through
                                // GuardarEnArchivo, not into arrayDeLineas, so it is in the file
                                // before any of the returned lines can be written.
                                GuardarEnArchivo("int year, month, day, hour, minutes, seconds;");
                            }


                            // Date parts add their preamble to arrayDeLineas just before their own
                            // assignment, so each part uses the date computed for it. Every date
                            // part reads the clock again and overwrites year, month and day.
                            arrayDeLineas.Add(("tijvm_datetime_get(&year, &month, &day, &hour, &minutes, &seconds);"));
                            int cantidadSegunUnidad = ((TextDateTimeAplink)objV).offsetCaducidad;
                            String unidad = ((TextDateTimeAplink)objV).UnidadCaducidad;
                            // Unit "3" adds days, "4" months and "5" years, using offsetCaducidad
                            // as the amount; any other unit emits no add call, so the piece shows
                            // the current date.
                            switch (unidad)
                            {
                                case "3":
                                    arrayDeLineas.Add("tijvm_datetime_add_days(year,month,day," + cantidadSegunUnidad.ToString() + ",&year,&month,&day);");
                                    break;
                                case "4":
                                    arrayDeLineas.Add("tijvm_datetime_add_months(year,month,day," + cantidadSegunUnidad.ToString() + ",&year,&month,&day);");
                                    break;
                                case "5":
                                    arrayDeLineas.Add("tijvm_datetime_add_years(year,month,day," + cantidadSegunUnidad.ToString() + ",&year,&month,&day);");
                                    break;
                                default:
                                    break;
                            }

                            // The format is turned into % specifiers by crearFormatoFechas; for
                            // example dd/MM/yyyy becomes %d/%m/%Y.
                            if (((TextDateTimeAplink)objV).FormatoFecha.Contains("d") || ((TextDateTimeAplink)objV).FormatoFecha.Contains("M") || ((TextDateTimeAplink)objV).FormatoFecha.Contains("y"))
                            {
                                String formatoIni = crearFormatoFechas(((TextDateTimeAplink)objV).FormatoFecha.ToString());
                                arrayDeLineas.Add("dateini = tijvm_datetime_str_get(\"" + formatoIni.ToString() + "\", year, month, day, hour, minutes, seconds);");
                            }
                            else
                            {
                                String formatoIni = crearFormatoFechas(((TextDateTimeAplink)objV).FormatoFecha.ToString());
                                arrayDeLineas.Add("dateini = tijvm_datetime_str_get(\"" + formatoIni + "\", year, month, day, hour, minutes, seconds);");
                            }
                            #endregion

                            TextDateTimeAplink tdta = (TextDateTimeAplink)objV;

                            #region declaración de texto
                            dev = "char str" + i + "[200];";
                            arrayDeLineas.Add(dev);
                            #endregion

                            #region asignación texto

                            // The piece's buffer is filled from the same converted format and from
                            // the year, month and day just set by the preceding get and add calls.
                            if (tdta.FormatoFecha.Contains("d") || tdta.FormatoFecha.Contains("M") || tdta.FormatoFecha.Contains("y"))
                            {
                                String format1 = crearFormatoFechas(tdta.FormatoFecha.ToString());
                                arrayDeLineas.Add("strcpy(str" + i + ", tijvm_datetime_str_get(\"" + format1.ToString() + "\", year, month, day, hour, minutes, seconds));");
                            }
                            else
                            {
                                String format1 = crearFormatoFechas(tdta.FormatoFecha.ToString());
                                arrayDeLineas.Add("strcpy(str" + i + ", tijvm_datetime_str_get(\"" + format1 + "\", year, month, day, hour, minutes, seconds));");
                            }
                            dev = "strcpy(str,str" + i.ToString() + ");";
                            arrayDeLineas.Add(dev);
                            #endregion
                        }
                    }
                }
                else
                {

                    // Later pieces follow the same rules as the first, but their buffers are
                    // appended to str with strcat instead of replacing it.
                    if (!ctrl.ExisteNombreDeObjeto(nuevaDivision[i]))
                    {
                        #region declaración de variable
                        dev = "char str" + i + "[200];";
                        arrayDeLineas.Add(dev);
                        #endregion

                        #region asignación de variable
                        if (nuevaDivision[i].Contains("\""))
                        {
                            nuevaDivision[i] = nuevaDivision[i].Replace("\"", "");
                        }
                        dev = "strcpy(str" + i + ",\"" + (nuevaDivision[i].ToString()) + "\");";

                        arrayDeLineas.Add(dev);
                        dev = "strcat(str,str" + i.ToString() + ");";

                        arrayDeLineas.Add(dev);
                        #endregion

                    }
                    else
                    {
                        BaseObject objV = ctrl.getVariableObject(nuevaDivision[i].ToString());
                        if (objV is TextCounterAplink)
                        {
                            #region declaración de variable
                            dev = "char str" + i + "[200];";

                            arrayDeLineas.Add(dev);
                            #endregion

                            #region declaración de variable de contador
                            dev = "sprintf(str" + i + ",\"%" + ((TextCounterAplink)objV).CounterMinimumDigits + "." + ((TextCounterAplink)objV).CounterMinimumDigits + "d" + cc + "," + nuevaDivision[i].ToString() + ");";

                            arrayDeLineas.Add(dev);
                            dev = "strcat(str,str" + i.ToString() + ");";

                            arrayDeLineas.Add(dev);
                            #endregion
                        }
                        else if (objV is TextVariableAplink)
                        {
                            #region declaración de variable
                            dev = "char str" + i + "[200];";

                            arrayDeLineas.Add(dev);
                            #endregion

                            #region declaración de variable de texto dinámico
                            // In later positions quotes are removed from a variable name before it
                            // is emitted as an identifier; the first-position branch emits the
                            // name as it stands.
                            if (nuevaDivision[i].Contains("\""))
                            {
                                nuevaDivision[i] = nuevaDivision[i].Replace("\"", "");
                            }
                            dev = "strcpy(str" + i + "," + nuevaDivision[i].ToString() + ");";

                            arrayDeLineas.Add(dev);
                            dev = "strcat(str,str" + i.ToString() + ");";

                            arrayDeLineas.Add(dev);
                            #endregion

                        }
                        else if (objV is TextDateTimeAplink)
                        {

                            #region inicialización de tiempo
                            if (!cambiar)
                            {
                                cambiar = true;
                                // Shares the cambiar flag with the first-piece branch, so a date
                                // in any position triggers the single declaration.
                                GuardarEnArchivo("int year, month, day, hour, minutes, seconds;");
                            }
                            arrayDeLineas.Add(("tijvm_datetime_get(&year, &month, &day, &hour, &minutes, &seconds);"));

                            int cantidadSegunUnidad = ((TextDateTimeAplink)objV).offsetCaducidad;
                            String unidad = ((TextDateTimeAplink)objV).UnidadCaducidad;
                            switch (unidad)
                            {
                                case "3":
                                    arrayDeLineas.Add("tijvm_datetime_add_days(year,month,day," + cantidadSegunUnidad.ToString() + ",&year,&month,&day);");
                                    break;
                                case "4":
                                    arrayDeLineas.Add("tijvm_datetime_add_months(year,month,day," + cantidadSegunUnidad.ToString() + ",&year,&month,&day);");
                                    break;
                                case "5":
                                    arrayDeLineas.Add("tijvm_datetime_add_years(year,month,day," + cantidadSegunUnidad.ToString() + ",&year,&month,&day);");
                                    break;
                                default:
                                    break;
                            }

                            if (((TextDateTimeAplink)objV).FormatoFecha.Contains("d") || ((TextDateTimeAplink)objV).FormatoFecha.Contains("M") || ((TextDateTimeAplink)objV).FormatoFecha.Contains("y"))
                            {
                                String formatoIni = crearFormatoFechas(((TextDateTimeAplink)objV).FormatoFecha.ToString());
                                arrayDeLineas.Add("dateini = tijvm_datetime_str_get(\"" + formatoIni.ToString() + "\", year, month, day, hour, minutes, seconds);");
                            }
                            else
                            {
                                String formatoIni = crearFormatoFechas(((TextDateTimeAplink)objV).FormatoFecha.ToString());
                                arrayDeLineas.Add("dateini = tijvm_datetime_str_get(\"" + formatoIni + "\", year, month, day, hour, minutes, seconds);");
                            }
                            #endregion

                            TextDateTimeAplink tdta = (TextDateTimeAplink)objV;

                            #region declaración de texto


                            dev = "char str" + i + "[200];";


                            arrayDeLineas.Add(dev);
                            #endregion

                            #region asignación de texto
                            if (tdta.FormatoFecha.Contains("d") || tdta.FormatoFecha.Contains("M") || tdta.FormatoFecha.Contains("y"))
                            {
                                String format1 = crearFormatoFechas(tdta.FormatoFecha.ToString());
                                arrayDeLineas.Add("strcpy(str" + i + ", tijvm_datetime_str_get(\"" + format1.ToString() + "\", year, month, day, hour, minutes, seconds));");
                            }
                            else
                            {
                                String format1 = crearFormatoFechas(tdta.FormatoFecha.ToString());
                                arrayDeLineas.Add("strcpy(str" + i + ", tijvm_datetime_str_get(\"" + format1 + "\", year, month, day, hour, minutes, seconds));");
                            }
                            dev = "strcat(str,str" + i.ToString() + ");";

                            arrayDeLineas.Add(dev);
                            #endregion
                        }
                    }
                }
            }
            #endregion

            #region Asignación valores para retornar.
            // The ArrayList holds only strings, so each element is copied out through ToString
            // into a plain array of the same length and order.
            string[] devString = new string[arrayDeLineas.Count];
            for (int i = 0; i < arrayDeLineas.Count; i++)
            {
                devString[i] = arrayDeLineas[i].ToString();
            }
            #endregion

            return devString;
        }

        void llenardiccionarioDeFormatosDeFechas(out Dictionary<string, string> dicFormatos)
        {
            // Keys map date format tokens to % specifiers in the style of C strftime; each key
            // must stay unique, since Add throws ArgumentException on a duplicate and every
            // conversion would then fail.
            dicFormatos = new Dictionary<string, string>();
            //YEAR
            dicFormatos.Add("yyyy", "%Y");
            dicFormatos.Add("yyy", "%Y");
            dicFormatos.Add("yy", "%y");
            dicFormatos.Add("y", "%y");
            //MONTH
            dicFormatos.Add("MMMM", "%B");
            dicFormatos.Add("MMM", "%b");
            // Keys are case-sensitive, so "M" and "m" are separate entries, and both map to month.
            dicFormatos.Add("MM", "%m");
            dicFormatos.Add("M", "%m");
            dicFormatos.Add("mmmm", "%B");
            dicFormatos.Add("mmm", "%b");
            dicFormatos.Add("mm", "%m");
            dicFormatos.Add("m", "%m");
            //DAY
            dicFormatos.Add("ddddd", "%A");
            dicFormatos.Add("dddd", "%A");
            dicFormatos.Add("ddd", "%w");
            dicFormatos.Add("dd", "%d");
            dicFormatos.Add("d", "%d");

            //HOUR
            dicFormatos.Add("HH", "%H");
            dicFormatos.Add("H", "%H");
            dicFormatos.Add("hh", "%I");
            dicFormatos.Add("h", "%I");
            //MINUTES
            dicFormatos.Add("nnnnn", "%M");
            dicFormatos.Add("nnnn", "%M");
            dicFormatos.Add("nnn", "%M");
            dicFormatos.Add("nn", "%M");
            dicFormatos.Add("n", "%M");
            //SECONDS
            dicFormatos.Add("ss", "%S");
            dicFormatos.Add("s", "%S");

            //AM PM
            dicFormatos.Add("tt", "%p");
            dicFormatos.Add("t", "%p");

            //Zona
            dicFormatos.Add("zzz", "%z");
            dicFormatos.Add("zz", "%z");
            dicFormatos.Add("z", "%z");

            //semana
            dicFormatos.Add("ww", "%W");
            dicFormatos.Add("w", "%W");
            //SemanaD
            dicFormatos.Add("j", "%j");
            dicFormatos.Add("jj", "%j");
            dicFormatos.Add("jjj", "%j");
        }

        public string crearFormatoFechas(string formato)
        {
            // A new dictionary is built on every call.
            Dictionary<string, string> dicFormatos = new Dictionary<string, string>();
            llenardiccionarioDeFormatosDeFechas(out dicFormatos);
            // Tokens are split at spaces, commas, dots, colons, slashes, hyphens, backslashes and
            // percent signs; the separators stay in the result because replacing works on the
            // original string.
            char[] delimiterChars = { ' ', ',', '.', ':', '/', '-', '\\', '%' };
            string[] units = formato.Split(delimiterChars);

            // With no separator the whole format is one unit, so it is cut into runs of one
            // repeated character: ddMMyy becomes dd, MM and yy, and the result is %d%m%y. An empty
            // format gives one empty unit and returns an empty string.
            if (units.Length == 1)
            {

                string splitFormat = units[0].ToString();


                ArrayList arrLista = new ArrayList();
                string aux = string.Empty;
                for (int i = 0; i < splitFormat.Length; i++)
                {
                    if (i == 0)
                    {
                        aux = splitFormat[i].ToString();
                    }
                    else if (aux[aux.Length - 1].Equals(splitFormat[i]))
                    {
                        aux = aux + splitFormat[i].ToString();
                    }
                    else
                    {
                        arrLista.Add(aux);
                        aux = splitFormat[i].ToString();
                    }
                }
                // The last run is added after the loop, since the loop only closes a run when a
                // different character follows.
                arrLista.Add(aux);
                units = ((string[])arrLista.ToArray(typeof(string)));
            }


            for (int i = 0; i < units.Length; i++)
            {
                // Units not in the dictionary, such as literal text, are left unchanged; a match
                // is replaced everywhere in the string, so repeated tokens are converted in one
                // pass.
                if (dicFormatos.ContainsKey(units[i]))
                {
                    formato = formato.Replace(units[i], dicFormatos[units[i]]);
                }
            }

            return formato;
        }


        /// <summary>
        /// Applies the same Auto-to-Fijo rule as ComprobarSiHayParteDinamica to every
        /// iBarcodeObject in coleccion, not only formula barcodes, and walks the whole list instead
        /// of stopping at the first dynamic object.
        /// </summary>
        private void cambiarTipoDeCodigo()
        {
            for (int i = 0; i < coleccion.Count; i++)
            {
                if (coleccion[i] is iBarcodeObject)
                {
                    if (((iBarcodeObject)coleccion[i]).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Auto)
                    {
                        // DataMatrix and QR Code barcodes keep Auto; every other symbology in Auto
                        // becomes Fijo.
                        if (((iBarcodeObject)coleccion[i]).Symbology != Symbology.DataMatrix && ((iBarcodeObject)coleccion[i]).Symbology != Symbology.QRCode)
                        {

                            ((iBarcodeObject)coleccion[i]).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                        }
                    }
                }
            }
        }
    }
}

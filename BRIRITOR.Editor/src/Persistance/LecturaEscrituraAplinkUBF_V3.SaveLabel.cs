/*
 * Saves a label's machine configuration as a `.ubc` XML file and holds the small helpers used when
 * reading and writing labels: unit conversions between millimetres and points, QR and DataMatrix
 * encoding lookup, colour filtering and colour-to-text formatting. `SaveLabel` stores the
 * controller in the `ctrl` field, writes the configuration through `SaveUbc_ver`, and then hands
 * the objects and format size to `SaveLabel_ver`. `SaveUbc_ver` picks model, height and type codes
 * from the printer's name and type, then appends resolution, size, speed, direction and many fixed
 * settings under one `MODELO` element. It reads `ctrl` from the field, so that field must be set
 * before it runs. The millimetre/point helpers each return 0 instead of throwing when conversion
 * fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml;
using System.Drawing;
using BRIRITOR.Editor.Domain;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Control;
using System.Windows.Forms;
using BRIRITOR.HR.Control;
using BRIRITOR.Aplink.API;
#region LEXIA IMPORTS
using System.ComponentModel;
#endregion

namespace BRIRITOR.Editor.Persistance
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    public partial class LecturaEscrituraAplinkUBF_V3 : ILecturaEscrituraAplinkUBF
    {
        /// <summary>
        /// Only class code "02" reads anything: it returns the node's ValorOriginal attribute text.
        /// Any other code gives an empty string. If the attribute is missing, the indexer yields
        /// null and the dereference throws; the catch then shows a message box and also returns an
        /// empty string.
        /// </summary>
        private string ObtenerAtributo(string claseCampoAttribute, XmlNode node)
        {
            string atributo = String.Empty;

            try
            {
                if (claseCampoAttribute == "02")
                {
                    atributo = node.Attributes["ValorOriginal"].InnerText;
                }
            }
            catch
            {
                MessageBox.Show("Error al leer atributo" + node.InnerText);
                return atributo;
            }

            return atributo;
        }

        #region Metodos Privados
        /// <summary>
        ///     Cojemos el encoder segun el texto
        /// </summary>
        /// <param name="value"><String Name GetQREncoding/param>
        private QRCodeEncoding getQREncoding(string value)
        {
            // Matching ignores case because of `ToUpper`, and accepts either a name or a digit:
            // "num"/"numeric"/"1" give Numeric, "alpha"/"alphanumeric"/"2" give AlphaNumeric,
            // "kanji"/"3" give Kanji, and "byte"/"4" give Byte. Any other text, including an empty
            // string, falls to Automatic. A null value throws on `ToUpper` before the switch is
            // reached.
            switch (value.ToUpper())
            {
                case "NUM":
                    return QRCodeEncoding.Numeric;
                case "NUMERIC":
                    return QRCodeEncoding.Numeric;
                case "1":
                    return QRCodeEncoding.Numeric;
                case "ALPHA":
                    return QRCodeEncoding.AlphaNumeric;
                case "ALPHANUMERIC":
                    return QRCodeEncoding.AlphaNumeric;
                case "2":
                    return QRCodeEncoding.AlphaNumeric;
                case "KANJI":
                    return QRCodeEncoding.Kanji;
                case "3":
                    return QRCodeEncoding.Kanji;
                case "BYTE":
                    return QRCodeEncoding.Byte;
                case "4":
                    return QRCodeEncoding.Byte;
                default:
                    return QRCodeEncoding.Automatic;
            }
        }

        /// <summary>
        ///     Cojemos el encoder segun el texto
        /// </summary>
        /// <param name="value"><String Name GetQREncoding/param>
        private DataMatrixEncoding getDatamatrixEncoding(string value)
        {
            // The argument is not read, so every input gives AutoSelect.
            return DataMatrixEncoding.AutoSelect;
        }

        private double PointsToMM(double dPoints)
        {
            try
            {
                double dMMs;
                // Treats points as 1/96 inch. For example, 96 points gives (96 / 96) × 25.4 = 25.4
                // mm.
                dMMs = (dPoints / 96.0) * 25.4;
                return dMMs;
            }
            catch
            {
                return 0;
            }
        }

        private int MilimetersToPoints(double dMilimeters)
        {
            try
            {
                int points;
                // The value is first rounded to 2 decimals, and `Convert.ToInt32` then rounds to
                // the nearest integer, with halves going to the even neighbour. For example, 10 mm
                // gives 37.795…, then 37.8, then 38. A result beyond the int range throws an
                // OverflowException, which the catch turns into 0.
                points = System.Convert.ToInt32(Math.Round(((dMilimeters * 96.0 / 25.4)), 2));
                return points;
            }
            catch
            {
                return 0;
            }
        }

        private double PointsToMM180dpi(double dPoints)
        {
            try
            {
                double dMMs;
                // Same formula as PointsToMM, but at 180 points per inch. For example, 180 points
                // gives 25.4 mm.
                dMMs = (dPoints / 180.0) * 25.4;
                return dMMs;
            }
            catch
            {
                return 0;
            }
        }

        private double PointsToMM102dpi(double dPoints)
        {
            try
            {
                double dMMs;
                // Uses 102 points per inch. For example, 51 points gives (51 / 102) × 25.4 = 12.7
                // mm.
                dMMs = (dPoints / 102.0) * 25.4;
                return dMMs;
            }
            catch
            {
                return 0;
            }
        }

        private int MilimetersToPoints180(double dMilimeters)
        {
            try
            {
                int points;
                // Unlike the 96 and 102 variants, this rounds to 5 decimals before the integer
                // conversion. For example, 10 mm gives 70.86614, which becomes 71. Overflow again
                // yields 0 from the catch.
                points = System.Convert.ToInt32(Math.Round(((dMilimeters * 180.0 / 25.4)), 5));
                return points;
            }
            catch
            {
                return 0;
            }
        }

        private int MilimetersToPoints102(double dMilimeters)
        {
            try
            {
                int points;
                // For example, 25.4 mm gives exactly 102. 5 mm gives 20.07874…, then 20.08, which
                // becomes 20.
                points = System.Convert.ToInt32(Math.Round(((dMilimeters * 102.0 / 25.4)), 2));
                return points;
            }
            catch
            {
                return 0;
            }
        }

        #endregion

        /// <summary>
        /// Returns a new list, in the original order, holding the objects whose Color equals the
        /// given one. The input list is left unchanged, and an empty input gives an empty list.
        /// `System.Drawing.Color` equality also compares the named/known state, so `Color.Red` does
        /// not match `Color.FromArgb(255, 0, 0)`.
        /// </summary>
        public List<BaseObject> devolverObjetosDeUnDeterminadoColor(Color color, List<BaseObject> lista)
        {
            List<BaseObject> ListaPorColor = new List<BaseObject>();

            for (int i = 0; i < lista.Count; i++)
            {
                if (lista[i].Color == color)
                {
                    ListaPorColor.Add(lista[i]);
                }
            }
            return ListaPorColor;
        }

        #region SALVAR
        public bool SaveLabel(string fileName, List<BaseObject> objectList, double formatWidth, double formatHeight,
                               int version, Printer maquina, BRIRITOR.Editor.Control.ctrlPrincipal ctrl, bool guardarConfiguracionFormato)
        {
            string ubcFileName = (Path.GetFileNameWithoutExtension(fileName) + ".ubc");

            var config = ctrl.configuracion.getVerParametrosDeFormato();

            // SaveUbc_ver reads `ctrl` from this field (canvas width, decimal separator, object
            // collection), so the assignment must come before that call.
            this.ctrl = ctrl;

            // GUARDADO DEL CONTENIDOM (*.UBC)
            this.SaveUbc_ver(fileName, maquina, formatWidth);

            // The method's result is whatever SaveLabel_ver returns, whatever the outcome of the
            // `.ubc` write above.
            return SaveLabel_ver(fileName, objectList, formatWidth, formatHeight, ctrl, string.Empty);
        }

        // GUARDADO DEL CONTENIDOM (*.UBC)
        public bool SaveUbc_ver(string fileName, Printer maquina, double formatWidth)
        {
            string archivo;
            archivo = Path.GetFileName(fileName); // Obtenemos nombre del archivo

            string ublExtension = Path.GetExtension(archivo); // Obtenemos la extension del archivo

            // Only the file name is kept and its extension becomes `.ubc`. For example,
            // "D:\labels\box.ubl" becomes "box.ubc", and "box" becomes "box.ubc".
            if (ublExtension == null || ublExtension == String.Empty)
            {
                archivo = archivo + ".ubc";
            }
            else
            {
                // Whatever extension the name has is replaced by ".ubc".
                archivo = Path.ChangeExtension(archivo, ".ubc");
            }

            // The configuration always goes to this fixed directory, whatever folder the label
            // itself is saved in.
            fileName = (@"C://BRIRITOR/CONFIGURATION/" + archivo.ToString());

            // The old file is removed before the XML is built. If building then fails and the
            // catch returns false, no `.ubc` file is left for this label.
            if (System.IO.File.Exists(fileName))
            {
                System.IO.File.Delete(fileName);
            }
            XmlDocument doc = null;
            XmlDeclaration xmldecl;
            XmlDocumentType xmldtd;

            XmlNode elementoConfiguracion, elementoMaquina;
            XmlAttribute mAtributo;

            try
            {
                doc = new XmlDocument();

                xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", "yes");
                xmldtd = doc.CreateDocumentType("PruebaConfiguracionDTDExterna", null, null, null);

                doc.AppendChild(xmldecl);
                doc.AppendChild(xmldtd);

                // The DOCTYPE names a DTD but gives no public or system identifier. With the
                // resolver cleared, the document does not try to fetch any external resource.
                doc.XmlResolver = null;

                #region CONFIGURACION DE TIPO MAQUINAS
                elementoConfiguracion = doc.CreateElement("CONFIGURACION");

                #region METODO PARA CONFIGURAR TODAS LAS MAQUINAS

                #region MAQUINAS TESTS

                elementoMaquina = doc.CreateElement("MODELO");
                mAtributo = doc.CreateAttribute("Modelo");
                // Name tests run on the upper-cased name, and the first match wins. The specific
                // MRX checks therefore come before the general "MR" test, which would otherwise
                // catch them. Every branch in this chain writes "03" as the Modelo attribute
                // except TJX.
                if (maquina.PMAQUINA.NAME.ToUpper().Contains("LC 735"))
                {
                    mAtributo.Value = "03";
                    elementoMaquina.Attributes.Append(mAtributo);
                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "03"));
                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("LCX17"))
                {
                    mAtributo.Value = "03";
                    elementoMaquina.Attributes.Append(mAtributo);
                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "01"));
                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("LCX72"))
                {
                    mAtributo.Value = "03";
                    elementoMaquina.Attributes.Append(mAtributo);
                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "03"));
                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("MRX72"))
                {
                    mAtributo.Value = "03";
                    elementoMaquina.Attributes.Append(mAtributo);
                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "03"));
                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("MRX 1435"))
                {
                    mAtributo.Value = "03";
                    elementoMaquina.Attributes.Append(mAtributo);
                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "04"));
                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("MRX140"))
                {
                    mAtributo.Value = "03";
                    elementoMaquina.Attributes.Append(mAtributo);
                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "04"));
                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("MR"))
                {

                    // Catches any remaining name containing "MR", including MRX models other than
                    // MRX 1435 and MRX140.
                    mAtributo.Value = "03";
                    elementoMaquina.Attributes.Append(mAtributo);
                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "03"));
                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("UVX"))
                {
                    mAtributo.Value = "03";
                    elementoMaquina.Attributes.Append(mAtributo);
                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "03"));
                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "03"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("TJX"))
                {
                    // TJX names write "TJX" instead of a numeric code for both the Modelo
                    // attribute and TIPO, with ALTURA "20".
                    mAtributo.Value = "TJX";
                    elementoMaquina.Attributes.Append(mAtributo);
                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "20"));
                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "TJX"));
                }
                #endregion

                #region MAQUINAS EN EJECUCION (ONLINE)
                else
                {

                    // Only reached when no name substring above matched. The choice then depends
                    // on the printer type, and for HR it also depends on the exact, case-sensitive
                    // name.
                    switch (maquina.PRINTER_TYPE)
                    {
                        case ctrlPrincipal.MachineTypes.HR:
                            switch (maquina.PMAQUINA.NAME)
                            {

                                case "HRX GS05":
                                    mAtributo.Value = "14";
                                    elementoMaquina.Attributes.Append(mAtributo);
                                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "07"));
                                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "04"));
                                    break;
                                case "HRX GS10":
                                    mAtributo.Value = "15";
                                    elementoMaquina.Attributes.Append(mAtributo);
                                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "08"));
                                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "04"));
                                    break;
                                case "HRI1024":
                                    mAtributo.Value = "16";
                                    elementoMaquina.Attributes.Append(mAtributo);
                                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "08"));
                                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "04"));
                                    break;
                                case "HRI1536":
                                    mAtributo.Value = "17";
                                    elementoMaquina.Attributes.Append(mAtributo);
                                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "09"));
                                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "04"));
                                    break;
                                case "HRICF1":
                                    mAtributo.Value = "18";
                                    elementoMaquina.Attributes.Append(mAtributo);
                                    elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "10"));
                                    elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "04"));
                                    break;
                                // An HR printer whose name is not in this list gets no Modelo
                                // attribute and no ALTURA or TIPO nodes. The rest of the element
                                // is still written.
                                default:
                                    break;
                            }
                            break;
                        // Every non-HR type that reaches this point gets the same "03"/"03"/"03"
                        // codes.
                        default:
                            mAtributo.Value = "03";
                            elementoMaquina.Attributes.Append(mAtributo);
                            elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURA", "03"));
                            elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO", "03"));
                            break;
                    }
                }

                #endregion

                #region SWITCH DE MAQUINAS
                // Only HR printers receive resolution nodes here. "HRX GS10" gets 360 in both
                // axes, and every other HR name gets 180. TJX resolutions are added later from the
                // machine data.
                switch (maquina.PRINTER_TYPE)
                {

                    #region MAQUINAS HR
                    case ctrlPrincipal.MachineTypes.HR:

                        switch (maquina.PMAQUINA.NAME)
                        {
                            case "HRX GS05":
                                elementoMaquina.AppendChild(this.crearNodo(doc, "RESOLUTION", "180"));
                                elementoMaquina.AppendChild(this.crearNodo(doc, TIJRESOLUCION_HOTIZONTAL, "180"));
                                elementoMaquina.AppendChild(this.crearNodo(doc, TIJRESOLUCION_VERTICAL, "180"));
                                elementoMaquina.AppendChild(this.crearNodo(doc, TIJDPI, "180/180"));
                                break;
                            case "HRX GS10":
                                elementoMaquina.AppendChild(this.crearNodo(doc, "RESOLUTION", "360"));
                                elementoMaquina.AppendChild(this.crearNodo(doc, TIJRESOLUCION_HOTIZONTAL, "360"));
                                elementoMaquina.AppendChild(this.crearNodo(doc, TIJRESOLUCION_VERTICAL, "360"));
                                elementoMaquina.AppendChild(this.crearNodo(doc, TIJDPI, "360/360"));
                                break;
                            default:
                                elementoMaquina.AppendChild(this.crearNodo(doc, "RESOLUTION", "180"));
                                elementoMaquina.AppendChild(this.crearNodo(doc, TIJRESOLUCION_HOTIZONTAL, "180"));
                                elementoMaquina.AppendChild(this.crearNodo(doc, TIJRESOLUCION_VERTICAL, "180"));
                                elementoMaquina.AppendChild(this.crearNodo(doc, TIJDPI, "180/180"));
                                break;
                        }
                        break;
                    #endregion

                    default:
                        break;
                }
                #endregion

                // `bool.ToString()` writes "True" or "False" here, unlike the "Yes"/"No" text used
                // by the flag nodes further down.
                elementoMaquina.AppendChild(this.crearNodo(doc, "MODULAR", maquina.IsModalPrinter.ToString()));

                // ANCHO TOTAL MODAL
                string alturaTotal = maquina.PMAQUINA.HEIGHT;
                if (maquina.modalsPrinters != null && maquina.modalsPrinters.Count > 0 && maquina.PMAQUINA.NAME.Equals("MULTIHEAD (X Serie)"))
                {
                    // Each module's alturaMM is its top, so the total height is the tallest one,
                    // as the printer set-up gives the machine. The caller's Printer object is left
                    // as it is.
                    double alturaMaxima = 0;
                    for (int i = 0; i < maquina.modalsPrinters.Count; i++)
                    {
                        alturaMaxima = Math.Max(alturaMaxima, maquina.modalsPrinters[i].alturaMM);
                    }
                    // For the multihead case the value is converted here and converted again when
                    // ALTURATOTAL is written. Other printers use the configured HEIGHT text
                    // unchanged until that node.
                    alturaTotal = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(alturaMaxima.ToString());
                }

                elementoMaquina.AppendChild(this.crearNodo(doc, "ALTURATOTAL", ctrl.CambiarElSeparadorDeDecimalesPorElCulture(alturaTotal)));

                // A zero or negative format width falls back to the controller's canvas width. For
                // example, formatWidth 0 with canvasWidth 150 writes "150".
                if (formatWidth > 0)
                {
                    elementoMaquina.AppendChild(this.crearNodo(doc, "LONGITUD", formatWidth.ToString()));
                }
                else
                {
                    elementoMaquina.AppendChild(this.crearNodo(doc, "LONGITUD", ctrl.canvasWidth.ToString()));
                }



                elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO_MAQUINA", maquina.PMAQUINA.TYPE.ToString().ToUpper()));
                elementoMaquina.AppendChild(this.crearNodo(doc, "MODELO_MAQUINA", maquina.PMAQUINA.NAME.ToString().ToUpper()));
                // A zero speed is replaced by 10 on the caller's machine settings object itself,
                // so the change lasts beyond this save. TJX printers ignore PRINT_SPEED and use
                // their base-time speed below.
                if (maquina.PMAQUINA.PRINT_SPEED == 0)
                {
                    maquina.PMAQUINA.PRINT_SPEED = 10;
                }
                if (maquina.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                {
                    // The TJX base-time speed is divided by 10 and converted to long; for example,
                    // 120 is written as "12".
                    long speedTjx = System.Convert.ToInt64(maquina.tijBasetime.speed / 10);
                    elementoMaquina.AppendChild(this.crearNodo(doc, "VELOCIDAD", speedTjx.ToString()));
                }
                else
                {
                    elementoMaquina.AppendChild(this.crearNodo(doc, "VELOCIDAD", maquina.PMAQUINA.PRINT_SPEED.ToString()));
                }

                elementoMaquina.AppendChild(this.crearNodo(doc, "ORIENTACION", "00"));

                // TJX printers take the direction from their print settings' rev_print value.
                // Others use the PRINT_DIRECTION text.
                if (maquina.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                {
                    elementoMaquina.AppendChild(this.crearNodo(doc, "DIRECCION_IMPRESION", maquina.tijPrint.rev_print.ToString()));
                }
                else
                {
                    elementoMaquina.AppendChild(this.crearNodo(doc, "DIRECCION_IMPRESION", maquina.PMAQUINA.PRINT_DIRECTION));
                }
                if (maquina.PMAQUINA.ROTATE_180)
                {
                    elementoMaquina.AppendChild(this.crearNodo(doc, "IMAGEN_INVERTIDA", "Yes"));

                }
                else
                {
                    elementoMaquina.AppendChild(this.crearNodo(doc, "IMAGEN_INVERTIDA", "No"));
                }
                // Like the speed, a zero cell delay becomes 10 and is written back to the machine
                // settings.
                if (maquina.PMAQUINA.CELL_DELAY == 0)
                {
                    maquina.PMAQUINA.CELL_DELAY = 10;
                }
                elementoMaquina.AppendChild(this.crearNodo(doc, "RETARDO_DISPARO", maquina.PMAQUINA.CELL_DELAY.ToString()));
                // These nodes carry the same fixed values for every machine; only ENCODER, a few
                // lines below, depends on the printer.
                elementoMaquina.AppendChild(this.crearNodo(doc, "DISPLAY_EXTERIOR", "No"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "HIDRA", "No"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "SPLIT", "0"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "NUM_DISPAROS", "0"));
                if (maquina.PMAQUINA.ENCODER)
                {
                    elementoMaquina.AppendChild(this.crearNodo(doc, "ENCODER", "Yes"));
                }
                else
                {
                    elementoMaquina.AppendChild(this.crearNodo(doc, "ENCODER", "No"));
                }

                elementoMaquina.AppendChild(this.crearNodo(doc, "IMPULSOS", "0"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "DIAMETRO", "0"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "CALIDAD_BORRADOR", "Yes"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "CELULA1", "Yes"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "CELULA2", "No"));

                elementoMaquina.AppendChild(this.crearNodo(doc, "RELE", "No"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "TIEMPO_RELE", "0"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "IMPRESION_CONTINUO", "No"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "TIEMPO_ESPERA_CONTINUO", "0.00"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "TIPO_TINTA", "BA"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "CURADO", "No"));
                elementoMaquina.AppendChild(this.crearNodo(doc, "RETARDO_CURADO", "0.00"));
                // Any exception in the TJX block is swallowed. Nodes appended before the failure
                // stay in the element, later TJX nodes are skipped, and the file is still saved.
                try
                {
                    if (maquina.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                    {
                        elementoMaquina.AppendChild(this.crearNodo(doc, TIJBITMAP, "format.png"));
                        elementoMaquina.AppendChild(this.crearNodo(doc, TIJCONSUMPTION, maquina.PMAQUINA.CONSUMPTION));
                        // A non-zero horizontal resolution stored with the current object
                        // collection takes priority over the machine's own setting. A null
                        // collection or a value of 0 falls back to the machine value.
                        if (ctrl.getColeccionDeObjetos() != null && ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX != 0)
                        {
                            elementoMaquina.AppendChild(this.crearNodo(doc, TIJRESOLUCION_HOTIZONTAL, ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX.ToString()));
                        }
                        else
                        {
                            elementoMaquina.AppendChild(this.crearNodo(doc, TIJRESOLUCION_HOTIZONTAL, maquina.PMAQUINA.RESOLUCION_HORIZONTAL.ToString()));
                        }

                        elementoMaquina.AppendChild(this.crearNodo(doc, TIJRESOLUCION_VERTICAL, maquina.PMAQUINA.RESOLUCION_VERTICAL.ToString()));
                        // TIJDPI is built from the machine's horizontal and vertical resolutions,
                        // even when TIJRESOLUCION_HOTIZONTAL came from the object collection. For
                        // example, 300 and 600 give "300/600".
                        elementoMaquina.AppendChild(this.crearNodo(doc, TIJDPI, maquina.PMAQUINA.RESOLUCION_HORIZONTAL.ToString() +
                            @"/" + maquina.PMAQUINA.RESOLUCION_VERTICAL.ToString()));
                        // The right delay is divided by 10 and converted to Int16. A value beyond
                        // the Int16 range throws, which the catch above absorbs.
                        int delay_TJX = System.Convert.ToInt16(maquina.tijPrint.delay_right / 10);
                        elementoMaquina.AppendChild(this.crearNodo(doc, TIJDELAY, delay_TJX.ToString()));   //delayRight
                        elementoMaquina.AppendChild(this.crearNodo(doc, TIJREV_VERT, maquina.tijPrint.rev_vert.ToString()));
                        elementoMaquina.AppendChild(this.crearNodo(doc, TIJREV_HORIZ, maquina.tijPrint.rev_hor.ToString()));
                        elementoMaquina.AppendChild(this.crearNodo(doc, TIJMODE, maquina.tijCell.mode.ToString()));
                        elementoMaquina.AppendChild(this.crearNodo(doc, TIJTIME_PERIOD, maquina.tijCell.period.ToString()));
                        elementoMaquina.AppendChild(this.crearNodo(doc, TIJDISTANCE, maquina.tijCell.distance.ToString()));
                    }
                }
                catch { }

                // The single MODELO element goes under CONFIGURACION, and CONFIGURACION becomes
                // the document root after the declaration and DOCTYPE.
                elementoConfiguracion.AppendChild(elementoMaquina);
                doc.AppendChild(elementoConfiguracion);

                // PUBLISH
                XmlFile xmlUbc = new XmlFile(fileName);
                // The method's result is the outcome XmlFile.Save reports for the finished
                // document at the fixed configuration path.
                return xmlUbc.Save(doc);

                #endregion

                #endregion
            }
            catch
            {
                // Any failure while building the document, such as a null PMAQUINA or name, gives
                // false.
                return false;
            }

        }
        #endregion

        #region COLORES XML HELPER

        private string HexConverter(System.Drawing.Color c)
        {
            string stringColorConvertido = string.Empty;

            try
            {
                // Writes the red, green and blue bytes as two upper-case hex digits each and drops
                // alpha. For example, RGB(255, 128, 0) gives "#FF8000".
                stringColorConvertido = "#" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
            }
            catch (Exception)
            {
            }

            return stringColorConvertido;
        }
        #endregion

        /// <summary>
        /// Obtiene el color HR en hexadecimal más la intensidad.
        /// </summary>
        /// <param name="colorRGB">Color HR RGB</param>
        /// <param name="intensidad">Intesidad: 0 a 15</param>
        /// <returns>Devuelve el color en hexadecimal e intensidad.</returns>
        public static string GetColorHRItensidad(String colorRGB, int intensidad)
        {
            String color = "0x05000000";
            if (colorRGB != null)
            {
                color = "0x05" + colorRGB;
            }

            // A null colour keeps the fixed default prefix. For example, colorRGB "FF0000" with
            // intensidad 8 gives "0x05FF0000; 8; 15; 8". The intensity is written twice around a
            // fixed 15 and is not range-checked.
            return color + "; " + intensidad + "; 15; " + intensidad;
        }
    }         
}        

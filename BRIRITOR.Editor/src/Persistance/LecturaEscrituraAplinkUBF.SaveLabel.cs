/*
 * Writes a label's machine configuration as a .ubc XML file and then passes the label to
 * SaveLabel_ver, with small helpers for unit conversion, barcode encoding choice and colour
 * filtering. SaveLabel stores the given controller in the ctrl field, which SaveUbc_ver then
 * reads. It decides whether the .ubc must be rewritten before the label is saved, from the format
 * version, the caller's flag, the dongle state, the view setting, the machine name and the stored
 * height and model. SaveUbc_ver builds a CONFIGURACION/MODELO document from the Printer and
 * changes that Printer as a side effect, and SaveLabel ignores its result.
 */
using System;
using System.IO;
using System.Drawing;
using Neodynamic.WinControls.BarcodeProfessional;
using System.Collections.Generic;
using System.Xml;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Control;
using BRIRITOR.Util;


namespace BRIRITOR.Editor.Persistance
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// Summary description for Reading_Writing.
    /// </summary>
    public partial class LecturaEscrituraAplinkUBF : ILecturaEscrituraAplinkUBF
    {
        #region AUXILIARY_METHODS

        /// <summary> Convert QR mode to Neodynamic property
        /// </summary>
        private QRCodeEncoding getQREncoding(string value)
        {
            // Both the keyword and its numeric code map to the same encoding, so "2" and "ALPHA"
            // both give AlphaNumeric. Any other text, including null or different casing such as
            // "num", falls to Automatic.
            switch (value)
            {
                case "NUM":
                case "1":
                    return QRCodeEncoding.Numeric;
                case "ALPHA":
                case "2":
                    return QRCodeEncoding.AlphaNumeric;
                case "KANJI":
                case "3":
                    return QRCodeEncoding.Kanji;
                case "BYTE":
                case "4":
                    return QRCodeEncoding.Byte;
                default:
                    return QRCodeEncoding.Automatic;
            }
        }

        /// <summary> Convert Datamatrix mode to Neodynamic property
        /// </summary>
        private DataMatrixEncoding getDatamatrixEncoding(string value)
        {
            // The argument is ignored, so every input gives AutoSelect.
            return DataMatrixEncoding.AutoSelect;
        }

        /// <summary>Convert measurement units
        /// </summary>
        /// <returns>Milímetros</returns>
        private double PointsToMM(double dPoints)
        {
            try
            {
                // Treats a point as one pixel at 96 per inch, so 96 points give 25.4 mm and 48
                // give 12.7 mm.
                return (dPoints / 96d * 25.4);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>Convert measurement units
        /// </summary>
        /// <returns>Points</returns>
        private Int32 MilimetersToPoints(double dMilimeters)
        {
            try
            {
                // Rounds to two decimals first, then Convert.ToInt32 rounds to the nearest
                // integer. For example, 10 mm gives 37.795…, then 37.8, then 38. Values too large
                // for Int32, or NaN, make Convert throw, and the catch returns 0.
                return Convert.ToInt32(Math.Round((dMilimeters * 96d / 25.4), 2));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>Convert measurement units
        /// </summary>
        /// <returns>Milímetros</returns>
        private double PointsToMM180dpi(double dPoints)
        {
            try
            {
                // Same formula at 180 per inch, so 180 points give 25.4 mm and 90 give 12.7 mm.
                return (dPoints / 180d * 25.4);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>Convert measurement units
        /// </summary>
        /// <returns>Milímetros</returns>
        private double PointsToMM102dpi(double dPoints)
        {
            try
            {
                // Same formula at 102 per inch, so 51 points give 12.7 mm.
                return (dPoints / 102d * 25.4);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>Convert measurement units
        /// </summary>
        /// <returns>Points</returns>
        private Int32 MilimetersToPoints180(double dMilimeters)
        {
            try
            {
                // 10 mm gives 70.866…, then 70.87, then 71 points. Overflow or NaN in the
                // conversion ends in the catch and returns 0.
                return Convert.ToInt32(Math.Round((dMilimeters * 180d / 25.4), 2));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>Convert measurement units
        /// </summary>
        /// <returns>Points</returns>
        private Int32 MilimetersToPoints102(double dMilimeters)
        {
            try
            {
                // 10 mm gives 40.157…, then 40.16, then 40 points. Overflow or NaN returns 0.
                return Convert.ToInt32(Math.Round((dMilimeters * 102d / 25.4), 2));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns a new list in the input's order, and an empty input gives an empty list. The
        /// input list must not be null, because Count is read on it.
        /// </summary>
        public List<BaseObject> devolverObjetosDeUnDeterminadoColor(Color color, List<BaseObject> lista)
        {
            List<BaseObject> listaObjetosColor = new List<BaseObject>();
            for (int j = 0; j < lista.Count; j++)
            {
                // System.Drawing.Color equality also compares the name and known-colour state, not
                // only ARGB. A named Red therefore does not match one built with FromArgb(255, 0,
                // 0).
                if (lista[j].Color == color)
                {
                    listaObjetosColor.Add(lista[j]);
                }
            }
            return listaObjetosColor;
        }
        #endregion

        /// <summary> Save a label to memory storage
        /// </summary>
        /// <param name="fileName">If is compress the format we need the FileName with extension .ubf</param>
        /// <param name="objectList">Objects to storage</param>
        /// <param name="formatWidth">Canvas width</param>
        /// <param name="formatHeight">Canvas height</param>
        /// <param name="version">FileFormat version</param>
        /// <returns>Save was up to date</returns>
        public bool SaveLabel(string fileName, List<BaseObject> objectList, double formatWidth, double formatHeight, int version, Printer maquina, ctrlPrincipal ctrl, bool guardarConfiguracionFormato)
        {
            // The stored configuration takes the label's base name with a .ubc extension, so
            // "D:\\labels\\caja.ubf" is looked up as "caja.ubc" in the configuration folder.
            string ccFormatoProtegido = Path.GetFileNameWithoutExtension(fileName) + ".ubc";
            bool m_VerParametrosDeFormato = ctrl.configuracion.getVerParametrosDeFormato();

            // Must run before any SaveUbc_ver call, because that method reads the ctrl field
            // rather than taking the controller as a parameter.
            this.ctrl = ctrl;
            if (version == 3)
            {
                // Version 3 formats return here, so no .ubc is written or checked for them.
                return SaveLabel_ver(fileName, objectList, formatWidth, formatHeight); //V3 UBF
            }
            else if (guardarConfiguracionFormato || !File.Exists("C:\\BRIRITOR\\CONFIGURATION\\" + ccFormatoProtegido))
            {
                // The first matching branch wins. An explicit request or a missing .ubc forces a
                // write, and the later branches are reached only when the file existed at this
                // check.
                SaveUbc_ver(fileName, maquina, formatWidth);
            }
            else if (ctrl.getNoDongle(false))
            {
                //si es necesario guardar el ubc
                SaveUbc_ver(fileName, maquina, formatWidth);// en version sin llave siempre guarda UBC.
            }
            else if (m_VerParametrosDeFormato == false)
            {
                // With no dongle, or with format parameters hidden, or on a TJX machine, the .ubc
                // is rewritten on every save without comparing its contents.
                SaveUbc_ver(fileName, maquina, formatWidth);//si no quiere ver los parámetros ubc. Guarda el ubc igual.
            }
            else if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("TJX"))
            {
                //si es una formato mundoubs V3.
                SaveUbc_ver(fileName, maquina, formatWidth);//si no quiere ver los parámetros ubc. Guarda el ubc igual.
            }
            else if (File.Exists("C:\\BRIRITOR\\CONFIGURATION\\" + ccFormatoProtegido)) //comprobacion existencia xml
            {
                //si el formato ya existe.
                if ((ComprobarAltura("C:\\BRIRITOR\\CONFIGURATION\\" + ccFormatoProtegido)).ToString().Equals(formatHeight.ToString())) //comprobar  altura es la misma
                {
                    //no hagas nada.
                }
                else
                {
                    // The stored height is compared with formatHeight as text, so the two values
                    // only match when they format to the same string.
                    SaveUbc_ver(fileName,maquina, formatWidth);
                }
                // The model read from the file is compared with ctrl.machine, not with the maquina
                // argument. If both the height and the model differ, SaveUbc_ver runs twice and
                // the second write replaces the first.
                if (ComprobarModeloMaquina("C:\\BRIRITOR\\CONFIGURATION\\" + ccFormatoProtegido).Equals(ctrl.machine.PMAQUINA.NAME))
                {
                    //no hagas nada pero si comprobar que es la misma máquina. Si la máquina no es la misma actualiza el ubc en el disco.
                }
                else
                {
                    SaveUbc_ver(fileName, maquina, formatWidth);
                }
            }
            // Runs on every non-version-3 path. Its result is what SaveLabel returns, whatever
            // happened to the .ubc.
            return SaveLabel_ver(fileName, objectList, formatWidth, formatHeight, ctrl, "");//guardar formato
        }

        /// <summary> Makes the following convert:
        /// Label --> XML
        /// </summary>
        /// <param name="fileName">UBC name</param>
        /// <param name="maquina">Current machine</param>
        /// <param name="formatWidth">Current width</param>
        /// <returns>If it's done succesfully</returns>
        public bool SaveUbc_ver(string fileName, Printer maquina, double formatWidth)
        {
            // Only the file name is kept, and its extension is forced to .ubc, so
            // "D:\\labels\\caja_2.ubf" becomes "caja_2.ubc".
            string fileNameWithExtension = Path.GetFileName(fileName);
            string extension = Path.GetExtension(fileNameWithExtension);
            if (extension == null || extension == string.Empty)
            {
                fileNameWithExtension += ".ubc";
            }
            else
            {
                // Whatever extension the name has is replaced by ".ubc".
                fileNameWithExtension = Path.ChangeExtension(fileNameWithExtension, ".ubc");
            }

            // The parameter is reassigned here, so later uses of fileName, such as the port-suffix
            // check, work on this configuration path.
            fileName = "C://BRIRITOR/CONFIGURATION/" + fileNameWithExtension.ToString();

            // The old file is removed before the try block. A failed delete therefore escapes to
            // the caller instead of returning false, and a later failure leaves no .ubc on disk.
            if (System.IO.File.Exists(fileName)) //borrar formato
                System.IO.File.Delete(fileName);

            XmlDocument xmlDoc = null;
            try
            {
                xmlDoc = new XmlDocument();
                XmlDeclaration xmldecl;
                xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");
                XmlDocumentType xmldoctype = xmlDoc.CreateDocumentType("PruebaConfiguracionDTDExterna", null, null, null);
                xmlDoc.AppendChild(xmldecl);
                xmlDoc.AppendChild(xmldoctype);
                xmlDoc.XmlResolver = null; // Since this code uses an external DTD we need to use this
                //  xml child node = MACHINE
                XmlNode xmlConfiguracion = xmlDoc.CreateElement("CONFIGURACION");
                // MODELO gathers every machine setting. It is attached to CONFIGURACION and the
                // document only after all nodes are built.
                XmlNode xmlMaquina = xmlDoc.CreateElement("MODELO");
                XmlAttribute xmlModelo = xmlDoc.CreateAttribute("Modelo");

                // Names are upper-cased and matched with Contains, and the first match wins. The
                // specific MRX names must therefore stay ahead of the generic "MR" test, or
                // "MRX140" would take the MR values.
                if (maquina.PMAQUINA.NAME.ToUpper().Contains("LC 735"))
                {
                    xmlModelo.Value = "03";
                    xmlMaquina.Attributes.Append(xmlModelo);
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "ALTURA", "03"));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("LCX17"))
                {
                    xmlModelo.Value = "03";
                    xmlMaquina.Attributes.Append(xmlModelo);
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "ALTURA", "01"));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("LCX72"))
                {
                    xmlModelo.Value = "03";
                    xmlMaquina.Attributes.Append(xmlModelo);
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "ALTURA", "03"));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIPO", "02"));

                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("MRX72"))
                {
                    xmlModelo.Value = "03";
                    xmlMaquina.Attributes.Append(xmlModelo);
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "ALTURA", "03"));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIPO", "02"));

                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("MRX 1435"))
                {
                    xmlModelo.Value = "03";
                    xmlMaquina.Attributes.Append(xmlModelo);
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "ALTURA", "04"));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIPO", "02"));

                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("MRX140"))
                {
                    xmlModelo.Value = "03";
                    xmlMaquina.Attributes.Append(xmlModelo);
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "ALTURA", "04"));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("MR"))
                {
                    // Any other name containing "MR" reaches this branch, including names that
                    // also contain "UVX" or "TJX".
                    xmlModelo.Value = "03";
                    xmlMaquina.Attributes.Append(xmlModelo);
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "ALTURA", "03"));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIPO", "02"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("UVX"))
                {
                    xmlModelo.Value = "03";
                    xmlMaquina.Attributes.Append(xmlModelo);
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "ALTURA", "03"));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIPO", "03"));
                }
                else if (maquina.PMAQUINA.NAME.ToUpper().Contains("TJX"))
                {
                    // TJX is the only branch that writes a model attribute other than "03" and
                    // non-numeric ALTURA and TIPO values.
                    xmlModelo.Value = "TJX";
                    xmlMaquina.Attributes.Append(xmlModelo);
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "ALTURA", "20"));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIPO", "TJX"));
                }
                else
                {
                    // Names matching none of the tests get the same values as the UVX branch.
                    xmlModelo.Value = "03";
                    xmlMaquina.Attributes.Append(xmlModelo);
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "ALTURA", "03"));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIPO", "03"));
                }

                // The boolean is written through ToString, so the node holds "True" or "False".
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "MODULAR", maquina.IsModalPrinter.ToString()));
                // The name check here is exact and case-sensitive, unlike the Contains tests
                // above. The count check ensures the loops below see at least one module.
                if (maquina.modalsPrinters != null && maquina.modalsPrinters.Count > 0 && maquina.PMAQUINA.NAME.Equals("MULTIHEAD (X Serie)"))
                {
                    // Only names ending in _0 to _3 take the per-port path. Other multihead names
                    // fall to the tallest-module calculation.
                    if (ctrl.getMaquinaNuevaV2(maquina) && (Path.GetFileNameWithoutExtension(fileName).EndsWith("_0") || Path.GetFileNameWithoutExtension(fileName).EndsWith("_1") || Path.GetFileNameWithoutExtension(fileName).EndsWith("_2") || Path.GetFileNameWithoutExtension(fileName).EndsWith("_3")))
                    {// si es maquina nueva V2 y es el puerto de cada cabezal
                        // The final character of the name is the port. For example, "caja_2" gives
                        // "2", which is matched against each module's id.
                        string numeroPuerto = Path.GetFileNameWithoutExtension(fileName).Substring(Path.GetFileNameWithoutExtension(fileName).Length - 1);// devolvemos el ultimo caracter
                        for (int i = 0; i < maquina.modalsPrinters.Count; i++)
                        {
                            // If no module has that id, HEIGHT keeps its previous value.
                            if (maquina.modalsPrinters[i].id == Convert.ToInt16(numeroPuerto))
                            {
                                if (maquina.modalsPrinters[i].modelo.Equals("MRX140") )
                                {//si es una MRX140 314.4/2. igual que una MRX72 144.4/2
                                    // This overwrites HEIGHT on the Printer passed in, so the
                                    // change outlives this call.
                                    maquina.PMAQUINA.HEIGHT = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6");
                                }
                                else
                                {//Si son cabezales MRX72
                                    maquina.PMAQUINA.HEIGHT = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");
                                }
                            }
                        }
                    }
                    else
                    {
                        double alturaMaxima = 0;
                        for (int i = 0; i < maquina.modalsPrinters.Count; i++)
                        {
                            // Each module's alturaMM is its top, so HEIGHT is the tallest one,
                            // as the printer set-up gives the machine.
                            alturaMaxima = Math.Max(alturaMaxima, maquina.modalsPrinters[i].alturaMM);
                        }
                        // alturaMaxima starts at 0, so modules with negative heights can only
                        // produce 0.
                        maquina.PMAQUINA.HEIGHT = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(alturaMaxima.ToString());
                    }
                }
                // ALTURATOTAL is taken from HEIGHT after any multihead recalculation above.
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "ALTURATOTAL", ctrl.CambiarElSeparadorDeDecimalesPorElCulture(maquina.PMAQUINA.HEIGHT)));

                // A width of zero or below falls back to the controller's canvas width.
                if (formatWidth > 0)
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, LineLength, formatWidth.ToString()));
                else
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, LineLength, ctrl.canvasWidth.ToString()));

                xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIPO_MAQUINA", maquina.PMAQUINA.TYPE.ToString().ToUpper()));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "MODELO_MAQUINA", maquina.PMAQUINA.NAME.ToString().ToUpper()));

                // A zero speed is replaced by 10 on the machine object itself. TJX machines do not
                // use that value, because they write their own speed below.
                if (maquina.PMAQUINA.PRINT_SPEED == 0)
                    maquina.PMAQUINA.PRINT_SPEED = 10;
                if (maquina.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                {
                    // The TJX base-time speed is written divided by 10, so a speed of 250 is
                    // stored as 25.
                    long velocidad = Convert.ToInt64(maquina.tijBasetime.speed / 10);
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "VELOCIDAD", velocidad.ToString()));
                }
                else
                {
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "VELOCIDAD", maquina.PMAQUINA.PRINT_SPEED.ToString()));
                }

                xmlMaquina.AppendChild(crearNodo(xmlDoc, "ORIENTACION", "00"));
                // TJX machines take the print direction from their print settings, and the others
                // from PMAQUINA.
                if (maquina.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                {
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "DIRECCION_IMPRESION", maquina.tijPrint.rev_print.ToString()));
                }
                else
                {
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "DIRECCION_IMPRESION", maquina.PMAQUINA.PRINT_DIRECTION));
                }

                if (maquina.PMAQUINA.ROTATE_180)
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "IMAGEN_INVERTIDA", "Yes"));
                else
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "IMAGEN_INVERTIDA", "No"));

                // As with speed, a zero cell delay is replaced by 10 on the machine object before
                // it is written.
                if (maquina.PMAQUINA.CELL_DELAY == 0)
                    maquina.PMAQUINA.CELL_DELAY = 10;

                xmlMaquina.AppendChild(crearNodo(xmlDoc, "RETARDO_DISPARO", maquina.PMAQUINA.CELL_DELAY.ToString()));
                // The nodes from here to RETARDO_CURADO hold fixed values that do not depend on
                // the machine.
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "DISPLAY_EXTERIOR", "No"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "HIDRA", "No"));

                xmlMaquina.AppendChild(crearNodo(xmlDoc, "SPLIT", "0"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "NUM_DISPAROS", "0"));

                if (maquina.PMAQUINA.ENCODER)
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "ENCODER", "Yes"));
                else
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, "ENCODER", "No"));

                xmlMaquina.AppendChild(crearNodo(xmlDoc, "IMPULSOS", "0"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "DIAMETRO", "0"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "CALIDAD_BORRADOR", "Yes"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "CELULA1", "Yes"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "CELULA2", "No"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "RELE", "No"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIEMPO_RELE", "0"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "IMPRESION_CONTINUO", "No"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIEMPO_ESPERA_CONTINUO", "0.00"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "TIPO_TINTA", "BA"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "CURADO", "No"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, "RETARDO_CURADO", "0.00"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, TIJBITMAP, "format.png"));
                xmlMaquina.AppendChild(crearNodo(xmlDoc, TIJCONSUMPTION, maquina.PMAQUINA.CONSUMPTION));
                // The collection's TJX horizontal resolution takes priority when the collection
                // exists and the value is non-zero.
                if (ctrl.getColeccionDeObjetos() != null && ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX != 0)
                {
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, TIJRESOLUCION_HOTIZONTAL, ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX.ToString()));
                }
                else
                {
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, TIJRESOLUCION_HOTIZONTAL, maquina.PMAQUINA.RESOLUCION_HORIZONTAL.ToString()));
                }
                xmlMaquina.AppendChild(crearNodo(xmlDoc, TIJRESOLUCION_VERTICAL, maquina.PMAQUINA.RESOLUCION_VERTICAL.ToString()));
                // The DPI node always joins the machine's own resolutions, for example "300/300".
                // It can therefore differ from the horizontal value chosen just above.
                xmlMaquina.AppendChild(crearNodo(xmlDoc, TIJDPI, maquina.PMAQUINA.RESOLUCION_HORIZONTAL.ToString() + "/" + maquina.PMAQUINA.RESOLUCION_VERTICAL.ToString()));
                // Any exception in the TIJ fields is swallowed. Nodes appended before the failure
                // stay, the rest are skipped, and the file is still saved.
                try
                {
                    // The right delay is written divided by 10, so 1500 becomes 150. A result
                    // outside the Int16 range throws and ends the TIJ block.
                    Int16 delay = Convert.ToInt16(maquina.tijPrint.delay_right / 10);
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, TIJDELAY, delay.ToString()));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, TIJREV_VERT, maquina.tijPrint.rev_vert.ToString()));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, TIJREV_HORIZ, maquina.tijPrint.rev_hor.ToString()));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, TIJMODE, maquina.tijCell.mode.ToString()));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, TIJTIME_PERIOD, maquina.tijCell.period.ToString()));
                    xmlMaquina.AppendChild(crearNodo(xmlDoc, TIJDISTANCE, maquina.tijCell.distance.ToString()));
                }
                catch
                {

                }

                // MODELO is attached last, after the declaration and doctype, so the document
                // keeps that order.
                xmlConfiguracion.AppendChild(xmlMaquina);
                xmlDoc.AppendChild(xmlConfiguracion);
                XmlFile xmlF = new XmlFile(fileName);
                // The result of XmlFile.Save is returned as this method's result.
                return xmlF.Save(xmlDoc);
            }
            catch
            {
                // Any failure while building or saving returns false. Because the old file was
                // deleted first, no .ubc is then left for this label.
                return false;
            }

        }
    }
}

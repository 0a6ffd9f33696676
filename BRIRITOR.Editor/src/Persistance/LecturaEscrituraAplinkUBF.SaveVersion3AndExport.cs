/*
 * Turns a list of label objects into a FORMAT XML document and writes it to disk, and prepares
 * pictogram bitmaps for those labels. SaveLabel_ver walks the list in order and emits one
 * zero-numbered NUMERO_CAMPO element per object: shared fields first, then text, barcode or image
 * properties, then date, counter or variable properties. It then strips start and finish
 * characters from the in-memory text of GTIN Codabar barcodes. SaveLabelToExport reloads an
 * existing file through ctrl and then saves it again with a machine name. GuardarPictograma takes
 * two images from GetAllPages, resizes and converts each one, writes them as BMP files in a fixed
 * images folder and appends two cloned objects to the shared pictogramas list.
 */
using Neodynamic.WinControls.BarcodeProfessional;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using BRIRITOR.Printer.API;
using File = System.IO.File;

namespace BRIRITOR.Editor.Persistance
{
    public partial class LecturaEscrituraAplinkUBF : ILecturaEscrituraAplinkUBF
    {
        /// <summary>
        /// Swaps the anchor text and the POSICION_X/Y text of the node itself and returns that same
        /// node. If any of the four child elements is absent, the indexer yields null and InnerText
        /// throws NullReferenceException.
        /// </summary>
        private XmlNode ajustarAnclaPosicionBarcodeSalida(XmlNode numCampoNode)
        {
            // Entry and exit are logged with the declaring type's full name and the method name,
            // both read through reflection.
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            // All four values are read before any is written, so the swap keeps them intact.
            // Example: anchor "10","20" and position "30","40" become anchor "30","40" and
            // position "10","20".
            XmlNode nodeCampo = numCampoNode;
            string snAncaX = nodeCampo[vAnclaX].InnerText;
            string snAncaY = nodeCampo[vAnclaY].InnerText;
            string snPosX = nodeCampo["POSICION_X"].InnerText;
            string snPosY = nodeCampo["POSICION_Y"].InnerText;

            nodeCampo[vAnclaX].InnerText = snPosX;
            nodeCampo[vAnclaY].InnerText = snPosY;
            nodeCampo["POSICION_X"].InnerText = snAncaX;
            nodeCampo["POSICION_Y"].InnerText = snAncaY;

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return nodeCampo;
        }

        /// <summary>
        /// Mirrors the XML swap on a domain object, but only when both anchors have values and the
        /// rotation is Rotate_0. In every other case the object comes back unchanged, and the same
        /// instance is always returned.
        /// </summary>
        private BaseObject ajustarAnclaPosicionBarcodeEntrada(BaseObject objCampo)
        {
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            if (objCampo.AnclaX.HasValue)
            {
                if (objCampo.AnclaY.HasValue)
                {
                    // The originals are copied into locals first because the anchor properties are
                    // overwritten before the positions are assigned.
                    double posX = objCampo.PositionX;
                    double posY = objCampo.PositionY;
                    double ancaX = objCampo.AnclaX.Value;
                    double ancaY = objCampo.AnclaY.Value;

                    if (objCampo.Rotation == RotationAngle.Rotate_0)
                    {
                        objCampo.AnclaX = posX;
                        objCampo.AnclaY = posY;
                        objCampo.PositionX = ancaX;
                        objCampo.PositionY = ancaY;
                    }

                }
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);

            return objCampo;
        }

        /// <summary>
        /// Returns true once the file is written and false on any exception. It also changes the
        /// caller's objects: a null Printable becomes "Yes" and a null Alignment becomes "1".
        /// </summary>
        public bool SaveLabel_ver(string fileName, List<BaseObject> objectList, double formatWidth, double formatHeight)
        {
            // Path.GetExtension gives an empty string when there is no extension, so "label" is
            // saved as "label.ubf", while "label.txt" keeps its name.
            string exten = System.IO.Path.GetExtension(fileName);
            if (exten == null || exten == string.Empty)
                fileName += ".ubf";
            XmlDocument xmldoc = null;
            try
            {
                xmldoc = new XmlDocument();
                // With no resolver, the document cannot fetch external entities or DTDs.
                xmldoc.XmlResolver = null;

                XmlNode node = xmldoc.CreateElement("FORMAT");

                // These sizes use double.ToString in the current culture, so 100.5 is written as
                // "100,5" under a culture whose decimal separator is a comma.
                node.AppendChild(crearNodo(xmldoc, "MACHINE_TYPE", "Aplink"));
                node.AppendChild(crearNodo(xmldoc, "LABEL_WIDTH", formatWidth.ToString()));
                node.AppendChild(crearNodo(xmldoc, "LABEL_HEIGHT", formatHeight.ToString()));

                // i numbers the fields in list order from zero, so the third object gets
                // Numero="2", whatever its kind.
                int i = 0;
                //por cada objeto
                foreach (BaseObject obj in objectList)
                {
                    XmlNode campos = xmldoc.CreateElement("NUMERO_CAMPO");
                    XmlAttribute att = xmldoc.CreateAttribute("Numero");
                    att.Value = i.ToString();
                    // In the CLASE_CAMPO and TIPO_CAMPO chains that follow, the first matching
                    // type test wins. An object that matches no test gets no element of that name.
                    campos.Attributes.Append(att);


                    //Clase campo: objeto tipo barcode o de texto
                    if (obj is iBarcodeObject)
                        campos.AppendChild(crearNodo(xmldoc, "CLASE_CAMPO", "02"));
                    else if (obj is ImageObject)
                        campos.AppendChild(crearNodo(xmldoc, "CLASE_CAMPO", "03"));
                    else if (obj is TextObject)
                        campos.AppendChild(crearNodo(xmldoc, "CLASE_CAMPO", "01"));
                    //Tipo campo: el dato que almaceno
                    if (obj is iCounterObject)
                        campos.AppendChild(crearNodo(xmldoc, "TIPO_CAMPO", "7"));
                    else if (obj is iDateTimeObject)
                        campos.AppendChild(crearNodo(xmldoc, "TIPO_CAMPO", "6"));
                    else if (obj is iVariableObject)
                        campos.AppendChild(crearNodo(xmldoc, "TIPO_CAMPO", "3"));
                    else if (obj is iLiteralObject)
                        campos.AppendChild(crearNodo(xmldoc, "TIPO_CAMPO", "1"));
                    else if (obj is iFormulaObject)
                        campos.AppendChild(crearNodo(xmldoc, "TIPO_CAMPO", "4"));
                    else if (obj is ImageObject)
                        campos.AppendChild(crearNodo(xmldoc, "TIPO_CAMPO", "1"));
                    //Imprimir[No=0 si=1]
                    if (obj.Printable == null)
                        obj.Printable = "Yes";
                    // IMPRIMIR holds whatever string Printable carries. Positions below are turned
                    // into strings, normalised by getDouble and passed through
                    // MilimetersToPoints180.
                    campos.AppendChild(crearNodo(xmldoc, "IMPRIMIR", obj.Printable));
                    //Posicion X
                    campos.AppendChild(crearNodo(xmldoc, "POSICION_X", MilimetersToPoints180(getDouble(obj.PositionX.ToString())).ToString()));
                    //Posicion Y
                    campos.AppendChild(crearNodo(xmldoc, "POSICION_Y", MilimetersToPoints180(getDouble(obj.PositionY.ToString())).ToString()));
                    //Justificacion 
                    if (obj.Alignment == null)
                        obj.Alignment = "1";
                    // As with Printable, the "1" default is written back into the object, not only
                    // into the XML.
                    campos.AppendChild(crearNodo(xmldoc, "ALINEACION", obj.Alignment));
                    //direccion
                    switch (obj.Rotation)
                    {
                        // DIRECCION codes run from 1 to 4, and getRotation reads them back. A
                        // rotation value outside these four cases writes no DIRECCION element.
                        case RotationAngle.Rotate_0:
                            campos.AppendChild(crearNodo(xmldoc, "DIRECCION", "1"));
                            break;
                        case RotationAngle.Rotate_90:
                            campos.AppendChild(crearNodo(xmldoc, "DIRECCION", "2"));
                            break;
                        case RotationAngle.Rotate_180:
                            campos.AppendChild(crearNodo(xmldoc, "DIRECCION", "3"));
                            break;
                        case RotationAngle.Rotate_270:
                            campos.AppendChild(crearNodo(xmldoc, "DIRECCION", "4"));
                            break;
                    }
                    //si es objeto de texto -> guardar las propiedades de texto
                    if (obj is TextObject)
                    {
                        //Fuente
                        campos.AppendChild(crearNodo(xmldoc, Fuente, (obj as TextObject).fuente.ToString()));
                        //Tamaño
                        campos.AppendChild(crearNodo(xmldoc, Tamaño, MilimetersToPoints(getDouble((obj as TextObject).tamano.ToString())).ToString()));
                        //Negrita
                        campos.AppendChild(crearNodo(xmldoc, Negrita, (obj as TextObject).negrita));
                        //Cursiva
                        campos.AppendChild(crearNodo(xmldoc, Cursiva, (obj as TextObject).cursiva));
                        //Subrayado
                        campos.AppendChild(crearNodo(xmldoc, Subrayado, (obj as TextObject).subrayado));
                        //Inverso
                        campos.AppendChild(crearNodo(xmldoc, Inverso, (obj as TextObject).inverso));
                        //Texto
                        if (obj is TextTurnoAplink)
                            campos.AppendChild(crearNodo(xmldoc, Texto, (obj as TextObject).text));
                        else
                            campos.AppendChild(crearNodo(xmldoc, Texto, (obj as TextObject).text));
                    }
                    //si es objeto barcode -> guardar las propiedades de barcode
                    if (obj is iBarcodeObject)
                    {
                        // SymbologyToString casts to BarcodeFormulaAplink. An iBarcodeObject of
                        // any other class throws InvalidCastException there, and the whole save
                        // returns false.
                        iBarcodeObject barCode = (iBarcodeObject)obj;

                        //Barcode Entity
                        campos.AppendChild(crearNodo(xmldoc, BarcodeSymbology, SymbologyToString(barCode)));

                        //Barcode BarWidth
                        campos.AppendChild(crearNodo(xmldoc, BarcodeBarWidth, MilimetersToPoints180(getDouble(barCode.BarWidth.ToString())).ToString()));

                        //Barcode BarHeight
                        campos.AppendChild(crearNodo(xmldoc, BarcodeBarHeight, MilimetersToPoints180(getDouble(barCode.BarHeight.ToString())).ToString()));

                        //Barcode BarAdjust
                        campos.AppendChild(crearNodo(xmldoc, BarcodeBarAdjust, MilimetersToPoints180(getDouble(barCode.BarWidthAdjust.ToString())).ToString()));

                        //Barcode BearerBarStyle
                        campos.AppendChild(crearNodo(xmldoc, BarcodeBearerBarStyle, barCode.BearerBarStyle.ToString()));

                        //Barcode BearerBarWidth
                        campos.AppendChild(crearNodo(xmldoc, BarcodeBearerBarWidth, MilimetersToPoints180(getDouble(barCode.BearerBarWidth.ToString())).ToString()));

                        //Barcode CheckDigit
                        campos.AppendChild(crearNodo(xmldoc, BarcodeCheckDigit, barCode.AddCheckDigit ? "YES" : "NO"));

                        //Barcode QuietZone
                        campos.AppendChild(crearNodo(xmldoc, BarcodeQuietZone, MilimetersToPoints180(getDouble(barCode.QuietZone.ToString())).ToString()));

                        //Barcode Ratio
                        campos.AppendChild(crearNodo(xmldoc, BarcodeRatio, barCode.Ratio.ToString()));

                        //Barcode BarcodeRows y BarcodeCols --> formatDatamatrix
                        if (barCode.formatDatamatrix != null && !barCode.formatDatamatrix.ToString().ToUpper().Equals("AUTO"))
                        {
                            // A size such as "16x48" becomes CODE2D_ROWS "16" and CODE2D_COLS
                            // "48". "AUTO" in any letter case is skipped. A string without exactly
                            // one lowercase 'x', such as "16X48", splits into a different number
                            // of parts and writes nothing.
                            string[] arrayFormat = barCode.formatDatamatrix.Split('x');
                            if (arrayFormat.Length == 2)
                            {
                                campos.AppendChild(crearNodo(xmldoc, "CODE2D_ROWS", arrayFormat[0].ToString()));
                                campos.AppendChild(crearNodo(xmldoc, "CODE2D_COLS", arrayFormat[1].ToString()));
                            }  
                        }

                        //Position
                        switch (barCode.posicionDelCodigo)
                        {
                            // Codes 0, 1 and 2 stand for hidden, below and above. Any other
                            // posicionDelCodigo writes no readable-position element.
                            case PosicionDelCodigo.NoVisible: //No visible
                                campos.AppendChild(crearNodo(xmldoc, BarcodeReadablePosition, "0"));
                                break;
                            case PosicionDelCodigo.Debajo: //Debajo del codigo
                                campos.AppendChild(crearNodo(xmldoc, BarcodeReadablePosition, "1"));
                                break;
                            case PosicionDelCodigo.Arriba: //Arriba del codigo
                                campos.AppendChild(crearNodo(xmldoc, BarcodeReadablePosition, "2"));
                                break;
                        }

                        //Extra properties for 2D symbologies
                        if (barCode.Symbology == Symbology.PDF417 || barCode.Symbology == Symbology.DataMatrix || barCode.Symbology == Symbology.QRCode)
                        {
                            //Code 2D Rows
                            campos.AppendChild(crearNodo(xmldoc, "CODE2D_ROWS", barCode.Code2DRows.ToString()));

                            //Code 2D Columns
                            campos.AppendChild(crearNodo(xmldoc, "CODE2D_COLS", barCode.Code2DColumns.ToString()));

                            //Barcode Encoding Options
                            campos.AppendChild(crearNodo(xmldoc, Barcode2DEncoding, barCode.DataMatrixEncoding.ToString()));

                            //Barcode Error Level for PDF417 and QR Code barcodes
                            campos.AppendChild(crearNodo(xmldoc, Barcode2DErrorLevel, barCode.QRErrorLevel.ToString()));

                            //Barcode Module size for DataMatrix and QR Code barcodes
                            if (barCode.Symbology == Symbology.DataMatrix || barCode.Symbology == Symbology.QRCode)
                            {
                                // PDF417, DataMatrix and QRCode all get rows, columns, encoding
                                // and error level. Because the formatDatamatrix block above may
                                // already have added rows and columns, a 2D code with an explicit
                                // size carries two CODE2D_ROWS and two CODE2D_COLS elements, with
                                // the split values first. Only DataMatrix and QRCode get a module
                                // size, each from its own property.
                                if (barCode.Symbology == Symbology.DataMatrix)
                                    campos.AppendChild(crearNodo(xmldoc, Barcode2DModule, barCode.DataMatrixModuleSize.ToString()));
                                else if (barCode.Symbology == Symbology.QRCode)
                                    campos.AppendChild(crearNodo(xmldoc, Barcode2DModule, barCode.QRModuleSize.ToString()));
                            }

                        }
                    }
                    //si es objeto imagen -> guardar las propiedades de imagen
                    else if (obj is ImageObject)
                    {
                        //Nobre del fichero
                        campos.AppendChild(crearNodo(xmldoc, NombreGrafico, ((ImageObject)obj).Path));
                    }

                    // This chain is separate from the class chain, so a barcode or text object
                    // also gets date, counter or variable fields. The date test runs first, and an
                    // object gets at most one of the three groups.
                    if (obj is iDateTimeObject)
                    {
                        // FormatoFecha and UnidadCaducidad are written as stored strings, while
                        // the expiry offset goes through ToString.
                        iDateTimeObject fechaTiempo = (iDateTimeObject)obj;
                        //FechaFormato
                        campos.AppendChild(crearNodo(xmldoc, FormatoFecha, fechaTiempo.FormatoFecha));
                        //UnidadCaducidad
                        campos.AppendChild(crearNodo(xmldoc, CaducidadUnidades, (obj as iDateTimeObject).UnidadCaducidad));
                        //PeriodoCaducidad
                        campos.AppendChild(crearNodo(xmldoc, CaducidadPeriodo, (obj as iDateTimeObject).offsetCaducidad.ToString()));
                    }
                    else if (obj is iCounterObject)
                    {
                        //Valor
                        campos.AppendChild(crearNodo(xmldoc, CounterValor, (obj as iCounterObject).CounterValue.ToString()));
                        //Salto
                        campos.AppendChild(crearNodo(xmldoc, CounterSalto, (obj as iCounterObject).CounterJump.ToString()));
                        //Incremento[0]ASCENDENTE  [1]DESCENDENTE
                        campos.AppendChild(crearNodo(xmldoc, CounterIncremento, (obj as iCounterObject).CounterDirection.ToString()));
                        //MinimoDigitos
                        campos.AppendChild(crearNodo(xmldoc, CounterMinDigitos, (obj as iCounterObject).CounterMinimumDigits.ToString()));
                        //ValorFinal[0000000-9999999]
                        campos.AppendChild(crearNodo(xmldoc, CounterValorFinal, (obj as iCounterObject).CounterEndValue.ToString()));
                        //ValorInicial[0000000-9999999]
                        campos.AppendChild(crearNodo(xmldoc, CounterValorInicial, (obj as iCounterObject).CounterStartValue.ToString()));

                    }
                    else if (obj is iVariableObject)
                    {
                        //NombreVariable
                        campos.AppendChild(crearNodo(xmldoc, NombreVariable, (obj as iVariableObject).NombreVariable.ToString()));
                    }

                    // The field element is attached only after all its children, so their order in
                    // the file follows the order of the code above.
                    node.AppendChild(campos);
                    i++;
                }

                // The root is attached after the loop, so the document has a single FORMAT
                // element, and XmlFile performs the write.
                xmldoc.AppendChild(node);
                XmlFile file = new XmlFile(fileName);
                file.Save(xmldoc);

                // This runs after the file is written, so the file keeps the Codabar text as it
                // stood. It is skipped when an earlier step throws.
                RetocarTextosCodabar(objectList);

                return true;
            }
            catch
            {
                // No exception is logged or rethrown; the caller sees only false.
                return false;
            }
        }

        /// <summary>
        /// Both branches do the same work and differ only in the machine name passed to the
        /// six-argument SaveLabel_ver overload: "LCX" when getMaquinaNuevaV2 accepts maquina, "MRX
        /// 735" otherwise.
        /// </summary>
        public bool SaveLabelToExport(string fileName, List<BaseObject> objList, double formatWidth, double formatHeight, ctrlPrincipal ctrl, string maquina)
        {
            bool ok = false;
            //Ver si es formato de MRX v2
            if (!ctrl.getMaquinaNuevaV2(maquina))
            {    
                // When the file already exists, the objList passed in is replaced by objects
                // loaded from that file as Aplink, and comprobarMultilineas may adjust them by
                // reference.
                if (System.IO.File.Exists(fileName))
                {
                    double width;
                    double height;

                    // The width and height read from the file are discarded, and the formatWidth
                    // and formatHeight arguments are still saved.
                    objList = ctrl.CargarUbf(fileName, out width, out height, ctrlPrincipal.MachineTypes.Aplink);
                    ctrl.comprobarMultilineas(ref objList);
                }
                ok = this.SaveLabel_ver(fileName, objList, formatWidth, formatHeight, ctrl, "MRX 735");
            }
            else //Es una maquina nueva v2
            {
                if (System.IO.File.Exists(fileName))
                {
                    double width;
                    double height;
                    objList = ctrl.CargarUbf(fileName, out width, out height, ctrlPrincipal.MachineTypes.Aplink);
                    ctrl.comprobarMultilineas(ref objList);
                }
                ok = this.SaveLabel_ver(fileName, objList, formatWidth, formatHeight, ctrl, "LCX");
            }

            return ok;
        }

        /// <summary>
        /// Builds the Codabar text as start, code, then finish. Example: start "A", code "1234",
        /// finish "B" gives "A1234B". Other symbologies and other classes are left untouched.
        /// </summary>
        private void CambiarTextosCodabar(List<BaseObject> objectList)
        {
            //Primero pasamos los datos al objeto texto, ya que en el Editor esto no se hace, para que solo se compruebe al exportar,
            //ya que si no al cambiar el texto por suministro me lo cambiaba tb aqui haciendo que no funcionara el guardado(que llamaba a la funcion).
            for(int i=0;i<objectList.Count;i++)
            {
                if (objectList[i] is BarcodeFormulaAplink)
                {
                    if (((BarcodeFormulaAplink)objectList[i]).Symbology == Symbology.Codabar)
                    {
                        string Start = ((BarcodeFormulaAplink)objectList[i]).Characterstart;
                        string End = ((BarcodeFormulaAplink)objectList[i]).Characterfinish;
                        string myCode = ((BarcodeFormulaAplink)objectList[i]).code;
                        string Text = Start + myCode + End;

                        ((BarcodeFormulaAplink)objectList[i]).text = Text;
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the added characters only for Codabar barcodes whose PickCode has a GTIN variable
        /// name. A null NombreVariableGtin also passes the check, because only String.Empty is
        /// excluded.
        /// </summary>
        private void RetocarTextosCodabar(List<BaseObject> objectList)
        {
            //Primero pasamos los datos al objeto texto, ya que en el Editor esto no se hace, para que solo se compruebe al exportar,
            //ya que si no al cambiar el texto por suministro me lo cambiaba tb aqui haciendo que no funcionara el guardado(que llamaba a la funcion).
            for (int i = 0; i < objectList.Count; i++)
            {
                if (objectList[i] is BarcodeFormulaAplink)
                {
                    if (((BarcodeFormulaAplink)objectList[i]).Symbology == Symbology.Codabar)
                    {
                        //Si tiene gtin, quitamos lo añadido en el text
                        //(lo añadimos en la exportación para que sea posible el guardado y se quite al hacer deserializacion de nuevo)
                        if (((BarcodeFormulaAplink)objectList[i]).PickCode != null &&
                            ((BarcodeFormulaAplink)objectList[i]).PickCode.NombreVariableGtin != String.Empty)
                        {
                            string Text = ((BarcodeFormulaAplink)objectList[i]).text;

                            // Text that is null or made only of spaces is left as it is.
                            if (Text != null && Text.Replace(" ", String.Empty) != String.Empty)
                            {
                                // Replace removes every occurrence, not only the outer ones. With
                                // start "A" and finish "B", "A12A4B" becomes "124". String.Replace
                                // throws when the character to remove is null or empty, and inside
                                // SaveLabel_ver that makes the save return false after the file
                                // exists.
                                Text = Text.Replace(((BarcodeFormulaAplink)objectList[i]).Characterstart, "");
                                Text = Text.Replace(((BarcodeFormulaAplink)objectList[i]).Characterfinish, "");

                                ((BarcodeFormulaAplink)objectList[i]).text = Text;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Codes are picked by precedence. A GTIN pick-code variable wins with "24". Next, any
        /// symbology whose lowercased name contains "databarexpanded" gives "23". Only then does
        /// the switch run. Names with an underscore, such as GS1_Databar_Expanded, fail that text
        /// test and reach their own cases, which also give "23". DataMatrix, GS1DataMatrix and PDF417 share "10",
        /// and unlisted symbologies fall back to "03", like Code128.
        /// </summary>
        private string SymbologyToString(Object objeto)
        {
            // A null NombreVariableGtin is not equal to String.Empty, so a PickCode without that
            // name still returns "24".
            BarcodeFormulaAplink obj = (BarcodeFormulaAplink)objeto;
            Symbology symb = obj.Symbology;

            //Si tiene PickCode a true --> hay que añadir el 24
            if (obj.PickCode != null && obj.PickCode.NombreVariableGtin != String.Empty)
                return "24";
            else if (symb.ToString().ToLower().Contains("databarexpanded"))
                return "23"; //Si es databar expanded --> hay que añadir el cod 23.
            else
            {
                switch (symb)
                {
                    case Symbology.Code128:
                        return "03";
                    case Symbology.EAN13:
                        // "22" only for an exact, case-sensitive "Digit5"; any other value,
                        // including null, gives "01".
                        if (obj.eanSupplyType != null && obj.eanSupplyType != String.Empty && obj.eanSupplyType.Equals("Digit5"))
                            return "22";
                        else
                            return "01";
                    case Symbology.Code39:
                        return "02";
                    case Symbology.Code128_Automatic:
                        return "03";
                    case Symbology.Code128C:
                        return "04";
                    case Symbology.Code25NoChecksum:
                        return "05";
                    case Symbology.Code25IATA:
                        return "06";
                    case Symbology.Codabar:
                        return "07";
                    case Symbology.UPCA:
                        return "08";
                    case Symbology.UPCE:
                        return "09";
                    case Symbology.DataMatrix:
                    case Symbology.GS1DataMatrix:
                        return "10";
                    case Symbology.PDF417:
                        return "10";
                    case Symbology.Code93:
                        return "11";
                    case Symbology.Code39I2of5:
                        return "12";
                    case Symbology.MSIMod10:
                        return "13";
                    case Symbology.QRCode:
                        return "14";
                    case Symbology.EAN8:
                        return "15";
                    case Symbology.UccEan128:
                        return "16";
                    case Symbology.GS1DataBar14:
                        return "17";
                    case Symbology.MSINoChecksum:
                        return "18";
                    case Symbology.Code128_A:
                        return "19";
                    case Symbology.Code128_B:
                        return "20";
                    case Symbology.Code128_C:
                        return "21";
                    case Symbology.GS1DataBarExpanded:
                        return "23";
                    case Symbology.GS1DataBarExpandedStacked:
                        return "23";
                    case Symbology.PharmacodeNumeric:
                        return "25";
                    default:
                        return "03";
                }
            }
        }

        /// <summary>
        /// Matches enum names exactly and is case-sensitive. "Rotate_0", null and any unknown text
        /// all give Rotate_0.
        /// </summary>
        private RotationAngle StringToRotation(string rotation)
        {
            switch (rotation)
            {
                case "Rotate_90":
                    return RotationAngle.Rotate_90;
                case "Rotate_180":
                    return RotationAngle.Rotate_180;
                case "Rotate_270":
                    return RotationAngle.Rotate_270;
                default:
                    return RotationAngle.Rotate_0;
            }
        }

        /// <summary>
        /// This scale starts at zero, unlike the DIRECCION codes: Rotate_90 gives "1" here but "2"
        /// in SaveLabel_ver.
        /// </summary>
        private string rotationToString(RotationAngle rotationAngle)
        {
            switch (rotationAngle)
            {
                case RotationAngle.Rotate_90:
                    return "1";
                case RotationAngle.Rotate_180:
                    return "2";
                case RotationAngle.Rotate_270:
                    return "3";
                default:
                    return "0";
            }

        }
       
        /// <summary>
        /// The element is created in doc but not attached; the caller appends it. InnerText escapes
        /// markup characters, and CreateElement throws XmlException for a name that is not valid in
        /// XML.
        /// </summary>
        private XmlNode crearNodo(XmlDocument doc, string nombre, string valor)
        {
            XmlElement e = doc.CreateElement(nombre);
            e.InnerText = valor;
            return e;
        }

        /// <summary>
        /// Both ',' and '.' become the culture's currency decimal separator before parsing, so
        /// "12.5" and "12,5" both give 12.5. A thousands separator also becomes a decimal point:
        /// "1,234.5" turns into a string with two separators and double.Parse throws
        /// FormatException.
        /// </summary>
        private double getDouble(string value)
        {
            string decimalSymbol = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            value = value.Replace(",", decimalSymbol).Replace(".", decimalSymbol);
            return double.Parse(value);
        }

        /// <summary>
        /// The same replacement runs before int.Parse, so only whole numbers parse; "12.0" throws
        /// FormatException.
        /// </summary>
        private int getInteger(string value)
        {
            string decimalSymbol = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            value = value.Replace(",", decimalSymbol).Replace(".", decimalSymbol);
            return int.Parse(value);
        }

        /// <summary>
        /// Only the exact string "1" gives Laser; anything else, null included, gives TrueType.
        /// </summary>
        private FuentesLaser getTipoFuente(string strTipoFuente)
        {
            if (strTipoFuente == "1")
                return FuentesLaser.Laser;
            else
                return FuentesLaser.TrueType;
        }

        /// <summary>
        /// Reads the DIRECCION codes written by SaveLabel_ver. "1", null and unknown codes all give
        /// Rotate_0.
        /// </summary>
        private RotationAngle getRotation(string strRotation)
        {
            switch (strRotation)
            {
                case "2":
                    return RotationAngle.Rotate_90;
                case "3":
                    return RotationAngle.Rotate_180;
                case "4":
                    return RotationAngle.Rotate_270;
                default:
                    return RotationAngle.Rotate_0;
            }
        }
        /// <summary>
        /// A missing file is a no-op. Errors from File.Delete, such as a locked file, reach the
        /// caller.
        /// </summary>
        public void BorrarFormato(String ruta)
        {
            if (File.Exists(ruta))
                File.Delete(ruta);
        }


        // converts color to hex in the MRX format.
        private string ColorToHex(Color color)
        {
            // Color equality also compares the named-colour state, so Color.FromArgb(255, 0, 0)
            // does not equal Color.Red and is mapped to "000000". Any colour outside the three
            // listed ones is written as black.
            if (color == System.Drawing.Color.Red)
                return "FF0000";

            else if (color == System.Drawing.Color.Blue)
                return "0000FF";

            else if (color == System.Drawing.Color.Green)
                return "00FF00";

            else
                return "000000";

        }

        // color in the MRX format to .NET format
        private Color HexToColor(string strColor)
        {
            // Matching is exact and case-sensitive, so "ff0000" gives Black.
            if (strColor == "FF0000")
                return System.Drawing.Color.Red;

            else if (strColor == "0000FF")
                return System.Drawing.Color.Blue;

            else if (strColor == "00FF00")
                return System.Drawing.Color.Green;

            else
                return System.Drawing.Color.Black;
        }

        /// <summary>
        /// Exceptions inside the try are logged and swallowed, so the caller cannot tell a failed
        /// save. GetAllPages runs before the try, so a missing GIF or triangle image throws to the
        /// caller instead.
        /// </summary>
        public void GuardarPictograma(ImageAplink item)
        {
            List<Image> img = new List<Image>();
            img = GetAllPages(item);
            try
            {
                // Checks for a BMP named after the base name of item.Path in the images folder.
                if (System.IO.File.Exists(System.IO.Path.Combine("C:/BRIRITOR/IMAGES/", System.IO.Path.GetFileNameWithoutExtension(item.Path) + ".bmp")))
                {
                    // The last character of Name is replaced by "t" and by "d". Example: "pic1d"
                    // gives "pic1t" and "pic1d". An empty Name makes Substring throw, and that
                    // error is logged.
                    string nombreFiltro = item.Name.ToString().Substring(0, item.Name.Length - 1);
                    nombreFiltro = nombreFiltro + "t";
                    string nombreFiltro2 = item.Name.ToString().Substring(0, item.Name.Length - 1);
                    nombreFiltro2 = nombreFiltro2 + "d";
                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/" + nombreFiltro + ".bmp"))
                        System.IO.File.Delete("C:/BRIRITOR/IMAGES/" + nombreFiltro + ".bmp");
                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/" + nombreFiltro2 + ".bmp"))
                        System.IO.File.Delete("C:/BRIRITOR/IMAGES/" + nombreFiltro2 + ".bmp");

                    // Name is shortened by one character on the caller's object, so "pic1d"
                    // becomes "pic1".
                    item.Name = item.Name.ToString().Substring(0, item.Name.Length - 1);

                }
                // Nothing is converted or added unless GetAllPages returned exactly two images.
                if (img.Count == 2)
                {
                    // The clone is taken before RutaPictograma is rewritten below, so this copy
                    // keeps the original picture path. Positions pass through float, which can
                    // drop precision.
                    object temp = item.Clone();
                    BRIRITOR.Editor.Domain.ImageAplink itemimgred = new ImageAplink();
                    itemimgred = (ImageAplink)temp;
                    float posX = Convert.ToSingle(item.PositionX);
                    float posY = Convert.ToSingle(item.PositionY);
                    itemimgred.Alignment = item.Alignment;
                    // Both names come from the GIF's base name plus "d"; for example, "fire.gif"
                    // gives "fired".
                    itemimgred.Name = System.IO.Path.GetFileNameWithoutExtension(item.pathPictogramaGif) + "d";
                    itemimgred.ImageName = System.IO.Path.GetFileNameWithoutExtension(item.pathPictogramaGif) + "d";
                    itemimgred.RutaPictograma = item.RutaPictograma;
                    itemimgred.PositionX = posX;
                    itemimgred.PositionY = posY;

                    #region Guardar Pictograma sin color
                    // A value without ".gif" gets the extension added. Example: "fire" gives
                    // "C:/BRIRITOR/IMAGES/fire.gif". Path.Combine returns a rooted second argument
                    // unchanged, so an absolute path stays where it is.
                    string rutaPictograma = item.RutaPictograma;
                    if (rutaPictograma.Contains(".gif"))
                        rutaPictograma = System.IO.Path.Combine("C:/BRIRITOR/IMAGES/", rutaPictograma);
                    else
                        rutaPictograma = System.IO.Path.Combine("C:/BRIRITOR/IMAGES/", rutaPictograma + ".gif");

                    // The rooted path is stored on the caller's item.
                    item.RutaPictograma = rutaPictograma;
                    try
                    {
                        // The GIF is copied from the original path only when the target does not
                        // exist yet, and copy errors are ignored.
                        if (!File.Exists(rutaPictograma))
                        {
                            File.Copy(itemimgred.RutaPictograma, rutaPictograma);
                            itemimgred.RutaPictograma = rutaPictograma;
                        }
                    }
                    catch
                    {
                    }
                    #endregion
                    // This clone is taken after the path was rooted, so the "t" object carries the
                    // path inside the images folder.
                    object temp1 = item.Clone();
                    BRIRITOR.Editor.Domain.ImageAplink itemimgwhite = new ImageAplink();
                    itemimgwhite = (ImageAplink)temp1;
                    float posX1 = Convert.ToSingle(item.PositionX);
                    float posY1 = Convert.ToSingle(item.PositionY);
                    itemimgwhite.Alignment = item.Alignment;
                    itemimgwhite.Name = System.IO.Path.GetFileNameWithoutExtension(item.pathPictogramaGif) + "t";
                    itemimgwhite.ImageName = System.IO.Path.GetFileNameWithoutExtension(item.pathPictogramaGif) + "t";
                    itemimgwhite.RutaPictograma = item.RutaPictograma;
                    itemimgwhite.PositionX = posX1;
                    itemimgwhite.PositionY = posY1;

                    // Old BMPs for both names are removed before the new ones are written.
                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/" + itemimgred.Name + ".bmp"))
                        System.IO.File.Delete("C:/BRIRITOR/IMAGES/" + itemimgred.Name + ".bmp");
                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/" + itemimgwhite.Name + ".bmp"))
                        System.IO.File.Delete("C:/BRIRITOR/IMAGES/" + itemimgwhite.Name + ".bmp");
                    Bitmap imageToConvert1 = new Bitmap(img[0]);
                    imageToConvert1.Dispose();
                    // The machine name is compared in upper case. On the two listed names the
                    // images keep their native size; on all others they are scaled from the manual
                    // size.
                    if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 735") ||
                        ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 72"))
                        imageToConvert1 = new Bitmap(img[0], img[0].Width, img[0].Height);
                    else
                    {
                        // A zero manual size falls back to the object size, and this value is
                        // written back into the item.
                        if (item.ImgWidthManual == 0)
                            item.ImgWidthManual = Convert.ToInt32(item.objectWidth);
                        if (item.ImgHeightManual == 0)
                            item.ImgHeightManual = Convert.ToInt32(item.objectHeight);
                        // Each manual dimension is multiplied by 180 and divided by 102.25.
                        // Example: 409 gives 73620 / 102.25 = 720 pixels. Convert.ToInt32 rounds
                        // to the nearest integer.
                        imageToConvert1 = new Bitmap(img[0], Convert.ToInt32(((item.ImgWidthManual * 180) / 102.25)), Convert.ToInt32((item.ImgHeightManual * 180) / 102.25));
                    }

                    Bitmap convertedImage1 = BitmapConverter.ConvertBitmap(imageToConvert1, BitmapConverter.ConversionAlgorithm.None);
                    Bitmap imageToConvert2 = new Bitmap(img[1]);
                    imageToConvert2.Dispose();
                    // The second image reuses the manual sizes that were already defaulted for the
                    // first.
                    if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 735") ||
                        ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 72"))
                        imageToConvert2 = new Bitmap(img[1], img[1].Width, img[1].Height);
                    else
                        imageToConvert2 = new Bitmap(img[1], Convert.ToInt32(((item.ImgWidthManual * 180) / 102.25)), Convert.ToInt32((item.ImgHeightManual * 180) / 102.25));
                    Bitmap convertedImage2 = BitmapConverter.ConvertBitmap(imageToConvert2, BitmapConverter.ConversionAlgorithm.None);
                    // Only the resolution metadata changes to 96 dpi; the pixel dimensions stay
                    // the same.
                    convertedImage1.SetResolution(96, 96);
                    convertedImage2.SetResolution(96, 96);
                    convertedImage1.Save("C:/BRIRITOR/IMAGES/" + itemimgred.Name + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                    convertedImage2.Save("C:/BRIRITOR/IMAGES/" + itemimgwhite.Name + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                    // The source images from GetAllPages are disposed here as well, so the img
                    // list cannot be used after this point.
                    convertedImage1.Dispose();
                    convertedImage2.Dispose();
                    imageToConvert1.Dispose();
                    imageToConvert2.Dispose();
                    img[0].Dispose();
                    img[1].Dispose();
                    // Each object points to the BMP just written under its own name.
                    itemimgwhite.Path = "C:/BRIRITOR/IMAGES/" + itemimgwhite.Name + ".bmp";
                    itemimgred.Path = "C:/BRIRITOR/IMAGES/" + itemimgred.Name + ".bmp";
                    // The "t" object is given Red and the "d" object Black, and "t" is added
                    // first. pictogramas is appended on every call without checking for
                    // duplicates, so calling again for the same item adds another pair.
                    itemimgwhite.Color = System.Drawing.Color.Red;
                    itemimgred.Color = System.Drawing.Color.Black;
                    pictogramas.Add(itemimgwhite);
                    pictogramas.Add(itemimgred);
                }
            }
            catch (Exception ex)
            {
                // The type and method name are written twice before the exception text.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
        }
        /// <summary>
        /// Returns a list whose first image is derived from BinaryImageBlack and whose second is
        /// the triangle image, both resized to the GIF's dimensions. GuardarPictograma relies on
        /// this order. Open failures throw to the caller.
        /// </summary>
        private List<Image> GetAllPages(ImageAplink item)
        {
            string path;
            path = item.pathPictogramaGif;
            List<Image> images = new List<Image>();
            using (System.IO.FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // GDI+ needs the stream to stay open while an image read from it is in use, so
                // ImgRed is used only for its size inside this block and disposed before the block
                // ends.
                Bitmap ImgRed = (Bitmap)Image.FromStream(stream);
                var negra = BinaryImageBlack(path);
                // Creating a new Bitmap at a given size makes an independent copy, which is why
                // negra can be disposed straight away.
                Bitmap ImgWhite = new Bitmap(negra, ImgRed.Width, ImgRed.Height);
                negra.Dispose();
                if (ImgWhite != null)
                {
                    string mypath;
                    #region Obtener mypath
                    // Takes the parent of the ApplicationData folder, and on OS major version 6 or
                    // higher also that folder's parent. If ApplicationData is
                    // <profile>\AppData\Roaming, the result is <profile>\AppData and then
                    // <profile>.
                    mypath = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;

                    if (System.Environment.OSVersion.Version.Major >= 6)
                        mypath = System.IO.Directory.GetParent(mypath).ToString();
                    #endregion
                    // The triangle image is read from mypath, then ctrl.AppName, then Pictograms,
                    // then triangle.png.
                    using (System.IO.FileStream streamWhite = new FileStream(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(mypath, ctrl.AppName.ToString()), "Pictograms"), "triangle.png"), FileMode.Open, FileAccess.Read))
                    {
                        Bitmap ImgTriangle = (Bitmap)Image.FromStream(streamWhite);
                        // The resized copy no longer depends on streamWhite, so the original
                        // triangle image can be disposed here.
                        Bitmap ImgWhitePath = new Bitmap(ImgTriangle, ImgRed.Width, ImgRed.Height);
                        ImgTriangle.Dispose();

                        // Both images are added only here, so the list the caller receives holds
                        // either these two images or nothing.
                        images.Add(ImgWhite);
                        images.Add(ImgWhitePath);
                        streamWhite.Close();
                        stream.Close();
                    }
                }
                ImgRed.Dispose();
            }

            return images;
        }
    }
}

/*
 * Writes a list of label design objects to an XML label file and reloads an existing file for
 * export. The controller-free SaveLabel_ver builds a FORMAT root holding the label size and one
 * NUMERO_CAMPO element per object. Each element carries class and field-type codes, rotation and
 * type-specific properties, with millimetre values converted by MilimetersToPoints180 or
 * MilimetersToPoints. After writing, RetocarTextosCodabar strips Code39 start and stop characters
 * from the in-memory objects. SaveLabelToExport reloads an existing file through the controller
 * and saves it with the controller overload, which stores ctrl and hands the work to the shared
 * writer instance. The remaining helpers map codes to enums and colours, parse numbers whether
 * they use a comma or a dot, swap anchor and position values, and split a two-page image into two
 * bitmap pictograms collected in the shared pictogramas list.
 */
using System;
using System.Collections.Generic;
using BRIRITOR.Editor.Domain;
using System.Xml;
using System.Drawing;
using BRIRITOR.Editor.Domain.Barcodes;
using Neodynamic.WinControls.BarcodeProfessional;
using System.IO;
using BRIRITOR.TJX.Control;

namespace BRIRITOR.Editor.Persistance
{
    public partial class LecturaEscrituraAplinkUBF_V3 : ILecturaEscrituraAplinkUBF
    {
        /// <summary>
        /// Swaps the anchor coordinates (the elements named by vAnclaX and vAnclaY) with POSICION_X
        /// and POSICION_Y in place, so anchor 10 and position 20 become anchor 20 and position 10.
        /// If any of the four child elements is missing, the indexer returns null and the method
        /// throws.
        /// </summary>
        private XmlNode ajustarAnclaPosicionBarcodeSalida(XmlNode numCampoNode)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            // This is the same reference, not a copy, so the caller's node is changed and the
            // returned node is that same node.
            XmlNode numCampoNodeAux = numCampoNode;
            // All four old values are read before any write, so neither pair is lost during the
            // swap.
            string anclaX = numCampoNodeAux[vAnclaX].InnerText;
            string anclaY = numCampoNodeAux[vAnclaY].InnerText;
            string posX = numCampoNodeAux["POSICION_X"].InnerText;
            string posY = numCampoNodeAux["POSICION_Y"].InnerText;

            numCampoNodeAux[vAnclaX].InnerText = posX;
            numCampoNodeAux[vAnclaY].InnerText = posY;
            numCampoNodeAux["POSICION_X"].InnerText = anclaX;
            numCampoNodeAux["POSICION_Y"].InnerText = anclaY;

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            return numCampoNodeAux;
        }

        /// <summary>
        /// The object-side counterpart of the swap. It acts only when both anchors are set and the
        /// rotation is Rotate_0; any other rotation, or a missing anchor, returns the object
        /// unchanged. For example, position (5, 8) with anchor (12, 3) becomes position (12, 3)
        /// with anchor (5, 8).
        /// </summary>
        private BaseObject ajustarAnclaPosicionBarcodeEntrada(BaseObject objCampo)
        {
            Log.Debug("INI: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            if (objCampo.AnclaX != null)
            {

                if (objCampo.AnclaY != null)
                {                    
                    double posX = objCampo.PositionX;
                    double posY = objCampo.PositionY;
                    double anclaX = (double)objCampo.AnclaX;
                    double anclaY = (double)objCampo.AnclaY;
                    // The rotation is compared as an int against Rotate_0, so only the unrotated
                    // case swaps.
                    int rotation = ((int)objCampo.Rotation);
                    if (rotation == (int)RotationAngle.Rotate_0)
                    {
                        objCampo.AnclaX = posX;
                        objCampo.AnclaY = posY;
                        objCampo.PositionX = anclaX;
                        objCampo.PositionY = anclaY;
                    }
                }
            }

            Log.Debug("FIN: " + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name);

            return objCampo;
        }
        
        /// <summary>
        /// Forma con controlador (la del interface, la que llaman SaveLabel y SaveLabelToExport): guarda ctrl y
        /// escribe con el escritor completo del diseñador (LecturaEscrituraAplinkUBF), como SaveLabelToExport de V2.
        /// </summary>
        public bool SaveLabel_ver(string fileName, List<BaseObject> objectList, double formatWidth, double formatHeight, BRIRITOR.Editor.Control.ctrlPrincipal ctrl, string modeloMaquina = "")
        {
            // The controller is kept in the field because the controller-free overload reads its
            // revision and GuardarPictograma reads its machine data. The write itself is done by
            // the shared LecturaEscrituraAplinkUBF instance, not by this class's overload.
            this.ctrl = ctrl;
            return LecturaEscrituraAplinkUBF.Instance.SaveLabel_ver(fileName, objectList, formatWidth, formatHeight, ctrl, modeloMaquina);
        }

        /// <summary>
        /// The controller-free writer. It reads this.ctrl for the revision stamp, so ctrl must
        /// already be set, as the controller overload does. If it is not set, the access throws
        /// inside the try and the method returns false.
        /// </summary>
        public bool SaveLabel_ver(string fileName, System.Collections.Generic.List<BRIRITOR.Editor.Domain.BaseObject> objectList, double formatWidth, double formatHeight)
        {
            // Both pictogram lists are replaced on every save so that images from an earlier label
            // are not carried into this one.
            pictogramas = new List<ImageAplink>();
            pictogramasCargados = new List<ImageAplink>();
            string extension = System.IO.Path.GetExtension(fileName);
            // Only a name with no extension gets ".ubf"; a name with any other extension is kept
            // as given.
            if (extension == null || extension == string.Empty)
            {
                fileName = fileName + ".ubf";
            }
            // A bare name (as FormMain saves the canvas) goes to the format folder, where the label is opened from.
            if (System.IO.Path.GetDirectoryName(fileName) == string.Empty)
                fileName = System.IO.Path.Combine("C://BRIRITOR/FORMAT/", fileName);
            XmlDocument doc = null;
            try
            {
                doc = new XmlDocument();
                // With no resolver, the document never fetches external entities or DTDs while it
                // is built.
                doc.XmlResolver = null;
                XmlNode root = doc.CreateElement("FORMAT");               
                // Stamped as the V2 and HR writers do: XmlToJson converts a label carrying it as one of this program's.
                root.AppendChild(this.crearNodo(doc, "REVISIONDESIGNER", ctrl.RevisionDelDesigner));
                // The machine type is a fixed constant, whatever model the controller is set to.
                root.AppendChild(this.crearNodo(doc, "MACHINE_TYPE", "Aplink"));
                // The width and height are written with the current culture's decimal separator;
                // getDouble below accepts either a comma or a dot.
                root.AppendChild(this.crearNodo(doc, "LABEL_WIDTH", formatWidth.ToString()));
                root.AppendChild(this.crearNodo(doc, "LABEL_HEIGHT", formatHeight.ToString()));
                // Counts every object, not only images. It gives each NUMERO_CAMPO a zero-based
                // Numero attribute in list order.
                int numeroImagenes = 0;
                foreach (BaseObject obj in objectList)
                {
                    XmlNode node = doc.CreateElement("NUMERO_CAMPO");
                    XmlAttribute atributo = doc.CreateAttribute("Numero");
                    atributo.Value = numeroImagenes.ToString();
                    node.Attributes.Append(atributo);
                    // Codes as in the V2 writer and the reader: 04 line, 05 frame, 06 circle.
                    if (obj is iBarcodeObject)
                    {
                        // The first matching test wins, so anything implementing iBarcodeObject
                        // gets class 02 even if it also matches a later type. An object matching
                        // none of these gets no CLASE_CAMPO element.
                        node.AppendChild(this.crearNodo(doc, "CLASE_CAMPO", "02"));
                    }
                    else if (obj is ImageObject)
                    {
                        node.AppendChild(this.crearNodo(doc, "CLASE_CAMPO", "03"));
                    }
                    else if (obj is TextObject)
                    {
                        node.AppendChild(this.crearNodo(doc, "CLASE_CAMPO", "01"));
                    }
                    else if (obj is LineAplink)
                        node.AppendChild(this.crearNodo(doc, "CLASE_CAMPO", "04"));
                    else if (obj is FrameAplink)
                        node.AppendChild(this.crearNodo(doc, "CLASE_CAMPO", "05"));
                    else if (obj is CercleAplink)
                        node.AppendChild(this.crearNodo(doc, "CLASE_CAMPO", "06"));
                    // The field type is also chosen by the first match: counter 7, date 6,
                    // variable 3, literal 1, formula 4. Images and shapes with none of those
                    // interfaces fall back to 1, and anything else gets no TIPO_CAMPO.
                    if (obj is iCounterObject)
                    {
                        node.AppendChild(this.crearNodo(doc, "TIPO_CAMPO", "7"));
                    }
                    else if (obj is iDateTimeObject)
                    {
                        node.AppendChild(this.crearNodo(doc, "TIPO_CAMPO", "6"));
                    }
                    else if (obj is iVariableObject)
                    {
                        node.AppendChild(this.crearNodo(doc, "TIPO_CAMPO", "3"));
                    }
                    else if (obj is iLiteralObject)
                    {
                        node.AppendChild(this.crearNodo(doc, "TIPO_CAMPO", "1"));
                    }
                    else if (obj is iFormulaObject)
                    {
                        node.AppendChild(this.crearNodo(doc, "TIPO_CAMPO", "4"));
                    }
                    else if (obj is ImageObject || obj is LineAplink || obj is FrameAplink || obj is CercleAplink)
                    {
                        node.AppendChild(this.crearNodo(doc, "TIPO_CAMPO", "1"));
                    }
                    // The default is stored back on the object, so the caller's list is changed
                    // even if the save later fails.
                    if (obj.Printable == null)
                        obj.Printable = "Yes";
                    node.AppendChild(this.crearNodo(doc, "IMPRIMIR", obj.Printable));

                    // Going through the string and getDouble normalises the decimal separator
                    // before the conversion to 180-based points.
                    double valorPosicionXtmp = getDouble(obj.PositionX.ToString());
                    double valorPosicionYtmp = getDouble(obj.PositionY.ToString());

                    node.AppendChild(this.crearNodo(doc, "POSICION_X", this.MilimetersToPoints180(valorPosicionXtmp).ToString()));
                    node.AppendChild(this.crearNodo(doc, "POSICION_Y", this.MilimetersToPoints180(valorPosicionYtmp).ToString()));

                    // As with Printable, a missing alignment is written back to the object as "1".
                    if (obj.Alignment == null)
                        obj.Alignment = "1"; //Izquirda
                    node.AppendChild(this.crearNodo(doc, "ALINEACION", obj.Alignment));
                    //Rotacion
                    switch (obj.Rotation)
                    {
                        // DIRECCION uses codes 1 to 4 for 0, 90, 180 and 270 degrees; getRotation
                        // below reads them back. There is no default case, so any other enum value
                        // writes no DIRECCION element.
                        case RotationAngle.Rotate_0:
                            node.AppendChild(this.crearNodo(doc, "DIRECCION", "1"));
                            break;
                        case RotationAngle.Rotate_90:
                            node.AppendChild(this.crearNodo(doc, "DIRECCION", "2"));
                            break;
                        case RotationAngle.Rotate_180:
                            node.AppendChild(this.crearNodo(doc, "DIRECCION", "3"));
                            break;
                        case RotationAngle.Rotate_270:
                            node.AppendChild(this.crearNodo(doc, "DIRECCION", "4"));
                            break;
                    }
                    if (obj is TextObject)
                    {
                        // Text style fields are written for every TextObject, including any that
                        // also implement iBarcodeObject.
                        node.AppendChild(this.crearNodo(doc, Fuente, ((TextObject)obj).fuente.ToString()));
                        double tamano = getDouble(((TextObject)obj).tamano.ToString());

                        // The text size goes through MilimetersToPoints, not the
                        // MilimetersToPoints180 used for positions and barcode sizes.
                        node.AppendChild(this.crearNodo(doc, Tamaño, this.MilimetersToPoints(tamano).ToString()));

                        // Bold, italic, underline and inverse are written as the object's own
                        // strings, without conversion.
                        node.AppendChild(this.crearNodo(doc, Negrita, ((TextObject)obj).negrita));
                        node.AppendChild(this.crearNodo(doc, Cursiva, ((TextObject)obj).cursiva));
                        node.AppendChild(this.crearNodo(doc, Subrayado, ((TextObject)obj).subrayado));
                        node.AppendChild(this.crearNodo(doc, Inverso, ((TextObject)obj).inverso));

                        if (obj is TextTurnoAplink)
                        {
                            // A turn text keeps its text as is, even when that text is "Empty".
                            node.AppendChild(this.crearNodo(doc, Texto, ((TextObject)obj).text));
                        }
                        else if (obj.EsDeExternalDatasource == true && ((TextObject)obj).text.Equals("Empty")) {
                            // For any other externally sourced text, the marker "Empty" is written
                            // as a single space.
                            node.AppendChild(this.crearNodo(doc, Texto, " "));
                        }
                        else
                        {
                            node.AppendChild(this.crearNodo(doc, Texto, ((TextObject)obj).text));
                        }
                    }
                    if (obj is iBarcodeObject)
                    {
                        // Every barcode reaching this block must be a BarcodeFormulaAplink,
                        // because SymbologyToString casts to that class. Any other class throws
                        // there, and the save returns false.
                        iBarcodeObject objAux = ((iBarcodeObject)obj);
                        node.AppendChild(this.crearNodo(doc, BarcodeSymbology, this.SymbologyToString(obj)));

                        // Bar width, height, width adjust, bearer bar width and quiet zone all get
                        // the same separator normalisation and 180-based conversion.
                        double valorBarWidth = getDouble(objAux.BarWidth.ToString());
                        double valorBarHeight = getDouble(objAux.BarHeight.ToString());

                        node.AppendChild(this.crearNodo(doc, BarcodeBarWidth, this.MilimetersToPoints180(valorBarWidth).ToString()));
                        node.AppendChild(this.crearNodo(doc, BarcodeBarHeight, this.MilimetersToPoints180(valorBarHeight).ToString()));

                        double valorBarWidthAjust = getDouble(objAux.BarWidthAdjust.ToString());
                        node.AppendChild(this.crearNodo(doc, BarcodeBarAdjust, this.MilimetersToPoints180(valorBarWidthAjust).ToString()));

                        node.AppendChild(this.crearNodo(doc, BarcodeBearerBarStyle, objAux.BearerBarStyle.ToString()));

                        double valorBearerBarWidth = getDouble(objAux.BearerBarWidth.ToString());
                        node.AppendChild(this.crearNodo(doc, BarcodeBearerBarWidth, this.MilimetersToPoints180(valorBearerBarWidth).ToString()));

                        // The check-digit flag is written as the literal strings YES or NO.
                        node.AppendChild(this.crearNodo(doc, BarcodeCheckDigit, objAux.AddCheckDigit ? "YES" : "NO"));

                        double valorQuietZone = getDouble(objAux.QuietZone.ToString());
                        node.AppendChild(this.crearNodo(doc, BarcodeQuietZone, this.MilimetersToPoints180(valorQuietZone).ToString()));

                        // The ratio is written with its own ToString, without unit conversion.
                        node.AppendChild(this.crearNodo(doc, BarcodeRatio, objAux.Ratio.ToString()));
                        // A format such as "16x24" gives CODE2D_ROWS 16 and CODE2D_COLS 24. Null,
                        // or "AUTO" in any letter case, is skipped. The split uses a lowercase 'x'
                        // only, and any result that is not exactly two parts writes nothing.
                        if ((objAux.formatDatamatrix != null) && (!objAux.formatDatamatrix.ToString().ToUpper().Equals("AUTO")))
                        {
                            string[] datos = objAux.formatDatamatrix.Split('x');
                            if (datos.Length == 2)
                            {
                                node.AppendChild(this.crearNodo(doc, "CODE2D_ROWS", datos[0].ToString()));
                                node.AppendChild(this.crearNodo(doc, "CODE2D_COLS", datos[1].ToString()));
                            }

                        }

                        // The human-readable text position maps hidden to 0, below to 1 and above
                        // to 2; other values write nothing.
                        switch (objAux.posicionDelCodigo)
                        {
                            case PosicionDelCodigo.NoVisible:
                                node.AppendChild(this.crearNodo(doc, BarcodeReadablePosition, "0"));
                                break;
                            case PosicionDelCodigo.Debajo:
                                node.AppendChild(this.crearNodo(doc, BarcodeReadablePosition, "1"));
                                break;
                            case PosicionDelCodigo.Arriba:
                                node.AppendChild(this.crearNodo(doc, BarcodeReadablePosition, "2"));
                                break;
                        }
                        // These three 2D types write rows and columns again from Code2DRows and
                        // Code2DColumns. A DataMatrix with an explicit size therefore carries two
                        // ROWS/COLS pairs, the split pair first.
                        if ((objAux.Symbology == Symbology.QRCode) || (objAux.Symbology == Symbology.DataMatrix) || (objAux.Symbology == Symbology.PDF417))
                        {
                            node.AppendChild(this.crearNodo(doc, "CODE2D_ROWS", objAux.Code2DRows.ToString()));
                            node.AppendChild(this.crearNodo(doc, "CODE2D_COLS", objAux.Code2DColumns.ToString()));

                            // The error level is written for all three 2D types. DataMatrix and QR
                            // each write their own encoding and module size, Pdf417 neither.
                            node.AppendChild(this.crearNodo(doc, Barcode2DErrorLevel, objAux.QRErrorLevel.ToString()));
                            // The branches are exclusive, so a Pdf417 falls through both and
                            // writes only rows, columns and the error level.
                            if (objAux.Symbology == Symbology.DataMatrix)
                            {
                                node.AppendChild(this.crearNodo(doc, Barcode2DEncoding, objAux.DataMatrixEncoding.ToString()));
                                node.AppendChild(this.crearNodo(doc, Barcode2DModule, objAux.DataMatrixModuleSize.ToString()));
                            }
                            else if (objAux.Symbology == Symbology.QRCode)
                            {
                                node.AppendChild(this.crearNodo(doc, Barcode2DEncoding, objAux.QREncoding.ToString()));
                                node.AppendChild(this.crearNodo(doc, Barcode2DModule, objAux.QRModuleSize.ToString()));
                            }
                        }
                    }
                    else if (obj is ImageObject)
                    {
                        // Images store only their path; no image data goes into the XML.
                        node.AppendChild(this.crearNodo(doc, NombreGrafico, ((ImageObject)obj).Path));
                    }
                    else if (obj is LineAplink)
                    {
                        // A line stores its length and width plus the end point, all converted to
                        // 180-based points.
                        node.AppendChild(this.crearNodo(doc, LineLength, this.MilimetersToPoints180(((LineAplink)obj).LineLength).ToString()));
                        node.AppendChild(this.crearNodo(doc, LineWidth, this.MilimetersToPoints180(((LineAplink)obj).LineWidth).ToString()));
                        node.AppendChild(this.crearNodo(doc, PosicionXFinal, this.MilimetersToPoints180(((LineAplink)obj).posicionXFinal).ToString()));
                        node.AppendChild(this.crearNodo(doc, PosicionYFinal, this.MilimetersToPoints180(((LineAplink)obj).posicionYFinal).ToString()));
                    }
                    else if (obj is FrameAplink)
                    {
                        // A frame reuses the LineLength element for its width and FrameHeight for
                        // its height.
                        node.AppendChild(this.crearNodo(doc, LineLength, this.MilimetersToPoints180(((FrameAplink)obj).FrameWidth).ToString()));
                        node.AppendChild(this.crearNodo(doc, FrameHeight, this.MilimetersToPoints180(((FrameAplink)obj).FrameHeight).ToString()));
                        node.AppendChild(this.crearNodo(doc, LineWidth, this.MilimetersToPoints180(((FrameAplink)obj).LineWidth).ToString()));
                    }
                    else if (obj is CercleAplink)
                    {
                        // A circle uses the same three element names as a frame; only CLASE_CAMPO
                        // 06 tells them apart.
                        node.AppendChild(this.crearNodo(doc, LineLength, this.MilimetersToPoints180(((CercleAplink)obj).CercleWidth).ToString()));
                        node.AppendChild(this.crearNodo(doc, FrameHeight, this.MilimetersToPoints180(((CercleAplink)obj).CercleHeight).ToString()));
                        node.AppendChild(this.crearNodo(doc, LineWidth, this.MilimetersToPoints180(((CercleAplink)obj).LineWidth).ToString()));
                    }
                    if (obj is iDateTimeObject)
                    {
                        // The date format and the expiry unit are written as stored; the expiry
                        // offset is written with ToString.
                        iDateTimeObject objAux = ((iDateTimeObject)obj);
                        node.AppendChild(this.crearNodo(doc, FormatoFecha, objAux.FormatoFecha));
                        node.AppendChild(this.crearNodo(doc, CaducidadUnidades, ((iDateTimeObject)obj).UnidadCaducidad));
                        node.AppendChild(this.crearNodo(doc, CaducidadPeriodo, ((iDateTimeObject)obj).offsetCaducidad.ToString()));
                    }
                    else if (obj is iCounterObject)
                    {
                        // All six counter settings are written with their own ToString: value,
                        // step, direction, minimum digits, end value and start value.
                        node.AppendChild(this.crearNodo(doc, CounterValor, ((iCounterObject)obj).CounterValue.ToString()));
                        node.AppendChild(this.crearNodo(doc, CounterSalto, ((iCounterObject)obj).CounterJump.ToString()));
                        node.AppendChild(this.crearNodo(doc, CounterIncremento, ((iCounterObject)obj).CounterDirection.ToString()));
                        node.AppendChild(this.crearNodo(doc, CounterMinDigitos, ((iCounterObject)obj).CounterMinimumDigits.ToString()));
                        node.AppendChild(this.crearNodo(doc, CounterValorFinal, ((iCounterObject)obj).CounterEndValue.ToString()));
                        node.AppendChild(this.crearNodo(doc, CounterValorInicial, ((iCounterObject)obj).CounterStartValue.ToString()));
                    }
                    else if (obj is iVariableObject)
                    {
                        // NombreVariable is dereferenced, so a null variable name throws and the
                        // save returns false.
                        node.AppendChild(this.crearNodo(doc, NombreVariable, ((iVariableObject)obj).NombreVariable.ToString()));
                    }
                    // Each element is attached only after all its children are built. Numero
                    // advances for every object, including objects that matched no class.
                    root.AppendChild(node);
                    numeroImagenes++;
                }
                doc.AppendChild(root);
                // The XmlFile helper writes the finished document to the resolved path.
                XmlFile node2 = new XmlFile(fileName);
                node2.Save(doc);
                // Runs only after a successful write. It strips start and stop characters from
                // GTIN-picked Code39 texts in the in-memory objects.
                RetocarTextosCodabar(objectList);
                return true;
            }
            catch (System.Exception)
            {
                // Any exception is reported only as false, with no log entry. Defaults already
                // written back to objects stay in place.
                return false;
            }
        }

        /// <summary>
        /// Both branches reload an existing file and save it again with the controller overload.
        /// They differ only in the model string passed and in the null check on the list.
        /// </summary>
        public bool SaveLabelToExport(string fileName, List<BaseObject> objList, double formatWidth, double formatHeight, BRIRITOR.Editor.Control.ctrlPrincipal ctrl, string maquina)
        {
            // Both pictogram lists are cleared here as well, before the reload.
            pictogramas = new List<ImageAplink>();
            pictogramasCargados = new List<ImageAplink>();

            bool guardado = false;
            // The call checks whether the given machine name is one of the newer models; the
            // branch picks the model string passed on below.
            if (!ctrl.getMaquinaNuevaV2(maquina))
            {
                if (System.IO.File.Exists(fileName))
                {
                    //Cargar ubf para poder saber si hay que sincronizar y guardar o no.
                    double formatWidthAux, formatHeightAux;
                    // When the file exists, its contents replace the list the caller passed in, so
                    // that list is ignored.
                    objList = ctrl.CargarUbf(fileName, out formatWidthAux, out formatHeightAux, BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink);
                }
                // On this branch a null list is passed on as is.
                guardado = SaveLabel_ver(fileName, objList, formatWidth, formatHeight, ctrl, "MRX 735");
            }
            else
            {
                if (System.IO.File.Exists(fileName))
                {
                    //Cargar ubf para poder saber si hay que sincronizar y guardar o no.
                    double formatWidthAux, formatHeightAux;
                    // The same reload as the other branch, so again the file's objects take
                    // precedence over the caller's list.
                    objList = ctrl.CargarUbf(fileName, out formatWidthAux, out formatHeightAux, BRIRITOR.Editor.Control.ctrlPrincipal.MachineTypes.Aplink);
                }

                // Only this branch checks for a null list, returning false without writing
                // anything.
                if (objList != null)
                {
                    guardado = SaveLabel_ver(fileName, objList, formatWidth, formatHeight, ctrl, "LCX");

                }
                else
                {
                    return false;
                }
            }
            return guardado;

        }

        /// <summary>
        /// For each Code39 BarcodeFormulaAplink, rebuilds the text as start + code + finish. For
        /// example, "*", "123" and "*" give "*123*". A null list does nothing.
        /// </summary>
        private void CambiarTextosCodabar(List<BaseObject> objectList)
        {
            if (objectList != null)
            {
                for (int i = 0; i < objectList.Count; i++)
                {
                    if (objectList[i] is BarcodeFormulaAplink)
                    {
                        if (((BarcodeFormulaAplink)objectList[i]).Symbology == Symbology.Code39)
                        {
                            string start = ((BarcodeFormulaAplink)objectList[i]).Characterstart;
                            string end = ((BarcodeFormulaAplink)objectList[i]).Characterfinish;
                            string code = ((BarcodeFormulaAplink)objectList[i]).code;
                            string nuevoCode = start + code + end;
                            ((BarcodeFormulaAplink)objectList[i]).text = nuevoCode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses the wrapping, but only for Code39 objects with a GTIN pick variable and a
        /// non-blank text. Every occurrence of the start and finish strings is removed, including
        /// any inside the code, so "*123*" becomes "123".
        /// </summary>
        private void RetocarTextosCodabar(List<BaseObject> objectList)
        {
            for (int i = 0; i < objectList.Count; i++)
            {
                if (objectList[i] is BarcodeFormulaAplink)
                {
                    if (((BarcodeFormulaAplink)objectList[i]).Symbology == Symbology.Code39)
                    {
                        if ((((BarcodeFormulaAplink)objectList[i]).PickCode != null) && (((BarcodeFormulaAplink)objectList[i]).PickCode.NombreVariableGtin != string.Empty))
                        {
                            string nuevoCode = ((BarcodeFormulaAplink)objectList[i]).text;
                            // Text that is null or made only of spaces is left unchanged.
                            if (nuevoCode != null && nuevoCode.Replace(" ", "") != string.Empty)
                            {
                                nuevoCode = nuevoCode.Replace(((BarcodeFormulaAplink)objectList[i]).Characterstart, "");
                                nuevoCode = nuevoCode.Replace(((BarcodeFormulaAplink)objectList[i]).Characterfinish, "");
                                ((BarcodeFormulaAplink)objectList[i]).text = nuevoCode;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A GTIN pick variable overrides the symbology with 24. Several symbologies share codes:
        /// UccEan128 and Code128 give 03, DataMatrix and QRCode give 10, GS1_128 and ShippingLabel
        /// give 25. Any symbology not listed also gives 03.
        /// </summary>
        private string SymbologyToString(object objeto)
        {
            BarcodeFormulaAplink barcode = ((BarcodeFormulaAplink)objeto);
            // A null NombreVariableGtin also differs from string.Empty, so a pick code with a null
            // name takes this branch too.
            if ((barcode.PickCode != null) && (barcode.PickCode.NombreVariableGtin != string.Empty))
            {
                return "24";
            }
            switch (barcode.Symbology)
            {
                case Symbology.UccEan128:
                    return "03";

                case Symbology.EAN8:
                    // EAN8 gives 22 only when eanSupplyType is exactly "Digit5"; otherwise it
                    // gives 01.
                    if (barcode.eanSupplyType != null && barcode.eanSupplyType != string.Empty && barcode.eanSupplyType.Equals("Digit5"))
                    {
                        return "22";
                    }

                    return "01";

                case Symbology.EAN13:
                    return "02";

                case Symbology.Code128:
                    return "03";

                case Symbology.Code128A:
                    return "04";

                case Symbology.Code128B:
                    return "05";

                case Symbology.Code128C:
                    return "06";

                case Symbology.Code39:
                    return "07";

                case Symbology.Code39Extended:
                    return "08";

                case Symbology.UPCE:
                    return "09";

                case Symbology.DataMatrix:
                    return "10";

                case Symbology.QRCode:
                    return "10";

                case Symbology.Industrial2of5:
                    return "11";

                case Symbology.UPCA:
                    return "12";

                case Symbology.Code25IATA:
                    return "13";

                case Symbology.PDF417:
                    return "14";

                case Symbology.Interleaved2of5:
                    return "15";

                case Symbology.Codabar:
                    return "16";

                case Symbology.Scc14:
                    return "17";

                case Symbology.OCR:
                    return "18";

                case Symbology.WinkCode:
                    return "19";

                case Symbology.Code11:
                    return "20";

                case Symbology.MSI:
                    return "21";

                case Symbology.EanJanAuto:
                    return "23";

                case Symbology.GS1_128:
                    return "25";

                case Symbology.ShippingLabel:
                    return "25";

                case Symbology.Pharmacode:
                    return "26";

                case Symbology.PostnetZipCode2Digits:
                    return "27";

                case Symbology.PostnetZipCode7Digits:
                    return "28";

                case Symbology.PostnetZipCode12Digits:
                    return "29";

                case Symbology.MicroPDF417:
                    return "30";

                case Symbology.MaxiCode:
                    return "31";

                case Symbology.AztecCode:
                    return "32";

                default:
                    return "03";
            }
        }
        /// <summary>
        /// Parses the enum member names. Anything else, including null or "Rotate_0", gives
        /// Rotate_0.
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
            }
            return RotationAngle.Rotate_0;
        }

        /// <summary>
        /// Uses codes 0 to 3, unlike the 1 to 4 DIRECCION codes that the save writes and
        /// getRotation reads. Any value not listed gives "0".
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
            }
            return "0";
        }
        /// <summary>
        /// Builds an element whose only content is the given text.
        /// </summary>
        private XmlNode crearNodo(XmlDocument doc, string nombre, string valor)
        {
            XmlElement node = doc.CreateElement(nombre);
            node.InnerText = valor;
            return node;
        }
        /// <summary>
        /// Same as above, plus a ValorOriginal attribute holding the second value.
        /// </summary>
        private XmlNode crearNodo(XmlDocument doc, string nombre, string valor, string valorAtributo)
        {
            XmlElement node = doc.CreateElement(nombre);
            node.InnerText = valor;
            XmlAttribute atributo = doc.CreateAttribute("ValorOriginal");
            atributo.Value = valorAtributo;
            node.Attributes.Append(atributo);
            return node;
        }

        /// <summary>
        /// Turns every comma and dot into the current culture's decimal separator, then parses with
        /// that culture. Under a comma culture, "12.5" becomes "12,5" and parses as 12.5. The input
        /// must contain at most one separator, because two of them both become decimal separators
        /// and the parse throws.
        /// </summary>
        private double getDouble(string value)
        {
            string puntuacion = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            value = value.Replace(",", puntuacion).Replace(".", puntuacion);
            return double.Parse(value);
        }
        /// <summary>
        /// Applies the same substitution, but int.Parse rejects any decimal separator, so "3.0"
        /// throws a FormatException.
        /// </summary>
        private int getInteger(string value)
        {
            string puntuacion = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator;
            value = value.Replace(",", puntuacion).Replace(".", puntuacion);
            return int.Parse(value);
        }
        /// <summary>
        /// Only "1" selects the laser fonts; any other value, including null, gives TrueType.
        /// </summary>
        private FuentesLaser getTipoFuente(string strTipoFuente)
        {
            if (strTipoFuente == "1")
            {
                return FuentesLaser.Laser;
            }
            return FuentesLaser.TrueType;
        }

        /// <summary>
        /// The inverse of the DIRECCION codes written by the save. "1", null and any unknown value
        /// give Rotate_0.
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
            }
            return RotationAngle.Rotate_0;
        }
        /// <summary>
        /// A missing file is simply skipped, so deleting twice is harmless.
        /// </summary>
        public void BorrarFormato(string ruta)
        {
            if (System.IO.File.Exists(ruta))
            {
                System.IO.File.Delete(ruta);
            }
        }
        /// <summary>
        /// Only three named colours map to a hex string; everything else gives 000000.
        /// System.Drawing.Color equality also compares whether a colour is named, so a red built
        /// with FromArgb does not match Color.Red.
        /// </summary>
        private string ColorToHex(Color color)
        {
            if (color == System.Drawing.Color.Red)
            {
                return "FF0000";
            }
            if (color == System.Drawing.Color.Blue)
            {
                return "0000FF";
            }
            if (color == System.Drawing.Color.Green)
            {
                return "00FF00";
            }
            return "000000";
        }
        /// <summary>
        /// Matching is exact and case-sensitive, so "ff0000" gives Black.
        /// </summary>
        private Color HexToColor(string strColor)
        {
            if (strColor == "FF0000")
            {
                return System.Drawing.Color.Red;
            }
            if (strColor == "0000FF")
            {
                return System.Drawing.Color.Blue;
            }
            if (strColor == "00FF00")
            {
                return System.Drawing.Color.Green;
            }
            return System.Drawing.Color.Black;
        }

        /// <summary>
        /// Creamos los pictogramas.
        /// </summary>
        public void GuardarPictograma(ImageAplink item)
        {
            // Page extraction happens outside the try, so its exceptions reach the caller. Only
            // the steps below are logged and swallowed.
            List<Image> imagenes = new List<Image>();
            imagenes = GetAllPages(item);
            try
            {
                // The check uses the base name of item.Path with a .bmp extension in the images
                // folder.
                if (System.IO.File.Exists(Path.Combine("C:/BRIRITOR/IMAGES/", Path.GetFileNameWithoutExtension(item.Path) + ".bmp")))
                {
                    // The old variants replace the last character of Name with "t" or "d", so
                    // "logo1" gives "logot" and "logod". An empty Name makes Substring throw, and
                    // the catch below logs it.
                    string nombreFichero = item.Name.ToString().Substring(0, item.Name.Length - 1);
                    nombreFichero += "t";
                    string nombreFichero2 = item.Name.ToString().Substring(0, item.Name.Length - 1);
                    nombreFichero2 += "d";
                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/" + nombreFichero + ".bmp"))
                    {
                        System.IO.File.Delete("C:/BRIRITOR/IMAGES/" + nombreFichero + ".bmp");
                    }
                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/" + nombreFichero2 + ".bmp"))
                    {
                        System.IO.File.Delete("C:/BRIRITOR/IMAGES/" + nombreFichero2 + ".bmp");
                    }
                    // Name loses its last character here, and each later call that finds the bmp
                    // again removes one more.
                    item.Name = item.Name.ToString().Substring(0, item.Name.Length - 1);
                }
                // Pictograms are made only from an image with exactly two pages; any other page
                // count writes nothing and adds nothing.
                if (imagenes.Count == 2)
                {
                    //d
                    object Clonedd = item.Clone();
                    // The new instance is replaced at once by the clone, so d starts with all of
                    // item's values.
                    ImageAplink d = new ImageAplink();
                    d = ((ImageAplink)Clonedd);

                    float positionX = Convert.ToSingle(item.PositionX);
                    float positionY = Convert.ToSingle(item.PositionY);

                    d.Alignment = item.Alignment;
                    // Both variant names come from the base name of pathPictogramaGif plus "d" or
                    // "t", and they decide the bmp file names saved below.
                    d.Name = Path.GetFileNameWithoutExtension(item.pathPictogramaGif) + "d";
                    d.ImageName = Path.GetFileNameWithoutExtension(item.pathPictogramaGif) + "d";
                    d.RutaPictograma = item.RutaPictograma;
                    d.PositionX = positionX;
                    d.PositionY = positionY;
                    string rutaClonadd = item.RutaPictograma;//nombre con el que se guardará el bmp dentro de "C:/BRIRITOR/IMAGES/
                    // ".gif" is appended only when it appears nowhere in the name; the result
                    // always sits in the images folder.
                    if (rutaClonadd.Contains(".gif"))
                    {
                        rutaClonadd = Path.Combine("C:/BRIRITOR/IMAGES/", rutaClonadd);
                    }
                    else
                    {
                        rutaClonadd = Path.Combine("C:/BRIRITOR/IMAGES/", rutaClonadd + ".gif");
                    }
                    // item gets the full folder path here, before t is cloned. t therefore starts
                    // with the folder path, while d kept the original path for the copy below.
                    item.RutaPictograma = rutaClonadd;
                    try
                    {
                        // The gif is copied only when the target does not exist yet, and d's path
                        // is updated only after an actual copy. A failed copy is ignored and the
                        // bitmaps are still written.
                        if (!System.IO.File.Exists(rutaClonadd))
                        {
                            System.IO.File.Copy(d.RutaPictograma, rutaClonadd);
                            d.RutaPictograma = rutaClonadd;
                        }
                    }
                    catch { }



                    //t
                    object ClonedT = item.Clone();
                    ImageAplink t = new ImageAplink();
                    t = ((ImageAplink)ClonedT);
                    float positionXT = Convert.ToSingle(item.PositionX);
                    float positionYT = Convert.ToSingle(item.PositionY);

                    t.Alignment = item.Alignment;
                    t.Name = Path.GetFileNameWithoutExtension(item.pathPictogramaGif) + "t";
                    t.ImageName = Path.GetFileNameWithoutExtension(item.pathPictogramaGif) + "t";
                    t.RutaPictograma = item.RutaPictograma;
                    t.PositionX = positionXT;
                    t.PositionY = positionYT;

                    // Earlier bitmaps under the new names are deleted first so that Save writes
                    // fresh files.
                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/" + d.Name + ".bmp")) { System.IO.File.Delete("C:/BRIRITOR/IMAGES/" + d.Name + ".bmp"); }
                    if (System.IO.File.Exists("C:/BRIRITOR/IMAGES/" + t.Name + ".bmp")) { System.IO.File.Delete("C:/BRIRITOR/IMAGES/" + t.Name + ".bmp"); }

                    // The first page becomes the black layer, saved under d's name.
                    System.Drawing.Bitmap im = new System.Drawing.Bitmap(imagenes[0]);

                    //tratamiento del tamaño de la imagen
                    if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 735") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 72"))
                    {
                        // For the two bicolour models named here, the first page keeps its own
                        // pixel size.
                        im = new Bitmap(imagenes[0], Convert.ToInt32(imagenes[0].Width), Convert.ToInt32(imagenes[0].Height));
                    }
                    else
                    {
                        // A zero manual size is filled from the object's size. These values are
                        // later used to resize the second page on older machines.
                        if (item.ImgWidthManual == 0)
                        {
                            item.ImgWidthManual = Convert.ToInt32(item.objectWidth);
                        }
                        if (item.ImgHeightManual == 0)
                        {
                            item.ImgHeightManual = Convert.ToInt32(item.objectHeight);
                        }

                        // Both branches build the same full-size bitmap from the first page.
                        if (!ctrl.getMaquinaNuevaV2())
                        {
                            im = new Bitmap(imagenes[0], Convert.ToInt32(imagenes[0].Width), Convert.ToInt32(imagenes[0].Height)); //standardized graphics
                        }
                        else
                        {
                            im = new Bitmap(imagenes[0], Convert.ToInt32(imagenes[0].Width), Convert.ToInt32(imagenes[0].Height)); //standardized graphics
                        }
                    }

                    // The first page is converted by BitmapConverter before the variable is reused
                    // for the second page.
                    System.Drawing.Bitmap imbn = BitmapConverter.ConvertBitmap(im, BitmapConverter.ConversionAlgorithm.None);
                    // This bitmap is replaced in every branch below.
                    im = new Bitmap(imagenes[1]);
                    if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 735") || ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Equals("BICOLOR MRX 72"))
                    {
                        im = new Bitmap(imagenes[1], Convert.ToInt32(imagenes[1].Width), Convert.ToInt32(imagenes[1].Height));
                    }
                    else if (ctrl.getMaquinaNuevaV2())
                    {
                        im = new Bitmap(imagenes[1], Convert.ToInt32(imagenes[1].Width), Convert.ToInt32(imagenes[1].Height)); //standardized graphics
                    }
                    else
                    {
                        // On older machines the second page is resized from the manual size scaled
                        // by 180/102.25; a manual width of 409 gives 409 × 180 / 102.25 = 720
                        // pixels.
                        im = new Bitmap(imagenes[1], Convert.ToInt32(item.ImgWidthManual * 180 / 102.25), Convert.ToInt32(item.ImgHeightManual * 180 / 102.25));
                    }

                    System.Drawing.Bitmap imbi = BitmapConverter.ConvertBitmap(im, BitmapConverter.ConversionAlgorithm.None);

                    // Both bitmaps are set to 96 DPI before saving, whatever their source
                    // resolution.
                    imbn.SetResolution(96, 96);
                    imbi.SetResolution(96, 96);
                    imbn.Save("C:/BRIRITOR/IMAGES/" + d.Name + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                    imbi.Save("C:/BRIRITOR/IMAGES/" + t.Name + ".bmp", System.Drawing.Imaging.ImageFormat.Bmp);
                    // The clones point at the saved bitmaps; t is coloured red and d black.
                    t.Path = "C:/BRIRITOR/IMAGES/" + t.Name + ".bmp";
                    d.Path = "C:/BRIRITOR/IMAGES/" + d.Name + ".bmp";
                    t.Color = System.Drawing.Color.Red;
                    d.Color = System.Drawing.Color.Black;

                    // t is added before d, so the red layer comes first in the list.
                    pictogramas.Add(t);
                    pictogramas.Add(d);
                }
            }
            catch (Exception e)
            {
                // Logs the method name twice and the exception, without rethrowing. The caller
                // gets no failure signal, and any files already written stay.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
            }
        }

    }
}

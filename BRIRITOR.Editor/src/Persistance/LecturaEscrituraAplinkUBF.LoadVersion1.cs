/*
 * Builds the list of label objects from a saved label XML document with a FORMAT root. It first
 * copies header values (designer version, data-source connection, selected line and sheet) onto
 * ctrl and works out a format version in att. Then, for each NUMERO_CAMPO field, it picks a domain
 * class from CLASE_CAMPO and TIPO_CAMPO, fills the object from the field's child elements in
 * document order, adjusts it, and adds it to the result. Image fields that name a pictogram are
 * held in pictogramasCargados and appended after the other objects. Closing passes then set
 * barcode codes, the designer version, literal TextOrigen and literal alignment, and read errors
 * inside the parsing blocks are logged or ignored rather than thrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Media.Imaging;
using System.Drawing;
using System.Net.Sockets;
using log4net;
using System.Reflection;
using System.ComponentModel;

namespace BRIRITOR.Editor.Persistance
{
    /// <summary>
    /// Clase que implementa la interfaz ILecturaEscrituraAplinkUBF
    /// </summary>
    public partial class LecturaEscrituraAplinkUBF : ILecturaEscrituraAplinkUBF
    {
        
        /// <summary>
        /// The result list is created before any parsing, so a failure inside the guarded blocks
        /// still returns the objects added up to that point, after the closing passes at the end.
        /// The input document is changed as well as read: the multiline check rewrites CLASE_CAMPO
        /// and TIPO_CAMPO, and an empty NombreVariable element has a generated value written into
        /// it, so callers see those changes in doc afterwards.
        /// </summary>
        public List<BaseObject> LoadLabel_ver1(System.Xml.XmlDocument doc)
        {


            // Stays empty unless a REVISIONDESIGNER element is read while ctrl is set. The final
            // pass stamps it onto objects only when it is not empty.
            string versionDisenador = string.Empty;
            List<BaseObject> arrSingleObjects = null;
            arrSingleObjects = new List<BaseObject>();
            // Set by the first BarcodeType element anywhere in the document and never reset per
            // field. From that point on, the type inference after each field's child loop is
            // skipped for every later barcode, including barcodes that have no such element.
            bool bBarcodeWithType = false;

           

            // Serves as the format version. Its Value is parsed as an integer by the position,
            // anchor, bar height and quiet zone cases. It starts as the first attribute of FORMAT
            // and is replaced by a detached "2" when a CONFIGURATION element exists.
            System.Xml.XmlAttribute att;

            try
            {
               
                // The first attribute is taken whatever its name. A document with no FORMAT root
                // makes SelectSingleNode return null, so the call throws and the handler leaves
                // att null. A null att sends bar heights through the PointsToMM180dpi branch
                // further down.
                if (doc.SelectSingleNode("FORMAT").Attributes.Count > 0)
                {
                    att = doc.SelectSingleNode("FORMAT").Attributes[0];
                }
                else
                {
                    att = null;
                }
            }
            catch (Exception)
            {
                att = null;
            }
         

            // All header reads share one try block. An exception in any of them skips the header
            // reads after it and the CONFIGURATION check, leaving att as read above. Field parsing
            // still runs, because it has its own handler.
            try
            {
               
                // Each matching node is passed to ctrl in document order, so with several
                // REVISIONDESIGNER elements the setter is called once per element, ending with the
                // text of the last one. Each header value in this block is handed over only when
                // ctrl is not null.
                XmlNodeList nodeList = doc.SelectNodes("FORMAT/REVISIONDESIGNER");
                if (nodeList != null)
                {
                    foreach (XmlNode nd in nodeList)
                    {
                        if (ctrl != null)
                        {
                            ctrl.setTMPVersionDesignerFormato(nd.InnerText);
                        }
                    }
                }
                 // The connection text is passed on as it stands, with no parsing.
                 nodeList = doc.SelectNodes("FORMAT/CONNECTION");
                if (nodeList != null)
                {
                    foreach (XmlNode nd in nodeList)
                    {
                        if (ctrl != null)
                        {
                            ctrl.setTMPDataBaseConnection(nd.InnerText);
                        }
                    }
                }
                 nodeList = doc.SelectNodes("FORMAT/CONNECTIONSELECTLINE");
                if (nodeList != null)
                {
                    foreach (XmlNode nd in nodeList)
                    {
                        if (ctrl != null)
                        {
                            // A non-numeric selected-line value is not passed on, and the
                            // remaining header reads, including the sheet and the designer
                            // version, still run.
                            int valorActualizado;
                            if (int.TryParse(nd.InnerText, out valorActualizado))
                            {
                                ctrl.setTMPdataBaseConnectionFilaSeleccionada(valorActualizado);
                            }
                        }
                    }
                }
                 // The sheet value is passed on as raw text, unlike the selected line, which must
                 // parse as an integer before it is passed on.
                 nodeList = doc.SelectNodes("FORMAT/CONNECTIONSELECTSHEET");
                if (nodeList != null)
                {
                    foreach (XmlNode nd in nodeList)
                    {
                        if (ctrl != null)
                        {
                            ctrl.setTMPdataBaseConnectionHojaSeleccionada(nd.InnerText);
                        }
                    }
                }
                 // A second pass over the same REVISIONDESIGNER nodes keeps the last node's text
                 // in the local that the final pass uses. It is guarded by ctrl like the other
                 // reads, so with no ctrl the version is stamped on no object.
                 nodeList = doc.SelectNodes("FORMAT/REVISIONDESIGNER");
                if (nodeList != null)
                {
                    foreach (XmlNode nd in nodeList)
                    {
                        if (ctrl != null)
                        {
                            versionDisenador = nd.InnerText;
                        }
                    }
                }
                 nodeList = doc.SelectNodes("FORMAT/CONFIGURATION");
                if (nodeList != null && nodeList.Count > 0)
                {
                    // CreateAttribute returns a detached attribute, and the document itself is not
                    // changed. From here on, att holds the version "2" that the position and
                    // barcode branches below compare against. This runs only when at least one
                    // CONFIGURATION node is present.
                    att = doc.CreateAttribute("FORMAT");
                    att.Value = "2";
                }
            }
            catch (Exception ex)
            {
                // Logs with the class and method names obtained by reflection, then carries on to
                // field parsing.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
            }
            try
            {
               

                XmlNodeList nodesList;
                // Each NUMERO_CAMPO element becomes at most one object. The result list and the
                // pictogram list grow as fields are read, and a generated name depends on how many
                // objects were added before the current field.
                nodesList = doc.SelectNodes("FORMAT/NUMERO_CAMPO");
                foreach (XmlNode node in nodesList)
                {
                    // Every field must contain CLASE_CAMPO and TIPO_CAMPO. If one is missing, the
                    // variable is null here, the check below throws, and the outer handler ends
                    // the loop for all later fields as well.
                    XmlNode xClase = node.SelectSingleNode("CLASE_CAMPO");
                    XmlNode xTipo = node.SelectSingleNode("TIPO_CAMPO");
                    XmlNode xMultilinea = node.SelectSingleNode(Multilinea);
                    // When the field's Multilinea element reads as true, the field is rewritten in
                    // the document to class 1 and type 1, so it is built as a TextLiteralAplink
                    // whatever its stored class. A missing element, or text that Convert.ToBoolean
                    // cannot parse, throws and is ignored, and the stored codes are kept.
                    try
                    {
                        if (Convert.ToBoolean(xMultilinea.InnerText))
                        {
                            xClase.InnerText = "1";
                            xTipo.InnerText = "1";
                        }

                    }
                    catch (Exception ex)
                    {


                    }
                    // break leaves the whole field loop, not just this field, so no field after
                    // this one is read.
                    if (xClase.InnerText == null || xTipo.InnerText == null)
                    {
                        break;
                    }

                    BaseObject objectDomain = null;
                    // Class codes are accepted with or without a leading zero; for example, "03"
                    // and "3" both give an image or rich text. An unknown class leaves
                    // objectDomain null. Each child case then fails and is skipped, and the null
                    // is not added to the result.
                    switch (xClase.InnerText.ToString().ToUpper())
                    {
                        case "01":
                        case "1":
                            // For class 1, the type picks the text class. An unknown type reaches
                            // continue, which applies to the enclosing foreach, so the field is
                            // skipped entirely before its children are read.
                            switch (xTipo.InnerText.ToString().ToUpper())
                            {
                                case "1": objectDomain = new TextLiteralAplink(); break;
                                case "6": objectDomain = new TextDateTimeAplink(); break;
                                case "7": objectDomain = new TextCounterAplink(); break;
                                case "3":
                                    // Type 3 needs a NombreVariable child. Without one,
                                    // SelectSingleNode returns null and the resulting exception
                                    // ends the field loop. Only the exact, case-sensitive text
                                    // "Shift" gives a TextTurnoAplink.
                                    if (node.SelectSingleNode(NombreVariable).InnerText.Equals("Shift"))
                                    {
                                        objectDomain = new TextTurnoAplink();
                                    }
                                    else
                                    {
                                        objectDomain = new TextVariableAplink();
                                    }
                                    break;
                                case "4": objectDomain = new TextFormulaAplink(); break;
                                default: continue;
                            }
                            break;
                        case "02":
                        case "2":

                            // Class 2 always yields a BarcodeFormulaAplink. TIPO_CAMPO is not
                            // consulted here, and the symbology comes later from the child
                            // elements.
                            objectDomain = new BarcodeFormulaAplink();
                            break;
                        case "03":
                        case "3":
                            // Class 3 becomes a TextRichObject only when a Codigo_TextRich child
                            // exists and its InnerText is not null. Every other case falls back to
                            // an ImageAplink.
                            if (node.SelectSingleNode(Codigo_TextRich) != null)
                            {
                                if (node.SelectSingleNode(Codigo_TextRich).InnerText != null)
                                {
                                    objectDomain = new TextRichObject();
                                }
                                else
                                {
                                    objectDomain = new ImageAplink();
                                }
                            }
                            else
                            {
                                objectDomain = new ImageAplink();
                            }
                            break;
                        case "04":
                        case "4": objectDomain = new LineAplink(); break;
                        case "05":
                        case "5": objectDomain = new FrameAplink(); break;
                        case "06":
                        case "6": objectDomain = new CercleAplink(); break;
                        default:
                            break;
                    }
                    // Children are applied in document order, each inside its own try. A child
                    // that fails to parse, or does not fit the object's type, is skipped and the
                    // rest still apply. Several cases read values set by earlier children
                    // (Symbology, BarWidth, the Code2D sizes, objetoEnImagenConObjetosFijos, the
                    // position), so the result can depend on the order of the elements.
                    foreach (XmlNode xminode in node.ChildNodes)
                    {
                        try
                        {
                            switch (xminode.Name)
                            {
                                case "IMPRIMIR":
                                    // Printable is forced to "Yes" only if
                                    // OBJETODETEXTOENIMAGENFIJA was read earlier in this field and
                                    // was true. If that element comes after IMPRIMIR, the stored
                                    // text is kept.
                                    if (objectDomain.objetoEnImagenConObjetosFijos)
                                    {
                                        objectDomain.Printable = "Yes";
                                    }
                                    else
                                    {
                                        objectDomain.Printable = xminode.InnerText;
                                    }
                                    break;
                                case "POSICION_X":
                                    // Both branches apply getDouble and PointsToMM180dpi, so the
                                    // format version does not change the result. The test still
                                    // parses att.Value, and text that Convert.ToInt32 rejects
                                    // throws. In that case this child is skipped and PositionX
                                    // keeps its earlier value.
                                    if (att != null && att.Value != null && Convert.ToInt32(att.Value) >= 2)
                                    {
                                        objectDomain.PositionX = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    else
                                    {
                                        objectDomain.PositionX = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    break;
                                // Writes the same PositionX as POSICION_X, so whichever of the two
                                // elements comes later in the field wins.
                                case PosicionX_Multilinea_Negra:
                                    if (att != null && att.Value != null && Convert.ToInt32(att.Value) >= 2)
                                    {
                                        objectDomain.PositionX = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    else
                                    {
                                        objectDomain.PositionX = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    break;
                                case "POSICION_Y":
                                    if (att != null && att.Value != null && Convert.ToInt32(att.Value) >= 2)
                                    {
                                        objectDomain.PositionY = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    else
                                    {
                                        objectDomain.PositionY = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    break;
                                // Writes the same PositionY as POSICION_Y; the later of the two
                                // elements decides the value.
                                case PosicionY_Multilinea_Negra:
                                    if (att != null && att.Value != null && Convert.ToInt32(att.Value) >= 2)
                                    {
                                        objectDomain.PositionY = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    else
                                    {
                                        objectDomain.PositionY = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    break;
                                // Adds the raw getDouble value, without PointsToMM180dpi, to
                                // whatever PositionX holds at this point. It must follow the
                                // position element; if it comes first, the later position
                                // assignment overwrites the offset. For example, a converted X of
                                // 10 and an offset of 2.5 give 12.5.
                                case RecortarBitmapX:
                                    if (att != null && att.Value != null && Convert.ToInt32(att.Value) >= 2)
                                    {
                                        objectDomain.PositionX += getDouble(xminode.InnerText);
                                    }
                                    else
                                    {
                                        objectDomain.PositionX += getDouble(xminode.InnerText);
                                    }
                                    break;
                                // Same rule for Y: the raw offset is added on top of the PositionY
                                // already read and is lost if a Y position element follows it.
                                case RecortarBitmapY:
                                    if (att != null && att.Value != null && Convert.ToInt32(att.Value) >= 2)
                                    {
                                        objectDomain.PositionY += getDouble(xminode.InnerText);
                                    }
                                    else
                                    {
                                        objectDomain.PositionY += getDouble(xminode.InnerText);
                                    }
                                    break;
                                case "ALINEACION":
                                    objectDomain.Alignment = xminode.InnerText;
                                    break;
                                case "COLOR":
                                    // HexToColor converts the stored text. If it throws, only the
                                    // colour is skipped.
                                    objectDomain.Color = HexToColor(xminode.InnerText);
                                    break;
                                case "DIRECCION":
                                    // Codes 1 to 4 map to 0, 90, 180 and 270 degrees, and any
                                    // other text leaves the rotation as it was.
                                    // ROTATION_MULTILINEA below uses the same mapping, and the
                                    // later of the two elements wins.
                                    switch (xminode.InnerText)
                                    {
                                        case "1": objectDomain.Rotation = RotationAngle.Rotate_0; break;
                                        case "2": objectDomain.Rotation = RotationAngle.Rotate_90; break;
                                        case "3": objectDomain.Rotation = RotationAngle.Rotate_180; break;
                                        case "4": objectDomain.Rotation = RotationAngle.Rotate_270; break;
                                    }
                                    break;
                                // Convert.ToBoolean accepts only "True" or "False", ignoring case.
                                // Other text throws, and the flag keeps its earlier value.
                                case EsDeExternalDatasource:
                                    objectDomain.EsDeExternalDatasource = Convert.ToBoolean(xminode.InnerText);
                                    break;
                                case IMAGENDEOBJETOS:
                                    // An object with this flag set is left out of the result at
                                    // the end of the field and in the pictogram append loop. The
                                    // exception is an ImageAplink without a pictogram path, which
                                    // is added anyway.
                                    objectDomain.imagenConObjetosFijos = Convert.ToBoolean(xminode.InnerText);
                                    break;
                                case OBJETODETEXTOENIMAGENFIJA:
                                    objectDomain.objetoEnImagenConObjetosFijos = Convert.ToBoolean(xminode.InnerText);
                                    break;
                                case vAnclaX:
                                    // An empty element clears the anchor to null. A value is
                                    // converted like the positions, with both version branches
                                    // giving the same result.
                                    if (!string.IsNullOrEmpty(xminode.InnerText))
                                    {
                                        if (att != null && att.Value != null && Convert.ToInt32(att.Value) >= 2)
                                        {
                                            objectDomain.AnclaX = PointsToMM180dpi(getDouble(xminode.InnerText));
                                        }
                                        else
                                        {
                                            objectDomain.AnclaX = PointsToMM180dpi(getDouble(xminode.InnerText));
                                        }
                                    }
                                    else
                                    {
                                        objectDomain.AnclaX = null;
                                    }
                                    break;
                                case vAnclaY:
                                    if (!string.IsNullOrEmpty(xminode.InnerText))
                                    {
                                        if (att != null && att.Value != null && Convert.ToInt32(att.Value) >= 2)
                                        {
                                            objectDomain.AnclaY = PointsToMM180dpi(getDouble(xminode.InnerText));
                                        }
                                        else
                                        {
                                            objectDomain.AnclaY = PointsToMM180dpi(getDouble(xminode.InnerText));
                                        }
                                    }
                                    else
                                    {
                                        objectDomain.AnclaY = null;
                                    }

                                    break;

                                case Fuente:
                                    // Font and style values are stored as raw text, and only on
                                    // TextObject instances; other objects ignore them.
                                    if (objectDomain is TextObject) (objectDomain as TextObject).fuente = xminode.InnerText;
                                    break;
                                case Tamaño:
                                    // The size goes through getDouble but not PointsToMM180dpi.
                                    if (objectDomain is TextObject) (objectDomain as TextObject).tamano = getDouble(xminode.InnerText);
                                    break;
                                case Negrita:
                                    if (objectDomain is TextObject) (objectDomain as TextObject).negrita = xminode.InnerText;
                                    break;
                                case Cursiva:
                                    if (objectDomain is TextObject) (objectDomain as TextObject).cursiva = xminode.InnerText;
                                    break;
                                case Subrayado:
                                    if (objectDomain is TextObject) (objectDomain as TextObject).subrayado = xminode.InnerText;
                                    break;
                                case Inverso:
                                    if (objectDomain is TextObject) (objectDomain as TextObject).inverso = xminode.InnerText;
                                    break;
                                // An empty Texto becomes a single space, both for text objects and
                                // for a formula's FormulaResult. A TextTurnoAplink has its text
                                // set to the result of CalculoDelDiccionarioTextoTurno, computed
                                // from the stored text.
                                case Texto:
                                    if (objectDomain is TextObject)
                                    {
                                        (objectDomain as TextObject).text = xminode.InnerText == string.Empty ? " " : xminode.InnerText;

                                    }
                                    if (objectDomain is TextFormulaAplink)
                                    {
                                        (objectDomain as TextFormulaAplink).FormulaResult = xminode.InnerText == string.Empty ? " " : xminode.InnerText;
                                    }
                                    if (objectDomain is TextTurnoAplink)
                                    {
                                        var texto = CalculoDelDiccionarioTextoTurno((TextTurnoAplink)objectDomain, xminode.InnerText);
                                        (objectDomain as TextTurnoAplink).text = texto;
                                    }
                                    break;
                                case RatioAlto:
                                    // A positive integer is kept, and zero or a negative value
                                    // gives a height ratio of 1; for example, "0" yields 1 and "3"
                                    // yields 3. Text that int.Parse rejects throws, and the child
                                    // is skipped. On an object that is not a TextObject, the else
                                    // branch has no object to write to and also throws, which the
                                    // child handler absorbs.
                                    if (objectDomain is TextObject && int.Parse(xminode.InnerText) > 0) (objectDomain as TextObject).tamanoAltura = int.Parse(xminode.InnerText); else (objectDomain as TextObject).tamanoAltura = 1;
                                    break;
                                case RatioAncho:
                                    // Same rule as the height ratio, but zero or a negative value
                                    // falls back to 100.
                                    if (objectDomain is TextObject && int.Parse(xminode.InnerText) > 0) (objectDomain as TextObject).tamanoAnchura = int.Parse(xminode.InnerText); else (objectDomain as TextObject).tamanoAnchura = 100;
                                    break;
                                // The multiline settings apply only to TextLiteralAplink objects;
                                // for other classes these elements are ignored.
                                case AlineacionTexto:
                                    if (objectDomain is TextLiteralAplink)
                                    {
                                        (objectDomain as TextLiteralAplink).Multilinea_Alineacion = xminode.InnerText;
                                    }
                                    break;
                                case Multilinea:
                                    if (objectDomain is TextLiteralAplink)
                                    {
                                        (objectDomain as TextLiteralAplink).Multilinea = Convert.ToBoolean(xminode.InnerText);
                                    }
                                    break;
                                case Multilinea_AutoSize:
                                    if (objectDomain is TextLiteralAplink)
                                    {
                                        (objectDomain as TextLiteralAplink).Multilinea_AutoSize = Convert.ToBoolean(xminode.InnerText);
                                    }
                                    break;
                                case Multilinea_Alto:
                                    if (objectDomain is TextLiteralAplink)
                                    {
                                        (objectDomain as TextLiteralAplink).Multilinea_Alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xminode.InnerText));
                                    }
                                    break;
                                case Multilinea_Ancho:
                                    if (objectDomain is TextLiteralAplink)
                                    {
                                        (objectDomain as TextLiteralAplink).Multilinea_Ancho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xminode.InnerText));
                                    }
                                    break;
                                case Multilinea_Origen:
                                    if (objectDomain is TextLiteralAplink)
                                    {
                                        (objectDomain as TextLiteralAplink).TextOrigen = Convert.ToString(xminode.InnerText);
                                        // A non-empty origin also becomes the displayed text. An
                                        // empty one leaves the text unchanged.
                                        if ((objectDomain as TextLiteralAplink).TextOrigen != string.Empty && (objectDomain as TextLiteralAplink).TextOrigen != null)
                                        {
                                            (objectDomain as TextLiteralAplink).text = Convert.ToString(xminode.InnerText);
                                        }

                                    }
                                    break;
                                // The multiline image data is stored as raw text.
                                case ImagenMultilinea:
                                    if (objectDomain is TextLiteralAplink)
                                    {
                                        (objectDomain as TextLiteralAplink).Imagen_Multilinea = Convert.ToString(xminode.InnerText);
                                    }
                                    break;
                                // Same mapping as DIRECCION. Both elements write the same
                                // Rotation, so the later one decides.
                                case ROTATION_MULTILINEA:
                                    switch (xminode.InnerText)
                                    {
                                        case "1": objectDomain.Rotation = RotationAngle.Rotate_0; break;
                                        case "2": objectDomain.Rotation = RotationAngle.Rotate_90; break;
                                        case "3": objectDomain.Rotation = RotationAngle.Rotate_180; break;
                                        case "4": objectDomain.Rotation = RotationAngle.Rotate_270; break;
                                    }
                                    break;
                                case NombreVariable:
                                    // An empty name is filled in and written back into the
                                    // document element. A barcode takes its current text. Any
                                    // other object takes "obj_" plus the number of objects already
                                    // in the result; for example, three objects added before this
                                    // field give "obj_3". Pictograms held aside in
                                    // pictogramasCargados are not counted.
                                    if (xminode.InnerText == string.Empty)
                                    {
                                        if (objectDomain is BarcodeFormulaAplink)
                                        {
                                            xminode.InnerText = (objectDomain as BarcodeFormulaAplink).text;
                                        }
                                        else
                                        {
                                            xminode.InnerText = "obj_" + arrSingleObjects.Count.ToString();
                                        }
                                    }
                                    // The first matching type test wins, so the order of the tests
                                    // decides which name fields an object gets. Literals get only
                                    // Name. Shift, variable, date, counter and formula objects get
                                    // NombreVariable or FormulaValue as well as Name. Images,
                                    // frames, circles and lines get only Name.
                                    if (objectDomain is iLiteralObject)
                                    {
                                        (objectDomain as TextLiteralAplink).Name = xminode.InnerText;
                                    }
                                    else if (objectDomain is TextTurnoAplink)
                                    {
                                        (objectDomain as TextTurnoAplink).NombreVariable = xminode.InnerText;
                                        objectDomain.Name = xminode.InnerText;
                                    }
                                    else if (objectDomain is iVariableObject)
                                    {
                                        (objectDomain as iVariableObject).NombreVariable = xminode.InnerText;
                                        objectDomain.Name = xminode.InnerText;
                                    }
                                    else if (objectDomain is iDateTimeObject)
                                    {
                                        (objectDomain as iDateTimeObject).NombreVariable = xminode.InnerText;
                                        objectDomain.Name = xminode.InnerText;
                                    }
                                    else if (objectDomain is iCounterObject)
                                    {
                                        (objectDomain as iCounterObject).NombreVariable = xminode.InnerText;
                                        objectDomain.Name = xminode.InnerText;
                                    }
                                    else if (objectDomain is TextFormulaAplink)
                                    {
                                        (objectDomain as TextFormulaAplink).FormulaValue = xminode.InnerText;
                                        objectDomain.Name = xminode.InnerText;
                                    }
                                    else if (objectDomain is ImageObject)
                                    {
                                        (objectDomain as ImageObject).Name = xminode.InnerText;
                                    }
                                    else if (objectDomain is FrameAplink)
                                    {
                                        (objectDomain as FrameAplink).Name = xminode.InnerText;
                                    }
                                    else if (objectDomain is CercleAplink)
                                    {
                                        (objectDomain as CercleAplink).Name = xminode.InnerText;
                                    }
                                    else if (objectDomain is LineAplink)
                                    {
                                        (objectDomain as LineAplink).Name = xminode.InnerText;
                                    }
                                    else if (objectDomain is TextFormulaAplink)
                                    {
                                        (objectDomain as TextFormulaAplink).FormulaValue = xminode.InnerText;
                                        objectDomain.Name = xminode.InnerText;
                                    }
                                    else if (objectDomain is BarcodeFormulaAplink)
                                    {
                                        // This branch depends on the Symbology read earlier from
                                        // BarcodeSymbology; if the name comes first, Symbology
                                        // still holds the object's initial value. For UCC/EAN-128,
                                        // the name with its quotes removed gives its first and
                                        // last characters; for example, "\"(01)123\"" gives start
                                        // "(" and finish "3".
                                        if ((objectDomain as BarcodeFormulaAplink).Symbology == Symbology.UccEan128)
                                        {
                                            string dato = xminode.InnerText;
                                            if (dato != null && dato != string.Empty)
                                            {
                                                dato = dato.Replace("\"", "");
                                                (objectDomain as BarcodeFormulaAplink).Characterstart = dato.Substring(0, 1);
                                                (objectDomain as BarcodeFormulaAplink).Characterfinish = dato.Substring(dato.Length - 1, 1);
                                            }

                                        }
                                        else if ((objectDomain as BarcodeFormulaAplink).Symbology == Symbology.GS1Composite)
                                        {
                                            // For GS1 Composite, the barcode's current text is
                                            // parsed, not this element. Each '&' part is split at
                                            // ')'; a part that splits into exactly two pieces
                                            // gives a key (the first piece without quotes, plus
                                            // ")") and the length of the second piece. For
                                            // example, "\"(01)12345\"&\"(10)AB\"" gives {(01): 5,
                                            // (10): 2}. A repeated key makes Add throw, which ends
                                            // this child with the entries added so far.
                                            string[] vars = (objectDomain as BarcodeFormulaAplink).text.Split('&');
                                            if ((objectDomain as BarcodeFormulaAplink).diclongitudDeLasVariables == null)
                                            {
                                                (objectDomain as BarcodeFormulaAplink).diclongitudDeLasVariables = new Dictionary<string, long>();
                                            }
                                            for (int g = 0; g < vars.Length; g++)
                                            {
                                                string[] longitudVar = vars[g].Split(')');
                                                if (longitudVar.Length == 2)
                                                {

                                                    var cv = longitudVar[0].ToString();
                                                    var lv = longitudVar[1].ToString();
                                                    cv = cv.Replace("\"", "");
                                                    cv = cv + ")";
                                                    lv = lv.Replace("\"", "");
                                                    (objectDomain as BarcodeFormulaAplink).diclongitudDeLasVariables.Add(cv, lv.Length);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            (objectDomain as BarcodeFormulaAplink).FormulaValue = xminode.InnerText;
                                            (objectDomain as BarcodeFormulaAplink).FormulaName = xminode.InnerText;
                                        }
                                        // Any '&' in the name marks the barcode as variable,
                                        // whatever its symbology.
                                        if (objectDomain is BarcodeFormulaAplink && xminode.InnerText.Contains("&"))
                                        {
                                            (objectDomain as BarcodeFormulaAplink).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                                        }
                                    }
                                    break;
                                case PreguntarValorVariableAlImprimir:
                                    // Only "YES", in any letter case, turns asking on. Any other
                                    // text, including an empty one, turns it off, and other object
                                    // types ignore the element.
                                    var valorPreguntarAlImprimir = xminode.InnerText;
                                    if (objectDomain is TextVariableAplink)
                                    {
                                        if (valorPreguntarAlImprimir.ToUpper().Equals("YES"))
                                        {
                                            (objectDomain as TextVariableAplink).PreguntarValorAlimprmir = true;
                                        }
                                        else
                                        {
                                            (objectDomain as TextVariableAplink).PreguntarValorAlimprmir = false;
                                        }
                                    }
                                    break;
                                case FormatoFecha:
                                    if (objectDomain is iDateTimeObject)
                                    {
                                        if (ctrl != null && ctrl.machine != null && ctrl.machine.PMAQUINA != null)
                                        {
                                            // On a machine whose PMAQUINA.TYPE text is "laser"
                                            // (ignoring case), the stored format is rewritten:
                                            // every "m" becomes "M", then every "n" becomes "m".
                                            // The order matters: "dd/mm/yy nn" becomes "dd/MM/yy
                                            // mm", while the reverse order would turn both into
                                            // "MM". Other machines, or a ctrl with no machine
                                            // information, keep the text as stored.
                                            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToLower().Equals("laser"))
                                            {
                                                string formatoOriginalFecha = xminode.InnerText;
                                                if (formatoOriginalFecha.Contains("m"))
                                                {
                                                    formatoOriginalFecha = formatoOriginalFecha.Replace("m", "M");
                                                }
                                                if (formatoOriginalFecha.Contains("n"))
                                                {
                                                    formatoOriginalFecha = formatoOriginalFecha.Replace("n", "m");
                                                }

                                                (objectDomain as iDateTimeObject).FormatoFecha = formatoOriginalFecha;
                                            }
                                            else
                                            {
                                                var formatoNormal = xminode.InnerText;
                                                (objectDomain as iDateTimeObject).FormatoFecha = formatoNormal;

                                            }
                                        }
                                        else
                                        {
                                            var formatoNormal = xminode.InnerText;
                                            (objectDomain as iDateTimeObject).FormatoFecha = formatoNormal;
                                        }
                                    }
                                    break;
                                case CaducidadUnidades:
                                    // The expiry offset must parse as an integer. Other text
                                    // throws, and the child is skipped.
                                    if (objectDomain is iDateTimeObject) (objectDomain as iDateTimeObject).offsetCaducidad = Convert.ToInt32(xminode.InnerText);
                                    break;
                                case CaducidadPeriodo:
                                    // The expiry period and, below, the date language are stored
                                    // as raw text on date-time objects.
                                    if (objectDomain is iDateTimeObject) (objectDomain as iDateTimeObject).UnidadCaducidad = xminode.InnerText;
                                    break;
                                case IdiomaFecha:
                                    if (objectDomain is iDateTimeObject) (objectDomain as iDateTimeObject).IdiomaFecha = xminode.InnerText;
                                    break;
                                case NombreOffsetCaducidadExterna:
                                    // The names of the external data-source fields for the expiry
                                    // offset and the counter start are stored as raw text.
                                    if (objectDomain is TextDateTimeAplink)
                                    {
                                        (objectDomain as TextDateTimeAplink).NombreDelCampooffsetCaducidadExternalDatasoruce = xminode.InnerText;
                                    }
                                    break;
                                case NombreIniciocontadorDatasourceExterna:
                                    if (objectDomain is iCounterObject)
                                    {
                                        (objectDomain as TextCounterAplink).NombreDelCampoInicioContadorExternalDatasoruce = xminode.InnerText;
                                    }
                                    break;
                                // Format, direction, minimum digits and jump are each parsed with
                                // getInteger, and only for counter objects.
                                case "COUNTER_FORMAT": if (objectDomain is iCounterObject) (objectDomain as iCounterObject).CounterFormat = getInteger(xminode.InnerText); break;
                                case CounterIncremento: if (objectDomain is iCounterObject) (objectDomain as iCounterObject).CounterDirection = getInteger(xminode.InnerText); break;
                                case CounterMinDigitos: if (objectDomain is iCounterObject) (objectDomain as iCounterObject).CounterMinimumDigits = getInteger(xminode.InnerText); break;
                                case CounterSalto: if (objectDomain is iCounterObject) (objectDomain as iCounterObject).CounterJump = getInteger(xminode.InnerText); break;
                                case CounterValor:
                                    if (objectDomain is iCounterObject)
                                    {
                                        // A value of the form "a/b" stores a divided by b (integer
                                        // division) as the current value, and b in SumarCada; for
                                        // example, "10/3" gives 3 with SumarCada 3. A zero divisor
                                        // or a non-numeric part throws before either is set, and
                                        // the child is skipped. Without "/", the value goes
                                        // through getInteger.
                                        if (xminode.InnerText.Contains("/"))
                                        {
                                            var splitValorActualEmpiezaEn = xminode.InnerText.Split('/');
                                            var nuevoValor = (Convert.ToInt32(splitValorActualEmpiezaEn[0]) / Convert.ToInt32(splitValorActualEmpiezaEn[1]));
                                            (objectDomain as iCounterObject).CounterValue = nuevoValor;
                                            (objectDomain as iCounterObject).SumarCada = Convert.ToInt32(splitValorActualEmpiezaEn[1]);
                                        }
                                        else
                                        {
                                            (objectDomain as iCounterObject).CounterValue = getInteger(xminode.InnerText);
                                        }
                                    }
                                    break;
                                // End and start values are 64-bit, parsed with Convert.ToInt64.
                                case CounterValorFinal: if (objectDomain is iCounterObject) (objectDomain as iCounterObject).CounterEndValue = Convert.ToInt64(xminode.InnerText); break;
                                case CounterValorInicial: if (objectDomain is iCounterObject) (objectDomain as iCounterObject).CounterStartValue = Convert.ToInt64(xminode.InnerText); break;
                                case NombreBarcode:
                                    // The barcode name is applied to any object, without a type
                                    // test.
                                    objectDomain.Name = xminode.InnerText;
                                    break;
                                case BarcodeType:
                                    // Only the exact text produced by the enum name Variable
                                    // selects Variable. Any other text, including a differently
                                    // cased one, selects Fijo. The flag set here affects all later
                                    // fields.
                                    bBarcodeWithType = true;
                                    if (xminode.InnerText == TipoDeCodigoVariableOFijo.Variable.ToString())
                                    {
                                        (objectDomain as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                                    }
                                    else
                                    {
                                        (objectDomain as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                                    }
                                    break;
                                // Codes not listed leave the symbology unchanged. The cases cast
                                // with as and no type test, so on a non-barcode object they throw
                                // and the child is skipped.
                                case BarcodeSymbology:
                                    switch (xminode.InnerText)
                                    {
                                        // The codes SymbologyToString writes. Where it writes one
                                        // code for several symbologies (03, 10, 23), the first it
                                        // lists is read; 22 is EAN13 with supply type "Digit5".
                                        case "01": (objectDomain as iBarcodeObject).Symbology = Symbology.EAN13; break;
                                        case "02": (objectDomain as iBarcodeObject).Symbology = Symbology.Code39; break;
                                        case "03": (objectDomain as iBarcodeObject).Symbology = Symbology.Code128; break;
                                        case "04": (objectDomain as iBarcodeObject).Symbology = Symbology.Code128C; break;
                                        case "05": (objectDomain as iBarcodeObject).Symbology = Symbology.Code25NoChecksum; break;
                                        case "06": (objectDomain as iBarcodeObject).Symbology = Symbology.Code25IATA; break;
                                        case "07": (objectDomain as iBarcodeObject).Symbology = Symbology.Codabar; break;
                                        case "08": (objectDomain as iBarcodeObject).Symbology = Symbology.UPCA; break;
                                        case "09": (objectDomain as iBarcodeObject).Symbology = Symbology.UPCE; break;
                                        // Code 10 also sets DataMatrixFormat to "Auto".
                                        // CODE2D_ROWS and CODE2D_COLS later write
                                        // formatDatamatrix, which is a different property.
                                        case "10": (objectDomain as iBarcodeObject).Symbology = Symbology.DataMatrix; (objectDomain as iBarcodeObject).DataMatrixFormat = "Auto"; break;
                                        case "11": (objectDomain as iBarcodeObject).Symbology = Symbology.Code93; break;
                                        case "12": (objectDomain as iBarcodeObject).Symbology = Symbology.Code39I2of5; break;
                                        case "13": (objectDomain as iBarcodeObject).Symbology = Symbology.MSIMod10; break;
                                        case "14": (objectDomain as iBarcodeObject).Symbology = Symbology.QRCode; break;
                                        case "15": (objectDomain as iBarcodeObject).Symbology = Symbology.EAN8; break;
                                        case "16": (objectDomain as iBarcodeObject).Symbology = Symbology.UccEan128; break;
                                        case "17": (objectDomain as iBarcodeObject).Symbology = Symbology.GS1DataBar14; break;
                                        case "18": (objectDomain as iBarcodeObject).Symbology = Symbology.MSINoChecksum; break;
                                        case "19": (objectDomain as iBarcodeObject).Symbology = Symbology.Code128_A; break;
                                        case "20": (objectDomain as iBarcodeObject).Symbology = Symbology.Code128_B; break;
                                        case "21": (objectDomain as iBarcodeObject).Symbology = Symbology.Code128_C; break;
                                        case "22": (objectDomain as iBarcodeObject).Symbology = Symbology.EAN13; break;
                                        case "23": (objectDomain as iBarcodeObject).Symbology = Symbology.GS1DataBarExpanded; break;
                                        // Code 24 sets no symbology. Instead it gives the barcode
                                        // a fresh VoicePickCode, replacing any that voice-pick
                                        // elements read before it had set up.
                                        case "24": (objectDomain as BarcodeFormulaAplink).PickCode = new BarcodeFormulaAplink.VoicePickCode(); break;
                                        case "25": (objectDomain as iBarcodeObject).Symbology = Symbology.PharmacodeNumeric; break;
                                    }
                                    break;
                                case BarcodeSymbologyTIJ:
                                    (objectDomain as iBarcodeObject).SymbologyTIJ = xminode.InnerText;
                                    // The 2 of 5 codes have no SIMBOLOGIA code (written as 03, read above as Code128); their TJX codes name them.
                                    if (xminode.InnerText == "3" && (objectDomain as iBarcodeObject).Symbology == Symbology.Code128) (objectDomain as iBarcodeObject).Symbology = Symbology.Interleaved2of5;
                                    if (xminode.InnerText == "7" && (objectDomain as iBarcodeObject).Symbology == Symbology.Code128) (objectDomain as iBarcodeObject).Symbology = Symbology.Industrial2of5;
                                    break;
                                case BarcodeBarWidth: if (objectDomain is iBarcodeObject) (objectDomain as iBarcodeObject).BarWidth = getDouble(xminode.InnerText); break;
                                // Convert.ToSingle parses with the current culture, without the
                                // separator change used for BarcodeScaleTIJ.
                                case BarcodeWidthTIJ: (objectDomain as iBarcodeObject).barWidthTIJ = Convert.ToSingle(xminode.InnerText); break;
                                case BarcodeBarHeight:
                                    if (objectDomain is iBarcodeObject)
                                    {
                                        // Only a version of exactly 2 keeps the raw getDouble
                                        // value. A null att, or any other version, goes through
                                        // PointsToMM180dpi. So a document with CONFIGURATION keeps
                                        // bar heights as stored, whereas positions are converted
                                        // in every case.
                                        if (att != null && Convert.ToInt32(att.Value) == 2)
                                        {

                                            (objectDomain as iBarcodeObject).BarHeight = getDouble(xminode.InnerText);
                                        }
                                        else
                                        {
                                            (objectDomain as iBarcodeObject).BarHeight = PointsToMM180dpi(getDouble(xminode.InnerText));
                                        }
                                    }
                                    break;
                                case BarcodeHeightTIJ:
                                    (objectDomain as iBarcodeObject).barHeightTIJ = Convert.ToSingle(xminode.InnerText);
                                    break;
                                // LeerBarWidthAdjust receives the BarWidth already on the object,
                                // so the result depends on BarWidth having been read earlier in
                                // the field.
                                case BarcodeBarAdjust:
                                    if (objectDomain is iBarcodeObject)
                                    {
                                        (objectDomain as iBarcodeObject).BarWidthAdjust =
                                            LeerBarWidthAdjust(xminode.InnerText, (objectDomain as iBarcodeObject).BarWidth);
                                    }
                                    break;
                                case BarcodeBearerBarStyle:
                                    // The bearer bar style must be an integer; the bearer width
                                    // goes through getDouble.
                                    if (objectDomain is iBarcodeObject) (objectDomain as iBarcodeObject).BearerBarStyle = Convert.ToInt32(xminode.InnerText);
                                    break;
                                case BarcodeBearerBarWidth: if (objectDomain is iBarcodeObject) (objectDomain as iBarcodeObject).BearerBarWidth = getDouble(xminode.InnerText); break;
                                // Only the exact text "Yes" enables the check digit; "YES" or
                                // "yes" disable it. StartStopChar below, by contrast, ignores
                                // case.
                                case BarcodeCheckDigit: if (objectDomain is iBarcodeObject) (objectDomain as iBarcodeObject).AddCheckDigit = xminode.InnerText == "Yes"; break;
                                case BarcodeQuietZone:
                                    if (objectDomain is iBarcodeObject)
                                    {
                                        // Both branches keep the raw getDouble value, so the quiet
                                        // zone is stored as read whatever the version.
                                        if (att != null && Convert.ToInt32(att.Value) == 2)
                                        {

                                            (objectDomain as iBarcodeObject).QuietZone = getDouble(xminode.InnerText);
                                        }
                                        else
                                        {
                                            (objectDomain as iBarcodeObject).QuietZone = getDouble(xminode.InnerText);
                                        }
                                    }
                                    break;
                                case BarcodeRatio: if (objectDomain is iBarcodeObject)
                                    {
                                        // Stored ratios of 20 and 30 become 2 and 3, and any other
                                        // number is kept as parsed; for example, "2.5" stays 2.5.
                                        // Each comparison parses the text again after
                                        // CambiarElSeparadorDeDecimalesPorElCulture.
                                        if (xminode.InnerText != null && Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xminode.InnerText)) == 20)
                                        {
                                            (objectDomain as iBarcodeObject).Ratio = 2;
                                        }
                                        else
                                        {
                                            if (xminode.InnerText != null && Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xminode.InnerText)) == 30)
                                            {
                                                (objectDomain as iBarcodeObject).Ratio = 3;
                                            }
                                            else
                                            {
                                                (objectDomain as iBarcodeObject).Ratio = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xminode.InnerText));
                                            }
                                        }
                                    }
                                    break;
                                case BarcodeReadablePosition:
                                    if (objectDomain is iBarcodeObject)
                                    {
                                        // The values 0, 1 and 2 map to hidden, below and above,
                                        // and other text keeps the current position.
                                        // CODE_POSITION_2 uses the same mapping, and the later of
                                        // the two elements wins.
                                        switch (xminode.InnerText)
                                        {
                                            case "0": (objectDomain as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.NoVisible; break;
                                            case "1": (objectDomain as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.Debajo; break;
                                            case "2": (objectDomain as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.Arriba; break;
                                        }
                                    }
                                    break;
                                case "CODE2D_ROWS":
                                    if (objectDomain is iBarcodeObject)
                                    {
                                        (objectDomain as iBarcodeObject).Code2DRows = Convert.ToInt32(xminode.InnerText);
                                        // The format text is built by whichever of rows and
                                        // columns is read second, once the other is nonzero; for
                                        // example, columns 48 followed by rows 16 give "16x48".
                                        // While the other value is still zero, formatDatamatrix is
                                        // not set.
                                        if ((objectDomain as iBarcodeObject).Code2DColumns != 0)
                                        {
                                            (objectDomain as iBarcodeObject).formatDatamatrix = (objectDomain as iBarcodeObject).Code2DRows + "x" + (objectDomain as iBarcodeObject).Code2DColumns;
                                        }
                                    }
                                    break;

                                case "CODE2D_COLS":
                                    if (objectDomain is iBarcodeObject)
                                    {
                                        (objectDomain as iBarcodeObject).Code2DColumns = Convert.ToInt32(xminode.InnerText);
                                        if ((objectDomain as iBarcodeObject).Code2DRows != 0)
                                        {
                                            (objectDomain as iBarcodeObject).formatDatamatrix = (objectDomain as iBarcodeObject).Code2DRows + "x" + (objectDomain as iBarcodeObject).Code2DColumns;
                                        }
                                    }
                                    break;
                                case Barcode2DEncoding:
                                    if (objectDomain is iBarcodeObject)
                                    {
                                        // Data Matrix and GS1 Data Matrix get a Data Matrix
                                        // encoding. Every other symbology gets the value as a QR
                                        // encoding, so the result depends on the symbology read
                                        // earlier in the field.
                                        if ((objectDomain as iBarcodeObject).Symbology == Symbology.DataMatrix || (objectDomain as iBarcodeObject).Symbology == Symbology.GS1DataMatrix)
                                        {
                                            (objectDomain as iBarcodeObject).DataMatrixEncoding = getDatamatrixEncoding(xminode.InnerText);
                                        }
                                        else
                                        {
                                            (objectDomain as iBarcodeObject).QREncoding = getQREncoding(xminode.InnerText);
                                        }
                                    }
                                    break;
                                case Barcode2DErrorLevel:
                                    if (objectDomain is iBarcodeObject && (objectDomain as iBarcodeObject).Symbology == Symbology.QRCode)
                                    {
                                        // Only the first character counts, and an empty element
                                        // counts as M. A character other than L, M, Q or H leaves
                                        // the level as it was, and only QR codes take the value at
                                        // all.
                                        switch (xminode.InnerText.Length > 0 ? xminode.InnerText[0] : 'M')
                                        {
                                            case 'L': (objectDomain as iBarcodeObject).QRErrorLevel = QRCodeErrorCorrectionLevel.L; break;
                                            case 'M': (objectDomain as iBarcodeObject).QRErrorLevel = QRCodeErrorCorrectionLevel.M; break;
                                            case 'Q': (objectDomain as iBarcodeObject).QRErrorLevel = QRCodeErrorCorrectionLevel.Q; break;
                                            case 'H': (objectDomain as iBarcodeObject).QRErrorLevel = QRCodeErrorCorrectionLevel.H; break;
                                        }
                                    }
                                    break;
                                case v2WizardGS1:
                                    // The flag must parse as a boolean. The symbology upgrade
                                    // below only happens if SIMBOLOGIA was read earlier in the
                                    // field.
                                    if (objectDomain is iBarcodeObject) (objectDomain as iBarcodeObject).WizardGS1 = Convert.ToBoolean(xminode.InnerText);
                                    // The wizard's GS1-128 is written as code 03, read above as Code128, and its Data Matrix as 10, read as DataMatrix.
                                    if (objectDomain is iBarcodeObject && (objectDomain as iBarcodeObject).WizardGS1 && (objectDomain as iBarcodeObject).Symbology == Symbology.Code128) (objectDomain as iBarcodeObject).Symbology = Symbology.GS1_128;
                                    if (objectDomain is iBarcodeObject && (objectDomain as iBarcodeObject).WizardGS1 && (objectDomain as iBarcodeObject).Symbology == Symbology.DataMatrix) (objectDomain as iBarcodeObject).Symbology = Symbology.GS1DataMatrix;
                                    break;
                                case Barcode2DModule:
                                    if (objectDomain is iBarcodeObject)
                                    {
                                        // The module size goes to the Data Matrix, QR or Aztec
                                        // setting according to the current symbology. For any
                                        // other symbology the value is dropped.
                                        if ((objectDomain as iBarcodeObject).Symbology == Symbology.DataMatrix || (objectDomain as iBarcodeObject).Symbology == Symbology.GS1DataMatrix)
                                        {
                                            (objectDomain as iBarcodeObject).DataMatrixModuleSize = getDouble(xminode.InnerText);
                                        }
                                        else if ((objectDomain as iBarcodeObject).Symbology == Symbology.QRCode)
                                        {
                                            (objectDomain as iBarcodeObject).QRModuleSize = getDouble(xminode.InnerText);
                                        }
                                        else if ((objectDomain as iBarcodeObject).Symbology == Symbology.AztecCode)
                                        {
                                            (objectDomain as iBarcodeObject).AztecCodeModuleSize = getDouble(xminode.InnerText);
                                        }
                                    }
                                    break;

                                case BarcodeCodePage: if (objectDomain is iBarcodeObject) (objectDomain as iBarcodeObject).CodePage = xminode.InnerText; break;
                                // These TIJ values are cast with as and no type test, so on a
                                // non-barcode object they throw and are skipped. Rotation, box,
                                // readable text and mode must be integers.
                                case BarcodeRotateTIJ: (objectDomain as iBarcodeObject).pValorRotateTIJ = Convert.ToInt32(xminode.InnerText); break;
                                case BarcodeBoxTIJ: (objectDomain as iBarcodeObject).pValorBoxTIJ = Convert.ToInt32(xminode.InnerText); break;
                                case BarcodeHrtTIJ: (objectDomain as iBarcodeObject).pValorHrtTIJ = Convert.ToInt32(xminode.InnerText); break;
                                case BarcodeModeTIJ: (objectDomain as iBarcodeObject).pValorModeTIJ = Convert.ToInt32(xminode.InnerText); break;
                                // The scale is parsed as a float after the separator change.
                                case BarcodeScaleTIJ: (objectDomain as iBarcodeObject).scaleTIJ = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xminode.InnerText)); break;
                                case tijVerTextoBarcode: (objectDomain as iBarcodeObject).verTextoBarcodeTIJ = Convert.ToBoolean(xminode.InnerText); break;
                                case tijLetraGrande: (objectDomain as iBarcodeObject).letraGrandeTIJ = Convert.ToBoolean(xminode.InnerText); break;
                                // EAN supply type and code and the ISBN supplement, supplement
                                // code and text are stored as raw strings. The margin indicator
                                // must parse as a boolean.
                                case BarcodeEanSupplyType:
                                    (objectDomain as iBarcodeObject).eanSupplyType = xminode.InnerText; break;
                                case BarcodeEanSupplyCode:
                                    (objectDomain as iBarcodeObject).eanSupplyCode = xminode.InnerText; break;
                                // Convert.ToByte accepts 0 to 255. A larger or negative value
                                // throws, and segments per row keep their earlier value.
                                case v2Segments_Per_Row:
                                    (objectDomain as iBarcodeObject).pSegPerRow = Convert.ToByte(xminode.InnerText); break;
                                case BarcodeISBNSupplement:
                                    (objectDomain as iBarcodeObject).Supplement = xminode.InnerText; break;
                                case BarcodeISBNSupplementCode:
                                    (objectDomain as iBarcodeObject).SupplementCode = xminode.InnerText; break;
                                case BarcodeISBNText:
                                    (objectDomain as iBarcodeObject).TextISBN = xminode.InnerText; break;
                                case BarcodeISBNMargin:
                                    (objectDomain as iBarcodeObject).DisplayLightMarginIndicator = Convert.ToBoolean(xminode.InnerText); break;
                                case StartStopChar:
                                    // "YES" in any letter case sets true, and any other text sets
                                    // false. Each assignment has its own empty catch, so a
                                    // non-barcode object is left as it is without aborting the
                                    // child.
                                    if (xminode.InnerText.ToUpper().Equals("YES"))
                                    {
                                        try
                                        {
                                            (objectDomain as iBarcodeObject).StartStopChar = true;
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            (objectDomain as iBarcodeObject).StartStopChar = false;
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    break;
                                case GS1DiccionarioMaster: //Load a dictionary with the values for every GS1 code
                                    if (objectDomain is BarcodeFormulaAplink)
                                    {
                                        // The text is split on '·' and read as key, value pairs,
                                        // and an odd last item is ignored. For example,
                                        // "(01)·GTIN·(10)·LOTE" gives {(01): GTIN, (10): LOTE}.
                                        // The dictionary is replaced before filling, so a repeated
                                        // key makes Add throw and keeps only the entries before
                                        // it.
                                        string[] diccionarioMaster = xminode.InnerText.Split('·');
                                        (objectDomain as BarcodeFormulaAplink).diccodigoMasterGS1 = new Dictionary<string, string>();
                                        for (int i = 0; i < diccionarioMaster.Length - 1; i += 2)
                                        {
                                            (objectDomain as BarcodeFormulaAplink).diccodigoMasterGS1.Add(diccionarioMaster[i], diccionarioMaster[i + 1]);
                                        }
                                    }
                                    break;

                                case GS1DiccionarioObjetos: //Load a dictionary with the values for every GS1 code
                                    if (objectDomain is BarcodeFormulaAplink)
                                    {
                                        // Same pairing rule as the master dictionary, written into
                                        // diccodigoObjetosGS1.
                                        var DiccionarioPorObjeto = xminode.InnerText.Split('·');
                                        (objectDomain as BarcodeFormulaAplink).diccodigoObjetosGS1 = new Dictionary<string, string>();
                                        for (int i = 0; i < DiccionarioPorObjeto.Length - 1; i += 2)
                                        {
                                            (objectDomain as BarcodeFormulaAplink).diccodigoObjetosGS1.Add(DiccionarioPorObjeto[i], DiccionarioPorObjeto[i + 1]);
                                        }
                                    }
                                    break;
                                //Voice Pick

                                case Voice_pick_Variables:
                                    // Exactly three ';'-separated names are needed, for GTIN, Lote
                                    // and Date in that order; any other count leaves PickCode as
                                    // it is. PickCode is created on first use, so the voice-pick
                                    // elements can come in any order, except after symbology code
                                    // 24, which replaces it.
                                    string[] strVariables = xminode.InnerText.Split(';');
                                    if (strVariables.Length != 3) { break; }
                                    {
                                        if ((objectDomain as BarcodeFormulaAplink).PickCode == null)
                                        {
                                            (objectDomain as BarcodeFormulaAplink).PickCode = new BarcodeFormulaAplink.VoicePickCode();

                                        }
                                        (objectDomain as BarcodeFormulaAplink).PickCode.NombreVariableGtin = strVariables[0];
                                        (objectDomain as BarcodeFormulaAplink).PickCode.NombreVariableLote = strVariables[1];
                                        (objectDomain as BarcodeFormulaAplink).PickCode.NombreVariableDate = strVariables[2];
                                    }; break;
                                case Voice_Pick_Estado_Variables:
                                    // Same three-part rule for the flags, each parsed by
                                    // Convert.ToBoolean. One unparsable part aborts the child
                                    // after the flags before it have been set.
                                    string[] strEstado = xminode.InnerText.Split(';');
                                    if (strEstado.Length != 3) { break; }
                                    {
                                        if ((objectDomain as BarcodeFormulaAplink).PickCode == null)
                                        {
                                            (objectDomain as BarcodeFormulaAplink).PickCode = new BarcodeFormulaAplink.VoicePickCode();

                                        }
                                        (objectDomain as BarcodeFormulaAplink).PickCode.variableGtin = Convert.ToBoolean(strEstado[0]);
                                        (objectDomain as BarcodeFormulaAplink).PickCode.variableLote = Convert.ToBoolean(strEstado[1]);
                                        (objectDomain as BarcodeFormulaAplink).PickCode.variableDate = Convert.ToBoolean(strEstado[2]);

                                    }; break;
                                //lineAndFrame
                                case LineLength:
                                    // One element serves three shapes: a line takes it as
                                    // LineLength, a frame as FrameWidth and a circle as
                                    // CercleWidth, all through PointsToMM180dpi.
                                    if (objectDomain is LineAplink)
                                    {
                                        (objectDomain as LineAplink).LineLength = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    else if (objectDomain is FrameAplink)
                                    {
                                        (objectDomain as FrameAplink).FrameWidth = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    if (objectDomain is CercleAplink) //Redondel
                                    {
                                        (objectDomain as CercleAplink).CercleWidth = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    break;
                                case LineWidth:
                                    if (objectDomain is LineAplink)
                                    {
                                        (objectDomain as LineAplink).LineWidth = PointsToMM180dpi(getDouble(xminode.InnerText));
                                        // A line width below 0.2 after conversion is raised to
                                        // 0.2. Frames and circles keep their converted value.
                                        if ((objectDomain as LineAplink).LineWidth < 0.2)
                                        { (objectDomain as LineAplink).LineWidth = 0.2; }
                                    }
                                    else if (objectDomain is FrameAplink)
                                    {
                                        (objectDomain as FrameAplink).LineWidth = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    if (objectDomain is CercleAplink) //Redondel
                                    {
                                        (objectDomain as CercleAplink).LineWidth = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    break;
                                case FrameHeight:
                                    // For a barcode, this element carries the voice-pick height,
                                    // parsed as a decimal after the separator change and not
                                    // converted; a PickCode is created if needed. Frames and
                                    // circles take it as their converted height.
                                    if (objectDomain is iBarcodeObject)
                                    {
                                        if ((objectDomain as BarcodeFormulaAplink).PickCode == null)
                                        {
                                            (objectDomain as BarcodeFormulaAplink).PickCode = new BarcodeFormulaAplink.VoicePickCode();

                                            (objectDomain as BarcodeFormulaAplink).PickCode.height = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xminode.InnerText));
                                        }
                                        else
                                        {
                                            (objectDomain as BarcodeFormulaAplink).PickCode.height = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(xminode.InnerText));
                                        }

                                    }


                                    if (objectDomain is FrameAplink)
                                    {
                                        (objectDomain as FrameAplink).FrameHeight = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }
                                    if (objectDomain is CercleAplink) //Redondel
                                    {
                                        (objectDomain as CercleAplink).CercleHeight = PointsToMM180dpi(getDouble(xminode.InnerText));
                                    }

                                    break;
                                case PosicionXFinal:
                                    // The end coordinates are converted, then narrowed to float;
                                    // only lines take them.
                                    if (objectDomain is LineAplink)
                                    {
                                        (objectDomain as LineAplink).posicionXFinal = Convert.ToSingle(PointsToMM180dpi(getDouble(xminode.InnerText)));
                                    }
                                    break;
                                case PosicionYFinal:
                                    if (objectDomain is LineAplink)
                                    {
                                        (objectDomain as LineAplink).posicionYFinal = Convert.ToSingle(PointsToMM180dpi(getDouble(xminode.InnerText)));
                                    }
                                    break;
                                case ImagenVariable:
                                    // Images only; the value must parse as a boolean.
                                    if (objectDomain is ImageObject)
                                    {
                                        (objectDomain as ImageObject).imagenVariable = Convert.ToBoolean(xminode.InnerText);
                                    }
                                    break;

                                case datos_grafico:


                                    // Looks again at every child of the field, not only those read
                                    // so far, so Texto and Multilinea affect this step even when
                                    // they come after datos_grafico. Texto fills the literal's
                                    // text only while that text is still null or empty.
                                    foreach (XmlNode itemInterno in node.ChildNodes)
                                    {


                                        if (itemInterno.Name.Equals(Texto))
                                        {


                                            if (objectDomain is TextLiteralAplink)
                                            {
                                                if ((objectDomain as TextLiteralAplink).text == null || (objectDomain as TextLiteralAplink).text == string.Empty)
                                                {
                                                    (objectDomain as TextLiteralAplink).text = itemInterno.InnerText;
                                                }
                                            }
                                        }
                                        if (itemInterno.Name.Equals(Multilinea))
                                        {
                                            if (objectDomain is TextLiteralAplink)
                                            {
                                                (objectDomain as TextLiteralAplink).Multilinea = Convert.ToBoolean(itemInterno.InnerText);
                                            }
                                        }
                                    }


                                    // For images, the whole element text is kept as the base
                                    // graphic data.
                                    if (objectDomain is ImageObject)
                                    {
                                        (objectDomain as ImageObject).datosGraficoBase = Convert.ToString(xminode.InnerText);
                                    }
                                    // When ctrl.getMaquinaNuevaV2 is true, multiline literals keep
                                    // the graphic data and also have it saved to a bitmap file.
                                    // Otherwise a literal stores the element text directly as its
                                    // fixed-image path.
                                    if (ctrl.getMaquinaNuevaV2())
                                    {
                                        if ((objectDomain is TextLiteralAplink && (objectDomain as TextLiteralAplink).Multilinea) && xminode.InnerText != null)
                                        {

                                            (objectDomain as TextLiteralAplink).datosGraficoBase = xminode.InnerText;

                                            // A non-null TextOrigen, read from Multilinea_Origen,
                                            // replaces the text taken from the data.
                                            if ((objectDomain as TextLiteralAplink).TextOrigen != null)
                                            {
                                                (objectDomain as TextLiteralAplink).text = (objectDomain as TextLiteralAplink).TextOrigen;
                                            }
                                        }
                                        // Needs the literal to have a text, supplied by the
                                        // sibling scan above or by an earlier Texto.
                                        if ((objectDomain is TextLiteralAplink && xminode.InnerText != null && (objectDomain as TextLiteralAplink).text != null) && (objectDomain as TextLiteralAplink).Multilinea == true)
                                        {
                                            (objectDomain as TextLiteralAplink).Imagen_Multilinea = xminode.InnerText;

                                            // Any failure while decoding, resizing or saving is
                                            // logged here. The fixed-image path is set only after
                                            // the file has been written.
                                            try
                                            {
                                                if (objectDomain is TextLiteralAplink)
                                                {
                                                    // The file name is built from "ddmmssfff", where
                                                    // "mm" means minutes in .NET format strings. For
                                                    // example, 14th day, 10:25:07.123 gives
                                                    // "142507123.bmp" under C:/BRIRITOR/IMAGES/. The same
                                                    // path goes on the literal and on its TextObject
                                                    // view.
                                                    var hoy = DateTime.Now;
                                                    var segundoFinal = hoy.ToString("ddmmssfff");
                                                    var rutaImagenFija = @"C:/BRIRITOR/IMAGES/" + segundoFinal + ".bmp";
                                                    using (var bitmapNoTratado = ctrl.Base64ABitmap(xminode.InnerText))
                                                    {
                                                        // Both sides are scaled by 102.25/180 and rounded by
                                                        // Convert.ToInt32, which rounds halves to even. For
                                                        // example, a 360×180 bitmap becomes 204×102, since
                                                        // 204.5 rounds to 204 and 102.25 to 102.
                                                        int elAncho = Convert.ToInt32(bitmapNoTratado.Width * 102.25 / 180);
                                                        int elAlto = Convert.ToInt32(bitmapNoTratado.Height * 102.25 / 180);
                                                        // The image is resized by the Bitmap constructor,
                                                        // then passed to BitmapConverter.ConvertBitmap with
                                                        // ConversionAlgorithm.None. The using blocks dispose
                                                        // of the decoded, resized and converted bitmaps once
                                                        // the file is written.
                                                        using (var imgResize = new Bitmap(bitmapNoTratado, elAncho, elAlto))
                                                        using (var bitmapFinal = BitmapConverter.ConvertBitmap(imgResize, BitmapConverter.ConversionAlgorithm.None))
                                                        {
                                                            bitmapFinal.Save(rutaImagenFija);
                                                        }
                                                    }
                                                    (objectDomain as TextLiteralAplink).enviarComoImagenFijaPath = rutaImagenFija;
                                                    (objectDomain as TextObject).enviarComoImagenFijaPath = (objectDomain as TextObject).enviarComoImagenFijaPath = rutaImagenFija;
                                                    (objectDomain as TextObject).Imagen_Multilinea = xminode.InnerText;

                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                                            }

                                        }

                                    }
                                    else
                                    {
                                        // On other machines, the element text itself, rather than
                                        // a saved file, becomes the literal's fixed-image path.
                                        if (objectDomain is TextLiteralAplink)
                                        {
                                            (objectDomain as TextLiteralAplink).enviarComoImagenFijaPath = xminode.InnerText;
                                        }
                                    }
                                    break;
                                case NombreGrafico:

                                    // Images take the text as their Path. On a V2 machine, any
                                    // literal also takes it as its fixed-image path; when this
                                    // element follows datos_grafico, it replaces the path of the
                                    // bitmap saved there.
                                    if (objectDomain is ImageObject)
                                    {
                                        (objectDomain as ImageObject).Path = Convert.ToString(xminode.InnerText);
                                    }
                                    if (ctrl.getMaquinaNuevaV2())
                                    {
                                        if (objectDomain is TextLiteralAplink && (objectDomain as TextLiteralAplink).objetoEnImagenConObjetosFijos && xminode.InnerText != null)
                                        {

                                            (objectDomain as TextLiteralAplink).enviarComoImagenFijaPath = xminode.InnerText;
                                            (objectDomain as TextObject).enviarComoImagenFijaPath = xminode.InnerText;
                                        }
                                        if (objectDomain is TextLiteralAplink && xminode.InnerText != null)
                                        {
                                            (objectDomain as TextLiteralAplink).enviarComoImagenFijaPath = xminode.InnerText;
                                            (objectDomain as TextObject).enviarComoImagenFijaPath = xminode.InnerText;
                                        }
                                    }

                                    break;
                                case Redimensionada:
                                    // Only "true", ignoring case, sets ImgRedimensionada; any
                                    // other text clears it.
                                    if (xminode.InnerText.ToLower().Equals("true"))
                                    {
                                        if (objectDomain is ImageObject)
                                        {
                                            (objectDomain as ImageObject).ImgRedimensionada = true;
                                        }
                                    }
                                    else
                                    {
                                        if (objectDomain is ImageObject)
                                        {
                                            (objectDomain as ImageObject).ImgRedimensionada = false;
                                        }

                                    }
                                    break;
                                // The conversion method is stored as raw text, for images only.
                                case MetodoConversion:
                                    if (objectDomain is ImageObject)
                                    {
                                        (objectDomain as ImageObject).strMetodoDeconversion = xminode.InnerText;
                                    }
                                    break;
                                case Rutapictograma:
                                    // The path is stored twice, as RutaPictograma and as
                                    // pathPictogramaGif. A non-empty value later sends the image
                                    // to pictogramasCargados instead of the result list.
                                    if (objectDomain is ImageObject)
                                    {
                                        (objectDomain as ImageObject).RutaPictograma = xminode.InnerText;
                                        (objectDomain as ImageAplink).pathPictogramaGif = xminode.InnerText;
                                    }
                                    break;
                                case Codigo_TextRich:
                                    // The rich-text code and, below, its threshold are stored as
                                    // raw text. The reassignment after each keeps the same object.
                                    if (objectDomain is TextRichObject)
                                    {
                                        (objectDomain as TextRichObject).codigo = xminode.InnerText;

                                        objectDomain = objectDomain as TextRichObject;
                                    }
                                    break;
                                case Codigo_TextRich_umbral:
                                    if (objectDomain is TextRichObject)
                                    {
                                        (objectDomain as TextRichObject).umbral = xminode.InnerText;

                                        objectDomain = objectDomain as TextRichObject;
                                    }
                                    break;
                                // The formula name goes to text formulas or, for any barcode, to
                                // the FormulaName of the BarcodeFormulaAplink. The post-field
                                // passes copy that name into code.
                                case NombreFormula:
                                    if (objectDomain is TextFormulaAplink)
                                    {
                                        (objectDomain as TextFormulaAplink).FormulaName = xminode.InnerText;
                                    }
                                    else if (objectDomain is iBarcodeObject)
                                    {
                                        (objectDomain as BarcodeFormulaAplink).FormulaName = xminode.InnerText;
                                    }
                                    break;
                                case GS1Formula:
                                    if (objectDomain is BarcodeFormulaAplink)
                                    {
                                        // Parts containing "Modulo" or "Right" and empty parts are
                                        // dropped. Parts with both parentheses are AIs, and the
                                        // rest are variables. The two lists are then paired by
                                        // position. For example, "(01)&GTIN&(10)&LOTE" gives
                                        // {(01): GTIN, (10): LOTE}.
                                        string[] formulaUBF = xminode.InnerText.Split('&');

                                        ArrayList Ai = new ArrayList();
                                        ArrayList variable = new ArrayList();
                                        for (int i = 0; i < formulaUBF.Length; i++)
                                        {
                                            if ((formulaUBF[i] != null && formulaUBF[i] != string.Empty) && !formulaUBF[i].ToString().Contains("Modulo") && !formulaUBF[i].ToString().Contains("Right"))
                                            {
                                                if (formulaUBF[i].Contains(")") && formulaUBF[i].Contains("("))
                                                {
                                                    Ai.Add(formulaUBF[i].Trim());
                                                }
                                                else
                                                {
                                                    variable.Add(formulaUBF[i].Trim());
                                                }

                                            }
                                        }
                                        Dictionary<string, string> creadorDic = new Dictionary<string, string>();
                                        // The pairing goes by index over the variables. If there
                                        // are more variables than AIs, Ai[i] throws, the child is
                                        // abandoned, and dicformulaCreadaGS1 keeps its earlier
                                        // value, because it is assigned only after the loop. A
                                        // repeated AI throws in the same way.
                                        for (int i = 0; i < variable.Count; i++)
                                        {
                                            if (variable[i] != (string.Empty) && Ai[i] != (string.Empty))
                                            {
                                                creadorDic.Add(Ai[i].ToString().Trim(), variable[i].ToString().Trim());
                                            }
                                        }
                                        (objectDomain as BarcodeFormulaAplink).dicformulaCreadaGS1 = creadorDic;
                                    }
                                    break;
                                case Dic128CheckDigits:
                                    if (objectDomain is BarcodeFormulaAplink)
                                    {
                                        // The text is split on '-'. Parts with both parentheses
                                        // are keys, and the rest are parsed as booleans and paired
                                        // with the keys by position; for example,
                                        // "(01)-True-(10)-False" gives {(01): true, (10): false}.
                                        // Unlike GS1Formula, no part is dropped for its content.
                                        string[] formulaUBF = xminode.InnerText.Split('-');
                                        ArrayList clave = new ArrayList();
                                        ArrayList valor = new ArrayList();
                                        for (int i = 0; i < formulaUBF.Length; i++)
                                        {
                                            if (formulaUBF[i] != null && formulaUBF[i] != string.Empty)
                                            {
                                                if (formulaUBF[i].Contains(")") && formulaUBF[i].Contains("("))
                                                {
                                                    clave.Add(formulaUBF[i].Trim());
                                                }
                                                else
                                                {
                                                    valor.Add(formulaUBF[i].Trim());
                                                }

                                            }
                                        }
                                        Dictionary<string, bool> creadorDic = new Dictionary<string, bool>();
                                        for (int i = 0; i < valor.Count; i++)
                                        {
                                            if (valor[i] != (string.Empty) && clave[i] != (string.Empty))
                                            {
                                                creadorDic.Add(clave[i].ToString().Trim(), Convert.ToBoolean(valor[i].ToString().Trim()));
                                            }
                                        }
                                        (objectDomain as BarcodeFormulaAplink).diccheckDigitsEnIA = creadorDic;
                                    }
                                    break;
                                case "CODE_POSITION_2":

                                    if (objectDomain is iBarcodeObject)
                                    {
                                        switch (xminode.InnerText)
                                        {
                                            // Same mapping as BarcodeReadablePosition; whichever
                                            // of the two elements comes later wins.
                                            case "2": (objectDomain as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.Arriba; break;
                                            case "1": (objectDomain as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.Debajo; break;
                                            case "0": (objectDomain as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.NoVisible; break;
                                        }
                                    }
                                    break;
                            }
                        }
                        catch (Exception e)
                        {


                        }
                    }
                    // Runs after every field, over the objects collected so far rather than the
                    // one just built, which is added below. Barcodes that are GS1 Composite or
                    // have blank text take FormulaName as their code, and any barcode without a
                    // code takes FormulaName when it is set. The last barcode added gets only the
                    // first of these rules, from the pass after the loop.
                    for (int i = 0; i < arrSingleObjects.Count; i++)
                    {
                        if (arrSingleObjects[i] is BarcodeFormulaAplink)
                        {
                            if ((arrSingleObjects[i] as BarcodeFormulaAplink).Symbology == Symbology.GS1Composite || " ".Equals((arrSingleObjects[i] as BarcodeFormulaAplink).text) || string.IsNullOrEmpty((arrSingleObjects[i] as BarcodeFormulaAplink).text))
                            {
                                (arrSingleObjects[i] as BarcodeFormulaAplink).code = (arrSingleObjects[i] as BarcodeFormulaAplink).FormulaName;
                            }
                            if ((arrSingleObjects[i] as BarcodeFormulaAplink).code == null && (arrSingleObjects[i] as BarcodeFormulaAplink).FormulaName != null)
                            {
                                (arrSingleObjects[i] as BarcodeFormulaAplink).code = (arrSingleObjects[i] as BarcodeFormulaAplink).FormulaName;
                            }
                        }
                    }

                    // On a V2 machine, the barcode is replaced by what
                    // ajustarAnclaPosicionBarcodeEntrada returns, before type inference, so the
                    // inference below works on that returned object.
                    if (objectDomain is iBarcodeObject && ctrl.getMaquinaNuevaV2())
                    {
                        objectDomain = ajustarAnclaPosicionBarcodeEntrada(objectDomain);
                    }
                    // Runs only while no BarcodeType element has been seen in the document. A
                    // variable name makes the barcode Variable. A formula name decides on its own:
                    // Variable when it holds '&' or ctrl.getVariableObject finds it, otherwise
                    // Fijo. A BarcodeFormulaAplink without either falls back to whether its text
                    // holds '&', and anything else is Fijo.
                    if (!bBarcodeWithType && objectDomain is iBarcodeObject)
                    {
                        if (objectDomain is iVariableObject && (objectDomain as iVariableObject).NombreVariable != null)
                        {
                            (objectDomain as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                        }
                        else if (objectDomain is iFormulaObject && (objectDomain as iFormulaObject).FormulaName != null)
                        {
                            if ((objectDomain as iFormulaObject).FormulaName.Contains("&") || ctrl.getVariableObject((objectDomain as iFormulaObject).FormulaName) != null)
                            {
                                (objectDomain as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                            }
                            else
                            {
                                (objectDomain as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                            }
                        }
                        else if (objectDomain is BarcodeFormulaAplink)
                        {
                            if ((objectDomain as BarcodeFormulaAplink).text.Contains("&"))
                            {
                                (objectDomain as BarcodeFormulaAplink).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                            }
                            else
                            {
                                (objectDomain as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                            }
                        }
                        else
                        {
                            (objectDomain as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                        }
                    }
                    if (objectDomain is LineAplink)
                    {
                        // A line rotated 90 degrees moves left by half its width; for example, a
                        // width of 0.4 reduces PositionX by 0.2. Other rotations keep the
                        // position.
                        if ((objectDomain as LineAplink).Rotation == RotationAngle.Rotate_90)
                        {
                            /*En la vertical la linea queda un poco abajo*/
                            double grosor = (objectDomain as LineAplink).LineWidth;
                            grosor /= 2;
                            objectDomain.PositionX -= grosor;
                        }

                    }
                    // An image with a pictogram path goes to pictogramasCargados only if no entry
                    // there has the same path, so the first image with a given path wins and later
                    // ones are dropped. Images without a path are added directly, even when
                    // imagenConObjetosFijos is set.
                    if (objectDomain is ImageAplink)
                    {
                        if ((objectDomain as ImageAplink).RutaPictograma != null && (objectDomain as ImageAplink).RutaPictograma != string.Empty)
                        {
                            bool cargarObjeto = true;
                            // pictogramasCargados is neither declared nor cleared in this method,
                            // so entries present before the call take part in this duplicate check
                            // and in the append loop below.
                            for (var i = 0; i < pictogramasCargados.Count; i++)
                            {
                                if (pictogramasCargados[i].RutaPictograma.Equals((objectDomain as ImageAplink).RutaPictograma)) { cargarObjeto = false; }
                            }
                            if (cargarObjeto) { pictogramasCargados.Add((objectDomain as ImageAplink)); }
                        }
                        else
                        {
                            arrSingleObjects.Add(objectDomain);
                        }

                    }
                    else if (objectDomain != null && !objectDomain.imagenConObjetosFijos)
                    {
                        // Non-image objects are added unless they are null (an unknown class) or
                        // flagged imagenConObjetosFijos.
                        arrSingleObjects.Add(objectDomain);
                    }
                }

                // Pictograms are appended after the other objects, in the order they were first
                // seen. Each takes its RutaPictograma as Path and is flagged as a pictogram. Its
                // name loses a trailing "t" or "d" when the rest equals the file name without
                // ".gif"; for example, a path ending in "flame.gif" turns "flamet" into "flame". A
                // pictogram with imagenConObjetosFijos set is left out.
                if (pictogramasCargados.Count > 0)
                {
                    for (var i = 0; i < pictogramasCargados.Count; i++)
                    {
                        var objectDomain = pictogramasCargados[i];
                        objectDomain.Path = pictogramasCargados[i].RutaPictograma;
                        var v0 = Path.GetFileName(objectDomain.Path);
                        v0 = v0.Replace(".gif", "");
                        if (objectDomain.Name.Equals(v0 + "t") || objectDomain.Name.Equals(v0 + "d"))
                        {
                            objectDomain.Name = v0;
                        }

                        objectDomain.bolPictograma = true;
                        if (!objectDomain.imagenConObjetosFijos)
                        {
                            arrSingleObjects.Add(objectDomain);
                        }
                    }
                }
                // RetocarTextosCodabar receives the full list, pictograms included. It is skipped
                // if anything above threw, because it sits inside the same try.
                RetocarTextosCodabar(arrSingleObjects);

            }
            catch (Exception e)
            {
                // After a failure the field loop stops, and the objects collected so far still go
                // through the closing passes below.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString());
            }
            // These closing passes are outside any try, so an exception here reaches the caller.
            // They set code from FormulaName for GS1 Composite barcodes and for barcodes whose
            // text is a single space, and they stamp the designer version. They also fill an empty
            // TextOrigen from the literal's text with every "\r\n" removed; for example, "A\r\nB"
            // gives "AB".
            for (int i = 0; i < arrSingleObjects.Count; i++)
            {
                if (arrSingleObjects[i] is BarcodeFormulaAplink)
                {
                    if ((arrSingleObjects[i] as BarcodeFormulaAplink).Symbology == Symbology.GS1Composite || " ".Equals((arrSingleObjects[i] as BarcodeFormulaAplink).text))
                    {
                        (arrSingleObjects[i] as BarcodeFormulaAplink).code = (arrSingleObjects[i] as BarcodeFormulaAplink).FormulaName;
                    }
                }
                if (versionDisenador != string.Empty)
                {
                    arrSingleObjects[i].versionDesignerComoSeGuardo = versionDisenador;
                }
                if (arrSingleObjects[i] is TextLiteralAplink)
                {
                    if ((arrSingleObjects[i] as TextLiteralAplink).TextOrigen == null || (arrSingleObjects[i] as TextLiteralAplink).TextOrigen == string.Empty)
                    {
                        (arrSingleObjects[i] as TextLiteralAplink).TextOrigen = (arrSingleObjects[i] as TextLiteralAplink).text.Replace("\r\n", "");
                    }
                }
            }
            // Literals end up with alignment "1", whatever ALINEACION said.
            for (int i = 0; i < arrSingleObjects.Count; i++)
            {
                if (arrSingleObjects[i] is TextLiteralAplink)
                {
                    if (!((arrSingleObjects[i] as TextLiteralAplink).Alignment.Equals("1")))
                    {
                        (arrSingleObjects[i] as TextLiteralAplink).Alignment = "1";
                    }
                }
            }
            return arrSingleObjects;
        }
    }
}

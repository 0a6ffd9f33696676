/*
 * Reads a label stored as XML and turns each of its elements into an editor object, returning them
 * as one list. The root FORMAT node supplies header values, which are handed to the controller in
 * ctrl, and a format marker kept in attr. Each FORMAT/NUMERO_CAMPO element picks a concrete object
 * type from its CLASE_CAMPO and TIPO_CAMPO codes. Its child nodes are then copied onto that object
 * one at a time, so several properties depend on siblings read earlier. Pictogram images are
 * collected separately, deduplicated and appended last, and a final pass fills barcode codes, the
 * designer version and text origins.
 */
using log4net;
using Neodynamic.WinControls.BarcodeProfessional;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;



using BRIRITOR.Editor.Persistance;

using Domain = BRIRITOR.Editor.Domain;

namespace BRIRITOR.Editor.Persistance
{
    /// <summary>
    /// Clase encargada de monitorizar la lectura y escritura de etiquetas APLink
    /// </summary>
    public partial class LecturaEscrituraAplinkUBF_V3 : ILecturaEscrituraAplinkUBF
    {
        /// <summary>
        /// Returns the objects in reading order, with pictograms after all other objects. An
        /// exception in one property is swallowed, and only that property is lost. An exception
        /// elsewhere in the element loop is logged and ends the loop. The objects gathered up to
        /// that point still go through the final pass and are returned, so the result can hold
        /// fewer objects than the file has elements.
        /// </summary>
        public List<BaseObject> LoadLabel_ver1(XmlDocument doc)
        {
            // Both pictogram lists are fields shared with the rest of the class, so each call
            // starts them empty. pictogramasCargados holds the distinct pictograms found in this
            // document until they are appended to the result after the element loop.
            pictogramas = new List<ImageAplink>();
            pictogramasCargados = new List<ImageAplink>();
            // Set from the last REVISIONDESIGNER node, and only while ctrl is set. When it stays
            // empty the final pass leaves each object's versionDesignerComoSeGuardo untouched.
            string versionDesigner = string.Empty;
            List<BaseObject> objects = null;
            // This is the list that is returned. Objects enter it only after all their child nodes
            // have been read, so its Count while an element is being read equals the number of
            // earlier objects kept.
            objects = new List<BaseObject>();
            XmlNodeList xmlnList;
            // Declared outside the element loop and never cleared. Once any element has a
            // BarcodeType child, the code-type inference after the property loop is skipped for
            // that element and for every element after it.
            Boolean isBarcode = false;
            // The format marker is the first attribute of the root FORMAT node, or null when the
            // root is missing or has no attributes. Several property cases compare its numeric
            // value with 2. For bar height this decides whether the stored value is converted.
            XmlAttribute attr;

            try
            {
                // SelectSingleNode returns null when the document element is not FORMAT. The
                // exception that follows falls into the catch below, which leaves attr null.
                if (doc.SelectSingleNode("FORMAT").Attributes.Count > 0)
                {
                    // The attribute is taken by position, whatever its name, so the marker has to
                    // be the first attribute written on FORMAT.
                    attr = doc.SelectSingleNode("FORMAT").Attributes[0];
                }
                else
                {
                    attr = null;
                }
            }
            catch
            {
                attr= null;
            }
          
            
            // Reads the header values with SelectNodes and passes each one to ctrl. A failure at
            // any step jumps to the empty catch and skips the header steps after it, but element
            // loading below still runs.
            try
            {
                // SelectNodes returns an empty list when nothing matches, so a missing node just
                // makes the loop do nothing. With several nodes, each is passed in document order
                // and the last one wins.
                xmlnList = doc.SelectNodes("FORMAT/REVISIONDESIGNER");
                if (xmlnList != null)
                {
                    foreach (XmlNode xn in xmlnList)
                    {
                        if (this.ctrl != null)
                        {
                            // The same REVISIONDESIGNER nodes are read a second time further down
                            // to fill versionDesigner for the final pass.
                            this.ctrl.setTMPVersionDesignerFormato(xn.InnerText);
                        }
                    }
                }
                //--1.-----Se recoge las variables de la versión m2000 --------

                xmlnList = doc.SelectNodes("FORMAT/CONNECTION");
                // With no controller the loop still walks the nodes but passes nothing. The same
                // holds for the other header loops.
                if (xmlnList != null)
                {
                    foreach (XmlNode xn in xmlnList)
                    {
                        if (this.ctrl != null)
                        {
                            // The connection text is passed unchanged.
                            this.ctrl.setTMPDataBaseConnection(xn.InnerText);
                        }
                    }
                }
                //--2.-----Se recoge las variables de la versión m2000 --------

                xmlnList = doc.SelectNodes("FORMAT/CONNECTIONSELECTLINE");
                if (xmlnList != null)
                {
                    foreach (XmlNode xn in xmlnList)
                    {
                        if (this.ctrl != null)
                        {
                            // Text that is not an integer makes Convert.ToInt32 throw. The sheet,
                            // designer-version and CONFIGURATION steps after it are then skipped.
                            // For example, "3" passes 3 as the selected row.
                            int linea = Convert.ToInt32(xn.InnerText);
                            this.ctrl.setTMPdataBaseConnectionFilaSeleccionada(linea);
                        }
                    }
                }
                //--3.-----Se recoge las variables de la versión m2000 --------
                xmlnList = doc.SelectNodes("FORMAT/CONNECTIONSELECTSHEET");
                if (xmlnList != null)
                {
                    foreach (XmlNode xn in xmlnList)
                    {
                        if (this.ctrl != null)
                        {
                            // The selected sheet is passed as text, with no parsing.
                            this.ctrl.setTMPdataBaseConnectionHojaSeleccionada(xn.InnerText);
                        }
                    }
                }

                xmlnList = doc.SelectNodes("FORMAT/REVISIONDESIGNER");
                if (xmlnList != null)
                {
                    foreach (XmlNode xn in xmlnList)
                    {
                        if (this.ctrl != null)
                        {
                            // The assignment sits inside the ctrl check. Without a controller,
                            // versionDesigner stays empty even when the node exists.
                            versionDesigner = xn.InnerText;
                        }
                    }
                }

                // A CONFIGURATION node, when present, overrides whatever marker the root attribute
                // gave.
                xmlnList = doc.SelectNodes("FORMAT/CONFIGURATION");

                if (xmlnList != null && xmlnList.Count > 0)
                {
                    //--------------Attribute 1.0 Version antigua--------------
                    XmlAttribute attr0 = doc.CreateAttribute("FORMAT");
                    // CreateAttribute makes an attribute that is never attached to the document,
                    // so the XML is not changed. It only carries the value "2" in attr, which
                    // makes every later comparison "attr >= 2" or "attr == 2" true.
                    attr0.Value = "2";

                    attr = attr0;
                }
              
               
            }
            catch
            {

            }
                // Element loop: each NUMERO_CAMPO child of FORMAT yields at most one object. An
                // exception outside the per-property try, for example from an element without a
                // CLASE_CAMPO child, reaches the logging catch. The pictogram and Codabar steps
                // after the loop are then skipped too.
                try
                {
                    xmlnList = doc.SelectNodes("FORMAT/NUMERO_CAMPO");

                    foreach (XmlNode xn in xmlnList)
                    {
                        // CLASE_CAMPO selects the object family and TIPO_CAMPO selects the kind of
                        // text. The multiline step below may rewrite both before they are read.
                        XmlNode oClasse = xn.SelectSingleNode("CLASE_CAMPO");
                        XmlNode oTipo = xn.SelectSingleNode("TIPO_CAMPO");

                        // Multilinea holds a child node name. The same constant is also a property
                        // case in the child loop, where it sets the multiline flag.
                        XmlNode multilinea = xn.SelectSingleNode(Multilinea);

                        try
                        {  
                            // A TIPO_CAMPO of 3 keeps its type even when the element is multiline.
                            // Any other element whose multiline child reads true is rewritten to
                            // class 1, type 1, so it is built as a TextLiteralAplink. Example:
                            // class 3 with type 5 and multiline true is loaded as a literal text.
                            if (!oTipo.InnerText.Equals("3"))
                            {
                                if (Convert.ToBoolean(multilinea.InnerText))
                                {
                                // The rewrite changes the nodes of the caller's XmlDocument
                                // itself, so the document passed in no longer shows the original
                                // codes afterwards.
                                oClasse.InnerText = "1";
                                oTipo.InnerText = "1";
                            }
                        }
                        }
                        catch
                        {
                            //quiere decir que no hay multilinea y no pasa nada. debe funcionar igual.
                        }
                        


                        if (oClasse.InnerText == null || oTipo.InnerText == null)
                            break;

                        // Stays null when the class code matches no case below.
                        BaseObject obj = null; ;
                        string original = string.Empty;
                        // True only for class 3 elements whose ValorOriginal is "02". It makes the
                        // anchor, text and variable-name cases read through
                        // ObtenerAtributo(original, child) instead of the node text. It also makes
                        // the graphic-file cases NombreGrafico, Redimensionada and
                        // MetodoConversion skip the element.
                        bool isImagenFija = false;

                        string tipoBarcode = string.Empty;
                        // Class codes are accepted with or without a leading zero, so "1" and "01"
                        // select the same case.
                        switch (oClasse.InnerText.ToString().ToUpper())
                        {
                            case "01":
                            case "1": //TEXTOS
                                // Text kinds are 1 literal, 6 date-time, 7 counter, 3 variable or
                                // shift, and 4 formula. Any other type code reaches continue,
                                // which moves the outer foreach on to the next NUMERO_CAMPO, so
                                // that element produces no object.
                                switch (oTipo.InnerText.ToString().ToUpper())
                                {
                                    case "1":
                                        obj = new TextLiteralAplink();
                                        break;
                                    case "6":
                                        obj = new TextDateTimeAplink();
                                        break;
                                    case "7":
                                        obj = new TextCounterAplink();
                                        break;
                                    case "3":
                                        // Only an exact, case-sensitive "Shift" in the
                                        // NombreVariable child gives a TextTurnoAplink. Every
                                        // other name gives a plain TextVariableAplink.
                                        if (xn.SelectSingleNode(NombreVariable).InnerText.Equals("Shift")) //Por defecto lo pongo a M1..., ya que al tratar el codigo de barras me los guarda como "M1".."M2"... Si se deja que me guarde el "M1"... este no coincidiria con ninguna taula y por tanto no funcionaria.
                                            obj = new TextTurnoAplink();
                                        else
                                            obj = new TextVariableAplink();
                                        break;
                                    case "4":
                                        obj = new TextFormulaAplink();
                                        break;
                                    default:
                                        continue;
                                }
                                break;
                            case "02":
                            case "2": //CÓDIGOS DE BARRAS
                                // Barcodes are always built as BarcodeFormulaAplink. Their
                                // symbology, code and sizes come from the child nodes below.
                                obj = new BarcodeFormulaAplink();
                                break;
                            case "03":
                            case "3": //IMAGENES o TEXTOS VARIABLE
                                try
                                {
                                    // ValorOriginal is an attribute of the CLASE_CAMPO node. When
                                    // it is absent, the indexer yields null, reading Value throws,
                                    // and the empty catch leaves original empty.
                                    original = oClasse.Attributes["ValorOriginal"].Value;
                                }
                                catch
                                {

                                }                              
                                
                                // A non-empty ValorOriginal marks an element saved as a fixed
                                // image of another object. Only "02" is rebuilt: a barcode flagged
                                // through enviarComoImagenFija to be sent as a fixed image.
                                if (!string.IsNullOrEmpty(original))
                                {
                                    isImagenFija = false;
                                    switch (original)
                                    {
                                        case "02":
                                            obj = new BarcodeFormulaAplink();
                                            ((BarcodeFormulaAplink)obj).enviarComoImagenFija = true;

                                            // From here on, this flag switches the anchor, text
                                            // and code cases to ObtenerAtributo for this element.
                                            isImagenFija = true;
                                            break;
                                    }
                                }
                                else if (xn.SelectSingleNode(Codigo_TextRich) != null)
                                {
                                    // Without ValorOriginal, an element carrying a Codigo_TextRich
                                    // child becomes a rich text object.
                                    if (xn.SelectSingleNode(Codigo_TextRich).InnerText != null)
                                    {
                                        obj = new TextRichObject();
                                    }
                                    else
                                    {
                                        obj = new ImageAplink();
                                    }
                                }
                                else
                                {
                                    // Class 3 elements with neither ValorOriginal nor a
                                    // Codigo_TextRich child are plain images. Pictograms also
                                    // start here and are told apart later by their RutaPictograma.
                                    obj = new ImageAplink();
                                }
                                break;
                            case "04":
                            case "4": //LÍNEAS
                                // Classes 4, 5 and 6 give lines, rectangles and circles. Their
                                // sizes come from the LineLength, LineWidth and FrameHeight cases.
                                obj = new LineAplink();
                                break;
                            case "05":
                            case "5": //RECTÁNGULOS
                                obj = new FrameAplink();
                                break;
                            case "06":
                            case "6": //CÍRCULOS
                                obj = new CercleAplink();
                                break;
                        }

                        // Copies each child node onto obj in document order. Some cases read
                        // another property of obj that an earlier sibling must already have set:
                        // printable, crop offsets, bar adjust, Codabar and GS1 codes, module size
                        // and error level. The order of the nodes in the file therefore matters.
                        // Each child has its own try, so a bad value loses only that one property.
                        foreach (XmlNode child in xn.ChildNodes)
                        {//de cero a más

                            try
                            {
                                switch (child.Name)
                                {
                                    case ("IMPRIMIR"):
                                        // OBJETODETEXTOENIMAGENFIJA has to appear before this node
                                        // to take effect. Such objects are forced printable "Yes"
                                        // whatever the file says, and every other object keeps the
                                        // node text as is.
                                        if (obj.objetoEnImagenConObjetosFijos)
                                        {
                                            obj.Printable = "Yes";
                                        }
                                        else
                                        {
                                            obj.Printable = child.InnerText;
                                        }

                                        break;
                                    case ("POSICION_X"):
                                        // The position text is parsed with getDouble and then
                                        // passed through PointsToMM180dpi before it is stored.
                                        if (attr != null && attr.Value != null && Convert.ToInt32(attr.Value) >= 2)
                                        {
                                            obj.PositionX = PointsToMM180dpi(getDouble(child.InnerText));
                                        }
                                        else
                                        {
                                            obj.PositionX = PointsToMM180dpi(getDouble(child.InnerText));
                                        }
                                        break;
                                    case ("POSICION_Y"):
                                        // Handled the same way as POSICION_X, for the vertical
                                        // position.
                                        if (attr != null && attr.Value != null && Convert.ToInt32(attr.Value) >= 2)
                                        {
                                            obj.PositionY = PointsToMM180dpi(getDouble(child.InnerText));
                                        }
                                        else
                                        {
                                            obj.PositionY = PointsToMM180dpi(getDouble(child.InnerText));
                                        }
                                        break;
                                    // Adds the parsed offset to the position already read, without
                                    // PointsToMM180dpi. POSICION_X must come first, because a
                                    // later POSICION_X would overwrite the sum. Example: a
                                    // position already stored as 12.0 plus an offset of 1.5 gives
                                    // 13.5.
                                    case (RecortarBitmapX):
                                        if (attr != null && attr.Value != null && Convert.ToInt32(attr.Value) >= 2)
                                        {
                                            obj.PositionX = obj.PositionX + getDouble(child.InnerText);
                                        }
                                        else
                                        {
                                            obj.PositionX = obj.PositionX + getDouble(child.InnerText);
                                        }
                                        break;
                                    // Same addition as the horizontal crop offset, applied to
                                    // PositionY. POSICION_Y must come first for the same reason.
                                    case (RecortarBitmapY):
                                        if (attr != null && attr.Value != null && Convert.ToInt32(attr.Value) >= 2)
                                        {
                                            obj.PositionY = obj.PositionY + getDouble(child.InnerText);
                                        }
                                        else
                                        {
                                            obj.PositionY = obj.PositionY + getDouble(child.InnerText);
                                        }
                                        break;
                                    case ("ALINEACION"):
                                        // The alignment is stored as the raw node text.
                                        obj.Alignment = child.InnerText;
                                        break;
                                    case ("COLOR"):
                                        obj.Color = HexToColor(child.InnerText);
                                        break;
                                    case ("DIRECCION"):
                                        // Direction codes 1 to 4 give 0, 90, 180 and 270 degrees.
                                        // Any other code leaves the rotation as it was.
                                        switch (child.InnerText)
                                        {
                                            case "1":
                                                obj.Rotation = RotationAngle.Rotate_0;
                                                break;
                                            case "2":
                                                obj.Rotation = RotationAngle.Rotate_90;
                                                break;
                                            case "3":
                                                obj.Rotation = RotationAngle.Rotate_180;
                                                break;
                                            case "4":
                                                obj.Rotation = RotationAngle.Rotate_270;
                                                break;
                                        }
                                        break;
                                    case (EsDeExternalDatasource):
                                        // Convert.ToBoolean accepts only True or False in any
                                        // letter case, with surrounding whitespace ignored. Any
                                        // other text throws, and the flag keeps its previous
                                        // value.
                                        obj.EsDeExternalDatasource = Convert.ToBoolean(child.InnerText);
                                        break;
                                    case (IMAGENDEOBJETOS):
                                        // Elements with this flag set are still read in full but
                                        // are never added to the result, neither as ordinary
                                        // objects nor as pictograms.
                                        obj.imagenConObjetosFijos = Convert.ToBoolean(child.InnerText);
                                        break;
                                    case (OBJETODETEXTOENIMAGENFIJA):
                                        // When read before IMPRIMIR, this flag makes the element
                                        // printable regardless of the stored value.
                                        obj.objetoEnImagenConObjetosFijos = Convert.ToBoolean(child.InnerText);
                                        break;
                                    case (vAnclaX):
                                        // A barcode rebuilt from a fixed image takes its anchor
                                        // from ObtenerAtributo(original, child). Empty node text
                                        // sets AnclaX to null, so the object ends up with no
                                        // anchor. Any other text is converted like a position.
                                        if (isImagenFija)
                                        {
                                            obj.AnclaX = PointsToMM180dpi(getDouble(ObtenerAtributo(original, child)));
                                        }
                                        else if (!string.IsNullOrEmpty(child.InnerText))
                                        {

                                            if (attr != null && attr.Value != null && Convert.ToInt32(attr.Value) >= 2)
                                            {
                                                obj.AnclaX = PointsToMM180dpi(getDouble(child.InnerText));
                                            }
                                            else
                                            {
                                                obj.AnclaX = PointsToMM180dpi(getDouble(child.InnerText));
                                            }

                                        }
                                        else
                                        {
                                            obj.AnclaX = null;
                                        }
                                        break;
                                    // Same rules as the horizontal anchor: fixed-image value, null
                                    // on empty text, otherwise converted like a position.
                                    case (vAnclaY):
                                        if (isImagenFija)
                                        {
                                            obj.AnclaY = PointsToMM180dpi(getDouble(ObtenerAtributo(original, child)));
                                        }
                                        else if (!string.IsNullOrEmpty(child.InnerText))
                                        {
                                            if (attr != null && attr.Value != null && Convert.ToInt32(attr.Value) >= 2)
                                            {
                                                obj.AnclaY = PointsToMM180dpi(getDouble(child.InnerText));
                                            }
                                            else
                                            {
                                                obj.AnclaY = PointsToMM180dpi(getDouble(child.InnerText));
                                            }
                                        }
                                        else
                                        {
                                            obj.AnclaY = null;
                                        }
                                        break;
                                    case (FuenteTipoGrafico):
                                        // One flag drives both the graphic-font setting and
                                        // sending the text as a fixed image. Objects that are not
                                        // TextObject ignore this node, as they do every font case
                                        // below.
                                        if (obj is TextObject)
                                        {
                                            ((obj as TextObject)).fuenteTipoGrafico = Convert.ToBoolean(child.InnerText);
                                            ((obj as TextObject)).enviarComoImagenFija = Convert.ToBoolean(child.InnerText);
                                        }
                                        break;
                                    case (Fuente):
                                        // The font name is stored as given.
                                        if (obj is TextObject)
                                            (obj as TextObject).fuente = child.InnerText;
                                        break;
                                    case (Tamaño):
                                        // The font size is parsed with getDouble.
                                        if (obj is TextObject)
                                            (obj as TextObject).tamano = getDouble(child.InnerText);
                                        break;
                                    case (Negrita):
                                        // Bold, italic, underline and inverse are kept as raw text
                                        // rather than parsed into booleans.
                                        if (obj is TextObject)
                                            (obj as TextObject).negrita = child.InnerText;
                                        break;
                                    case (Cursiva):
                                        if (obj is TextObject)
                                            (obj as TextObject).cursiva = child.InnerText;
                                        break;
                                    case (Subrayado):
                                        if (obj is TextObject)
                                            (obj as TextObject).subrayado = child.InnerText;
                                        break;
                                    case (Inverso):
                                        if (obj is TextObject)
                                            (obj as TextObject).inverso = child.InnerText;
                                        break;
                                    case (Texto):
                                        // A barcode rebuilt from a fixed image takes its text
                                        // through ObtenerAtributo. The cast holds because
                                        // isImagenFija is set only where obj was created as a
                                        // BarcodeFormulaAplink.
                                        if (isImagenFija)
                                        {
                                            (obj as BarcodeFormulaAplink).text = ObtenerAtributo(original, child);
                                        }
                                        else
                                        {
                                            // Empty text is stored as a single space. The final
                                            // pass treats a barcode text that is a single space as
                                            // empty.
                                            if ((obj is TextObject))
                                            {
                                                (obj as TextObject).text = (child.InnerText == string.Empty) ? " " : child.InnerText;
                                            }
                                            // Formula texts also keep the node text as their
                                            // FormulaResult, with the same single-space rule for
                                            // empty text.
                                            if (obj is TextFormulaAplink)
                                                (obj as TextFormulaAplink).FormulaResult = (child.InnerText == string.Empty) ? " " : child.InnerText;

                                            // For a shift text, the text shown is the result of
                                            // CalculoDelDiccionarioTextoTurno for the stored
                                            // value. It replaces any text set just above.
                                            if (obj is TextTurnoAplink)
                                            {
                                                string valordelturno = CalculoDelDiccionarioTextoTurno((TextTurnoAplink)obj, child.InnerText);
                                                (obj as TextTurnoAplink).text = valordelturno;
                                            }
                                        }
                                        break;
                                    case (RatioAlto):
                                        // A positive integer sets the height ratio, and zero or a
                                        // negative value falls back to 1. Text that is not an
                                        // integer makes int.Parse throw, so the property is
                                        // skipped. Example: "3" gives 3, and "0" gives 1.
                                        if (((obj is TextObject)) && int.Parse(child.InnerText) > 0)
                                            (obj as TextObject).tamanoAltura = int.Parse(child.InnerText);
                                        else
                                            (obj as TextObject).tamanoAltura = 1;
                                        break;
                                    case (RatioAncho):
                                        // Same rule as the height ratio, with 100 as the fallback.
                                        // Example: "0" or "-5" gives a width ratio of 100.
                                        if (((obj is TextObject)) && int.Parse(child.InnerText) > 0)
                                            (obj as TextObject).tamanoAnchura = int.Parse(child.InnerText);
                                        else
                                            (obj as TextObject).tamanoAnchura = 100;
                                        break;
                                    case (AlineacionTexto):
                                        // Only literal texts keep a multiline alignment, stored as
                                        // raw text.
                                        if (obj is TextLiteralAplink)
                                            ((TextLiteralAplink)obj).Multilinea_Alineacion = child.InnerText;
                                        break;
                                    case (Multilinea):
                                        // Literal and variable texts both keep the flag. The same
                                        // node already drove the class and type rewrite before the
                                        // switch.
                                        if (obj is TextLiteralAplink)
                                            ((TextLiteralAplink)obj).Multilinea = Convert.ToBoolean(child.InnerText);
                                        if (obj is TextVariableAplink)
                                            ((TextVariableAplink)obj).Multilinea = Convert.ToBoolean(child.InnerText);
                                        break;
                                    case (Multilinea_AutoSize):
                                        if (obj is TextLiteralAplink)
                                            ((TextLiteralAplink)obj).Multilinea_AutoSize = Convert.ToBoolean(child.InnerText);
                                        break;
                                    case (Multilinea_Alto):
                                        if (obj is TextLiteralAplink)
                                            ((TextLiteralAplink)obj).Multilinea_Alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(child.InnerText)); //Cuando se inserta el texto multilinea se ajusta a mm360
                                        // Variable texts scale the height by 96/180 and then
                                        // divide by 0.95. Example: 190 becomes 190 × 96 / 180 =
                                        // 101.33, then 101.33 / 0.95 = 106.67.
                                        if (obj is TextVariableAplink)
                                            ((TextVariableAplink)obj).Multilinea_Alto = (Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(child.InnerText)) * 96 / 180) / 0.95; //Cuando se inserta el texto multilinea se ajusta a mm360  

                                        break;
                                    case (Multilinea_Ancho):
                                        // Literal texts subtract 10 from the stored width, so 50
                                        // becomes 40. Variable texts use the same 96/180 and /0.95
                                        // scaling as the height, so 90 becomes 48, then 50.53.
                                        if (obj is TextLiteralAplink)
                                            ((TextLiteralAplink)obj).Multilinea_Ancho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(child.InnerText)) - 10; //Cuando se inserta el texto multilinea se ajusta a mm360  
                                        else if (obj is TextVariableAplink)
                                            ((TextVariableAplink)obj).Multilinea_Ancho = (Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(child.InnerText)) * 96 / 180) / 0.95; //Cuando se inserta el texto multilinea se ajusta a mm360  

                                        break;
                                    case (Multilinea_Origen):
                                        // The origin text is stored whatever its value.
                                        if (obj is TextLiteralAplink)
                                        {
                                            (obj as TextLiteralAplink).TextOrigen = Convert.ToString(child.InnerText);
                                            // A non-empty origin replaces the text shown. The
                                            // final pass also falls back to the text when no
                                            // origin was stored.
                                            if ((obj as TextLiteralAplink).TextOrigen != string.Empty && (obj as TextLiteralAplink).TextOrigen != null)
                                            {
                                                (obj as TextLiteralAplink).text = Convert.ToString(child.InnerText);
                                            }
                                         }
                                        break;
                                    case (ImagenMultilinea): // es lo que ve el usuario, y lo que se manda al TIJ nuevo
                                        // The multiline image is kept as the raw node text. The
                                        // datos_grafico case may set it again from the graphic
                                        // data.
                                        if (obj is TextLiteralAplink)
                                        {
                                            (obj as TextLiteralAplink).Imagen_Multilinea = Convert.ToString(child.InnerText);
                                        }
                                        break;
                                    case (ROTATION_MULTILINEA):
                                        // Uses the same 1 to 4 mapping as DIRECCION. Whichever of
                                        // the two nodes comes last sets the final rotation.
                                        switch (child.InnerText)
                                        {
                                            case "1":
                                                obj.Rotation = RotationAngle.Rotate_0;
                                                break;
                                            case "2":
                                                obj.Rotation = RotationAngle.Rotate_90;
                                                break;
                                            case "3":
                                                obj.Rotation = RotationAngle.Rotate_180;
                                                break;
                                            case "4":
                                                obj.Rotation = RotationAngle.Rotate_270;
                                                break;
                                        }
                                        break;
                                    case (Multilinea_Variable_Alineacion):
                                        // Convert.ToByte rejects anything that is not a whole
                                        // number from 0 to 255, and the alignment then keeps its
                                        // previous value.
                                        if (obj is TextVariableAplink)
                                            ((TextVariableAplink)obj).AlineaciondelaVariableMultilinea = Convert.ToByte(child.InnerText);
                                        break;

                                    case (NombreVariable):
                                        // An empty variable name is filled in before use and
                                        // written back into the XML node. A barcode takes its
                                        // current text, and any other object gets "obj_" plus the
                                        // number of objects kept so far. Example: "obj_2" when two
                                        // objects are already in the list. Pictograms are not
                                        // counted, because they join the list only after the loop.
                                        if (child.InnerText == string.Empty)
                                        {
                                            if (obj is BarcodeFormulaAplink)
                                            {
                                                child.InnerText = ((BarcodeFormulaAplink)obj).text;
                                            }
                                            else
                                            {
                                                child.InnerText = "obj_" + objects.Count;
                                            }
                                        }
                                        // Only the first matching type test runs, so the order of
                                        // these branches decides where the name goes. Literal
                                        // objects get only their Name. Shift, variable, date,
                                        // counter and formula objects store it both as their
                                        // variable or formula name and as Name.
                                        if ((obj is iLiteralObject))
                                        {
                                            (obj as TextLiteralAplink).Name = child.InnerText;
                                        }
                                        else if (obj is TextTurnoAplink)
                                        {
                                            (obj as TextTurnoAplink).NombreVariable = child.InnerText;
                                            obj.Name = child.InnerText;
                                        }
                                        else if (obj is iVariableObject)
                                        {
                                            (obj as iVariableObject).NombreVariable = child.InnerText;
                                            obj.Name = child.InnerText;
                                           
                                        }
                                        else if (obj is iDateTimeObject)
                                        {
                                            (obj as iDateTimeObject).NombreVariable = child.InnerText;
                                            obj.Name = child.InnerText;
                                        }
                                        else if (obj is iCounterObject)
                                        {
                                            (obj as iCounterObject).NombreVariable = child.InnerText;
                                            obj.Name = child.InnerText;
                                        }
                                        else if (obj is TextFormulaAplink)
                                        {
                                            (obj as TextFormulaAplink).FormulaValue = child.InnerText;
                                            obj.Name = child.InnerText;
                                        }
                                        else if (obj is ImageObject) //sólo se guarda si no está parametrizado en el datasource principal
                                        {
                                            (obj as ImageObject).Name = child.InnerText;
                                        }
                                        else if (obj is FrameAplink) //se guarda porque no está parametrizado en el datasource principal
                                        {
                                            (obj as FrameAplink).Name = child.InnerText;
                                        }
                                        else if (obj is CercleAplink)
                                        {
                                            (obj as CercleAplink).Name = child.InnerText;
                                        }
                                        else if (obj is LineAplink) //se guarda porque no está parametrizado en el datasource principal
                                        {
                                            (obj as LineAplink).Name = child.InnerText;
                                        }
                                        else if (obj is TextFormulaAplink)//se guarda porque no está parametrizado en el datasource principal
                                        {
                                            (obj as TextFormulaAplink).FormulaValue = child.InnerText;
                                            obj.Name = child.InnerText;
                                        }
                                        else if (obj is BarcodeFormulaAplink)
                                        {
                                            // For a barcode the node text is its code. A barcode
                                            // rebuilt from a fixed image reads the code through
                                            // ObtenerAtributo instead.
                                            string code = child.InnerText;
                                            if (isImagenFija)
                                            {
                                                code = ObtenerAtributo(original, child);
                                            }
                                            // Symbology must already be set by an earlier
                                            // BarcodeSymbology node for this branch to be chosen.
                                            // Empty codes are skipped. The Codabar and GS1-128
                                            // branches leave FormulaValue and FormulaName unset.
                                            if (((BarcodeFormulaAplink)obj).Symbology == Symbology.Codabar)
                                            {
                                                if (code != null && code != string.Empty)
                                                {
                                                    // Quotes are removed, and the first and last
                                                    // characters become the start and stop characters.
                                                    // Example: a stored code "A1234B" in quotes gives
                                                    // start A and stop B.
                                                    code = code.Replace("\"", "");
                                                    ((BarcodeFormulaAplink)obj).Characterstart = code.Substring(0, 1);
                                                    ((BarcodeFormulaAplink)obj).Characterfinish = code.Substring(code.Length - 1, 1);
                                                }
                                            }
                                            else if (((BarcodeFormulaAplink)obj).Symbology == Symbology.GS1_128)
                                            {
                                                // GS1-128 works on the object's text as read so far,
                                                // not on this node's text. The text is split at each
                                                // '&', and each piece of the form (AI)value is
                                                // recorded as the value length under its AI.
                                                string[] cTemp = ((BarcodeFormulaAplink)obj).text.Split('&');

                                                // The length dictionary is created only when
                                                // missing, so entries from an earlier node of the
                                                // same element stay in it.
                                                if (((BarcodeFormulaAplink)obj).diclongitudDeLasVariables == null)
                                                {
                                                    ((BarcodeFormulaAplink)obj).diclongitudDeLasVariables = new Dictionary<string, Int64>();
                                                }
                                                for (int i = 0; i < cTemp.Length; i++)
                                                {
                                                    string[] variableEnIA = cTemp[i].Split(')');//--Variable GS1

                                                    // Pieces with no ')' or with more than one are
                                                    // skipped. Example: (01)12345678901234&(10)ABC gives
                                                    // (01) → 14 and (10) → 3, with quotes removed from
                                                    // both parts. An AI that occurs twice makes Add
                                                    // throw, which ends this node.
                                                    if (variableEnIA.Length == 2)
                                                    {
                                                        string nombreVariable = variableEnIA[0].ToString();
                                                        string variable = variableEnIA[1].ToString();
                                                        nombreVariable = nombreVariable.Replace("\"", "");
                                                        nombreVariable += ")";
                                                        variable = variable.Replace("\"", "");
                                                        ((BarcodeFormulaAplink)obj).diclongitudDeLasVariables.Add(nombreVariable, variable.Length);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // A fixed code loses its quotes before it is stored
                                                // as both FormulaValue and FormulaName. BarcodeType
                                                // has to come earlier for the fixed test to see the
                                                // stored type. Example: a fixed code written as
                                                // "123" in quotes is stored as 123.
                                                if (((BarcodeFormulaAplink)obj).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                                                {
                                                    code = code.Replace("\"", "");
                                                }
                                                ((BarcodeFormulaAplink)obj).FormulaValue = code;
                                                ((BarcodeFormulaAplink)obj).FormulaName = code;
                                            }
                                            // For every symbology, a code that contains '&' marks
                                            // the barcode as variable. This overrides a fixed type
                                            // read earlier from BarcodeType.
                                            if (obj is BarcodeFormulaAplink && code.Contains("&"))
                                            {
                                                ((BarcodeFormulaAplink)obj).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                                            }
                                        }
                                        break;
                                    case (PreguntarValorVariableAlImprimir):
                                        string pregunta = child.InnerText;
                                        if (obj is TextVariableAplink)
                                        {//Es a prueba
                                            // YES in any letter case enables asking for the value
                                            // at print time, and any other text disables it. Only
                                            // variable texts use this node.
                                            if (pregunta.ToUpper().Equals("YES"))
                                            {
                                                ((TextVariableAplink)obj).PreguntarValorAlimprmir = true;

                                            }
                                            else
                                            {
                                                ((TextVariableAplink)obj).PreguntarValorAlimprmir = false;
                                            }
                                        }
                                        break;
                                    case (FormatoFecha):
                                        if (obj is iDateTimeObject)
                                        {
                                            // Without a controller or a machine description, the
                                            // format is kept exactly as stored.
                                            if(ctrl != null && ctrl.machine != null && ctrl.machine.PMAQUINA != null)
                                            {
                                                 // For a machine whose type is laser, ignoring case,
                                                 // the format letters are remapped. Every m becomes M
                                                 // first, then every n becomes m. The order matters:
                                                 // doing n first would turn the new m into M as well.
                                                 // Example: dd/mm/yy nn becomes dd/MM/yy mm.
                                                 if (ctrl.machine.PMAQUINA.TYPE.ToString().ToLower().Equals("laser"))
                                                    {
                                                        string formato= child.InnerText;
                                                        if (formato.Contains("m"))
                                                        {
                                                            formato = formato.Replace("m","M");
                                                        }
                                                        if (formato.Contains("n"))
                                                        {
                                                            formato = formato.Replace("n", "m");
                                                        }
                                                        ((obj as iDateTimeObject)).FormatoFecha = formato;
                                                    
                                                    }
                                                else
                                                    {                                                  
                                                        string formato = child.InnerText;

                                                        (obj as iDateTimeObject).FormatoFecha = formato;
                                                    }
                                            }
                                            else
                                            {
                                                string formato = child.InnerText;
                                                
                                                (obj as iDateTimeObject).FormatoFecha = formato;
                                            }                                          
                                        }
                                        break;
                                    case (CaducidadUnidades):
                                        // The expiry offset is a whole count parsed with
                                        // Convert.ToInt32. CaducidadPeriodo gives its unit as
                                        // text.
                                        if (obj is iDateTimeObject)
                                            (obj as iDateTimeObject).offsetCaducidad = Convert.ToInt32(child.InnerText);
                                        break;
                                    case (CaducidadPeriodo):
                                        if (obj is iDateTimeObject)
                                            (obj as iDateTimeObject).UnidadCaducidad = child.InnerText;
                                        break;
                                    case (IdiomaFecha):
                                        // The date language is kept as raw text for date objects.
                                        if (obj is iDateTimeObject)
                                            (obj as iDateTimeObject).IdiomaFecha = child.InnerText;
                                        break;
                                    case (NombreOffsetCaducidadExterna):
                                        // This and the counter-start case store only the name of a
                                        // field in the external data source, not a value.
                                        if (obj is TextDateTimeAplink)
                                            (obj as TextDateTimeAplink).NombreDelCampooffsetCaducidadExternalDatasoruce = child.InnerText;
                                        break;
                                    case (NombreIniciocontadorDatasourceExterna):
                                        if (obj is iCounterObject)
                                            (obj as TextCounterAplink).NombreDelCampoInicioContadorExternalDatasoruce = child.InnerText;
                                        break;
                                    case ("COUNTER_FORMAT"):
                                        // Counter settings are parsed with getInteger, and objects
                                        // that are not counters ignore these nodes.
                                        if (obj is iCounterObject)
                                            (obj as iCounterObject).CounterFormat = getInteger(child.InnerText);
                                        break;
                                    case (CounterIncremento):
                                        if (obj is iCounterObject)
                                            (obj as iCounterObject).CounterDirection = getInteger(child.InnerText);
                                        break;
                                    case (CounterMinDigitos):
                                        if (obj is iCounterObject)
                                            (obj as iCounterObject).CounterMinimumDigits = getInteger(child.InnerText);
                                        break;
                                    case (CounterSalto):
                                        if (obj is iCounterObject)
                                            (obj as iCounterObject).CounterJump = getInteger(child.InnerText);
                                        break;
                                    case (CounterValor):
                                        if (obj is iCounterObject)
                                        {
                                            // A value written as a/b stores the integer quotient
                                            // as the counter value and b as SumarCada. Example:
                                            // 10/2 gives value 5 and SumarCada 2, and 10/3 gives 3
                                            // because the division is integer. A zero divisor or a
                                            // non-number throws and leaves the counter unchanged.
                                            if (child.InnerText.Contains("/"))
                                            {
                                                var divisionestxt = child.InnerText.Split('/');
                                                var valorContador = Convert.ToInt32(divisionestxt[0]) / Convert.ToInt32(divisionestxt[1]);
                                                (obj as iCounterObject).CounterValue = valorContador;
                                                (obj as iCounterObject).SumarCada = Convert.ToInt32(divisionestxt[1]);
                                            }
                                            else
                                                (obj as iCounterObject).CounterValue = getInteger(child.InnerText);
                                        }
                                        break;
                                    case (CounterValorFinal):
                                        // The end and start values are parsed as 64-bit integers
                                        // with Convert.ToInt64, unlike the current value.
                                        if (obj is iCounterObject)
                                            (obj as iCounterObject).CounterEndValue = Convert.ToInt64(child.InnerText);
                                        break;
                                    case (CounterValorInicial):
                                        if (obj is iCounterObject)
                                            (obj as iCounterObject).CounterStartValue = Convert.ToInt64(child.InnerText);
                                        break;
                                    case (NombreBarcode):
                                        // Sets Name for any object type. A NombreVariable node
                                        // read later can set Name again for the types that store
                                        // it.
                                        obj.Name = child.InnerText;
                                        break;
                                    case (BarcodeType):
                                        
                                        isBarcode = true; //Perquè només pot haver una propietat per identificar el codi de barres
                                        // Only text equal to the enum name Variable, compared
                                        // case-sensitively, makes the code variable. Every other
                                        // value, empty text included, makes it fixed.
                                        if (child.InnerText == TipoDeCodigoVariableOFijo.Variable.ToString() )
                                        {
                                            (obj as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                                        }
                                        else
                                        {
                                            (obj as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                                        }
                                        break;
                                    case (BarcodeSymbology):
                                        // The codes SymbologyToString writes. Where it writes one
                                        // code for several symbologies (03, 10, 25), the one read is
                                        // Code128, DataMatrix and GS1_128; 22 is EAN8 with supply
                                        // type "Digit5". Unlisted codes leave the symbology
                                        // unchanged.
                                        switch (child.InnerText)
                                        {
                                            case "01":
                                                (obj as iBarcodeObject).Symbology = Symbology.EAN8;
                                                break;
                                            case "02":
                                                (obj as iBarcodeObject).Symbology = Symbology.EAN13;
                                                break;
                                            case "03":
                                                (obj as iBarcodeObject).Symbology = Symbology.Code128;
                                                break;
                                            case "04":
                                                (obj as iBarcodeObject).Symbology = Symbology.Code128A;
                                                break;
                                            case "05":
                                                (obj as iBarcodeObject).Symbology = Symbology.Code128B;
                                                break;
                                            case "06":
                                                (obj as iBarcodeObject).Symbology = Symbology.Code128C;
                                                break;
                                            case "07":
                                                (obj as iBarcodeObject).Symbology = Symbology.Code39;
                                                break;
                                            case "08":
                                                (obj as iBarcodeObject).Symbology = Symbology.Code39Extended;
                                                break;
                                            case "09":
                                                (obj as iBarcodeObject).Symbology = Symbology.UPCE;
                                                break;
                                            // Code 10 starts as DataMatrix with format Auto and
                                            // becomes GS1DataMatrix when WizardGS1 was read
                                            // earlier. If WizardGS1 comes later, its own case
                                            // makes the same switch, so the result does not depend
                                            // on order.
                                            case "10":
                                                (obj as iBarcodeObject).Symbology = Symbology.DataMatrix;
                                                ((obj as iBarcodeObject)).DataMatrixFormat = "Auto";
                                                if ((obj as iBarcodeObject).WizardGS1)
                                                    (obj as iBarcodeObject).Symbology = Symbology.GS1DataMatrix;
                                                break;
                                            case "11":
                                                (obj as iBarcodeObject).Symbology = Symbology.Industrial2of5;
                                                break;
                                            // Code 12 is UPC-A unless WizardGS1 is already set, in
                                            // which case it is GS1-128. The v2WizardGS1 case makes
                                            // the same upgrade when it comes afterwards.
                                            case "12"://UPC
                                                (obj as iBarcodeObject).Symbology = Symbology.UPCA;
                                                if ((obj as iBarcodeObject).WizardGS1)
                                                    (obj as iBarcodeObject).Symbology = Symbology.GS1_128;
                                                break;
                                            case "13":
                                                (obj as iBarcodeObject).Symbology = Symbology.Code25IATA;
                                                break;
                                            case "14":
                                                (obj as iBarcodeObject).Symbology = Symbology.PDF417;
                                                break;
                                            case "15":
                                                (obj as iBarcodeObject).Symbology = Symbology.Interleaved2of5;
                                                break;
                                            case "16":
                                                (obj as iBarcodeObject).Symbology = Symbology.Codabar;
                                                break;
                                            case "17":
                                                (obj as iBarcodeObject).Symbology = Symbology.Scc14;
                                                break;
                                            case "18":
                                                (obj as iBarcodeObject).Symbology = Symbology.OCR;
                                                break;
                                            case "19":
                                                (obj as iBarcodeObject).Symbology = Symbology.WinkCode;
                                                break;
                                            case "20":
                                                (obj as iBarcodeObject).Symbology = Symbology.Code11;
                                                break;
                                            case "21":
                                                (obj as iBarcodeObject).Symbology = Symbology.MSI;
                                                break;
                                            case "22":
                                                (obj as iBarcodeObject).Symbology = Symbology.EAN8;
                                                break;
                                            case "23":
                                                (obj as iBarcodeObject).Symbology = Symbology.EanJanAuto;
                                                break;
                                            // Code 24 sets no symbology. It only attaches a new,
                                            // empty voice pick code, which the Voice_pick nodes
                                            // and FrameHeight fill in.
                                            case "24":
                                                (obj as BarcodeFormulaAplink).PickCode = new BarcodeFormulaAplink.VoicePickCode();
                                                break;
                                            case "25":
                                                (obj as iBarcodeObject).Symbology = Symbology.GS1_128;
                                                break;
                                            case "26":
                                                (obj as iBarcodeObject).Symbology = Symbology.Pharmacode;
                                                break;
                                            case "27":
                                                (obj as iBarcodeObject).Symbology = Symbology.PostnetZipCode2Digits;
                                                break;
                                            case "28":
                                                (obj as iBarcodeObject).Symbology = Symbology.PostnetZipCode7Digits;
                                                break;
                                            case "29":
                                                (obj as iBarcodeObject).Symbology = Symbology.PostnetZipCode12Digits;
                                                break;
                                            case "30":
                                                (obj as iBarcodeObject).Symbology = Symbology.MicroPDF417;
                                                break;
                                            case "31":
                                                (obj as iBarcodeObject).Symbology = Symbology.MaxiCode;
                                                break;
                                            case "32":
                                                (obj as iBarcodeObject).Symbology = Symbology.AztecCode;
                                                break;


                                        }

                                        break;
                                    // The TIJ values are stored as given, separately from BarWidth
                                    // and BarHeight. Unlike most barcode cases, these do not test
                                    // the object type first.
                                    case (BarcodeSymbologyTIJ):
                                        (obj as iBarcodeObject).SymbologyTIJ = child.InnerText;
                                        break;
                                    case (BarcodeBarWidth):
                                        // The bar width is parsed with getDouble. BarcodeBarAdjust
                                        // reads it, so it has to come first.
                                        if (obj is iBarcodeObject)
                                            (obj as iBarcodeObject).BarWidth = getDouble(child.InnerText);
                                        break;
                                    // Convert.ToSingle parses in the current culture without the
                                    // separator adaptation that the scale value gets.
                                    case (BarcodeWidthTIJ):
                                        (obj as iBarcodeObject).barWidthTIJ = Convert.ToSingle(child.InnerText);
                                        break;
                                    case (BarcodeBarHeight):
                                        if (obj is iBarcodeObject)
                                        {
                                            // With a marker of 2 or more, the height is stored as
                                            // read. With no marker or a lower one, it goes through
                                            // PointsToMM180dpi like positions. A marker that is
                                            // not a number makes Convert.ToInt32 throw, and the
                                            // height is skipped.
                                            if (attr != null && Convert.ToInt32(attr.Value) >= 2)
                                                (obj as iBarcodeObject).BarHeight = getDouble(child.InnerText);
                                            else
                                                (obj as iBarcodeObject).BarHeight = PointsToMM180dpi(getDouble(child.InnerText));
                                        }
                                        break;
                                    case (BarcodeHeightTIJ):
                                        (obj as iBarcodeObject).barHeightTIJ = Convert.ToSingle(child.InnerText);
                                        break;
                                    case (BarcodeBarAdjust):
                                        // LeerBarWidthAdjust receives the bar width already read.
                                        // BarcodeBarWidth must come earlier for the adjustment to
                                        // use the file's width.
                                        if (obj is iBarcodeObject)
                                            (obj as iBarcodeObject).BarWidthAdjust = LeerBarWidthAdjust(child.InnerText, (obj as iBarcodeObject).BarWidth);
                                        break;
                                    case (BarcodeBearerBarStyle):
                                        // The bearer bar style is an integer code stored
                                        // unchanged.
                                        if (obj is iBarcodeObject)
                                            (obj as iBarcodeObject).BearerBarStyle = Convert.ToInt32(child.InnerText);
                                        break;
                                    case (BarcodeBearerBarWidth):
                                        if (obj is iBarcodeObject)
                                            (obj as iBarcodeObject).BearerBarWidth = getDouble(child.InnerText);
                                        break;
                                    case (BarcodeCheckDigit):
                                        // Only the exact text Yes enables the check digit, so yes
                                        // or YES disable it.
                                        if (obj is iBarcodeObject)
                                            (obj as iBarcodeObject).AddCheckDigit = (child.InnerText == "Yes" ? true : false);
                                        break;
                                    case (BarcodeQuietZone):
                                        if (obj is iBarcodeObject)
                                        {
                                            if ((attr != null && Convert.ToInt32(attr.Value) == 2))
                                                (obj as iBarcodeObject).QuietZone = getDouble(child.InnerText);
                                            else
                                                (obj as iBarcodeObject).QuietZone = getDouble(child.InnerText);
                                        }
                                        break;
                                    case (BarcodeRatio):
                                        if (obj is iBarcodeObject)
                                        {
                                            // Ratios stored as 20 or 30 become 2 and 3, and any
                                            // other value is kept as parsed. Example: 2.5 stays
                                            // 2.5. The separator is adapted for the current
                                            // culture before each parse.
                                            if (child.InnerText != null && Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(child.InnerText)) == 20)
                                            {
                                                (obj as iBarcodeObject).Ratio = 2;
                                            }
                                            else if (child.InnerText != null && Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(child.InnerText)) == 30)
                                            {
                                                (obj as iBarcodeObject).Ratio = 3;
                                            }
                                            else
                                            {
                                                (obj as iBarcodeObject).Ratio = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(child.InnerText));
                                            }
                                        }
                                        break;
                                    case (BarcodeReadablePosition):
                                        if (obj is iBarcodeObject)
                                        {
                                            // Readable text position: 0 hidden, 1 below, 2 above.
                                            // Other values leave it unchanged. CODE_POSITION_2
                                            // uses the same mapping, and whichever node comes last
                                            // wins.
                                            switch (child.InnerText)
                                            {
                                                case ("0"):
                                                    (obj as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.NoVisible;
                                                    break;

                                                case ("1"):
                                                    (obj as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.Debajo;
                                                    break;

                                                case ("2"):
                                                    (obj as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.Arriba;
                                                    break;
                                            }
                                        }
                                        break;
                                    case ("CODE2D_ROWS"):
                                        // The datamatrix size string is built only once both rows
                                        // and columns are non-zero, by whichever of the two nodes
                                        // comes second. Example: rows 16, then columns 48, gives
                                        // 16x48.
                                        if (obj is iBarcodeObject)
                                        {
                                            (obj as iBarcodeObject).Code2DRows = Convert.ToInt32(child.InnerText);
                                            if ((obj as iBarcodeObject).Code2DColumns != 0)
                                                (obj as iBarcodeObject).formatDatamatrix = (obj as iBarcodeObject).Code2DRows + "x" + (obj as iBarcodeObject).Code2DColumns;
                                        }
                                        break;
                                    case ("CODE2D_COLS"):
                                        // Mirror of the rows case: the size string waits until the
                                        // row count is non-zero.
                                        if (obj is iBarcodeObject)
                                        {
                                            (obj as iBarcodeObject).Code2DColumns = Convert.ToInt32(child.InnerText);
                                            if ((obj as iBarcodeObject).Code2DRows != 0)
                                                (obj as iBarcodeObject).formatDatamatrix = (obj as iBarcodeObject).Code2DRows + "x" + (obj as iBarcodeObject).Code2DColumns;
                                        }
                                        break;
                                    case (Barcode2DEncoding):
                                        if (obj is iBarcodeObject)
                                        {
                                            // DataMatrix and GS1 DataMatrix take a DataMatrix
                                            // encoding. Every other symbology, QR or not, receives
                                            // the text through getQREncoding. The symbology must
                                            // already be set when this node is read.
                                            if ((obj as iBarcodeObject).Symbology == Symbology.DataMatrix || (obj as iBarcodeObject).Symbology == Symbology.GS1DataMatrix)
                                            {
                                                (obj as iBarcodeObject).DataMatrixEncoding = getDatamatrixEncoding(child.InnerText);
                                            }
                                            else
                                            {
                                                (obj as iBarcodeObject).QREncoding = getQREncoding(child.InnerText);
                                            }
                                        }
                                        break;
                                    case (Barcode2DErrorLevel):
                                        // Applies only when the symbology is already QRCode. The
                                        // first letter of the text picks L, M, Q or H, and empty
                                        // text means M. Any other letter leaves the level
                                        // unchanged. Example: Quartile gives Q.
                                        if (obj is iBarcodeObject && (obj as iBarcodeObject).Symbology == Symbology.QRCode)
                                        {
                                            switch (child.InnerText.Length > 0 ? child.InnerText[0] : 'M')
                                            {
                                                case ('L'):
                                                    (obj as iBarcodeObject).QRErrorLevel = QRCodeErrorCorrectionLevel.L;
                                                    break;
                                                case ('M'):
                                                    (obj as iBarcodeObject).QRErrorLevel = QRCodeErrorCorrectionLevel.M;
                                                    break;
                                                case ('Q'):
                                                    (obj as iBarcodeObject).QRErrorLevel = QRCodeErrorCorrectionLevel.Q;
                                                    break;
                                                case ('H'):
                                                    (obj as iBarcodeObject).QRErrorLevel = QRCodeErrorCorrectionLevel.H;
                                                    break;
                                            }
                                        }
                                        break;
                                    case (v2WizardGS1):
                                        // Convert.ToBoolean means only True or False, in any
                                        // letter case, is accepted.
                                        if (obj is iBarcodeObject)
                                        {
                                            (obj as iBarcodeObject).WizardGS1 = Convert.ToBoolean(child.InnerText);
                                            // Upgrades DataMatrix to GS1 DataMatrix and UPC-A to
                                            // GS1-128 when the symbology was read first. Symbology
                                            // codes 10 and 12 cover the opposite order.
                                            if ((obj as iBarcodeObject).WizardGS1 && (obj as iBarcodeObject).Symbology == Symbology.DataMatrix)
                                                (obj as iBarcodeObject).Symbology = Symbology.GS1DataMatrix;
                                            if ((obj as iBarcodeObject).WizardGS1 && (obj as iBarcodeObject).Symbology == Symbology.UPCA)
                                                (obj as iBarcodeObject).Symbology = Symbology.GS1_128;
                                        }
                                        break;
                                    case (Barcode2DModule):
                                        if (obj is iBarcodeObject)
                                        {
                                            // The module size goes to the field for the current
                                            // symbology: DataMatrix kinds, QR or Aztec. For any
                                            // other symbology the value is dropped.
                                            if ((obj as iBarcodeObject).Symbology == Symbology.DataMatrix || (obj as iBarcodeObject).Symbology == Symbology.GS1DataMatrix)
                                            {
                                                (obj as iBarcodeObject).DataMatrixModuleSize = getDouble(child.InnerText);
                                            }
                                            else if ((obj as iBarcodeObject).Symbology == Symbology.QRCode)
                                            {
                                                (obj as iBarcodeObject).QRModuleSize = getDouble(child.InnerText);
                                            }
                                            else if ((obj as iBarcodeObject).Symbology == Symbology.AztecCode)
                                            {
                                                (obj as iBarcodeObject).AztecCodeModuleSize = getDouble(child.InnerText);
                                            }
                                        }
                                        break;
                                    case (BarcodeCodePage):
                                        if (obj is iBarcodeObject)
                                            (obj as iBarcodeObject).CodePage = child.InnerText;
                                        break;
                                    // The rotate, box, human-readable and mode values are integer
                                    // codes parsed with Convert.ToInt32. A non-number skips the
                                    // value.
                                    case (BarcodeRotateTIJ):
                                        (obj as iBarcodeObject).pValorRotateTIJ = Convert.ToInt32(child.InnerText);
                                        break;
                                    case (BarcodeBoxTIJ):
                                        (obj as iBarcodeObject).pValorBoxTIJ = Convert.ToInt32(child.InnerText);
                                        break;
                                    case (BarcodeHrtTIJ):
                                        (obj as iBarcodeObject).pValorHrtTIJ = Convert.ToInt32(child.InnerText);
                                        break;
                                    case (BarcodeModeTIJ):
                                        (obj as iBarcodeObject).pValorModeTIJ = Convert.ToInt32(child.InnerText);
                                        break;
                                    // The scale is the only TIJ value whose decimal separator is
                                    // adapted through ctrl before Convert.ToSingle.
                                    case (BarcodeScaleTIJ):
                                        (obj as iBarcodeObject).scaleTIJ = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(child.InnerText));
                                        break;
                                    // Both TIJ text flags accept only True or False, in any letter
                                    // case.
                                    case (tijVerTextoBarcode):
                                        (obj as iBarcodeObject).verTextoBarcodeTIJ = Convert.ToBoolean(child.InnerText);
                                        break;
                                    case (tijLetraGrande):
                                        (obj as iBarcodeObject).letraGrandeTIJ = Convert.ToBoolean(child.InnerText);
                                        break;
                                    // The EAN supplement type and code are stored as raw text.
                                    case (BarcodeEanSupplyType):
                                        (obj as iBarcodeObject).eanSupplyType = child.InnerText;
                                        break;
                                    case (BarcodeEanSupplyCode):
                                        (obj as iBarcodeObject).eanSupplyCode = child.InnerText;
                                        break;
                                    // Convert.ToByte limits the segments per row to 0 to 255.
                                    case (v2Segments_Per_Row):
                                        (obj as iBarcodeObject).pSegPerRow = Convert.ToByte(child.InnerText);
                                        break;
                                    // The ISBN supplement, supplement code and text are kept as
                                    // raw strings.
                                    case (BarcodeISBNSupplement):
                                        (obj as iBarcodeObject).Supplement = child.InnerText;
                                        break;
                                    case (BarcodeISBNSupplementCode):
                                        (obj as iBarcodeObject).SupplementCode = child.InnerText;
                                        break;
                                    case (BarcodeISBNText):
                                        (obj as iBarcodeObject).TextISBN = child.InnerText;
                                        break;
                                    case (BarcodeISBNMargin):
                                        (obj as iBarcodeObject).DisplayLightMarginIndicator = Convert.ToBoolean(child.InnerText);
                                        break;
                                    case (StartStopChar):
                                        // YES in any letter case turns start and stop characters
                                        // on, and any other text turns them off.
                                        if (child.InnerText.ToUpper().Equals("YES"))
                                        {
                                            try
                                            {
                                                (obj as iBarcodeObject).StartStopChar = true;
                                            }
                                            catch
                                            {

                                            }

                                        }
                                        else
                                        {
                                            try
                                            {
                                                (obj as iBarcodeObject).StartStopChar = false;
                                            }
                                            catch
                                            {

                                            }

                                        }
                                        break;

                                    case (GS1DiccionarioMaster):
                                        if (obj is BarcodeFormulaAplink)
                                        {
                                            // The text is a flat list split on '·' into
                                            // alternating keys and values. Example: a·1·b·2 gives
                                            // a → 1 and b → 2. A trailing key without a value is
                                            // ignored.
                                            string[] temp = child.InnerText.Split('·');

                                            (obj as BarcodeFormulaAplink).diccodigoMasterGS1 = new Dictionary<string, string>();
                                            // The dictionary is replaced before filling. A
                                            // repeated key makes Add throw, leaving only the pairs
                                            // added before it.
                                            for (int i = 0; i < (temp.Length - 1); i += 2)
                                            {
                                                (obj as BarcodeFormulaAplink).diccodigoMasterGS1.Add(temp[i], temp[i + 1]);
                                            }
                                        }
                                        break;
                                    case (GS1DiccionarioObjetos):
                                        if (obj is BarcodeFormulaAplink)
                                        {
                                            // Same pair format as the master dictionary.
                                            // NombreFormula reads this dictionary, so this node
                                            // has to come before it in the element.
                                            string[] temp = child.InnerText.Split('·');

                                            (obj as BarcodeFormulaAplink).diccodigoObjetosGS1 = new Dictionary<string, string>();
                                            for (int i = 0; i < (temp.Length - 1); i += 2)
                                            {
                                                (obj as BarcodeFormulaAplink).diccodigoObjetosGS1.Add(temp[i], temp[i + 1]);
                                            }
                                        }
                                        break;
                                    case (Voice_pick_Variables):
                                        // Expects exactly three ';'-separated names, for
                                        // NombreVariableGtin, NombreVariableLote and
                                        // NombreVariableDate in that order. Any other count leaves
                                        // the voice pick code unchanged. Example: gtin;lote;fecha.
                                        var values = child.InnerText.Split(';');
                                        if (values.Length == 3)
                                        {
                                            // A pick code is created when symbology code 24 or
                                            // FrameHeight has not yet made one.
                                            if (((obj as BarcodeFormulaAplink).PickCode == null))
                                            {
                                                (obj as BarcodeFormulaAplink).PickCode = new BarcodeFormulaAplink.VoicePickCode();
                                            }
                                            (obj as BarcodeFormulaAplink).PickCode.NombreVariableGtin = values[0];
                                            (obj as BarcodeFormulaAplink).PickCode.NombreVariableLote = values[1];
                                            (obj as BarcodeFormulaAplink).PickCode.NombreVariableDate = values[2];
                                        }
                                        break;
                                    case (Voice_Pick_Estado_Variables):
                                        // Same three-part layout, each part parsed with
                                        // Convert.ToBoolean. Example: True;False;True. A part that
                                        // is not a boolean throws after the flags before it have
                                        // already been set.
                                        values = child.InnerText.Split(';');
                                        if (values.Length == 3)
                                        {
                                            if (((obj as BarcodeFormulaAplink).PickCode == null))
                                            {
                                                (obj as BarcodeFormulaAplink).PickCode = new BarcodeFormulaAplink.VoicePickCode();
                                            }
                                            (obj as BarcodeFormulaAplink).PickCode.variableGtin = Convert.ToBoolean(values[0]);
                                            (obj as BarcodeFormulaAplink).PickCode.variableLote = Convert.ToBoolean(values[1]);
                                            (obj as BarcodeFormulaAplink).PickCode.variableDate = Convert.ToBoolean(values[2]);
                                        }
                                        break;
                                    case (Background):
                                        // Only the presence of this node matters. Its text is
                                        // ignored, and circles and rectangles become filled.
                                        if (obj is CercleAplink)
                                            (obj as CercleAplink).HRrelleno = true;
                                        if (obj is FrameAplink)
                                            (obj as FrameAplink).HRrelleno = true;
                                        break;
                                    case (LineLength):
                                        // One node serves three shapes: a line's length, a
                                        // rectangle's width or a circle's width. Each value goes
                                        // through PointsToMM180dpi.
                                        if (obj is LineAplink)
                                            (obj as LineAplink).LineLength = PointsToMM180dpi(getDouble(child.InnerText));
                                        else if (obj is FrameAplink)
                                            (obj as FrameAplink).FrameWidth = PointsToMM180dpi(getDouble(child.InnerText));
                                        if (obj is CercleAplink)
                                            (obj as CercleAplink).CercleWidth = PointsToMM180dpi(getDouble(child.InnerText));
                                        break;
                                    case (LineWidth):
                                        // Lines are never thinner than 0.2 after conversion.
                                        // Rectangles and circles have no minimum.
                                        if (obj is LineAplink)
                                        {
                                            (obj as LineAplink).LineWidth = PointsToMM180dpi(getDouble(child.InnerText));
                                            if ((obj as LineAplink).LineWidth < 0.2)
                                                (obj as LineAplink).LineWidth = 0.2;
                                        }
                                        else if (obj is FrameAplink)
                                            (obj as FrameAplink).LineWidth = PointsToMM180dpi(getDouble(child.InnerText));
                                        if (obj is CercleAplink)
                                            (obj as CercleAplink).LineWidth = PointsToMM180dpi(getDouble(child.InnerText));
                                        break;
                                    case (FrameHeight):
                                        if (obj is iBarcodeObject)
                                        {
                                            // On a barcode, FrameHeight is the voice pick height.
                                            // It is stored after the separator adaptation and
                                            // without PointsToMM180dpi. A pick code is created
                                            // first if none exists.
                                            if ((obj as BarcodeFormulaAplink).PickCode == null)
                                            {
                                                (obj as BarcodeFormulaAplink).PickCode = new BarcodeFormulaAplink.VoicePickCode();

                                                (obj as BarcodeFormulaAplink).PickCode.height = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(child.InnerText));
                                            }
                                            else
                                            {
                                                (obj as BarcodeFormulaAplink).PickCode.height = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(child.InnerText));
                                            }
                                        }

                                        // Rectangles and circles take a converted height instead.
                                        if (obj is FrameAplink)
                                            (obj as FrameAplink).FrameHeight = PointsToMM180dpi(getDouble(child.InnerText));
                                        if (obj is CercleAplink)
                                            (obj as CercleAplink).CercleHeight = PointsToMM180dpi(getDouble(child.InnerText));
                                        break;

                                    case (PosicionXFinal):
                                        // Line end points are converted like positions and then
                                        // narrowed to float.
                                        if (obj is LineAplink)
                                        {
                                            (obj as LineAplink).posicionXFinal = Convert.ToSingle(PointsToMM180dpi(getDouble(child.InnerText)));
                                        }
                                        break;
                                    case (PosicionYFinal):
                                        if (obj is LineAplink)
                                        {
                                            (obj as LineAplink).posicionYFinal = Convert.ToSingle(PointsToMM180dpi(getDouble(child.InnerText)));
                                        }
                                        break;

                                    case (HEIGHT_IMAGEN_HR):
                                        // Convert.ToInt16 limits image height and width to -32768
                                        // through 32767. Larger values throw and leave the size
                                        // unchanged.
                                        if (obj is ImageObject)
                                            (obj as ImageObject).ImgHeight = Convert.ToInt16(child.InnerText);
                                        break;
                                    case (WIDTH_IMAGEN_HR):
                                        if (obj is ImageObject)
                                            (obj as ImageObject).ImgWidth = Convert.ToInt16(child.InnerText);
                                        break;
                                    case (CONVERSOR_IMAGEN_HR):
                                        // The conversion type is also parsed as a 16-bit integer.
                                        if (obj is ImageObject)
                                            (obj as ImageObject).TipoConversionImagenHR = Convert.ToInt16(child.InnerText);
                                        break;
                                    case (PATHORIGINAL_IMAGEN_HR):
                                        // The original image path is stored as given.
                                        if (obj is ImageObject)
                                            (obj as ImageObject).ImagenOriginalHRPath = child.InnerText;
                                        break;
                                    case (ImagenVariable):
                                        if (obj is ImageObject)
                                            (obj as ImageObject).imagenVariable = Convert.ToBoolean(child.InnerText);
                                        break;
                                    case(datos_grafico):
                                     // Scans every child of the element for Texto and Multilinea,
                                     // not only those after this node. A literal text therefore
                                     // gets its text and multiline flag from them even when those
                                     // nodes come later. The text is filled only while it is still
                                     // null or empty.
                                     foreach (XmlNode child2 in xn.ChildNodes) //texto en caso de imagenes a partir de texto
                                                {
                                                if (child2.Name.Equals(Texto))
                                                {
                                                    if (obj is TextLiteralAplink)
                                                    {
                                                        if (((TextLiteralAplink)obj).text == null || ((TextLiteralAplink)obj).text == string.Empty) //Es a prueba
                                                            ((TextLiteralAplink)obj).text = child2.InnerText;
                                                    }
                                                }
                                                if (child2.Name.Equals(Multilinea))
                                                {
                                                    if (obj is TextLiteralAplink)
                                                        ((TextLiteralAplink)obj).Multilinea = Convert.ToBoolean(child2.InnerText);
                                                }
                                            }

                                        // Images keep the graphic data text unchanged.
                                        if (obj is ImageObject)
                                            (obj as ImageObject).datosGraficoBase = Convert.ToString(child.InnerText);

                                        if (ctrl.getMaquinaNuevaV2()) //if para que no se computen en las versiones v2.0.0.
                                        {
                                            // For a multiline literal text, the graphic data is
                                            // kept, and the text shown is reset to TextOrigen when
                                            // one was read.
                                            if (obj is TextLiteralAplink && ((TextLiteralAplink)obj).Multilinea && child.InnerText != null)
                                            {
                                                (obj as TextLiteralAplink).datosGraficoBase = child.InnerText;

                                                if ((obj as TextLiteralAplink).TextOrigen != null)
                                                {
                                                    (obj as TextLiteralAplink).text = (obj as TextLiteralAplink).TextOrigen;
                                                }
                                            }
                                            // The graphic data is also kept as the multiline image
                                            // and decoded to a bitmap, and a scaled copy is
                                            // written to enviarComoImagenFijaPath. Any failure
                                            // there is swallowed, and the values set before it
                                            // stay in place.
                                            if (obj is TextLiteralAplink && child.InnerText != null && (obj as TextLiteralAplink).text != null && (obj as TextLiteralAplink).Multilinea)
                                            {
                                                (obj as TextLiteralAplink).Imagen_Multilinea = child.InnerText;
                                                try
                                                {
                                                    if (obj is TextLiteralAplink)
                                                    {
                                                        DateTime now = DateTime.Now;
                                                        if (!(obj as TextLiteralAplink).Multilinea)
                                                        {
                                                            // The file name is built from the current time.
                                                            string timeAndDate = now.ToString("ddmmssfff");

                                                            (obj as TextLiteralAplink).enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + timeAndDate + ".bmp";
                                                            (obj as TextObject).enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + timeAndDate + ".bmp";
                                                        }

                                                        // ctrl.Base64ABitmap decodes the node text into a
                                                        // bitmap, which the using block disposes.
                                                        using (Bitmap bitmap = ctrl.Base64ABitmap(child.InnerText))
                                                        {

                                                        // Both sides are scaled by 102.25/180, and
                                                        // Convert.ToInt32 rounds ties to the even integer.
                                                        // Example: 180 px gives 102.25, then 102. 360 px
                                                        // gives 204.5, then 204.
                                                        int newWidth = Convert.ToInt32((((bitmap.Width) * (102.25) / 180)));
                                                        int newHeight = Convert.ToInt32((((bitmap.Height) * (102.25)) / 180));

                                                        using (Bitmap newBmp = new Bitmap(bitmap, newWidth, newHeight))
                                                        {
                                                            newBmp.Save((obj as TextLiteralAplink).enviarComoImagenFijaPath);
                                                          
                                                            (obj as TextObject).Imagen_Multilinea = child.InnerText;
                                                            bitmap.Dispose();
                                                        }
                                                        }
                                                    }
                                                }

                                                catch
                                                {
                                                }
                                            }
                                        }
                                        break;
                                    case (NombreGrafico):
                                        // Fixed-image barcodes skip the graphic file name. Images
                                        // take it as their Path.
                                        if (!isImagenFija)
                                        {
                                            if (obj is ImageObject)
                                                (obj as ImageObject).Path = child.InnerText;

                                            if (ctrl.getMaquinaNuevaV2()) //if para que no se computen en las versiones v2.0.0.
                                            {//-----v2.0.0.10-----
                                                // On new v2 machines, a literal text takes the
                                                // graphic file name as the path of the image sent in
                                                // its place.
                                                if (obj is TextLiteralAplink && (obj as TextLiteralAplink).objetoEnImagenConObjetosFijos && child.InnerText != null)
                                                {
                                                    (obj as TextLiteralAplink).enviarComoImagenFijaPath = child.InnerText;
                                                    (obj as TextObject).enviarComoImagenFijaPath = child.InnerText;
                                                }
                                                //---v2.0.0.18---
                                                if (obj is TextLiteralAplink && child.InnerText != null )
                                                {
                                                    (obj as TextLiteralAplink).enviarComoImagenFijaPath = child.InnerText;
                                                    (obj as TextObject).enviarComoImagenFijaPath = child.InnerText;
                                                }
                                            }
                                        }
                                        break;
                                    case (Redimensionada):
                                        if (!isImagenFija)
                                        {
                                            // True in any letter case marks the image as resized,
                                            // and any other text clears the flag.
                                            if (child.InnerText.ToLower().Equals("true"))
                                            {
                                                if (obj is ImageObject)
                                                    (obj as ImageObject).ImgRedimensionada = true;
                                            }
                                            else
                                            {
                                                if (obj is ImageObject)
                                                    (obj as ImageObject).ImgRedimensionada = false;
                                            }
                                        }
                                        break;
                                    case (MetodoConversion):
                                        if (!isImagenFija)
                                        {
                                            // The conversion method is kept as raw text, and
                                            // fixed-image barcodes skip it.
                                            if (obj is ImageObject)
                                                (obj as ImageObject).strMetodoDeconversion = child.InnerText;
                                        }
                                        break;
                                    case (Rutapictograma):
                                        // A non-empty pictogram path sends the image to the
                                        // pictogram list after its children are read, instead of
                                        // straight into the result.
                                        if (obj is ImageObject)
                                        {
                                            (obj as ImageObject).RutaPictograma = child.InnerText;
                                            (obj as ImageAplink).pathPictogramaGif = child.InnerText;
                                        }
                                        break;
                                    case (Codigo_TextRich):
                                        // Rich text keeps its code and threshold as raw text.
                                        if (obj is TextRichObject)
                                        {
                                            ((TextRichObject)obj).codigo = child.InnerText;
                                            obj = (TextRichObject)obj;
                                        }
                                        break;
                                    case (Codigo_TextRich_umbral):
                                        if (obj is TextRichObject)
                                        {
                                            ((TextRichObject)obj).umbral = child.InnerText;
                                            obj = (TextRichObject)obj;
                                        }
                                        break;
                                    case (NombreFormula):
                                        // Text formulas store the formula name directly. Barcodes
                                        // store it and then rewrite it below.
                                        if (obj is TextFormulaAplink)
                                        {
                                            (obj as TextFormulaAplink).FormulaName = child.InnerText;
                                        }
                                        else if (obj is iBarcodeObject)
                                        {
                                            (obj as BarcodeFormulaAplink).FormulaName = child.InnerText;

                                            // Each GS1 object value that equals the formula name
                                            // of an already loaded formula text is replaced by
                                            // that text's Name. Only elements earlier in the file
                                            // are searched, and GS1DiccionarioObjetos must already
                                            // be read. Replacements are applied one after another
                                            // to the node text.
                                            if (((BarcodeFormulaAplink)obj).diccodigoObjetosGS1 != null)
                                            {
                                                foreach (KeyValuePair<string, string> kvp in ((BarcodeFormulaAplink)obj).diccodigoObjetosGS1)
                                                {
                                                    string s = kvp.Value;
                                                    // objects holds only elements read before this one,
                                                    // so a formula text later in the file is never
                                                    // matched.
                                                    for (int i = 0; i < objects.Count; i++)
                                                    {//recorremos la lista.
                                                        if (objects[i] is TextFormulaAplink && ((TextFormulaAplink)objects[i]).FormulaName.Equals(s))
                                                        {
                                                            (obj as BarcodeFormulaAplink).FormulaName = (obj as BarcodeFormulaAplink).FormulaName.Replace(s, ((TextFormulaAplink)objects[i]).Name);
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                        break;
                                    case (GS1Formula):
                                        if (obj is BarcodeFormulaAplink)
                                        {
                                            // Splits the formula at '&' and sorts the non-empty
                                            // pieces. Pieces with both parentheses are AI keys and
                                            // the rest are values. Pieces containing Modulo or
                                            // Right are left out.
                                            string[] c = child.InnerText.Split('&');
                                            ArrayList formula = new ArrayList();
                                            ArrayList textformula = new ArrayList();
                                            for (int i = 0; i < c.Length; i++)
                                            {
                                                if (c[i] != null && c[i] != string.Empty && !c[i].ToString().Contains("Modulo") && !c[i].ToString().Contains("Right"))
                                                {
                                                    if (c[i].Contains(")") && c[i].Contains("("))
                                                    {
                                                        formula.Add(c[i].Trim());
                                                    }
                                                    else
                                                    {
                                                        textformula.Add(c[i].Trim());
                                                    }
                                                }
                                            }

                                            Dictionary<string, string> gs1formula = new Dictionary<string, string>();
                                            // Keys and values are paired by position, so the nth
                                            // key goes with the nth value. Example:
                                            // (01)&12345&(10)&AB gives (01) → 12345 and (10) → AB.
                                            // A repeated key makes Add throw, and nothing is
                                            // stored, because the dictionary is assigned only
                                            // after the loop.
                                            for (int i = 0; i < textformula.Count; i++)
                                            {
                                                if (textformula[i] != string.Empty && formula[i] != string.Empty)
                                                {
                                                    gs1formula.Add(formula[i].ToString().Trim(), textformula[i].ToString().Trim());

                                                }
                                            }
                                            (obj as BarcodeFormulaAplink).dicformulaCreadaGS1 = gs1formula;
                                        }
                                        break;
                                    case (Dic128CheckDigits):
                                        if (obj is BarcodeFormulaAplink)
                                        {
                                            // Same sorting on '-': pieces with parentheses are
                                            // keys, and the others are values parsed as booleans.
                                            // Example: (01)-True-(17)-False gives (01) → true and
                                            // (17) → false. Because the split is on '-', a key or
                                            // value containing '-' is cut apart.
                                            string[] a = child.InnerText.Split('-');
                                            ArrayList checkDigitKeys = new ArrayList();
                                            ArrayList checkDigitValues = new ArrayList();
                                            for (int i = 0; i < a.Length; i++)
                                            {
                                                if (a[i] != null && a[i] != string.Empty)
                                                {
                                                    if (a[i].Contains(")") && a[i].Contains("("))
                                                    {
                                                        checkDigitKeys.Add(a[i].Trim());
                                                    }
                                                    else
                                                    {
                                                        checkDigitValues.Add(a[i].Trim());
                                                    }
                                                }
                                            }

                                            Dictionary<string, bool> checkDigits = new Dictionary<string, bool>();
                                            for (int i = 0; i < checkDigitValues.Count; i++)
                                            {
                                                if (checkDigitValues[i] != string.Empty && checkDigitKeys[i] != string.Empty)
                                                {
                                                    // The dictionary is assigned only after the loop. A
                                                    // bad boolean or a repeated key therefore leaves the
                                                    // earlier check-digit dictionary in place.
                                                    checkDigits.Add(checkDigitKeys[i].ToString().Trim(), Convert.ToBoolean(checkDigitValues[i].ToString().Trim()));
                                                }
                                            }
                                            (obj as BarcodeFormulaAplink).diccheckDigitsEnIA = checkDigits;
                                        }
                                        break;
                                    case("CODE_POSITION_2"):
                                        if (obj is iBarcodeObject)
                                        {
                                            // Uses the same position codes as
                                            // BarcodeReadablePosition, and the later of the two
                                            // nodes wins.
                                            switch (child.InnerText)
                                            {
                                                case ("2"):
                                                    (obj as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.Arriba;
                                                    break;

                                                case ("1"):
                                                    (obj as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.Debajo;
                                                    break;

                                                case ("0"):
                                                    (obj as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.NoVisible;
                                                    break;
                                            }

                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }

                       
                        // On new v2 machines, each barcode is passed to
                        // ajustarAnclaPosicionBarcodeEntrada once all its children are read. The
                        // object returned replaces obj.
                        if (obj is iBarcodeObject && ctrl.getMaquinaNuevaV2()) //si no es la primera vez que carga. Comprobar datosGraficoBase.
                        {
                            obj = ajustarAnclaPosicionBarcodeEntrada(obj);
                        }

                        // Runs only while no element so far has had a BarcodeType node, and infers
                        // the code type from the data.
                        if (!isBarcode)//Es el cas de les plantilles antigues (Plantilla2D.ubf). És a prova
                        {
                            if (obj is iBarcodeObject)
                            {
                                // A variable object with a variable name is variable.
                                if (obj is iVariableObject && (obj as iVariableObject).NombreVariable != null) //Codigo variable
                                {
                                    (obj as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                                }
                                else if (obj is iFormulaObject && (obj as iFormulaObject).FormulaName != null)
                                {
                                    // A formula whose name contains '&', or names a variable that
                                    // ctrl.getVariableObject finds, is variable. Otherwise it is
                                    // fixed. Example: A&B is variable, and a plain name with no
                                    // such variable is fixed.
                                    if ((obj as iFormulaObject).FormulaName.Contains("&") || this.ctrl.getVariableObject((obj as iFormulaObject).FormulaName) != null) 
                                    {//Donat que, en les noves versions, s'envia la fórmula independentment de si existix variables o no, s'ha actualiat així.
                                        (obj as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                                    }
                                    else //Codigo Fijo
                                    {
                                        (obj as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                                    }
                                }
                                else if (obj is BarcodeFormulaAplink)
                                {
                                    // A barcode reaching this branch is variable when its text
                                    // contains '&'. Every other barcode, including those in the
                                    // last branch, is fixed.
                                    if ((obj as BarcodeFormulaAplink).text.Contains("&")) //Comprova si hi ha variables
                                    {
                                        (obj as BarcodeFormulaAplink).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                                    }
                                    else
                                    {
                                        (obj as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                                    }
                                }
                                else
                                {//Codigo Fijo
                                    ((iBarcodeObject)obj).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                                }
                            }
                        }

                        if (obj is LineAplink && ((LineAplink)obj).Rotation == RotationAngle.Rotate_90)
                        {//Cuan girem el text de maquines anTIJ com Jets es perd la posicio
                            // A line rotated 90 degrees moves left by half its width. Example: a
                            // width of 0.4 moves PositionX back by 0.2.
                            double grosorTemp = ((LineAplink)obj).LineWidth / 2;
                            obj.PositionX = obj.PositionX - grosorTemp;
                        }

                        if ((obj is ImageAplink))
                        {
                            // Images with a pictogram path are kept apart from the result until
                            // the loop ends.
                            if ((((ImageAplink)obj).RutaPictograma != null && ((ImageAplink)obj).RutaPictograma != string.Empty))
                            {//SI ES UN PICTOGRAMA.
                                bool isPictogram = true;
                                // Compares pictogram paths with case-sensitive string equality.
                                // Only the first image for each path is kept, and a later image
                                // with the same path is dropped from the result entirely.
                                for (int y = 0; y < pictogramasCargados.Count; y++)
                                {
                                    if (pictogramasCargados[y].RutaPictograma.Equals(((ImageAplink)obj).RutaPictograma))
                                    {
                                        isPictogram = false;
                                    }
                                }

                                if (isPictogram)
                                {
                                 pictogramasCargados.Add((ImageAplink)obj);
                                }
                            }
                            else if (!obj.imagenConObjetosFijos)
                            {
                                // Plain images and all other objects go into the list in reading
                                // order unless they are flagged as an image with fixed objects.
                                objects.Add(obj);
                            }
                        }
                        else if (!obj.imagenConObjetosFijos)
                        {
                            objects.Add(obj);
                        }

                    }
                    // Kept pictograms are appended after every other object, in the order they
                    // were found.
                    if (pictogramasCargados.Count > 0)
                    {
                        for (int r = 0; r < pictogramasCargados.Count; r++)
                        {
                            ImageAplink image = pictogramasCargados[r];
                            image.Path = pictogramasCargados[r].RutaPictograma;
                            // The default name is the file name from the pictogram path with every
                            // ".gif" removed, compared case-sensitively.
                            string nameDefault = Path.GetFileName(image.Path);
                            nameDefault = nameDefault.Replace(".gif", "");
                            // A name made of the default name plus a trailing t or d is cut back
                            // to the default name. Example: for flame.gif, flamet or flamed
                            // becomes flame, and any other name is kept.
                            if (image.Name.Equals(nameDefault + "t") || image.Name.Equals(nameDefault + "d"))
                            {
                                image.Name = nameDefault;
                            }
                            image.bolPictograma = true;

                            // Pictograms flagged as an image with fixed objects are marked but not
                            // added.
                            if (!image.imagenConObjetosFijos)
                            {
                                objects.Add(image);
                            }
                        }
                    }
                    // RetocarTextosCodabar receives the complete list, pictograms included. It is
                    // skipped when the element loop ended in an exception.
                    RetocarTextosCodabar(objects);
                }
                catch (Exception ex)
                {
                    // Writes the class and method name twice, then the exception text. Loading
                    // continues with the final pass over whatever was gathered.
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                }


                // The final pass runs over every returned object, even after a logged error.
                for (int i = 0; i < objects.Count; i++)
                {
                    if (objects[i] is BarcodeFormulaAplink)
                    {
                        // A GS1-128 barcode takes its FormulaName as its code. So does a barcode
                        // whose text is empty or a single space, the placeholder Texto stores for
                        // empty text.
                        if (((BarcodeFormulaAplink)objects[i]).Symbology == Symbology.GS1_128 || " ".Equals(((BarcodeFormulaAplink)objects[i]).text) || string.IsNullOrEmpty(((BarcodeFormulaAplink)objects[i]).text))
                        {
                            ((BarcodeFormulaAplink)objects[i]).code = ((BarcodeFormulaAplink)objects[i]).FormulaName;
                        }
                        // Any other barcode still without a code falls back to FormulaName when it
                        // has one.
                        if (((BarcodeFormulaAplink)objects[i]).code == null && ((BarcodeFormulaAplink)objects[i]).FormulaName != null)
                        {
                            ((BarcodeFormulaAplink)objects[i]).code = ((BarcodeFormulaAplink)objects[i]).FormulaName;
                        }
                    }
                    if (versionDesigner != string.Empty)
                    {
                        // Every object records the designer version read from the header.
                        objects[i].versionDesignerComoSeGuardo = versionDesigner;
                    }
                    if (objects[i] is TextLiteralAplink)
                    {
                        // A literal text with no origin gets its text shown, with every \r\n pair
                        // removed, as its origin. Example: "A\r\nB" becomes "AB", while a lone \n
                        // stays.
                        if ((((TextLiteralAplink)objects[i])).TextOrigen == null || (((TextLiteralAplink)objects[i])).TextOrigen == string.Empty)
                        {
                            (((TextLiteralAplink)objects[i])).TextOrigen = (((TextLiteralAplink)objects[i])).text.Replace("\r\n", "");
                        }
                    }
                }

                // Returns the same list created at the start. It can be shorter than the file when
                // elements were dropped or loading stopped early.
                return objects;
            }
        

    }

}

/*
 * Reads a version-1 label layout from an XmlDocument whose root is FORMAT and turns each
 * NUMERO_CAMPO element into a design object for the editor. Header elements are handed to the ctrl
 * field as temporary settings, and the format version is taken from the root or forced to 2 by a
 * CONFIGURATION element. For each field, the class and type codes choose the object's concrete
 * type, and then each child element sets one property inside its own catch, so a bad value loses
 * only that property. After its children are read, each object gets anchor adjustment and
 * variable-or-fixed inference (barcodes) and a half-width shift (lines rotated 90 degrees). It is
 * then added to the list, except pictogram images, which are deduplicated in the
 * pictogramasCargados field and appended at the end. The list then goes through
 * RetocarTextosCodabar and a last pass that fills barcode codes, the designer version and the
 * literal origin texts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Xml;
using Neodynamic.WinControls.BarcodeProfessional;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;

namespace BRIRITOR.Editor.Persistance
{
    public partial class LecturaEscrituraHRUBF_V1 : ILecturaEscrituraHRUBF
    {
        /// <summary>
        /// Builds the design objects for a version-1 layout. This method never returns null. On a
        /// read failure, it logs and returns what was built up to that point, after the final
        /// adjusting pass.
        /// </summary>
        public List<BaseObject> LoadLabel_ver1(XmlDocument doc)
        {
            // Both pictogram lists are instance fields reset on every call, so a load never
            // carries objects over from an earlier layout. pictogramasCargados collects the
            // pictogram images, deduplicated by path, that are appended after all fields are read.
            pictogramas = new List<ImageAplink>();
            pictogramasCargados = new List<ImageAplink>();
            // oldDesigner stays empty unless a REVISIONDESIGNER element is read while ctrl is set.
            // The last pass stamps it on each object only when it is not empty.
            string oldDesigner = string.Empty;
            List<BaseObject> objetos_en_la_etiqueta = null;
            // The list is created before any try block, so a failure caught inside those blocks
            // still leaves a list, possibly empty, to return.
            objetos_en_la_etiqueta = new List<BaseObject>();
            XmlNodeList nl;
            // The flag is declared once for the whole layout, not per field. Once any field
            // carries a BarcodeType element, the variable-or-fixed inference after the child loop
            // is skipped for that barcode and for every barcode read after it.
            bool tipo_barcode_honeywell = false;
            // xaFormato carries the layout's format version. Null, or a value below 2, selects the
            // older encoding in the bar height case; the quiet zone case compares against exactly
            // 2.
            XmlAttribute xaFormato = null;
            try
            {
                // The first attribute of the FORMAT root is taken as the version, whatever its
                // name. A document without a FORMAT root throws inside this try and ends with
                // xaFormato null, the same result as a root without attributes.
                if (doc.SelectSingleNode("FORMAT").Attributes.Count > 0) xaFormato = doc.SelectSingleNode("FORMAT").Attributes[0];
                else xaFormato = null;
            }
            catch { xaFormato = null; }
            // Header settings are read one kind at a time inside a single try. An exception in any
            // step, such as a non-numeric selected line, abandons the remaining header reads,
            // including the CONFIGURATION check at the end.
            try
            {
                // Each REVISIONDESIGNER text is passed to ctrl in document order, so with several
                // such elements the value ctrl holds afterwards is the last one.
                nl = doc.SelectNodes("FORMAT/REVISIONDESIGNER");
                if (nl != null)
                {
                    foreach (XmlNode node in nl)
                    {
                        // Without a controller the header values are read and dropped, and the
                        // field reading below still runs.
                        if (ctrl != null)
                        {
                            ctrl.setTMPVersionDesignerFormato(node.InnerText);
                        }
                    }
                }
                // The database connection text is forwarded unchanged. Like the other header
                // values, it only goes to a temporary setting on ctrl.
                nl = doc.SelectNodes("FORMAT/CONNECTION");
                if (nl != null)
                {
                    foreach (XmlNode node in nl)
                    {
                        if (ctrl != null)
                        {
                            ctrl.setTMPDataBaseConnection(node.InnerText);
                        }

                    }
                }
                nl = doc.SelectNodes("FORMAT/CONNECTIONSELECTLINE");
                if (nl != null)
                {
                    foreach (XmlNode node in nl)
                    {
                        if (ctrl != null)
                        {
                            // Convert.ToInt32 throws on empty or non-numeric text. That ends this
                            // header block early and skips the selected sheet, the second designer
                            // read and the CONFIGURATION check.
                            int t = Convert.ToInt32(node.InnerText);
                            ctrl.setTMPdataBaseConnectionFilaSeleccionada(t);
                        }

                    }
                }
                // The selected sheet is passed on as text, unlike the selected line, which is
                // converted to an integer first.
                nl = doc.SelectNodes("FORMAT/CONNECTIONSELECTSHEET");
                if (nl != null)
                {
                    foreach (XmlNode node in nl)
                    {
                        if (ctrl != null)
                        {
                            ctrl.setTMPdataBaseConnectionHojaSeleccionada(node.InnerText);
                        }

                    }
                }
                // This second pass over REVISIONDESIGNER keeps the designer version locally for
                // the last pass. As in the first pass the last element wins, and nothing is kept
                // when ctrl is null.
                nl = doc.SelectNodes("FORMAT/REVISIONDESIGNER");
                if (nl != null)
                {
                    foreach (XmlNode node in nl)
                    {
                        if (ctrl != null)
                        {
                            oldDesigner = node.InnerText;
                        }

                    }
                }
                // A CONFIGURATION element replaces whatever FORMAT attribute was read with a new
                // attribute valued "2", the value the barcode height and quiet-zone cases compare
                // against. The attribute is created but never added to the document.
                nl = doc.SelectNodes("FORMAT/CONFIGURATION");
                // Only the element's presence counts. An empty CONFIGURATION element also forces
                // format 2.
                if (nl != null && nl.Count > 0)
                {
                    XmlAttribute at = doc.CreateAttribute("FORMAT");
                    at.Value = "2";
                    xaFormato = at;
                }
            }
            catch { }
            // This try covers all field reading and the pictogram pass. An exception that escapes
            // the per-child catch ends the reading of every remaining field and is logged below.
            // The objects already added stay in the list.
            try
            {
                // Fields are read in document order, and the returned list keeps that order except
                // for pictogram images, which move to the end.
                nl = doc.SelectNodes("FORMAT/NUMERO_CAMPO");
                foreach (XmlNode node in nl)
                {
                    // CLASE_CAMPO picks the kind of object and TIPO_CAMPO the kind of text. Both
                    // are looked up only among the direct children of the field element.
                    XmlNode codigo = node.SelectSingleNode("CLASE_CAMPO");
                    XmlNode tipo = node.SelectSingleNode("TIPO_CAMPO");
                    // Multilinea is the same constant element name that the child switch below
                    // uses to set the multiline flag on literal texts.
                    XmlNode multilinea = node.SelectSingleNode(Multilinea);
                    try
                    {
                        // A multiline field is always read as a literal text, whatever codes it
                        // stores. The codes are overwritten in the XmlDocument itself, so the
                        // caller's document is changed. A missing multiline element, or a value
                        // Convert.ToBoolean rejects, throws here, is swallowed and leaves the
                        // stored codes as they are.
                        if (Convert.ToBoolean(multilinea.InnerText))
                        {
                            codigo.InnerText = "1";
                            tipo.InnerText = "1";
                        }
                    }
                    catch { }
                    // break leaves the whole foreach, so no field after this one is read. A
                    // missing CLASE_CAMPO or TIPO_CAMPO element throws on this line instead and is
                    // caught by the outer try, with the same result.
                    if (codigo.InnerText == null || tipo.InnerText == null) break;
                    BaseObject entrada = null;
                    // Both values are reset for each field, so the original-value code and the
                    // rebuilt-fixed-image flag only affect the field that set them.
                    string valorOriginalSenCodificar = String.Empty;
                    bool imagenFijaNueva = false;
                    // Class codes are matched with or without a leading zero, so "01" and "1" are
                    // the same. A class code not listed here leaves entrada null.
                    switch (codigo.InnerText.ToString().ToUpper())
                    {
                        case "01":
                        case "1":
                            // Type codes for text fields are 1 literal, 6 date-time, 7 counter, 3
                            // variable and 4 formula.
                            switch (tipo.InnerText.ToString().ToUpper())
                            {
                                case "1":
                                    entrada = new TextLiteralAplink();
                                    break;
                                case "6":
                                    entrada = new TextDateTimeAplink();
                                    break;
                                case "7":
                                    entrada = new TextCounterAplink();
                                    break;
                                case "3":
                                    // A variable named exactly "Shift" (case-sensitive) becomes a
                                    // shift text, and any other name a plain variable. A type-3
                                    // field without a NombreVariable child throws here, which ends
                                    // all field reading through the outer catch.
                                    if (node.SelectSingleNode(NombreVariable).InnerText.Equals("Shift"))
                                        entrada = new TextTurnoAplink();
                                    else
                                        entrada = new TextVariableAplink();
                                    break;
                                case "4":
                                    entrada = new TextFormulaAplink();
                                    break;
                                default:
                                    // continue skips to the next field, not the next case, so a
                                    // text field with an unlisted type is dropped before any of
                                    // its children are read.
                                    continue;
                            }
                            break;
                        case "02":
                        case "2":
                            // Class 2 is always a formula barcode. Its symbology comes from a
                            // child element, and its variable or fixed kind from a child or from
                            // the inference after the child loop.
                            entrada = new BarcodeFormulaAplink();
                            break;
                        case "03":
                        case "3":
                            //Imagen Fija nueva:
                            try
                            {
                                // The ValorOriginal attribute on CLASE_CAMPO records which kind of
                                // object was stored as a fixed image. A missing attribute throws,
                                // is swallowed, and leaves the code empty, which leads to the
                                // rich-text or image branches below.
                                valorOriginalSenCodificar = codigo.Attributes["ValorOriginal"].Value;
                            }
                            catch { }
                            if (!String.IsNullOrEmpty(valorOriginalSenCodificar))
                            {
                                imagenFijaNueva = false;
                                // Only "02" is handled. It rebuilds the field as a barcode sent as
                                // a fixed image and sets imagenFijaNueva, which makes the anchor,
                                // text and variable-name cases read through ObtenerAtributo. Any
                                // other non-empty code leaves entrada null.
                                switch (valorOriginalSenCodificar)
                                {
                                    case "02":
                                        entrada = new BarcodeFormulaAplink();
                                        (entrada as BarcodeFormulaAplink).enviarComoImagenFija = true;
                                        imagenFijaNueva = true;
                                        break;
                                }
                            }
                            else if (node.SelectSingleNode(Codigo_TextRich) != null)
                            {
                                if (node.SelectSingleNode(Codigo_TextRich).InnerText != null)
                                {
                                    // Codigo_TextRich and Codigo_TextRich_umbral are the only
                                    // child cases that fill the rich-text object's own properties.
                                    // The rest are the shared ones.
                                    entrada = new TextRichObject();
                                }
                                else
                                {
                                    entrada = new ImageAplink();
                                }
                            }
                            else
                            {
                                // A class-3 field with neither an original-value code nor a
                                // rich-text child is an image. If it also carries a pictogram
                                // path, the pictogram pass adds it later instead of the main list.
                                entrada = new ImageAplink();
                            }
                            break;
                        case "04":
                        case "4":
                            // Class codes 4, 5 and 6 are the shapes: line, frame and circle. Their
                            // sizes come from LineLength, LineWidth and FrameHeight.
                            entrada = new LineAplink();
                            break;
                        case "05":
                        case "5":
                            entrada = new FrameAplink();
                            break;
                        case "06":
                        case "6":
                            entrada = new CercleAplink();
                            break;
                    }
                    // Atributos generales:
                    foreach (XmlNode nodeimagen in node.ChildNodes)
                    {
                        // Each child runs in its own catch, so a bad value or an element that does
                        // not fit the object loses only that property. Everything read before and
                        // after it is kept.
                        try
                        {
                            switch (nodeimagen.Name)
                            {
                                case INTENSIDADHR:
                                    // The intensity is read as a 16-bit integer. Text outside that
                                    // range or non-numeric text throws, and the intensity keeps
                                    // its previous value.
                                    entrada.HRTonalidadColorId = Convert.ToInt16(nodeimagen.InnerText);
                                    break;
                                case "IMPRIMIR":
                                    // Objects inside an image of fixed objects always print,
                                    // whatever the stored flag. This only works when
                                    // OBJETODETEXTOENIMAGENFIJA comes before IMPRIMIR in the
                                    // field.
                                    if (entrada.objetoEnImagenConObjetosFijos) entrada.Printable = "Yes";
                                    else entrada.Printable = nodeimagen.InnerText;
                                    break;
                                case "POSICION_X":
                                    // Stored positions are in points, and PointsToMM180dpi turns
                                    // them into millimetres in either branch. A non-numeric format
                                    // value throws in the condition, and the position then stays
                                    // unset.
                                    if (xaFormato == null || xaFormato.Value == null || Convert.ToInt32(xaFormato.Value) < 2)
                                    {
                                        entrada.PositionX = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                    }
                                    else
                                    {
                                        entrada.PositionX = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                    }
                                    break;
                                case "POSICION_Y":
                                    // Same rule as POSICION_X for the vertical position.
                                    if (xaFormato == null || xaFormato.Value == null || Convert.ToInt32(xaFormato.Value) < 2)
                                    {
                                        entrada.PositionY = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                    }
                                    else
                                    {
                                        entrada.PositionY = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                    }
                                    break;
                                // The crop offset is added to the position already read, with no
                                // unit conversion. It must follow POSICION_X in the file, because
                                // a POSICION_X read later replaces the sum.
                                case RecortarBitmapX:
                                    if (xaFormato == null || xaFormato.Value == null || Convert.ToInt32(xaFormato.Value) < 2)
                                    {
                                        entrada.PositionX = entrada.PositionX + getDouble(nodeimagen.InnerText);
                                    }
                                    else
                                    {
                                        entrada.PositionX = entrada.PositionX + getDouble(nodeimagen.InnerText);
                                    }
                                    break;
                                // As for X, the vertical crop offset is added unconverted and
                                // needs POSICION_Y to come first.
                                case RecortarBitmapY:
                                    if (xaFormato == null || xaFormato.Value == null || Convert.ToInt32(xaFormato.Value) < 2)
                                    {
                                        entrada.PositionY = entrada.PositionY + getDouble(nodeimagen.InnerText);
                                    }
                                    else
                                    {
                                        entrada.PositionY = entrada.PositionY + getDouble(nodeimagen.InnerText);
                                    }
                                    break;
                                case "ALINEACION":
                                    entrada.Alignment = nodeimagen.InnerText;
                                    break;
                                case "COLOR":
                                    // HexToColor turns the stored hexadecimal text into a Color.
                                    entrada.Color = HexToColor(nodeimagen.InnerText);
                                    break;
                                case "DIRECCION":
                                    // Directions 1 to 4 map to 0, 90, 180 and 270 degrees. Any
                                    // other value leaves the rotation as it was.
                                    switch (nodeimagen.InnerText)
                                    {
                                        case "1":
                                            entrada.Rotation = RotationAngle.Rotate_0;
                                            break;
                                        case "2":
                                            entrada.Rotation = RotationAngle.Rotate_90;
                                            break;
                                        case "3":
                                            entrada.Rotation = RotationAngle.Rotate_180;
                                            break;
                                        case "4":
                                            entrada.Rotation = RotationAngle.Rotate_270;
                                            break;
                                    }
                                    break;
                                // These flags go through Convert.ToBoolean, which accepts only
                                // "True" or "False" in any letter case. Any other text throws and
                                // keeps the default.
                                case EsDeExternalDatasource:
                                    entrada.EsDeExternalDatasource = Convert.ToBoolean(nodeimagen.InnerText);
                                    break;
                                case IMAGENDEOBJETOS:
                                    // Objects marked as part of an image of fixed objects are read
                                    // fully but are not added to the list. The exception is images
                                    // without a pictogram path, which are added anyway.
                                    entrada.imagenConObjetosFijos = Convert.ToBoolean(nodeimagen.InnerText);
                                    break;
                                case OBJETODETEXTOENIMAGENFIJA:
                                    // Marks a text placed inside an image of fixed objects.
                                    // IMPRIMIR only forces "Yes" when this flag was read before
                                    // it.
                                    entrada.objetoEnImagenConObjetosFijos = Convert.ToBoolean(nodeimagen.InnerText);
                                    break;
                                case vAnclaX:
                                    // For a barcode rebuilt from a fixed image, the anchor comes
                                    // from ObtenerAtributo with the original-value code, not from
                                    // the element text. It is then converted from points like the
                                    // others.
                                    if (imagenFijaNueva)
                                    {
                                        entrada.AnclaX = PointsToMM180dpi(getDouble(ObtenerAtributo(valorOriginalSenCodificar, nodeimagen)));
                                    }
                                    else
                                    {
                                        // An empty anchor text is stored as null, meaning no
                                        // anchor, not as zero.
                                        if (!String.IsNullOrEmpty(nodeimagen.InnerText))
                                        {
                                            if (xaFormato == null || xaFormato.Value == null || Convert.ToInt32(xaFormato.Value) < 2)
                                            {
                                                entrada.AnclaX = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                            }
                                            else
                                            {
                                                entrada.AnclaX = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                            }
                                        }
                                        else
                                        {
                                            entrada.AnclaX = null;
                                        }
                                    }
                                    break;
                                // Same rules as vAnclaX for the vertical anchor: ObtenerAtributo
                                // for rebuilt fixed images, null for empty text, and points
                                // converted to millimetres otherwise.
                                case vAnclaY:
                                    if (imagenFijaNueva)
                                    {
                                        entrada.AnclaY = PointsToMM180dpi(getDouble(ObtenerAtributo(valorOriginalSenCodificar, nodeimagen)));
                                    }
                                    else
                                    {
                                        if (!String.IsNullOrEmpty(nodeimagen.InnerText))
                                        {
                                            if (xaFormato == null || xaFormato.Value == null || Convert.ToInt32(xaFormato.Value) < 2)
                                            {
                                                entrada.AnclaY = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                            }
                                            else
                                            {
                                                entrada.AnclaY = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                            }
                                        }
                                        else
                                        {
                                            entrada.AnclaY = null;
                                        }
                                    }
                                    break;
                                case FuenteTipoGrafico:
                                    // The font cases only apply when entrada is a TextObject. For
                                    // other objects the element is read and ignored.
                                    if (entrada is TextObject)
                                    {

                                        (entrada as TextObject).fuenteTipoGrafico = Convert.ToBoolean(nodeimagen.InnerText);
                                        (entrada as TextObject).enviarComoImagenFija = Convert.ToBoolean(nodeimagen.InnerText);
                                    }
                                    break;
                                // The font name is stored as text. Bold, italic, underline and
                                // inverse below are also kept as the stored text, not turned into
                                // booleans.
                                case Fuente:
                                    if (entrada is TextObject)
                                    {
                                        (entrada as TextObject).fuente = nodeimagen.InnerText;
                                    }
                                    break;
                                case Tamaño:
                                    if (entrada is TextObject)
                                    {

                                        (entrada as TextObject).tamano = getDouble(nodeimagen.InnerText);
                                    }
                                    break;
                                case Negrita:
                                    if (entrada is TextObject)
                                    {
                                        (entrada as TextObject).negrita = nodeimagen.InnerText;
                                    }
                                    break;
                                case Cursiva:
                                    if (entrada is TextObject)
                                    {
                                        (entrada as TextObject).cursiva = nodeimagen.InnerText;
                                    }
                                    break;
                                case Subrayado:
                                    if (entrada is TextObject)
                                    {
                                        (entrada as TextObject).subrayado = nodeimagen.InnerText;
                                    }
                                    break;
                                case Inverso:
                                    if (entrada is TextObject)
                                    {
                                        (entrada as TextObject).inverso = nodeimagen.InnerText;
                                    }
                                    break;
                                case Texto:
                                    // The text of a rebuilt fixed-image barcode comes from
                                    // ObtenerAtributo. entrada is a BarcodeFormulaAplink here,
                                    // because imagenFijaNueva is only set together with one.
                                    if (imagenFijaNueva)
                                    {
                                        (entrada as BarcodeFormulaAplink).text = ObtenerAtributo(valorOriginalSenCodificar, nodeimagen);
                                    }
                                    else
                                    {
                                        // Empty text is stored as a single space for text objects
                                        // and formula results, and the last pass treats that space
                                        // as having no text. The three checks are independent: an
                                        // object matching more than one gets each assignment in
                                        // turn, and the shift text is computed last.
                                        if (entrada is TextObject)
                                        {

                                            (entrada as TextObject).text = nodeimagen.InnerText == String.Empty ? " " : nodeimagen.InnerText;
                                        }
                                        if (entrada is TextFormulaAplink)
                                        {
                                            (entrada as TextFormulaAplink).FormulaResult = nodeimagen.InnerText == String.Empty ? " " : nodeimagen.InnerText;
                                        }
                                        if (entrada is TextTurnoAplink)
                                        {
                                            // CalculoDelDiccionarioTextoTurno works out the shift
                                            // text from the object and the stored text, and the
                                            // result replaces the text set just before.
                                            string texto = CalculoDelDiccionarioTextoTurno((TextTurnoAplink)entrada, nodeimagen.InnerText);
                                            (entrada as TextTurnoAplink).text = texto;
                                        }
                                    }
                                    break;
                                case RatioAlto:
                                    // A positive integer is kept as the height ratio, and zero or
                                    // a negative value falls back to 1. Text int.Parse cannot read
                                    // throws, and the ratio keeps its earlier value.
                                    if (entrada is TextObject && int.Parse(nodeimagen.InnerText) > 0)
                                    {
                                        (entrada as TextObject).tamanoAltura = (int.Parse(nodeimagen.InnerText));
                                    }
                                    else
                                    {
                                        (entrada as TextObject).tamanoAltura = 1;
                                    }
                                    break;
                                case RatioAncho:
                                    // The width ratio works the same way but falls back to 100.
                                    // "0" gives 100, and "150" stays 150.
                                    if (entrada is TextObject && int.Parse(nodeimagen.InnerText) > 0)
                                    {
                                        (entrada as TextObject).tamanoAnchura = (int.Parse(nodeimagen.InnerText));
                                    }
                                    else
                                    {
                                        (entrada as TextObject).tamanoAnchura = 100;
                                    }
                                    break;


                                //////////////////////////////////Multi Line///////////////
                                case AlineacionTexto:
                                    // The multiline cases only apply to literal texts. Every other
                                    // object ignores these elements.
                                    if (entrada is TextLiteralAplink)
                                    {
                                        (entrada as TextLiteralAplink).Multilinea_Alineacion = nodeimagen.InnerText;
                                    }
                                    break;
                                // The multiline flag is also set by the datos_grafico case, which
                                // rescans the whole field for this element, so there the flag is
                                // known whatever the element order.
                                case Multilinea:
                                    if (entrada is TextLiteralAplink)
                                    {
                                        (entrada as TextLiteralAplink).Multilinea = Convert.ToBoolean(nodeimagen.InnerText);
                                    }
                                    break;
                                case Multilinea_AutoSize:
                                    if (entrada is TextLiteralAplink)
                                    {
                                        (entrada as TextLiteralAplink).Multilinea_AutoSize = Convert.ToBoolean(nodeimagen.InnerText);
                                    }
                                    break;
                                case Multilinea_Alto:
                                    if (entrada is TextLiteralAplink)
                                    {
                                        (entrada as TextLiteralAplink).Multilinea_Alto = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodeimagen.InnerText));
                                    }
                                    break;
                                // The width is parsed the same way as the height.
                                case Multilinea_Ancho:
                                    if (entrada is TextLiteralAplink)
                                    {
                                        (entrada as TextLiteralAplink).Multilinea_Ancho = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodeimagen.InnerText));
                                    }
                                    break;
                                case Multilinea_Origen:
                                    // The origin text is always stored. When it is not empty it
                                    // also replaces the displayed text, so Texto and
                                    // Multilinea_Origen override each other in file order.
                                    if (entrada is TextLiteralAplink)
                                    {
                                        (entrada as TextLiteralAplink).TextOrigen = Convert.ToString(nodeimagen.InnerText);
                                        if ((entrada as TextLiteralAplink).TextOrigen != String.Empty && (entrada as TextLiteralAplink).TextOrigen != null)
                                        {
                                            (entrada as TextLiteralAplink).text = Convert.ToString(nodeimagen.InnerText);
                                        }
                                    }
                                    break;
                                // The multiline image text is stored unchanged. The datos_grafico
                                // case may later replace it when ctrl.getMaquinaNuevaV2() is true.
                                case ImagenMultilinea:
                                    if (entrada is TextLiteralAplink)
                                    {
                                        (entrada as TextLiteralAplink).Imagen_Multilinea = Convert.ToString(nodeimagen.InnerText);
                                    }
                                    break;
                                case ROTATION_MULTILINEA:
                                    // Same mapping as DIRECCION. Whichever of the two elements
                                    // comes later in the file sets the final rotation.
                                    switch (nodeimagen.InnerText)
                                    {
                                        case "1":
                                            entrada.Rotation = RotationAngle.Rotate_0;
                                            break;
                                        case "2":
                                            entrada.Rotation = RotationAngle.Rotate_90;
                                            break;
                                        case "3":
                                            entrada.Rotation = RotationAngle.Rotate_180;
                                            break;
                                        case "4":
                                            entrada.Rotation = RotationAngle.Rotate_270;
                                            break;
                                    }
                                    break;
                                /////////////////////////////////////////////////////////

                                case NombreVariable:
                                    // The first matching branch wins, so an object that fits
                                    // several types is only handled by the earliest one.
                                    // Variables, dates, counters, formulas and shift texts store
                                    // the text both as their variable or formula name and as the
                                    // object name.
                                    if (entrada is iLiteralObject)
                                    {
                                        (entrada as TextLiteralAplink).Name = nodeimagen.InnerText;
                                    }
                                    else if (entrada is TextTurnoAplink)
                                    {
                                        (entrada as TextTurnoAplink).NombreVariable = nodeimagen.InnerText;
                                        entrada.Name = nodeimagen.InnerText;
                                    }
                                    else if (entrada is iVariableObject)
                                    {
                                        (entrada as iVariableObject).NombreVariable = nodeimagen.InnerText;
                                        entrada.Name = nodeimagen.InnerText;
                                    }
                                    else if (entrada is iDateTimeObject)
                                    {
                                        (entrada as iDateTimeObject).NombreVariable = nodeimagen.InnerText;
                                        entrada.Name = nodeimagen.InnerText;
                                    }
                                    else if (entrada is iCounterObject)
                                    {
                                        (entrada as iCounterObject).NombreVariable = nodeimagen.InnerText;
                                        entrada.Name = nodeimagen.InnerText;
                                    }
                                    else if (entrada is TextFormulaAplink)
                                    {
                                        (entrada as TextFormulaAplink).FormulaValue = nodeimagen.InnerText;
                                        entrada.Name = nodeimagen.InnerText;
                                    }
                                    else if (entrada is ImageObject)
                                    {
                                        (entrada as ImageObject).Name = nodeimagen.InnerText;
                                    }
                                    else if (entrada is FrameAplink)
                                    {
                                        (entrada as FrameAplink).Name = nodeimagen.InnerText;
                                    }
                                    else if (entrada is CercleAplink)
                                    {
                                        (entrada as CercleAplink).Name = nodeimagen.InnerText;
                                    }
                                    else if (entrada is LineAplink)
                                    {
                                        (entrada as LineAplink).Name = nodeimagen.InnerText;
                                    }
                                    else if (entrada is TextFormulaAplink)
                                    {
                                        (entrada as TextFormulaAplink).FormulaValue = nodeimagen.InnerText;
                                        entrada.Name = nodeimagen.InnerText;
                                    }
                                    else if (entrada is BarcodeFormulaAplink)
                                    {
                                        // For barcodes the stored text is the variable name or
                                        // formula. For a rebuilt fixed-image barcode it comes from
                                        // ObtenerAtributo instead.
                                        string nombreVariable = nodeimagen.InnerText;
                                        if (imagenFijaNueva)
                                        {
                                            nombreVariable = ObtenerAtributo(valorOriginalSenCodificar, nodeimagen);
                                        }
                                        // The symbology must be read before this element.
                                        // Industrial 2 of 5 keeps the first and last characters,
                                        // after quotes are removed, as start and stop characters:
                                        // "A123B" in quotes gives start "A" and stop "B". Only
                                        // quotes leaves an empty string, so Substring throws and
                                        // the case stops. This branch and the GS1-128 one do not
                                        // set the formula value or name.
                                        if ((entrada as BarcodeFormulaAplink).Symbology == Symbology.Industrial2of5)
                                        {
                                            string auxNombre = nombreVariable;
                                            if (auxNombre != null && auxNombre != String.Empty)
                                            {
                                                auxNombre = auxNombre.Replace("\"", "");
                                                (entrada as BarcodeFormulaAplink).Characterstart = auxNombre.Substring(0, 1);
                                                (entrada as BarcodeFormulaAplink).Characterfinish = auxNombre.Substring(auxNombre.Length - 1, 1);
                                            }

                                        }
                                        else if ((entrada as BarcodeFormulaAplink).Symbology == Symbology.UccEan128)
                                        {
                                            // The GS1-128 field lengths come from the barcode
                                            // text, so Texto must come earlier in the field. Text
                                            // "(01)12345&(10)AB" splits on '&' into "(01)12345"
                                            // and "(10)AB". Each part splits on ')' into a name,
                                            // with ')' added back, and a value, which gives
                                            // {"(01)": 5, "(10)": 2}. Parts with any other count
                                            // of ')' are skipped.
                                            string[] textoEntreIds = (entrada as BarcodeFormulaAplink).text.Split('&');

                                            BarcodeFormulaAplink iBar = (BarcodeFormulaAplink)entrada;
                                            // The dictionary is created only if it is missing. A
                                            // repeated application identifier makes Dictionary.Add
                                            // throw, which ends this case with the entries added
                                            // so far.
                                            if (iBar.diclongitudDeLasVariables == null)
                                                iBar.diclongitudDeLasVariables = new Dictionary<string, long>();
                                            for (int y = 0; y < textoEntreIds.Length; y++)
                                            {
                                                string[] restaApunta_parentesis = textoEntreIds[y].Split(')');
                                                if (restaApunta_parentesis.Length == 2)
                                                {
                                                    string nombre = restaApunta_parentesis[0].ToString();
                                                    string valoraaContar = restaApunta_parentesis[1].ToString();
                                                    nombre = nombre.Replace("\"", "");
                                                    nombre = nombre + ")";
                                                    valoraaContar = valoraaContar.Replace("\"", "");
                                                    iBar.diclongitudDeLasVariables.Add(nombre, valoraaContar.Length);
                                                }

                                            }
                                        }
                                        else
                                        {
                                            // A fixed barcode's value loses its quotes before it
                                            // becomes both formula value and name, so "1234" in
                                            // quotes becomes 1234. Other barcodes keep the text as
                                            // stored.
                                            if ((entrada as BarcodeFormulaAplink).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                                            {
                                                nombreVariable = nombreVariable.Replace("\"", "");
                                            }
                                            (entrada as BarcodeFormulaAplink).FormulaValue = nombreVariable;
                                            (entrada as BarcodeFormulaAplink).FormulaName = nombreVariable;
                                        }
                                        // An ampersand joins several parts, so any barcode name
                                        // containing one makes the barcode variable, even if an
                                        // earlier element marked it fixed.
                                        if (entrada is BarcodeFormulaAplink && nombreVariable.Contains("&"))
                                        {
                                            (entrada as BarcodeFormulaAplink).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                                        }
                                    }
                                    break;
                                case PreguntarValorVariableAlImprimir:
                                    // Only "YES", in any letter case, asks for the value at print
                                    // time. Every other text, including empty, turns the prompt
                                    // off.
                                    string bool_Preg = nodeimagen.InnerText;
                                    if (entrada is TextVariableAplink)
                                    {
                                        if (bool_Preg.ToUpper().Equals("YES"))
                                        {
                                            (entrada as TextVariableAplink).PreguntarValorAlimprmir = true;
                                        }
                                        else
                                        {
                                            (entrada as TextVariableAplink).PreguntarValorAlimprmir = false;
                                        }
                                    }
                                    break;
                                case FormatoFecha:
                                    if (entrada is iDateTimeObject)
                                    {

                                        //Aquí hay un pequeño cambio en las de las fechas ya que con lo codificado en porgramsetting
                                        //al cargar uno que era mm (minutos) le cambiaba el fomrato a MM)
                                        //Se le dice si tiene M la cambie por mm (minutos) y si tiene n
                                        //la cambie por M (Mes)

                                        if (ctrl != null && ctrl.machine != null && ctrl.machine.PMAQUINA != null)
                                        {
                                            // The machine type is compared as lowercase "laser".
                                            // On such a machine, lowercase m first becomes M,
                                            // which .NET reads as month, and then n becomes m,
                                            // read as minutes. The order matters: reversed, the
                                            // new m letters would turn into months as well.
                                            // "dd/mm/yy hh:nn" becomes "dd/MM/yy hh:mm".
                                            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToLower().Equals("laser"))
                                            {
                                                string strNow = nodeimagen.InnerText;
                                                if (strNow.Contains("m"))
                                                {
                                                    strNow = strNow.Replace("m", "M");
                                                }
                                                if (strNow.Contains("n"))
                                                {
                                                    strNow = strNow.Replace("n", "m");
                                                }
                                                (entrada as iDateTimeObject).FormatoFecha = strNow;
                                            }
                                            else
                                            {
                                                // Other machine types, and a missing controller,
                                                // machine or PMAQUINA, keep the format text
                                                // unchanged.
                                                string strNow = nodeimagen.InnerText;
                                                (entrada as iDateTimeObject).FormatoFecha = strNow;
                                            }
                                        }
                                        else
                                        {
                                            string strNow = nodeimagen.InnerText;
                                            (entrada as iDateTimeObject).FormatoFecha = strNow;
                                        }
                                    }
                                    break;
                                case CaducidadUnidades:
                                    if (entrada is iDateTimeObject)
                                    {

                                        (entrada as iDateTimeObject).offsetCaducidad =
                                            Convert.ToInt32(nodeimagen.InnerText);
                                    }
                                    break;
                                // The expiry unit, the date language and the external offset field
                                // name below are stored as text, unvalidated.
                                case CaducidadPeriodo:
                                    if (entrada is iDateTimeObject)
                                    {
                                        (entrada as iDateTimeObject).UnidadCaducidad = nodeimagen.InnerText;
                                    }
                                    break;
                                case IdiomaFecha:
                                    if (entrada is iDateTimeObject)
                                    {
                                        (entrada as iDateTimeObject).IdiomaFecha = nodeimagen.InnerText;
                                    }
                                    break;
                                case NombreOffsetCaducidadExterna:
                                    if (entrada is TextDateTimeAplink)
                                    {
                                        (entrada as TextDateTimeAplink).NombreDelCampooffsetCaducidadExternalDatasoruce = nodeimagen.InnerText;
                                    }
                                    break;
                                // The check tests the counter interface but the value is stored
                                // through TextCounterAplink, the only counter class built here.
                                case NombreIniciocontadorDatasourceExterna:
                                    if (entrada is iCounterObject)
                                    {
                                        (entrada as TextCounterAplink).NombreDelCampoInicioContadorExternalDatasoruce = nodeimagen.InnerText;
                                    }
                                    break;
                                case "COUNTER_FORMAT":
                                    if (entrada is iCounterObject)
                                    {
                                        (entrada as iCounterObject).CounterFormat = getInteger(nodeimagen.InnerText);
                                    }
                                    break;
                                case CounterIncremento:
                                    if (entrada is iCounterObject)
                                    {

                                        (entrada as iCounterObject).CounterDirection = getInteger(nodeimagen.InnerText);
                                    }
                                    break;

                                case CounterMinDigitos:
                                    if (entrada is iCounterObject)
                                    {
                                        (entrada as iCounterObject).CounterMinimumDigits = getInteger(nodeimagen.InnerText);
                                    }
                                    break;

                                case CounterSalto:
                                    if (entrada is iCounterObject)
                                    {
                                        (entrada as iCounterObject).CounterJump = getInteger(nodeimagen.InnerText);
                                    }
                                    break;
                                case CounterValor:
                                    if (entrada is iCounterObject)
                                    {
                                        // A value written as "a/b" stores the integer quotient as
                                        // the counter value and b in SumarCada. "100/4" gives 25
                                        // and 4, and "10/4" gives 2 and 4. A zero divisor throws
                                        // before either value is set.
                                        if (nodeimagen.InnerText.Contains("/"))
                                        {
                                            string[] valores = nodeimagen.InnerText.Split('/');
                                            int valor = Convert.ToInt32(valores[0]) / Convert.ToInt32(valores[1]);

                                            (entrada as iCounterObject).CounterValue = valor;
                                            (entrada as iCounterObject).SumarCada = Convert.ToInt32(valores[1]);
                                        }
                                        else (entrada as iCounterObject).CounterValue = getInteger(nodeimagen.InnerText);
                                    }
                                    break;
                                case CounterValorFinal:
                                    if (entrada is iCounterObject)
                                    {
                                        (entrada as iCounterObject).CounterEndValue = Convert.ToInt64(nodeimagen.InnerText);
                                    }
                                    break;
                                case CounterValorInicial:
                                    if (entrada is iCounterObject)
                                    {
                                        (entrada as iCounterObject).CounterStartValue = Convert.ToInt64(nodeimagen.InnerText);
                                    }
                                    break;
                                case NombreBarcode:
                                    // NombreBarcode names any object, not only barcodes.
                                    // NombreVariable may set the name again, depending on element
                                    // order.
                                    entrada.Name = nodeimagen.InnerText;
                                    break;
                                case BarcodeType:
                                    // Any BarcodeType element turns off the later inference for
                                    // this barcode and every one read after it. Only the exact
                                    // name of the Variable member means variable, and any other
                                    // text means fixed.
                                    tipo_barcode_honeywell = true;
                                    if (nodeimagen.InnerText == TipoDeCodigoVariableOFijo.Variable.ToString())
                                    {
                                        (entrada as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                                    }
                                    else
                                    {
                                        (entrada as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                                    }
                                    break;
                                case BarcodeSymbology:
                                    // The codes SymbologyToString writes. Where it writes one
                                    // code for several symbologies (03, 10, 25), the first it
                                    // lists is read; 22 is UPCA with supply type "Digit5". "24"
                                    // sets no symbology and only creates the voice-pick data.
                                    // Unlisted codes leave the symbology unchanged.
                                    switch (nodeimagen.InnerText)
                                    {
                                        case "01":
                                            (entrada as iBarcodeObject).Symbology = Symbology.UPCA;
                                            break;
                                        case "02":
                                            (entrada as iBarcodeObject).Symbology = Symbology.UPCE;
                                            break;
                                        case "03":
                                            (entrada as iBarcodeObject).Symbology = Symbology.PDF417;
                                            break;
                                        case "04":
                                            (entrada as iBarcodeObject).Symbology = Symbology.EAN8;
                                            break;
                                        case "05":
                                            (entrada as iBarcodeObject).Symbology = Symbology.EAN13;
                                            break;
                                        case "06":
                                            (entrada as iBarcodeObject).Symbology = Symbology.ISBN;
                                            break;
                                        case "07":
                                            (entrada as iBarcodeObject).Symbology = Symbology.Codabar;
                                            break;
                                        case "08":
                                            (entrada as iBarcodeObject).Symbology = Symbology.Code93;
                                            break;
                                        case "09":
                                            (entrada as iBarcodeObject).Symbology = Symbology.Code128;
                                            // If WizardGS1 was read before the symbology, Code 128
                                            // becomes GS1-128 here. The v2WizardGS1 case covers
                                            // the opposite order, so both orders give the same
                                            // result.
                                            if ((entrada as iBarcodeObject).WizardGS1)
                                                (entrada as iBarcodeObject).Symbology = Symbology.UccEan128;
                                            break;
                                        case "10":
                                            (entrada as iBarcodeObject).Symbology = Symbology.INTELLIGENTMAIL;
                                            break;
                                        case "11":
                                            (entrada as iBarcodeObject).Symbology = Symbology.MSI;
                                            break;
                                        case "12":
                                            (entrada as iBarcodeObject).Symbology = Symbology.GS1DataBar14;
                                            break;
                                        case "13":
                                            (entrada as iBarcodeObject).Symbology = Symbology.Code49;
                                            break;
                                        case "14":
                                            (entrada as iBarcodeObject).Symbology = Symbology.Code16K;
                                            break;
                                        case "15":
                                            (entrada as iBarcodeObject).Symbology = Symbology.Code128B;
                                            break;
                                        case "16":
                                            (entrada as iBarcodeObject).Symbology = Symbology.Code128C;
                                            break;
                                        case "17":
                                            (entrada as iBarcodeObject).Symbology = Symbology.ITF14;
                                            break;
                                        case "18":
                                            (entrada as iBarcodeObject).Symbology = Symbology.Code39Extended;
                                            break;
                                        case "19":
                                            (entrada as iBarcodeObject).Symbology = Symbology.Code39;
                                            break;
                                        case "20":
                                            (entrada as iBarcodeObject).Symbology = Symbology.Industrial2of5;
                                            break;
                                        case "21":
                                            (entrada as iBarcodeObject).Symbology = Symbology.DataMatrix;
                                            (entrada as iBarcodeObject).DataMatrixFormat = "Auto";
                                            if ((entrada as iBarcodeObject).WizardGS1)
                                                (entrada as iBarcodeObject).Symbology = Symbology.GS1DataMatrix;
                                            break;
                                        case "22":
                                            (entrada as iBarcodeObject).Symbology = Symbology.UPCA;
                                            break;
                                        case "23":
                                            (entrada as iBarcodeObject).Symbology = Symbology.QRCode;
                                            break;
                                        case "24":
                                            (entrada as BarcodeFormulaAplink).PickCode = new BarcodeFormulaAplink.VoicePickCode();
                                            break;
                                        case "25":
                                            (entrada as iBarcodeObject).Symbology = Symbology.EANSAFER;
                                            break;
                                        case "26":
                                            (entrada as iBarcodeObject).Symbology = Symbology.GTIN;
                                            break;
                                        case "27":
                                            (entrada as iBarcodeObject).Symbology = Symbology.UPCGS1;
                                            break;
                                        case "28":
                                            (entrada as iBarcodeObject).Symbology = Symbology.GS1Composite;
                                            break;
                                        case "29":
                                            (entrada as iBarcodeObject).Symbology = Symbology.GS1DataBarExpanded;
                                            break;
                                        case "30":
                                            (entrada as iBarcodeObject).Symbology = Symbology.QRGS1;
                                            break;
                                        case "31":
                                            (entrada as iBarcodeObject).Symbology = Symbology.GS1DataMatrix;
                                            break;
                                        case "32":
                                            (entrada as iBarcodeObject).Symbology = Symbology.PDFGS1;
                                            break;
                                    }
                                    break;
                                case BarcodeSymbologyTIJ:
                                    (entrada as iBarcodeObject).SymbologyTIJ = nodeimagen.InnerText;
                                    break;
                                case BarcodeBarWidth:
                                    if (entrada is iBarcodeObject)
                                    {
                                        (entrada as iBarcodeObject).BarWidth = getDouble(nodeimagen.InnerText);
                                    }
                                    break;
                                case BarcodeWidthTIJ:
                                    (entrada as iBarcodeObject).barWidthTIJ = Convert.ToSingle(nodeimagen.InnerText);
                                    break;
                                case BarcodeBarHeight:
                                    if (entrada is iBarcodeObject)
                                    {
                                        // From format 2 on, bar height is stored in millimetres,
                                        // and older formats store it in points. A non-numeric
                                        // format value throws here and leaves the height unset.
                                        if (xaFormato != null && Convert.ToInt32(xaFormato.Value) >= 2)
                                            (entrada as iBarcodeObject).BarHeight = getDouble(nodeimagen.InnerText); //mm
                                        else
                                            (entrada as iBarcodeObject).BarHeight = PointsToMM180dpi(getDouble(nodeimagen.InnerText)); //mm
                                    }
                                    break;
                                case BarcodeHeightTIJ:
                                    (entrada as iBarcodeObject).barHeightTIJ = Convert.ToSingle(nodeimagen.InnerText);
                                    break;
                                case BarcodeBarAdjust:
                                    if (entrada is iBarcodeObject)
                                    {

                                        (entrada as iBarcodeObject).BarWidthAdjust =
                                            LeerBarWidthAdjust(nodeimagen.InnerText, (entrada as iBarcodeObject).BarWidth);
                                    }
                                    break;
                                case BarcodeBearerBarStyle:
                                    if (entrada is iBarcodeObject)
                                    {

                                        (entrada as iBarcodeObject).BearerBarStyle = Convert.ToInt32(nodeimagen.InnerText);
                                    }
                                    break;
                                case BarcodeBearerBarWidth:
                                    if (entrada is iBarcodeObject)
                                    {
                                        (entrada as iBarcodeObject).BearerBarWidth = getDouble(nodeimagen.InnerText); //mm
                                    }
                                    break;
                                case BarcodeCheckDigit:
                                    if (entrada is iBarcodeObject)
                                    {

                                        (entrada as iBarcodeObject).AddCheckDigit = nodeimagen.InnerText == "Yes" ? true : false;
                                    }
                                    break;
                                case BarcodeQuietZone:
                                    if (entrada is iBarcodeObject)
                                    {

                                        //aqui habia un fecho constant a 34.924596809180211898695466443881 cuando el fichero era
                                        //un hrubf en cm ya que posiblemente el cero del cero estaba en 0 0 en la esquina superior izquierda
                                        if (xaFormato != null && Convert.ToInt32(xaFormato.Value) == 2)
                                            (entrada as iBarcodeObject).QuietZone = getDouble(nodeimagen.InnerText);
                                        else
                                            (entrada as iBarcodeObject).QuietZone = getDouble(nodeimagen.InnerText);
                                    }
                                    break;
                                case BarcodeRatio:
                                    if (entrada is iBarcodeObject)
                                    {

                                        // A stored 20 becomes 2 and 30 becomes 3, and any other
                                        // number is kept as parsed, so 2.5 stays 2.5. Empty text
                                        // throws and leaves the ratio unchanged.
                                        if (nodeimagen.InnerText != null && Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodeimagen.InnerText)) == 20)
                                            (entrada as iBarcodeObject).Ratio = 2;
                                        else if (nodeimagen.InnerText != null && Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodeimagen.InnerText)) == 30)
                                            (entrada as iBarcodeObject).Ratio = 3;
                                        else
                                            (entrada as iBarcodeObject).Ratio = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodeimagen.InnerText));
                                    }
                                    break;
                                case BarcodeReadablePosition:
                                    if (entrada is iBarcodeObject)
                                    {

                                        // 0 hides the readable text, 1 puts it below and 2 above.
                                        // Other values keep the current position. CODE_POSITION_2
                                        // uses the same mapping, so the later of the two elements
                                        // wins.
                                        switch (nodeimagen.InnerText)
                                        {
                                            //ojo cuidado con el Case ya que en el codigo se sobreescribe despues con la posicion 1
                                            //puesto que no tengo deifnido para las 06 (UPCE y EAP_8) = 1 in casio de que esten en el HR
                                            case "0":
                                                (entrada as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.NoVisible;
                                                break;
                                            case "1":
                                                (entrada as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.Debajo;
                                                break;
                                            case "2":
                                                (entrada as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.Arriba;
                                                break;
                                        }
                                    }
                                    break;
                                case "CODE2D_ROWS":
                                    if (entrada is iBarcodeObject)
                                    {

                                        (entrada as iBarcodeObject).Code2DRows = Convert.ToInt32(nodeimagen.InnerText);
                                        // The "rows x columns" format is built once both values
                                        // are non-zero, so the order of the two elements does not
                                        // matter. Rows 16 and columns 48 give "16x48".
                                        if ((entrada as iBarcodeObject).Code2DColumns != 0)
                                            (entrada as iBarcodeObject).formatDatamatrix = (entrada as iBarcodeObject).Code2DRows + "x" + (entrada as iBarcodeObject).Code2DColumns;
                                    }
                                    break;
                                case "CODE2D_COLS":
                                    if (entrada is iBarcodeObject)
                                    {

                                        (entrada as iBarcodeObject).Code2DColumns = Convert.ToInt32(nodeimagen.InnerText);
                                        if ((entrada as iBarcodeObject).Code2DRows != 0)
                                            (entrada as iBarcodeObject).formatDatamatrix = (entrada as iBarcodeObject).Code2DRows + "x" + (entrada as iBarcodeObject).Code2DColumns;
                                    }
                                    break;
                                case Barcode2DEncoding:
                                    if (entrada is iBarcodeObject)
                                    {
                                        // The encoding goes to DataMatrix for both DataMatrix
                                        // symbologies and to QR for every other symbology, so the
                                        // symbology must be read first.
                                        if ((entrada as iBarcodeObject).Symbology == Symbology.DataMatrix || (entrada as iBarcodeObject).Symbology == Symbology.GS1DataMatrix)
                                            (entrada as iBarcodeObject).DataMatrixEncoding = getDatamatrixEncoding(nodeimagen.InnerText);
                                        else
                                            (entrada as iBarcodeObject).QREncoding = getQREncoding(nodeimagen.InnerText);
                                    }
                                    break;
                                case Barcode2DErrorLevel:
                                    if (entrada is iBarcodeObject && (entrada as iBarcodeObject).Symbology == Symbology.QRCode)
                                    {
                                        // Only QRCode reads the level, not QRGS1. Only the first
                                        // letter counts, and empty text defaults to M. Letters
                                        // other than uppercase L, M, Q or H leave the level
                                        // unchanged.
                                        char ecl = nodeimagen.InnerText.Length > 0 ? nodeimagen.InnerText[0] : 'M';
                                        switch (ecl)
                                        {
                                            case 'L':
                                                (entrada as iBarcodeObject).QRErrorLevel = QRCodeErrorCorrectionLevel.L;
                                                break;
                                            case 'M':
                                                (entrada as iBarcodeObject).QRErrorLevel = QRCodeErrorCorrectionLevel.M;
                                                break;
                                            case 'Q':
                                                (entrada as iBarcodeObject).QRErrorLevel = QRCodeErrorCorrectionLevel.Q;
                                                break;
                                            case 'H':
                                                (entrada as iBarcodeObject).QRErrorLevel = QRCodeErrorCorrectionLevel.H;
                                                break;
                                        }
                                    }
                                    break;
                                case v2WizardGS1:
                                    if (entrada is iBarcodeObject)
                                    {
                                        (entrada as iBarcodeObject).WizardGS1 = Convert.ToBoolean(nodeimagen.InnerText);
                                        // These two checks cover a symbology read before the
                                        // wizard flag. The symbology case covers the reverse
                                        // order.
                                        if ((entrada as iBarcodeObject).WizardGS1 && (entrada as iBarcodeObject).Symbology == Symbology.DataMatrix)
                                            (entrada as iBarcodeObject).Symbology = Symbology.GS1DataMatrix;
                                        if ((entrada as iBarcodeObject).WizardGS1 && (entrada as iBarcodeObject).Symbology == Symbology.Code128)
                                            (entrada as iBarcodeObject).Symbology = Symbology.UccEan128;
                                    }
                                    break;
                                case Barcode2DModule:
                                    if (entrada is iBarcodeObject)
                                    {
                                        // The module size goes to the property of the current
                                        // symbology: DataMatrix, QR or Aztec. Other symbologies
                                        // ignore it, so the symbology must come first.
                                        if ((entrada as iBarcodeObject).Symbology == Symbology.DataMatrix || (entrada as iBarcodeObject).Symbology == Symbology.GS1DataMatrix)
                                            (entrada as iBarcodeObject).DataMatrixModuleSize = getDouble(nodeimagen.InnerText);
                                        else if ((entrada as iBarcodeObject).Symbology == Symbology.QRCode)
                                            (entrada as iBarcodeObject).QRModuleSize = getDouble(nodeimagen.InnerText);
                                        else if ((entrada as iBarcodeObject).Symbology == Symbology.AztecCode)
                                            (entrada as iBarcodeObject).AztecCodeModuleSize = getDouble(nodeimagen.InnerText);
                                    }
                                    break;
                                case BarcodeCodePage:
                                    if (entrada is iBarcodeObject)
                                        (entrada as iBarcodeObject).CodePage = nodeimagen.InnerText;
                                    break;
                                case BarcodeRotateTIJ:
                                    (entrada as iBarcodeObject).pValorRotateTIJ = Convert.ToInt32(nodeimagen.InnerText);
                                    break;
                                case BarcodeBoxTIJ:
                                    (entrada as iBarcodeObject).pValorBoxTIJ = Convert.ToInt32(nodeimagen.InnerText);
                                    break;
                                case BarcodeHrtTIJ:
                                    (entrada as iBarcodeObject).pValorHrtTIJ = Convert.ToInt32(nodeimagen.InnerText);
                                    break;
                                case BarcodeModeTIJ:
                                    (entrada as iBarcodeObject).pValorModeTIJ = Convert.ToInt32(nodeimagen.InnerText);
                                    break;
                                case BarcodeScaleTIJ:
                                    (entrada as iBarcodeObject).scaleTIJ = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodeimagen.InnerText));
                                    break;
                                case tijVerTextoBarcode:
                                    (entrada as iBarcodeObject).verTextoBarcodeTIJ = Convert.ToBoolean(nodeimagen.InnerText);
                                    break;
                                case tijLetraGrande:
                                    (entrada as iBarcodeObject).letraGrandeTIJ = Convert.ToBoolean(nodeimagen.InnerText);
                                    break;
                                case BarcodeEanSupplyType:
                                    (entrada as iBarcodeObject).eanSupplyType = nodeimagen.InnerText;
                                    break;
                                case BarcodeEanSupplyCode:
                                    (entrada as iBarcodeObject).eanSupplyCode = nodeimagen.InnerText;
                                    break;
                                case v2Segments_Per_Row:
                                    (entrada as iBarcodeObject).pSegPerRow = Convert.ToByte(nodeimagen.InnerText);
                                    break;
                                case BarcodeISBNSupplement:
                                    (entrada as iBarcodeObject).Supplement = nodeimagen.InnerText;
                                    break;
                                case BarcodeISBNSupplementCode:
                                    (entrada as iBarcodeObject).SupplementCode = nodeimagen.InnerText;
                                    break;
                                case BarcodeISBNText:
                                    (entrada as iBarcodeObject).TextISBN = nodeimagen.InnerText;
                                    break;
                                case BarcodeISBNMargin:
                                    (entrada as iBarcodeObject).DisplayLightMarginIndicator = Convert.ToBoolean(nodeimagen.InnerText);
                                    break;
                                case StartStopChar:
                                    // "YES" in any letter case sets the flag, and every other
                                    // value clears it. A failure while setting it is swallowed on
                                    // the spot.
                                    if (nodeimagen.InnerText.ToUpper().Equals("YES"))
                                    {
                                        try
                                        {
                                            (entrada as iBarcodeObject).StartStopChar = true;
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            (entrada as iBarcodeObject).StartStopChar = false;
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    break;
                                case GS1DiccionarioMaster:
                                    if (entrada is BarcodeFormulaAplink)
                                    {
                                        // The master dictionary is a list separated by middle
                                        // dots, read as key-value pairs. "a·1·b·2" gives {a: 1, b:
                                        // 2}. A trailing unpaired item is dropped because the loop
                                        // stops before the last index. A repeated key throws and
                                        // keeps only the pairs added before it.
                                        string[] diccionarioMaster = nodeimagen.InnerText.Split('·');
                                        (entrada as BarcodeFormulaAplink).diccodigoMasterGS1 = new Dictionary<string, string>();
                                        for (int y = 0; y < diccionarioMaster.Length - 1; y = y + 2)
                                        {
                                            (entrada as BarcodeFormulaAplink).diccodigoMasterGS1.Add(diccionarioMaster[y], diccionarioMaster[y + 1]);
                                        }
                                    }
                                    break;
                                case GS1DiccionarioObjetos:
                                    if (entrada is BarcodeFormulaAplink)
                                    {
                                        // The object dictionary uses the same middle-dot pair
                                        // format and the same rules for unpaired items and
                                        // repeated keys.
                                        string[] diccObjeto = nodeimagen.InnerText.Split('·');
                                        (entrada as BarcodeFormulaAplink).diccodigoObjetosGS1 = new Dictionary<string, string>();
                                        for (int y = 0; y < diccObjeto.Length - 1; y = y + 2)
                                        {
                                            (entrada as BarcodeFormulaAplink).diccodigoObjetosGS1.Add(diccObjeto[y], diccObjeto[y + 1]);
                                        }
                                    }
                                    break;
                                case Voice_pick_Variables:
                                    // Voice-pick variable names for GTIN, lot and date are
                                    // separated by semicolons, as in "G;L;D". Any count other than
                                    // three leaves the voice-pick data untouched.
                                    String[] pickCode = nodeimagen.InnerText.Split(';');
                                    if (pickCode.Length == 3)
                                    {
                                        if ((entrada as BarcodeFormulaAplink).PickCode == null)
                                            (entrada as BarcodeFormulaAplink).PickCode = new BarcodeFormulaAplink.VoicePickCode();
                                        (entrada as BarcodeFormulaAplink).PickCode.NombreVariableGtin = pickCode[0];
                                        (entrada as BarcodeFormulaAplink).PickCode.NombreVariableLote = pickCode[1];
                                        (entrada as BarcodeFormulaAplink).PickCode.NombreVariableDate = pickCode[2];
                                    }
                                    break;
                                case Voice_Pick_Estado_Variables:
                                    // The three voice-pick states each go through
                                    // Convert.ToBoolean, as in "True;False;True". A bad part
                                    // throws after the earlier ones are set.
                                    String[] estadoVoicePick = nodeimagen.InnerText.Split(';');
                                    if (estadoVoicePick.Length == 3)
                                    {
                                        if ((entrada as BarcodeFormulaAplink).PickCode == null)
                                            (entrada as BarcodeFormulaAplink).PickCode = new BarcodeFormulaAplink.VoicePickCode();
                                        (entrada as BarcodeFormulaAplink).PickCode.variableGtin = Convert.ToBoolean(estadoVoicePick[0]);
                                        (entrada as BarcodeFormulaAplink).PickCode.variableLote = Convert.ToBoolean(estadoVoicePick[1]);
                                        (entrada as BarcodeFormulaAplink).PickCode.variableDate = Convert.ToBoolean(estadoVoicePick[2]);
                                    }
                                    break;
                                case Background:
                                    // The element's presence alone fills frames and circles, and
                                    // its content is not read. Other objects ignore it.
                                    if (entrada is CercleAplink)
                                    {
                                        (entrada as CercleAplink).HRrelleno = true;
                                    }
                                    else if (entrada is FrameAplink)
                                    {
                                        (entrada as FrameAplink).HRrelleno = true;
                                    }
                                    break;
                                case LineLength:
                                    // The same element gives a line's length, a frame's width or a
                                    // circle's width, each converted from points.
                                    if (entrada is LineAplink)
                                    {
                                        (entrada as LineAplink).LineLength = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                    }
                                    else if (entrada is FrameAplink)
                                    {
                                        (entrada as FrameAplink).FrameWidth = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                    }
                                    if (entrada is CercleAplink)
                                    {
                                        (entrada as CercleAplink).CercleWidth = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                    }
                                    break;
                                case LineWidth:
                                    if (entrada is LineAplink)
                                    {
                                        (entrada as LineAplink).LineWidth = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                        // After conversion, lines are never thinner than 0.2 mm.
                                        // Frames and circles have no such floor.
                                        if ((entrada as LineAplink).LineWidth < 0.2) (entrada as LineAplink).LineWidth = 0.2;
                                    }
                                    else if (entrada is FrameAplink)
                                    {
                                        (entrada as FrameAplink).LineWidth = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                    }
                                    if (entrada is CercleAplink)
                                    {
                                        (entrada as CercleAplink).LineWidth = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                    }
                                    break;
                                case FrameHeight:
                                    // For barcodes this element is the voice-pick height, creating
                                    // voice-pick data when none exists. It is parsed as a plain
                                    // decimal without point conversion.
                                    if (entrada is iBarcodeObject)
                                    {
                                        if ((entrada as BarcodeFormulaAplink).PickCode == null)
                                        {
                                            (entrada as BarcodeFormulaAplink).PickCode = new BarcodeFormulaAplink.VoicePickCode();
                                            (entrada as BarcodeFormulaAplink).PickCode.height = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodeimagen.InnerText));
                                        }
                                        else
                                        {
                                            (entrada as BarcodeFormulaAplink).PickCode.height = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodeimagen.InnerText));
                                        }
                                    }
                                    // Frames and circles use the same element as their height,
                                    // converted from points.
                                    if (entrada is FrameAplink)
                                    {
                                        (entrada as FrameAplink).FrameHeight = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                    }
                                    if (entrada is CercleAplink)
                                    {
                                        (entrada as CercleAplink).CercleHeight = PointsToMM180dpi(getDouble(nodeimagen.InnerText));
                                    }
                                    break;
                                case PosicionXFinal:
                                    // A line's end point is converted from points and then
                                    // narrowed to float.
                                    if (entrada is LineAplink)
                                    {
                                        (entrada as LineAplink).posicionXFinal = Convert.ToSingle(PointsToMM180dpi(getDouble(nodeimagen.InnerText)));
                                    }
                                    break;
                                case PosicionYFinal:
                                    if (entrada is LineAplink)
                                    {
                                        (entrada as LineAplink).posicionYFinal = Convert.ToSingle(PointsToMM180dpi(getDouble(nodeimagen.InnerText)));
                                    }
                                    break;
                                case HEIGHT_IMAGEN_HR:
                                    // Image height, width and conversion type are Int16. Values
                                    // outside -32768 to 32767 throw and are skipped.
                                    if (entrada is ImageObject)
                                    {
                                        (entrada as ImageObject).ImgHeight = Convert.ToInt16(nodeimagen.InnerText);
                                    }
                                    break;
                                case WIDTH_IMAGEN_HR:
                                    if (entrada is ImageObject)
                                    {
                                        (entrada as ImageObject).ImgWidth = Convert.ToInt16(nodeimagen.InnerText);
                                    }
                                    break;
                                case CONVERSOR_IMAGEN_HR:
                                    if (entrada is ImageObject)
                                    {
                                        (entrada as ImageObject).TipoConversionImagenHR = Convert.ToInt16(nodeimagen.InnerText);
                                    }
                                    break;
                                case PATHORIGINAL_IMAGEN_HR:
                                    // The original image path is stored as text, and nothing here
                                    // checks that the file exists.
                                    if (entrada is ImageObject)
                                    {
                                        (entrada as ImageObject).ImagenOriginalHRPath = nodeimagen.InnerText;
                                    }
                                    break;
                                case ImagenVariable:
                                    if (entrada is ImageObject)
                                    {
                                        (entrada as ImageObject).imagenVariable = Convert.ToBoolean(nodeimagen.InnerText);
                                    }
                                    break;
                                case datos_grafico:
                                    // Para los pictogramas:
                                    foreach (XmlNode dg in node.ChildNodes)
                                    {
                                        if (dg.Name.Equals(Texto) && entrada is TextLiteralAplink)
                                        {
                                            if ((entrada as TextLiteralAplink).text == null ||
                                                (entrada as TextLiteralAplink).text == String.Empty)
                                            {
                                                (entrada as TextLiteralAplink).text = dg.InnerText;
                                            }
                                        }
                                        if (dg.Name.Equals(Multilinea) && entrada is TextLiteralAplink)
                                        {
                                            (entrada as TextLiteralAplink).Multilinea = Convert.ToBoolean(dg.InnerText);
                                        }
                                    }

                                    // Images keep the graphic data text as stored.
                                    if (entrada is ImageObject)
                                    {
                                        (entrada as ImageObject).datosGraficoBase = Convert.ToString(nodeimagen.InnerText);
                                    }

                                    // The rest of this case runs only when
                                    // ctrl.getMaquinaNuevaV2() is true.
                                    if (ctrl.getMaquinaNuevaV2())
                                    {

                                        // A multiline literal keeps the graphic data and shows its
                                        // origin text again. The text is replaced only when
                                        // TextOrigen is not null, so an empty origin also clears
                                        // it.
                                        if (entrada is TextLiteralAplink && (entrada as TextLiteralAplink).Multilinea && nodeimagen.InnerText != null)
                                        {
                                            (entrada as TextLiteralAplink).datosGraficoBase = nodeimagen.InnerText;
                                            if ((entrada as TextLiteralAplink).TextOrigen != null)
                                            {
                                                (entrada as TextLiteralAplink).text = (entrada as TextLiteralAplink).TextOrigen;
                                            }
                                        }
                                        // This branch turns the graphic data of a multiline
                                        // literal into a bitmap file and points both
                                        // send-as-fixed-image paths at it.
                                        if (entrada is TextLiteralAplink && nodeimagen.InnerText != null && (entrada as TextLiteralAplink).text != null && (entrada as TextLiteralAplink).Multilinea)
                                        {
                                            (entrada as TextLiteralAplink).Imagen_Multilinea = nodeimagen.InnerText;
                                            try
                                            {
                                                //Aquí daba fallos a veces que buscaba en un sitio el bitmap y se lo habian llevado
                                                //por lo que aqui hago lo que hago a la carga de programsetting
                                                if (entrada is TextLiteralAplink)
                                                {
                                                    var kk = DateTime.Now;
                                                    // The file name is the current time formatted
                                                    // "ddmmssfff", where mm means minutes. Day 07,
                                                    // minute 15, second 42 and 123 ms give "071542123".
                                                    string imag = kk.ToString("ddmmssfff");
                                                    (entrada as TextLiteralAplink).enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" +
                                                                                                          imag + ".bmp";
                                                    (entrada as TextObject).enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + imag + ".bmp";
                                                    Bitmap bmpMulti = null;
                                                    // ctrl.Base64ABitmap decodes the stored graphic text
                                                    // into a bitmap. The paths above are already set, so
                                                    // they stay set if decoding or saving throws and the
                                                    // catch swallows it.
                                                    bmpMulti = ctrl.Base64ABitmap(nodeimagen.InnerText);
                                                    // The bitmap is scaled by 102.25/180 in both
                                                    // directions and rounded with Convert.ToInt32. A 360
                                                    // by 90 bitmap becomes 204 by 51: 204.5 rounds to
                                                    // the even 204, and 51.125 to 51.
                                                    int ancho = Convert.ToInt32(((bmpMulti.Width) * (102.25 / 180)));
                                                    int alto = Convert.ToInt32(((bmpMulti.Height) * (102.25 / 180)));
                                                    Bitmap bmpTemporal = new Bitmap(bmpMulti, ancho, alto);
                                                    Bitmap imagenParaEnviarlaAlServidor = bmpTemporal;
                                                    imagenParaEnviarlaAlServidor.Save((entrada as TextLiteralAplink).enviarComoImagenFijaPath);


                                                    (entrada as TextObject).Imagen_Multilinea = nodeimagen.InnerText;
                                                    bmpMulti.Dispose();
                                                    bmpTemporal.Dispose();
                                                    imagenParaEnviarlaAlServidor.Dispose();
                                                }
                                            }
                                            catch { }
                                        }

                                    }
                                    break;
                                case NombreGrafico:
                                    // For a rebuilt fixed-image barcode, this element sets no
                                    // image or text path. Only the file check below applies.
                                    if (!imagenFijaNueva)
                                    {
                                        if (entrada is ImageObject)
                                        {
                                            (entrada as ImageObject).Path = nodeimagen.InnerText;
                                        }

                                        //Para los pictogramas:
                                        if (ctrl.getMaquinaNuevaV2())
                                        {
                                            // Both checks set the same two paths. Any literal text
                                            // with a graphic name gets them when
                                            // ctrl.getMaquinaNuevaV2() is true, marked or not.
                                            if (entrada is TextLiteralAplink && (entrada as TextLiteralAplink).objetoEnImagenConObjetosFijos && nodeimagen.InnerText != null)
                                            {
                                                (entrada as TextLiteralAplink).enviarComoImagenFijaPath = nodeimagen.InnerText;
                                                (entrada as TextObject).enviarComoImagenFijaPath = nodeimagen.InnerText;
                                            }
                                            if (entrada is TextLiteralAplink && nodeimagen.InnerText != null)
                                            {

                                                (entrada as TextLiteralAplink).enviarComoImagenFijaPath = nodeimagen.InnerText;
                                                (entrada as TextObject).enviarComoImagenFijaPath = nodeimagen.InnerText;
                                            }
                                        }
                                    }

                                    try
                                    {
                                        // A barcode keeps the stored image only when the file
                                        // exists. Any failure while loading is swallowed and
                                        // leaves the barcode without it.
                                        if (File.Exists(nodeimagen.InnerText) && entrada is BarcodeFormulaAplink)
                                        {
                                            (entrada as BarcodeFormulaAplink).enviarComoImagenFijaPath = nodeimagen.InnerText;
                                            (entrada as BarcodeFormulaAplink).imagenFijaHR = new Bitmap(nodeimagen.InnerText);
                                        }
                                    }
                                    catch { }
                                    break;
                                case Redimensionada:
                                    // Rebuilt fixed-image barcodes skip the resize flag. For
                                    // images, "true" in any letter case sets it and any other text
                                    // clears it.
                                    if (imagenFijaNueva) break;
                                    if (nodeimagen.InnerText.ToLower().Equals("true"))
                                    {
                                        if (entrada is ImageObject)
                                        {
                                            (entrada as ImageObject).ImgRedimensionada = true;
                                        }
                                    }
                                    else
                                    {
                                        if (entrada is ImageObject)
                                        {
                                            (entrada as ImageObject).ImgRedimensionada = false;
                                        }
                                    }
                                    break;
                                case MetodoConversion:
                                    // Rebuilt fixed-image barcodes skip the conversion method.
                                    // Images store it as text.
                                    if (!imagenFijaNueva)
                                    {
                                        if (entrada is ImageObject)
                                        {
                                            (entrada as ImageObject).strMetodoDeconversion = nodeimagen.InnerText;
                                        }
                                    }
                                    break;
                                case Rutapictograma:
                                    if (entrada is ImageObject)
                                    {
                                        (entrada as ImageObject).RutaPictograma = nodeimagen.InnerText;
                                        (entrada as ImageAplink).pathPictogramaGif = nodeimagen.InnerText;
                                    }
                                    break;
                                case Codigo_TextRich:
                                    if (entrada is TextRichObject)
                                    {
                                        (entrada as TextRichObject).codigo = nodeimagen.InnerText;
                                        entrada = (TextRichObject)entrada;
                                    }
                                    break;
                                case Codigo_TextRich_umbral:
                                    if (entrada is TextRichObject)
                                    {
                                        (entrada as TextRichObject).umbral = nodeimagen.InnerText;
                                        entrada = (TextRichObject)entrada;
                                    }
                                    break;
                                case NombreFormula:
                                    if (entrada is TextFormulaAplink)
                                    {
                                        (entrada as TextFormulaAplink).FormulaName = nodeimagen.InnerText;
                                    }
                                    else if (entrada is iBarcodeObject)
                                    {
                                        (entrada as BarcodeFormulaAplink).FormulaName = nodeimagen.InnerText;
                                    }
                                    break;
                                case GS1Formula:
                                    if (entrada is BarcodeFormulaAplink)
                                    {
                                        // The GS1 formula is split on '&'. Parts with both '(' and
                                        // ')' are keys and the rest are values, and parts that are
                                        // empty or mention Modulo or Right are discarded.
                                        // "(01)&12345&(10)&LOT" gives keys (01), (10) and values
                                        // 12345, LOT.
                                        String[] formulaCreadaGS1 = nodeimagen.InnerText.Split('&');
                                        ArrayList key = new ArrayList();
                                        ArrayList value = new ArrayList();
                                        for (int y = 0; y < formulaCreadaGS1.Length; y++)
                                        {
                                            if (formulaCreadaGS1[y] != null
                                                && formulaCreadaGS1[y] != string.Empty
                                                && !formulaCreadaGS1[y].ToString().Contains("Modulo")
                                                && !formulaCreadaGS1[y].ToString().Contains("Right"))

                                            {
                                                if (formulaCreadaGS1[y].Contains(")") && formulaCreadaGS1[y].Contains("("))
                                                {
                                                    key.Add(formulaCreadaGS1[y].Trim());
                                                }
                                                else
                                                {
                                                    value.Add(formulaCreadaGS1[y].Trim());
                                                }
                                            }
                                        }

                                        // bucle para guardarlo como diccionario en programSetting
                                        Dictionary<String, string> diccionarioGS1Master = new Dictionary<string, string>();

                                        // Keys and values pair by index, driven by the value
                                        // count, giving {"(01)": "12345", "(10)": "LOT"} in the
                                        // example. Extra values or a repeated key throw before the
                                        // dictionary is assigned, so the barcode keeps its
                                        // previous dictionary.
                                        for (int y = 0; y < value.Count; y++)
                                        {
                                            if (value[y] != (object)string.Empty
                                                && key[y] != (object)string.Empty)
                                            {
                                                diccionarioGS1Master.Add(key[y].ToString().Trim(), value[y].ToString().Trim());
                                            }
                                        }

                                        (entrada as BarcodeFormulaAplink).dicformulaCreadaGS1 = diccionarioGS1Master;
                                    }
                                    break;
                                case Dic128CheckDigits:
                                    if (entrada is BarcodeFormulaAplink)
                                    {
                                        // Check-digit flags use the same key and value pairing,
                                        // split on '-'. "(01)-True-(17)-False" gives {"(01)":
                                        // true, "(17)": false}.
                                        String[] auxCheckDigit = nodeimagen.InnerText.Split('-');
                                        ArrayList key2 = new ArrayList();
                                        ArrayList value2 = new ArrayList();
                                        for (int y = 0; y < auxCheckDigit.Length; y++)
                                        {
                                            if (auxCheckDigit[y] != null
                                                && auxCheckDigit[y] != string.Empty)
                                            {
                                                if (auxCheckDigit[y].Contains(")") && auxCheckDigit[y].Contains("("))
                                                {
                                                    key2.Add(auxCheckDigit[y].Trim());
                                                }
                                                else
                                                {
                                                    value2.Add(auxCheckDigit[y].Trim());
                                                }
                                            }
                                        }

                                        // bucle para guardarlo como diccionario en programSetting
                                        Dictionary<String, bool> dic128CheckDigits = new Dictionary<string, bool>();

                                        for (int y = 0; y < value2.Count; y++)
                                        {
                                            if (value2[y] != (object)string.Empty
                                                && key2[y] != (object)string.Empty)
                                            {
                                                // Each value goes through Convert.ToBoolean. One bad
                                                // value or a repeated key throws before the
                                                // assignment, so none of the flags are stored.
                                                dic128CheckDigits.Add(key2[y].ToString().Trim(), Convert.ToBoolean(value2[y].ToString().Trim()));
                                            }
                                        }

                                        (entrada as BarcodeFormulaAplink).diccheckDigitsEnIA = dic128CheckDigits;
                                    }
                                    break;
                                case "CODE_POSITION_2":
                                    if (entrada is iBarcodeObject)
                                    {

                                        // Same mapping as BarcodeReadablePosition. The later of
                                        // the two elements in the file wins.
                                        switch (nodeimagen.InnerText)
                                        {
                                            case "2":
                                                (entrada as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.Arriba;
                                                break;
                                            case "1":
                                                (entrada as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.Debajo;
                                                break;
                                            case "0":
                                                (entrada as iBarcodeObject).posicionDelCodigo = PosicionDelCodigo.NoVisible;
                                                break;

                                        }
                                    }
                                    break;
                                // Unknown element names are skipped with continue, which moves on
                                // to the next child element.
                                default: continue;
                            }
                        }
                        catch (Exception exx)
                        {

                        }
                    }
                    // fin bucles de cada etiqueta, ahora vamos ya con el operativo de swich
                    ///////////** CAMBIOS EN OBJETOS A OBJETOS MAS APROPIADOS **////////////////
                    if (entrada is iBarcodeObject && ctrl.getMaquinaNuevaV2())
                    {
                        //aqui hay que ajustar las posiciones del origen (puntos de anclaje) para trabjar con
                        //bitmaps seguros y coherentes:
                        entrada = ajustarAnclaPosicionBarcodeEntrada(entrada);
                    }

                    ////////////** FIN DE CAMBIOS EN OBJETOS A OBJETOS MAS APROPIADOS **////////////
                    if (!tipo_barcode_honeywell && entrada is iBarcodeObject)
                    {
                        // With no BarcodeType element seen so far, the kind is inferred. A
                        // variable name means variable. A formula name containing '&', or naming a
                        // variable ctrl knows, means variable, and another formula name means
                        // fixed. Otherwise, text containing '&' means variable, and anything else
                        // is fixed.
                        if ((entrada is iVariableObject) && (entrada as iVariableObject).NombreVariable != null)
                        {
                            (entrada as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                        }
                        else if ((entrada is iFormulaObject) && (entrada as iFormulaObject).FormulaName != null)
                        {
                            if ((entrada as iFormulaObject).FormulaName.Contains("&") ||
                                ctrl.getVariableObject((entrada as iFormulaObject).FormulaName) != null)
                            {
                                (entrada as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                            }
                            else
                            {
                                (entrada as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                            }
                        }
                        else if (entrada is BarcodeFormulaAplink)
                        {
                            if ((entrada as BarcodeFormulaAplink).text.Contains("&"))
                            {
                                (entrada as BarcodeFormulaAplink).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Variable;
                            }
                            else
                            {
                                (entrada as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                            }
                        }
                        else
                        {
                            (entrada as iBarcodeObject).tipoDeCodigoVariableOFijo = TipoDeCodigoVariableOFijo.Fijo;
                        }
                    }
                    // LineAplink ROTACION 90 LLAVE DE PASO PARA EL SISTEMA Y ELLO: No habia que restarle anhos a la X si era un 90, este valor le restamos la mitad de el tamaño de linea
                    if (entrada is LineAplink)
                    {
                        if ((entrada as LineAplink).Rotation == RotationAngle.Rotate_90)
                        {
                            // A line rotated 90 degrees moves left by half its width, with the 0.2
                            // mm floor already applied. A 0.4 mm line at X 10 ends at X 9.8.
                            double tamMitad = (entrada as LineAplink).LineWidth / 2;
                            entrada.PositionX = entrada.PositionX - tamMitad;
                        }
                    }
                    // FIN LineAplink ROTACION 90 LLAVE DE PASO PARA EL SISTEMA Y ELLO
                    if (entrada is ImageAplink)
                    {
                        // Images with a pictogram path are deduplicated by path. Only the first
                        // image with a given path is kept, and later ones are dropped entirely.
                        if ((entrada as ImageAplink).RutaPictograma != null
                            && (entrada as ImageAplink).RutaPictograma != String.Empty)
                        {
                            bool NPictrepe = true;
                            for (int pi = 0; pi < pictogramasCargados.Count; pi++)
                            {
                                // Paths are compared with exact, case-sensitive string equality,
                                // so "a.gif" and "A.gif" count as different pictograms.
                                if (pictogramasCargados[pi].RutaPictograma.Equals((entrada as ImageAplink).RutaPictograma))
                                {
                                    NPictrepe = false;
                                }
                            }
                            if (NPictrepe)
                            {
                                pictogramasCargados.Add((entrada as ImageAplink));
                            }
                        }
                        else
                        {
                            // Images without a pictogram path are added at once, without the
                            // fixed-objects check applied to other objects.
                            objetos_en_la_etiqueta.Add(entrada);
                        }
                    }
                    else
                    {
                        // Every other object is added in field order unless it belongs to an image
                        // of fixed objects.
                        if (!entrada.imagenConObjetosFijos)
                        {
                            objetos_en_la_etiqueta.Add(entrada);
                        }
                    }
                }
                if (pictogramasCargados.Count > 0)
                {
                    // Pictograms are appended after all other fields, in the order their paths
                    // were first seen.
                    for (int g = 0; g < pictogramasCargados.Count; g++)
                    {
                        ImageAplink rgg = pictogramasCargados[g];
                        // The pictogram path becomes the image path, whatever NombreGrafico
                        // stored.
                        rgg.Path = pictogramasCargados[g].RutaPictograma;
                        String nombreFich = Path.GetFileName(rgg.Path);
                        // Only a lowercase ".gif" is removed, so "ARROW.GIF" keeps its extension
                        // and no name matches below.
                        nombreFich = nombreFich.Replace(".gif", "");
                        // A name that is the file name plus "t" or "d" loses that letter. Path
                        // "arrow.gif" with name "arrowt" gives the name "arrow". Other names are
                        // left alone.
                        if (rgg.Name.Equals(nombreFich + "t") || rgg.Name.Equals(nombreFich + "d"))
                        {
                            rgg.Name = nombreFich;
                        }
                        rgg.bolPictograma = true;
                        // A pictogram that belongs to an image of fixed objects is marked but not
                        // added.
                        if (!rgg.imagenConObjetosFijos)
                        {
                            objetos_en_la_etiqueta.Add(rgg);
                        }
                    }
                }

                //Metodo para el Codabar en la HR según las actualizaciones del codabar y las nuevas fuentes para la impresión en las maquinas
                RetocarTextosCodabar(objetos_en_la_etiqueta);
            }
            catch (Exception e)
            {
                // The error is logged with the class and method name, found through reflection,
                // and then swallowed, so the caller still gets the objects built so far.
                Log.Error(MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + MethodInfo.GetCurrentMethod().ReflectedType.FullName + "." + MethodInfo.GetCurrentMethod().Name + "\n" + e.ToString());
            }
            // This pass runs even after the field loop has failed and logged, so partially read
            // labels still get their codes and origins filled in. It sits outside the try: a
            // literal with null text throws out of the method from here.
            for (int r = 0; r < objetos_en_la_etiqueta.Count; r++)
            {
                // A GS1-128 barcode, or one whose text is empty or the single space the Texto case
                // stores for empty input, takes its formula name as its code.
                if (objetos_en_la_etiqueta[r] is BarcodeFormulaAplink)
                {
                    if ((objetos_en_la_etiqueta[r] as BarcodeFormulaAplink).Symbology == Symbology.UccEan128 ||
                        " ".Equals((objetos_en_la_etiqueta[r] as BarcodeFormulaAplink).text) ||
                        String.IsNullOrEmpty((objetos_en_la_etiqueta[r] as BarcodeFormulaAplink).text))
                        (objetos_en_la_etiqueta[r] as BarcodeFormulaAplink).code =
                            (objetos_en_la_etiqueta[r] as BarcodeFormulaAplink).FormulaName;
                    // Any other barcode still without a code takes its text, so a code set above
                    // is never overwritten here.
                    if ((objetos_en_la_etiqueta[r] as BarcodeFormulaAplink).code == null &&
                        (objetos_en_la_etiqueta[r] as BarcodeFormulaAplink).text != null
                        && (objetos_en_la_etiqueta[r] as BarcodeFormulaAplink).text != String.Empty)
                        (objetos_en_la_etiqueta[r] as BarcodeFormulaAplink).code = (objetos_en_la_etiqueta[r] as BarcodeFormulaAplink).text;

                }
                if (oldDesigner != string.Empty)
                {
                    // Every object gets the designer version read from the header, but only when
                    // one was read.
                    objetos_en_la_etiqueta[r].versionDesignerComoSeGuardo = oldDesigner;
                }
                if (objetos_en_la_etiqueta[r] is TextLiteralAplink)
                {
                    // A missing or empty origin text defaults to the displayed text with every
                    // "\r\n" pair removed. "Line1\r\nLine2" gives "Line1Line2", and a lone "\n" is
                    // kept.
                    if ((objetos_en_la_etiqueta[r] as TextLiteralAplink).TextOrigen == null || (objetos_en_la_etiqueta[r] as TextLiteralAplink).TextOrigen == String.Empty)
                    {
                        (objetos_en_la_etiqueta[r] as TextLiteralAplink).TextOrigen = (objetos_en_la_etiqueta[r] as TextLiteralAplink).text.Replace("\r\n", "");
                    }
                }
            }
            // The list holds the objects built before any failure, with pictograms at the end and
            // every object adjusted by the last pass.
            return objetos_en_la_etiqueta;
        }
    }
}

/*
 * Serializes a list of label objects into a FORMAT XML document, returns it through retornoXML,
 * and returns true on success or false after logging any exception. SaveLabel_ver keeps ctrl in
 * the instance and writes header nodes from it. It then builds one numbered NUMERO_CAMPO element
 * per object in list order, choosing codes, positions, rotation anchors, sizes and type-specific
 * properties through long chains of type checks. Along the way it saves converted bitmaps to disk
 * and writes defaults, paths and resolved values back onto the objects. Image fields flagged as
 * pictograms stay out of root, the entries of pictogramas are emitted after the main pass, and the
 * Codabar text helpers wrap the whole build.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Barcodes;
using System.Drawing.Imaging;
using System.Reflection;
using log4net;

namespace BRIRITOR.Editor.Persistance
{
    public partial class LecturaEscrituraHRUBF_V1 : ILecturaEscrituraHRUBF
    {
        /// <summary>
        /// On success retornoXML receives the InnerXml of the finished document. On any exception
        /// the method logs, restores the Codabar texts and returns false, and retornoXML keeps the
        /// value the caller passed in. The order of objectList sets the Numero attribute of each
        /// field, and the objects are changed in place while the document is built.
        /// </summary>
        public Boolean SaveLabel_ver(List<BaseObject> objectList, double formatWidth, double formatHeight, ctrlPrincipal ctrl, ref String retornoXML, String modeloMaquina = "")
        {
            Log.Debug("INI " + MethodBase.GetCurrentMethod().ToString());
            // str is a progress marker. It is overwritten before each step, so when an exception
            // escapes, the second Log.Error in the catch names the last step reached, for example
            // the number of a barcode property that failed.
            String str = String.Empty;
            // CambiarTextosCodabar changes the texts before the XML is built, and
            // RetocarTextosCodabar restores them before returning, on the success path and in the
            // catch alike.
            CambiarTextosCodabar(objectList);
            // The field is set before any other work because the checks on this.ctrl.machine
            // further down read the field rather than the parameter. It stays set after the method
            // returns. Both point to the same ctrlPrincipal for the whole call.
            this.ctrl = ctrl;
            XmlDocument doc = null;
            // Declared outside the loop and set only when an object is an iBarcodeObject. For any
            // other object it keeps the value left by the most recent barcode in the list, and it
            // is false before the first barcode. Several text, formula and anchor branches below
            // test it, so the order of the list can change how a text object is written.
            Boolean bCodigo1DConFormateo = false;
            try
            {
                doc = new XmlDocument();
                // With XmlResolver set to null the document resolves no external resources. The
                // document is only built in memory and read back through InnerXml.
                doc.XmlResolver = null;
                // codigoVariable and codigoVariableImagen also live across iterations. A barcode
                // stores its code text in them, and the formatted-barcode nodes later in the same
                // iteration pass them as the fourth argument of crearNodo. An object that does not
                // set them sees whatever an earlier object left.
                String codigoVariable = string.Empty;
                String codigoVariableImagen = string.Empty;
                // Every field element is appended to this FORMAT root, and the root is attached to
                // doc only at the end, just before InnerXml is read. The Version attribute is
                // fixed at 3.
                XmlNode root = doc.CreateElement("FORMAT");
                XmlAttribute version = doc.CreateAttribute("Version");
                version.Value = "3";
                root.Attributes.Append(version);
                // The four header nodes come from ctrl state: the designer revision and the
                // temporary database connection, with its selected line and sheet. The last two
                // are numbers written through ToString.
                root.AppendChild(crearNodo(doc, "REVISIONDESIGNER", ctrl.RevisionDelDesigner));
                root.AppendChild(crearNodo(doc, "CONNECTION", ctrl.getTMPDataBaseConnection()));
                root.AppendChild(crearNodo(doc, "CONNECTIONSELECTLINE", ctrl.getTMPdataBaseConnectionFilaSeleccionada().ToString()));
                root.AppendChild(crearNodo(doc, "CONNECTIONSELECTSHEET", ctrl.getTMPdataBaseConnectionHojaSeleccionada().ToString()));
                // count numbers the fields from 0 in list order. It rises for every object,
                // including pictograms that are not appended in this loop, so their numbers are
                // skipped. The pictogram pass at the end continues from the final count. For
                // example, objects A, P and B, where P is a pictogram, give A the number 0, B the
                // number 2, and the first pictogram entry 3.
                int count = 0;

                foreach (BaseObject obj in objectList)
                {
                    str = "Entro en el for de los objetos";
                    // Set to true only in the pictogram branch of the image section. When it is
                    // true, the field built for this object is dropped instead of appended to
                    // root.
                    Boolean esPictograma = false;

                    // Child nodes are appended in the order of the sections below, so moving a
                    // section changes the order of the elements in the output.
                    XmlNode campo = doc.CreateElement("NUMERO_CAMPO");
                    XmlAttribute numero = doc.CreateAttribute("Numero");
                    numero.Value = count.ToString();
                    campo.Attributes.Append(numero);

                    // The class checks run in order and the first match wins, so a barcode that is
                    // also a TextObject gets a barcode class. An object that matches none of the
                    // tests gets no CLASE_CAMPO node.
                    str = "Establezco clase de campo";
                    // Establecemos la clase del campo
                    if (obj is iBarcodeObject)
                    {
                        // A barcode sent as a fixed image gets the two-value form of CLASE_CAMPO
                        // and turns bCodigo1DConFormateo on. The flag then routes its text,
                        // anchors and graphic through the formatted-barcode paths further down.
                        // Any other barcode turns the flag off.
                        if (!((iBarcodeObject)obj).enviarComoImagenFija)
                        {
                            campo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "02"));
                            bCodigo1DConFormateo = false;
                        }
                        else
                        {
                            campo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "03", "02"));
                            bCodigo1DConFormateo = true;
                        }
                    }
                    else if (obj is ImageObject)
                    {
                        campo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "03"));
                    }
                    else if (obj is TextObject)
                    {
                        // The cases are tested in order. A single-line text not sent as a fixed
                        // image gets 01. Failing that, multiline text on a V2 machine gets 03,
                        // then a fixed-image text on an HR printer gets 03, and anything else
                        // falls back to 01. For example, a multiline text on a non-V2 machine that
                        // is not HR reaches the last branch and gets 01.
                        if (((TextObject)obj).enviarComoImagenFija == false && ((TextObject)obj).Multilinea == false)
                        {
                            campo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "01"));
                        }
                        else if (((TextObject)obj).Multilinea == true && ctrl.getMaquinaNuevaV2() == true)
                        {
                            campo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "03"));
                        }
                        else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR && ((TextObject)obj).enviarComoImagenFija == true)
                        {
                            campo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "03"));
                        }
                        else
                        {
                            campo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "01"));
                        }
                    }
                    else if (obj is LineAplink)
                    {
                        campo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "04"));
                    }
                    else if (obj is iFrameObject)
                    {
                        campo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "05"));
                    }
                    else if (obj is CercleAplink)
                    {
                        campo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "06"));
                    }
                    // As with the class, the first match wins. iCounterObject and iDateTimeObject
                    // are tested before iVariableObject, so a counter or date that also implements
                    // iVariableObject gets 7 or 6, not 3. An object that matches none of the tests
                    // gets no TIPO_CAMPO node.
                    str = "Establezco tipo de campo";
                    // Establecemos el tipo de campo
                    if (obj is iCounterObject)
                    {
                        campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "7"));
                    }
                    else if (obj is iDateTimeObject)
                    {
                        campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "6"));
                    }
                    else if (obj is iVariableObject)
                    {
                        campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "3"));
                    }
                    else if (obj is iLiteralObject || obj is LineAplink || obj is FrameAplink)
                    {
                        // LineAplink and FrameAplink are caught here, so the later iFrameObject
                        // and iLineObject tests only see other implementers of those interfaces.
                        // CercleAplink reaches its own test further down with the same code.
                        campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "1"));
                    }
                    else if (obj is iFormulaObject)
                    {
                        if (obj is BarcodeFormulaAplink)
                        {
                            // The flag here holds whatever the class block above left. If this
                            // object is an iBarcodeObject, the flag was set for this object;
                            // otherwise it is the value from an earlier barcode. With the flag
                            // set, TIPO_CAMPO gets the two-value form.
                            if (bCodigo1DConFormateo)
                            {
                                campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "1", "4"));
                            }
                            else
                            {
                                campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "4"));
                            }
                        }
                        else
                        {
                            campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "4"));
                        }
                    }
                    else if (obj is CercleAplink)
                    {
                        campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "1"));
                    }
                    else if (obj is iFrameObject)
                    {
                        campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "1"));
                    }
                    else if (obj is iLineObject)
                    {
                        campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "1"));
                    }
                    else if (obj is ImageObject)
                    {
                        // Variable images share code 3 with iVariableObject, and fixed images get
                        // 1 like literals.
                        if (((ImageObject)obj).imagenVariable)
                        {
                            campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "3"));
                        }
                        else
                        {
                            campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "1"));
                        }
                    }
                    str = "Campos comunes";
                    // From here on modeloMaquina is HR for every object, and that value is what
                    // each getMaquinaNuevaV2(modeloMaquina) call below receives.
                    modeloMaquina = "HR";
                    // bEscribirRecortesBitmap stays true unless the object is drawn inside a fixed
                    // image. While it is true, TextObject positions subtract recortarBitmapX and
                    // recortarBitmapY, the crop offsets are written as their own nodes, and
                    // single-line text takes the crop-aware anchor branch.
                    bool bEscribirRecortesBitmap = true;
                    // Only HR printers get the foreground and intensity nodes. The foreground
                    // value comes from GetColorHRItensidad, which combines the object's hex colour
                    // with its HRTonalidadColorId. The same call is used later for filled frames
                    // and circles.
                    if (this.ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.HR)
                    {
                        str = "HRtonalidadColor es diferente que nulo";
                        String strValorColor = GetColorHRItensidad(ColorToHex(obj.Color), obj.HRTonalidadColorId);
                        campo.AppendChild(crearNodo(doc, FOREGROUND, strValorColor.ToString()));
                        campo.AppendChild(crearNodo(doc, INTENSIDADHR, obj.HRTonalidadColorId.ToString()));
                    }

                    if (obj.imagenConObjetosFijos) //El objeto se convierte en imagen y se envía como objeto fijo. El tamaño de la imagen estará sobredimensionado por el tipo de letra APlink para conseguir una mejor calidad de letra
                    {
                        bEscribirRecortesBitmap = false;
                    }
                    // IMAGENDEOBJETOS is written for every object from bool.ToString, so its text
                    // is True or False with a capital letter.
                    campo.AppendChild(crearNodo(doc, IMAGENDEOBJETOS, obj.imagenConObjetosFijos.ToString()));
                    // A multiline literal always reports its own objetoEnImagenConObjetosFijos,
                    // even when imagenConObjetosFijos is set. For every other object, being a
                    // fixed image takes precedence and writes false.
                    if (obj is TextLiteralAplink && ((TextObject)obj).Multilinea)
                    {
                        campo.AppendChild(crearNodo(doc, OBJETODETEXTOENIMAGENFIJA, obj.objetoEnImagenConObjetosFijos.ToString()));
                    }
                    else if (obj.imagenConObjetosFijos)
                    {
                        campo.AppendChild(crearNodo(doc, OBJETODETEXTOENIMAGENFIJA, "false")); //Con esto indicamos que el objeto se pasa como imagen pura (que APLINK imprime bien)
                    }
                    else
                    {
                        campo.AppendChild(crearNodo(doc, OBJETODETEXTOENIMAGENFIJA, obj.objetoEnImagenConObjetosFijos.ToString())); //Este campo sirve para indicar que el objeto es de texto y se tendrá que imprimir mediante el tipo de letra del ultimo campo de imagen compuesta
                    }
                    // A null Printable is set to Yes and stored back on the object, so saving
                    // changes the object even when nothing else does.
                    if (obj.Printable == null)
                    {
                        obj.Printable = "Yes";
                    }
                    // Objects drawn into a fixed image are written with IMPRIMIR No, whatever
                    // Printable holds, and Printable itself is left unchanged.
                    if (obj.objetoEnImagenConObjetosFijos)
                    {
                        campo.AppendChild(crearNodo(doc, "IMPRIMIR", "No"));
                    }
                    else
                    {
                        campo.AppendChild(crearNodo(doc, "IMPRIMIR", obj.Printable));
                    }
                    // A line at Rotate_90 has its X moved by half the line width before
                    // conversion. For example, PositionX 20 with LineWidth 0.4 converts 20.2.
                    // Lines at any other rotation use PositionX as it is.
                    if (obj is LineAplink)
                    {
                        if (((LineAplink)obj).Rotation == RotationAngle.Rotate_90)
                        {
                            // posiciones X de las etiquetas
                            double dEspesorEntreDos = ((LineAplink)obj).LineWidth / 2;
                            double posicion = ((LineAplink)obj).PositionX + dEspesorEntreDos;
                            campo.AppendChild(crearNodo(doc, "POSICION_X", MilimetersToPoints180(posicion) + ""));
                        }
                        else
                        {
                            // posiciones X de las etiquetas
                            campo.AppendChild(crearNodo(doc, "POSICION_X", MilimetersToPoints180(obj.PositionX) + ""));
                        }
                    }
                    else if (obj is TextObject && bEscribirRecortesBitmap)
                    {
                        // Text positions are moved back by the crop offset before conversion. For
                        // example, PositionX 15 with recortarBitmapX 2 converts 13. Non-text
                        // objects, and text inside a fixed image, keep their stored position.
                        campo.AppendChild(crearNodo(doc, "POSICION_X", MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX) + ""));
                    }
                    else
                    {
                        // posiciones X de las etiquetas
                        campo.AppendChild(crearNodo(doc, "POSICION_X", MilimetersToPoints180(obj.PositionX) + ""));
                    }


                    // Y follows the same crop rule as X, but lines get no half-width shift in Y at
                    // any rotation.
                    if (obj is TextObject && bEscribirRecortesBitmap)
                    {
                        campo.AppendChild(crearNodo(doc, "POSICION_Y", MilimetersToPoints180(obj.PositionY - obj.recortarBitmapY) + ""));
                    }
                    else
                    {
                        // posiciones Y de las etiquetas
                        campo.AppendChild(crearNodo(doc, "POSICION_Y", MilimetersToPoints180(obj.PositionY) + ""));
                    }
                    
                    // The crop offsets are written only while bEscribirRecortesBitmap holds, so
                    // objects inside a fixed image carry no RecortarBitmapX or RecortarBitmapY
                    // nodes.
                    if (bEscribirRecortesBitmap)
                    {
                        if (obj != null)
                        {
                            campo.AppendChild(crearNodo(doc, RecortarBitmapX, obj.recortarBitmapX.ToString()));
                            campo.AppendChild(crearNodo(doc, RecortarBitmapY, obj.recortarBitmapY.ToString()));
                        }
                    }

                    // A null Alignment becomes 1 and is stored on the object. Every anchor helper
                    // below receives obj.Alignment, so none of them sees a null value.
                    if (obj.Alignment == null)
                    {
                        obj.Alignment = "1";
                    }

                    //Aquí añadimos la variable EsDeExternalDatasource
                    campo.AppendChild(crearNodo(doc, EsDeExternalDatasource, obj.EsDeExternalDatasource.ToString()));

                    // Lines at Rotate_0 and Rotate_90 get ALINEACION 1 whatever Alignment holds.
                    // Lines at Rotate_180 or Rotate_270 get no ALINEACION node, and every other
                    // object writes its Alignment.
                    if (obj is LineAplink)
                    {
                        if (((LineAplink)obj).Rotation == RotationAngle.Rotate_0)
                        {
                            campo.AppendChild(crearNodo(doc, "ALINEACION", "1"));
                        }
                        else if (((LineAplink)obj).Rotation == RotationAngle.Rotate_90)
                        {
                            campo.AppendChild(crearNodo(doc, "ALINEACION", "1"));
                        }
                    }
                    else
                    {
                        campo.AppendChild(crearNodo(doc, "ALINEACION", obj.Alignment));
                    }
                    // COLOR is written for every object as the hex text from ColorToHex. The HR
                    // foreground above is written in addition to it, not instead of it.
                    campo.AppendChild(crearNodo(doc, "COLOR", ColorToHex(obj.Color)));
                    // These four sizes feed the rotated anchors below. altoEnDmRotacion is added
                    // to Y at Rotate_270, and anchoEnDmRotacion enters the X passed to the bitmap
                    // helper at Rotate_90 and Rotate_180 on non-V2 machines. They stay 0 when
                    // neither the try nor the catch sets them.
                    long altoMilimetros = 0;
                    long anchoMilimetros = 0;
                    decimal altoEnDmRotacion = 0;
                    decimal anchoEnDmRotacion = 0;
                    try
                    {
                        // Fixed images read their real size from the file at ImageAplink.Path. The
                        // file image is copied into a Bitmap and disposed, so the file is released
                        // before the sizes are taken as pixel counts. For example, a height of 409
                        // gives 409 / 102.25 = 4, times 180 = 720.
                        if (obj.imagenConObjetosFijos)//El objeto es una imagen con texto por lo que el tamaño será lo real sin ningún tipo de recorte
                        {
                            Image imagenFichero = Image.FromFile(((ImageAplink)obj).Path);
                            Bitmap bmp = new Bitmap(imagenFichero);
                            imagenFichero.Dispose();
                            altoMilimetros = bmp.Height;
                            anchoMilimetros = bmp.Width;
                            altoEnDmRotacion = Convert.ToDecimal(bmp.Height / 102.25) * 180;
                            anchoEnDmRotacion = Convert.ToDecimal(bmp.Width / 102.25) * 180;
                            bmp.Dispose();
                        }
                        else
                        {
                            // Otherwise the stored object size is used. altoMilimetros is a long,
                            // so dividing by 102.25 happens in double before the decimal
                            // conversion. For example, objectHeight 818 gives 818 / 102.25 = 8,
                            // times 180 = 1440.
                            altoMilimetros = obj.objectHeight;
                            anchoMilimetros = obj.objectWidth;
                            altoEnDmRotacion = Convert.ToDecimal(altoMilimetros / 102.25) * 180;
                            anchoEnDmRotacion = Convert.ToDecimal(anchoMilimetros / 102.25) * 180;
                        }
                    }
                    catch
                    {
                        // Any failure above, such as a failed cast or an unreadable file,
                        // recomputes the size from ctrl's object collection at index intIdOrden,
                        // and also refreshes the bitmap stored there. An index equal to the
                        // collection Count is stepped back once: Count 5 with intIdOrden 5 reads
                        // index 4. An index of 7 would still be past the end and would leave
                        // through the outer catch.
                        int intId = Convert.ToInt32(obj.intIdOrden);
                        if (intId >= ctrl.getColeccionDeObjetos().getObjectCollection().Count)
                        {
                            intId--;
                        }
                        // A barcode's size comes from the TIJ image that ctrl builds, after the
                        // object's imagenBitmapBarcodeTIJ has been stored in the collection. The
                        // same division by 102.25 and multiplication by 180 as above applies.
                        if (ctrl.getColeccionDeObjetos().getObjectCollection()[intId] is BarcodeFormulaAplink)
                        {
                            ctrl.getColeccionDeObjetos().setBitmap(intId, ((BarcodeFormulaAplink)ctrl.getColeccionDeObjetos().getObjectCollection()[intId]).imagenBitmapBarcodeTIJ);
                            Bitmap bmp = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)ctrl.getColeccionDeObjetos().getObjectCollection()[intId], null);
                            altoMilimetros = bmp.Height;
                            anchoMilimetros = bmp.Width;
                            altoEnDmRotacion = Convert.ToDecimal(bmp.Height / 102.25) * 180;
                            anchoEnDmRotacion = Convert.ToDecimal(bmp.Width / 102.25) * 180;
                        }
                        // An image with a non-empty Path is loaded again and handed to setBitmap,
                        // which keeps the new Bitmap open. Its pixel size gives the four values
                        // with the same scale as above. An empty or null Path leaves them as they
                        // were.
                        if (ctrl.getColeccionDeObjetos().getObjectCollection()[intId] is ImageAplink)
                        {
                            ImageAplink imageAPlink = (ImageAplink)ctrl.getColeccionDeObjetos().getObjectCollection()[intId];
                            if ((imageAPlink.Path != null) && (imageAPlink.Path != string.Empty))
                            {
                                Bitmap bmp = new Bitmap(imageAPlink.Path);
                                ctrl.getColeccionDeObjetos().setBitmap(intId, bmp);
                                altoMilimetros = bmp.Height;
                                anchoMilimetros = bmp.Width;
                                altoEnDmRotacion = Convert.ToDecimal(bmp.Height / 102.25) * 180;
                                anchoEnDmRotacion = Convert.ToDecimal(bmp.Width / 102.25) * 180;
                            }
                        }
                        // For a line, each endpoint is rounded with Convert.ToInt32, which rounds
                        // halves to even, and the sizes are the differences. For example,
                        // PositionY 10.6 and posicionYFinal 3.2 give 11 - 3 = 8. The differences
                        // can be negative, so the sizes are made positive after the rotation sizes
                        // have been derived from them.
                        if (ctrl.getColeccionDeObjetos().getObjectCollection()[intId] is LineAplink)
                        {
                            LineAplink line = (LineAplink)ctrl.getColeccionDeObjetos().getObjectCollection()[intId];
                            altoMilimetros = Convert.ToInt32(Convert.ToInt32(line.PositionY) - Convert.ToInt32(line.posicionYFinal));
                            anchoMilimetros = Convert.ToInt32(Convert.ToInt32(line.PositionX) - Convert.ToInt32(line.posicionXFinal));
                            // Here the rotation size is scaled by 102.25 / 25.40, unlike the image
                            // and barcode cases, which divide by 102.25 and multiply by 180. A
                            // difference of 10 gives 1022.5 / 25.40, about 40.26. The value can be
                            // negative until the sign checks below.
                            altoEnDmRotacion = Convert.ToDecimal(Convert.ToDouble(altoMilimetros * 102.25) / 25.40);
                            anchoEnDmRotacion = Convert.ToDecimal(Convert.ToDouble(anchoMilimetros * 102.25) / 25.40);
                            if (anchoMilimetros < 0)
                            {
                                anchoMilimetros = anchoMilimetros * -1;
                            }
                            if (altoMilimetros < 0)
                            {
                                altoMilimetros = altoMilimetros * -1;
                            }
                            // The pen width and both endpoints share the scale value / 25.40 *
                            // 180. For example, a LineWidth of 0.254 gives 1.8, which
                            // Convert.ToInt32 rounds to a 2-pixel pen.
                            Pen myPen = new Pen(System.Drawing.Color.FromArgb(0, 0, 0), Convert.ToInt32((line.LineWidth / 25.40) * 180));
                            Bitmap canvasBitmap = null;
                            Point p1 = new Point(Convert.ToInt16(line.PositionX / 25.40 * 180), Convert.ToInt16(line.PositionY / 25.40 * 180));
                            Point p2 = new Point(Convert.ToInt16(line.posicionXFinal / 25.40 * 180), Convert.ToInt32(line.posicionYFinal / 25.40 * 180));
                            // After the sign flips, a height can only be 0 here, and it is raised
                            // to 4 so the canvas Bitmap gets a positive height. A width of 0 makes
                            // the Bitmap constructor throw, which ends the save through the outer
                            // catch.
                            if (altoMilimetros <= 0)
                            {
                                altoMilimetros = 4;
                            }
                            // The line is drawn into a canvas the size of its endpoint box, and
                            // the canvas replaces the collection bitmap at intId. It is handed to
                            // setBitmap, so it is not disposed here.
                            canvasBitmap = new Bitmap(Convert.ToInt32(anchoMilimetros), Convert.ToInt32(altoMilimetros));
                            Graphics gformBitmap = Graphics.FromImage(canvasBitmap);
                            gformBitmap.DrawLine(myPen, p1, p2);
                            //Creamos el bitmap para setearlo el el objeto
                            gformBitmap.Dispose();
                            this.ctrl.getColeccionDeObjetos().setBitmap(intId, canvasBitmap);
                            if (altoEnDmRotacion < 0)
                            {
                                altoEnDmRotacion = altoEnDmRotacion * -1;
                            }
                            if (anchoEnDmRotacion < 0)
                            {
                                anchoEnDmRotacion = anchoEnDmRotacion * -1;
                            }
                        }
                    }
                    //En la HR los textos no van redondeados                    
                    if (obj is TextLiteralAplink)
                    {
                        // Text sizes are divided by 14 on machines whose PMAQUINA.TYPE contains
                        // TJX, compared without regard to case. For example, 1260 becomes 90. Only
                        // these four text classes are checked, so any other text type keeps the
                        // unscaled value.
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            anchoEnDmRotacion = anchoEnDmRotacion / 14;
                            altoEnDmRotacion = altoEnDmRotacion / 14;
                        }
                    }
                    else if (obj is TextVariableAplink)
                    {
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            anchoEnDmRotacion = anchoEnDmRotacion / 14;
                            altoEnDmRotacion = altoEnDmRotacion / 14;
                        }
                    }
                    else if (obj is TextDateTimeAplink)
                    {
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            anchoEnDmRotacion = anchoEnDmRotacion / 14;
                            altoEnDmRotacion = altoEnDmRotacion / 14;
                        }
                    }
                    else if (obj is TextCounterAplink)
                    {
                        if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                        {
                            anchoEnDmRotacion = anchoEnDmRotacion / 14;
                            altoEnDmRotacion = altoEnDmRotacion / 14;
                        }
                    }
                    // Rounding uses the default banker's rounding of Decimal.Round, so 90.5
                    // becomes 90 and 91.5 becomes 92. The rounded values are the ones added to
                    // anchor Y at Rotate_270 and to the bitmap-helper X at Rotate_90 and
                    // Rotate_180.
                    altoEnDmRotacion = Decimal.Round(altoEnDmRotacion, 0);
                    anchoEnDmRotacion = Decimal.Round(anchoEnDmRotacion, 0);
                    // Single-line text is handled here. The else at the end of this block handles
                    // images, multiline text and every other object. Every branch maps Rotate_0,
                    // 90, 180 and 270 to DIRECCION 1 to 4, and a rotation outside those four
                    // writes no DIRECCION or anchor nodes.
                    if ((obj is TextObject) && (!((TextObject)obj).Multilinea))
                    {
                        str = "Estoy en la rotacion si es un Domain.Textobject y no es multilinea";
                        // The crop-aware branch is taken while bEscribirRecortesBitmap holds. The
                        // else branch covers single-line text whose imagenConObjetosFijos is set.
                        if (obj is TextObject & bEscribirRecortesBitmap)
                        {
                            switch (obj.Rotation)
                            {
                                case RotationAngle.Rotate_0:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "1"));
                                    // posiciones X e Y de las etiquetas
                                    double[] dAnclaLeftTop = new double[2];
                                    // The image file is opened and disposed at once, so a missing
                                    // or unreadable file at Path throws here and ends the save
                                    // with false. When it loads, the anchor comes from
                                    // getXYSegunAncla with the cropped bitmap size.
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        dAnclaLeftTop = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // Non-V2 machines compute the anchor from the
                                            // converted, crop-adjusted X and the size of the
                                            // bitmap that ctrl's collection holds for intIdOrden.
                                            // V2 machines pass PositionX, PositionY and the
                                            // cropped size to getXYSegunAncla instead.
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                dAnclaLeftTop = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX), obj.Alignment, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Height, obj);
                                            }
                                            else
                                            {
                                                dAnclaLeftTop = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                            }
                                        }
                                        catch
                                        {
                                            // Any exception while computing the anchor, such as a
                                            // missing bitmap in the collection, sets index 0 to
                                            // the converted crop-adjusted X and index 1 to -1. -1 is the
                                            // marker tested right after this block to fall back to
                                            // a Y computed from PositionY; a computed Y of exactly
                                            // -1 is treated the same way as a failure.
                                            dAnclaLeftTop[0] = MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX);
                                            dAnclaLeftTop[1] = -1;
                                        }
                                    }
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaLeftTop[0].ToString())); //Es la posición X de Objeto son recortes ni márgenes datamatrix ni márgenes rotación
                                    // posiciones Y de las etiquetas cuando se imprime  
                                    if (dAnclaLeftTop[1] != -1)
                                    {
                                        // A real Y is written as the helper returned it. With the
                                        // -1 marker, Y falls back to the converted PositionY minus
                                        // the crop offset, the same value POSICION_Y received
                                        // above.
                                        campo.AppendChild(crearNodo(doc, vAnclaY, dAnclaLeftTop[1].ToString()));
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(obj.PositionY - obj.recortarBitmapY).ToString()));
                                    }
                                    break;
                                // Rotate_90 follows the Rotate_0 pattern, but the X given to the
                                // non-V2 helper and the X used on failure differ, as the next
                                // steps show.
                                case RotationAngle.Rotate_90:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "2"));
                                    // posiciones X e Y de las etiquetas
                                    double[] dAnclaRightTop = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        dAnclaRightTop = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                // The non-V2 X at Rotate_90 adds the crop offset and
                                                // the rounded rotated width to PositionX as stored,
                                                // with no MilimetersToPoints180, whereas Rotate_0
                                                // subtracts the offset from a converted X. The
                                                // collection bitmap is fetched twice, once for its
                                                // width and once for its height.
                                                dAnclaRightTop = getXYSegunAnclaMaquinaNegra(obj.PositionX + obj.recortarBitmapX + Convert.ToDouble(anchoEnDmRotacion), obj.Alignment, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Height, obj);
                                            }
                                            else
                                            {
                                                dAnclaRightTop = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                            }
                                        }
                                        catch
                                        {
                                            // Unlike the Rotate_0 fallback, X falls back to
                                            // PositionX as stored, without conversion or crop
                                            // offset. Y then uses the same crop-adjusted fallback
                                            // as Rotate_0.
                                            dAnclaRightTop[0] = obj.PositionX;
                                            dAnclaRightTop[1] = -1;
                                        }
                                    }
                                    //Ancla X del campo(VAnla y VAnclaX)
                                    campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaRightTop[0].ToString()));
                                    // posiciones Y de las etiquetas cuando se imprime  
                                    if (dAnclaRightTop[1] != -1)
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, dAnclaRightTop[1].ToString()));
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(obj.PositionY - obj.recortarBitmapY).ToString()));
                                    }
                                    break;
                                // At Rotate_180 the non-V2 X is the converted PositionX plus
                                // anchoEnDmRotacion, with no crop offset, and the failure fallback
                                // again uses PositionX as stored.
                                case RotationAngle.Rotate_180:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "3"));
                                    // posiciones X e Y de las etiquetas
                                    double[] dAnclaRigthBottom = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        dAnclaRigthBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                // For example, a converted X of 200 with
                                                // anchoEnDmRotacion 90 passes 290 as the X argument.
                                                dAnclaRigthBottom = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(obj.PositionX) + Convert.ToDouble(anchoEnDmRotacion), obj.Alignment, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Height, obj);
                                            }
                                            else
                                            {
                                                dAnclaRigthBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                            }
                                        }
                                        catch
                                        {
                                            dAnclaRigthBottom[0] = obj.PositionX;
                                            dAnclaRigthBottom[1] = -1;
                                        }
                                    }
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaRigthBottom[0].ToString()));
                                    // posiciones Y de las etiquetas cuando se imprime
                                    if (dAnclaRigthBottom[1] != -1)
                                    {
                                        // Both machine kinds add three times objectHeight to the
                                        // helper's Y here. For example, Y 100 with objectHeight 20
                                        // gives 160. The fallback adds the same amount to the
                                        // converted PositionY, this time without the crop offset.
                                        if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, (dAnclaRigthBottom[1] + (obj.objectHeight * 2) + obj.objectHeight).ToString()));
                                        }
                                        else
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, (dAnclaRigthBottom[1] + (obj.objectHeight * 2) + obj.objectHeight).ToString()));
                                        }
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(obj.PositionY) + (obj.objectHeight * 2) + obj.objectHeight).ToString()));
                                    }
                                    break;
                                // At Rotate_270 the anchor Y is moved by the rounded
                                // altoEnDmRotacion. For example, Y 300 with altoEnDmRotacion 720
                                // gives 1020.
                                case RotationAngle.Rotate_270:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "4"));
                                    // posiciones X e Y de las etiquetas
                                    double[] dAnclaLeftBottom = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        dAnclaLeftBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                dAnclaLeftBottom = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX), obj.Alignment, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Height, obj);
                                            }
                                            else
                                            {
                                                dAnclaLeftBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                            }
                                        }
                                        catch
                                        {
                                            // At Rotate_270 the fallback X is converted and
                                            // crop-adjusted, as at Rotate_0, while Rotate_90 and
                                            // Rotate_180 fall back to PositionX as stored.
                                            dAnclaLeftBottom[0] = MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX);
                                            dAnclaLeftBottom[1] = -1;
                                        }
                                    }
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaLeftBottom[0].ToString()));
                                    // posiciones Y de las etiquetas cuando se imprime  
                                    if (dAnclaLeftBottom[1] != -1)
                                    {
                                        // The non-V2 sum is done in decimal and the V2 sum in
                                        // double, so the digits written can differ. Both are
                                        // printed through ToString, which follows the current
                                        // culture's decimal separator.
                                        if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, (Convert.ToDecimal(dAnclaLeftBottom[1]) + (altoEnDmRotacion)).ToString()));
                                        }
                                        else
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, (dAnclaLeftBottom[1] + Convert.ToDouble(altoEnDmRotacion)).ToString()));
                                        }
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(obj.PositionY) + (altoEnDmRotacion)).ToString()));
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // anchmultilinea and anclmultilinea hold the anchor texts for the
                            // formatted-barcode case instead of writing them at once. They stay
                            // empty when bCodigo1DConFormateo, here the value left by the most
                            // recent barcode, is false.
                            string anchmultilinea = string.Empty;
                            string anclmultilinea = string.Empty;
                            // rotación del campo
                            switch (obj.Rotation)
                            {
                                case RotationAngle.Rotate_0:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "1"));
                                    // posiciones X e Y de las etiquetas
                                    double[] x = new double[2];
                                    // In this branch every case calls getXYSegunAncla, and no case
                                    // uses the bitmap-size helper for non-V2 machines.
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        x = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            x = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                        }
                                        catch
                                        {
                                            // On failure, X is PositionX as stored, and Y goes
                                            // through the -1 marker to the converted PositionY
                                            // without any crop offset.
                                            x[0] = obj.PositionX;
                                            x[1] = -1;
                                        }
                                    }
                                    double dAnclaLeftTop = x[0];
                                    //Ancla X del campo
                                    if (!bCodigo1DConFormateo)
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaLeftTop.ToString()));
                                        if (x[1] != -1) campo.AppendChild(crearNodo(doc, vAnclaY, x[1].ToString()));
                                        else campo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(obj.PositionY).ToString()));
                                    }
                                    else
                                    {
                                        anchmultilinea = dAnclaLeftTop.ToString();
                                        if (x[1] != -1) anclmultilinea = x[1].ToString();
                                        else anclmultilinea = MilimetersToPoints180(obj.PositionY).ToString();
                                    }
                                    break;
                                // Rotate_90 in this branch writes the helper's X and Y as they
                                // come, with no rotation size added on any machine.
                                case RotationAngle.Rotate_90:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "2"));
                                    // posiciones X e Y de las etiquetas
                                    double[] xLeftBottom = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        xLeftBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            xLeftBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                        }
                                        catch
                                        {
                                            xLeftBottom[0] = obj.PositionX;
                                            xLeftBottom[1] = -1;
                                        }
                                    }
                                    double dAnclaRightTop = xLeftBottom[0];
                                    //Ancla X del campo
                                    if (!bCodigo1DConFormateo)
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaRightTop.ToString()));
                                        // posiciones Y de las etiquetas cuando se imprime  
                                        if (xLeftBottom[1] != -1) campo.AppendChild(crearNodo(doc, vAnclaY, xLeftBottom[1].ToString()));
                                        else campo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(obj.PositionY).ToString()));
                                    }
                                    else
                                    {
                                        anchmultilinea = dAnclaRightTop.ToString();
                                        if (xLeftBottom[1] != -1) anclmultilinea = xLeftBottom[1].ToString();
                                        else anclmultilinea = MilimetersToPoints180(obj.PositionY).ToString();
                                    }
                                    break;
                                // At Rotate_180 only non-V2 machines add three times objectHeight
                                // here. V2 machines keep the helper's Y, unlike the crop-aware
                                // branch above, where both kinds add it.
                                case RotationAngle.Rotate_180:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "3"));
                                    // posiciones X e Y de las etiquetas
                                    double[] xRightBottom = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        xRightBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            xRightBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj); //No hay que compensar nada en los cálculos del punto de anclaje
                                        }
                                        catch
                                        {
                                            xRightBottom[0] = obj.PositionX;
                                            xRightBottom[1] = -1;
                                        }
                                    }
                                    double dAnclaRigthBottom = xRightBottom[0];
                                    //Ancla X del campo
                                    if (!bCodigo1DConFormateo)
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaRigthBottom.ToString()));
                                        // posiciones Y de las etiquetas cuando se imprime  
                                        if (xRightBottom[1] != -1)
                                        {
                                            // For example, a non-V2 helper Y of 50 with
                                            // objectHeight 10 writes 80, while on V2 the same case
                                            // writes 50.
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                campo.AppendChild(crearNodo(doc, vAnclaY, (xRightBottom[1] + (obj.objectHeight * 2) + obj.objectHeight).ToString()));
                                            }
                                            else
                                            {
                                                campo.AppendChild(crearNodo(doc, vAnclaY, xRightBottom[1].ToString()));
                                            }
                                        }
                                        else campo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(obj.PositionY) + (obj.objectHeight * 2)+ obj.objectHeight).ToString()));
                                    }
                                    else
                                    {
                                        anchmultilinea = dAnclaRigthBottom.ToString();
                                        if (xRightBottom[1] != -1)
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                anclmultilinea = (xRightBottom[1] + (obj.objectHeight * 2) + obj.objectHeight).ToString();
                                            }
                                            else
                                            {
                                                anclmultilinea = xRightBottom[1].ToString();
                                            }
                                        }
                                        else anclmultilinea = (MilimetersToPoints180(obj.PositionY) + (obj.objectHeight * 2) + obj.objectHeight).ToString();
                                    }
                                    break;
                                // At Rotate_270 only non-V2 machines add the rounded
                                // altoEnDmRotacion to the helper's Y. The -1 fallback adds it to
                                // the converted PositionY on both machine kinds.
                                case RotationAngle.Rotate_270:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "4"));

                                    // posiciones X e Y de las etiquetas
                                    double[] xLeftTop = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        xLeftTop = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            xLeftTop = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                        }
                                        catch
                                        {
                                            xLeftTop[0] = obj.PositionX;
                                            xLeftTop[1] = -1;
                                        }
                                    }
                                    double dAnclaLeftBottom = xLeftTop[0];
                                    //Ancla X del campo
                                    if (!bCodigo1DConFormateo)
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaLeftBottom.ToString()));
                                        // posiciones Y de las etiquetas cuando se imprime  
                                        if (xLeftTop[1] != -1)
                                        {
                                            // The non-V2 sum is decimal and is printed with
                                            // decimal formatting. The V2 value is the helper's
                                            // double, written unchanged.
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                campo.AppendChild(crearNodo(doc, vAnclaY, (Convert.ToDecimal(xLeftTop[1]) + (altoEnDmRotacion)).ToString()));
                                            }
                                            else
                                                campo.AppendChild(crearNodo(doc, vAnclaY, xLeftTop[1].ToString()));
                                        }
                                        else
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(obj.PositionY) + (altoEnDmRotacion)).ToString()));
                                        }
                                    }
                                    else
                                    {
                                        anchmultilinea = dAnclaLeftBottom.ToString();
                                        if (xLeftTop[1] != -1)
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                anclmultilinea = (Convert.ToDecimal(xLeftTop[1]) + (altoEnDmRotacion)).ToString();
                                            }
                                            else
                                                anclmultilinea = xLeftTop[1].ToString();
                                        }
                                        else
                                        {
                                            anclmultilinea = (MilimetersToPoints180(obj.PositionY) + (altoEnDmRotacion)).ToString();
                                        }
                                    }
                                    break;
                            }

                            // For a formatted barcode, each anchor node gets getXYSegunAncla's
                            // value first and the stored rotation-specific text second, through
                            // the four-argument crearNodo. If the rotation matched no case, the
                            // stored texts are still empty.
                            if (bCodigo1DConFormateo)
                            {
                                double[] anclasTextosMultilineaCon1DconFormateo = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                campo.AppendChild(crearNodo(doc, vAnclaX, anclasTextosMultilineaCon1DconFormateo[0].ToString(), anchmultilinea));
                                campo.AppendChild(crearNodo(doc, vAnclaY, anclasTextosMultilineaCon1DconFormateo[1].ToString(), anclmultilinea));
                            }
                        }

                    }
                    else //Resto de objetos son: imágenes, líneas, rectangulos, círculos...
                    {
                        // Images use the per-rotation layout of crop-aware single-line text.
                        // Non-V2 machines take the anchor from the bitmap-size helper, V2 machines
                        // from getXYSegunAncla, and the -1 marker falls back to PositionY. Only
                        // the Rotate_180 and Rotate_270 Y differs between machine kinds.
                        if (obj is ImageAplink)
                        {
                            str = "region de imagenes";
                            switch (obj.Rotation)
                            {
                                case RotationAngle.Rotate_0:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "1"));
                                    // posiciones X e Y de las etiquetas
                                    double[] arrImagen = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        arrImagen = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // A missing collection bitmap for intIdOrden throws
                                            // inside this try and lands in the catch below. That
                                            // catch gives the converted, crop-adjusted X and the
                                            // -1 marker, as in the text branch.
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                arrImagen = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX), obj.Alignment, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Height, obj);
                                            }
                                            else
                                            {
                                                arrImagen = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                            }
                                        }
                                        catch
                                        {
                                            arrImagen[0] = MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX);
                                            arrImagen[1] = -1;
                                        }
                                    }
                                    double dAnclaImagenLeftTop = arrImagen[0];
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaImagenLeftTop.ToString())); //Es la posición X de Objeto son recortes ni márgenes datamatrix ni márgenes rotación
                                    // posiciones Y de las etiquetas cuando se imprime  
                                    if (arrImagen[1] != -1)
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, arrImagen[1].ToString()));
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(obj.PositionY - obj.recortarBitmapY).ToString()));
                                    }
                                    break;
                                case RotationAngle.Rotate_90:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "2"));
                                    // posiciones X e Y de las etiquetas
                                    double[] arrImagenRightTop = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        arrImagenRightTop = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                // This is the same X composition as the Rotate_90
                                                // text case: PositionX plus crop offset plus rotated
                                                // width, unconverted.
                                                arrImagenRightTop = getXYSegunAnclaMaquinaNegra(obj.PositionX + obj.recortarBitmapX + Convert.ToDouble(anchoEnDmRotacion), obj.Alignment, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Height, obj);
                                            }
                                            else
                                            {
                                                arrImagenRightTop = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                            }
                                        }
                                        catch
                                        {
                                            arrImagenRightTop[0] = obj.PositionX;
                                            arrImagenRightTop[1] = -1;
                                        }
                                    }
                                    double dAnclaImagenRightTop = arrImagenRightTop[0];
                                    //Ancla X del campo(VAnla y VAnclaX)
                                    campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaImagenRightTop.ToString()));
                                    // posiciones Y de las etiquetas cuando se imprime  
                                    if (arrImagenRightTop[1] != -1)
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, arrImagenRightTop[1].ToString()));
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(obj.PositionY - obj.recortarBitmapY).ToString()));
                                    }
                                    break;
                                case RotationAngle.Rotate_180:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "3"));
                                    // posiciones X e Y de las etiquetas
                                    double[] arrImagenRigthBottom = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        arrImagenRigthBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                arrImagenRigthBottom = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(obj.PositionX) + Convert.ToDouble(anchoEnDmRotacion), obj.Alignment, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Height, obj);
                                            }
                                            else
                                            {
                                                arrImagenRigthBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                            }
                                        }
                                        catch
                                        {
                                            arrImagenRigthBottom[0] = obj.PositionX;
                                            arrImagenRigthBottom[1] = -1;
                                        }
                                    }
                                    double dAnclaRigthBottomRotate_180 = arrImagenRigthBottom[0];
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaRigthBottomRotate_180.ToString()));
                                    // posiciones Y de las etiquetas cuando se imprime
                                    if (arrImagenRigthBottom[1] != -1)
                                    {
                                        // For images at Rotate_180, only non-V2 machines add three
                                        // times objectHeight. V2 machines keep the helper's Y, and
                                        // the fallback adds the amount on both.
                                        if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, (arrImagenRigthBottom[1] + (obj.objectHeight * 2) + obj.objectHeight).ToString()));
                                        }
                                        else
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, arrImagenRigthBottom[1].ToString()));
                                        }
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(obj.PositionY) + (obj.objectHeight * 2) + obj.objectHeight).ToString()));
                                    }
                                    break;
                                case RotationAngle.Rotate_270:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "4"));
                                    // posiciones X e Y de las etiquetas
                                    double[] arrImagenLeftBottom = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        arrImagenLeftBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                arrImagenLeftBottom = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX), obj.Alignment, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Height, obj);
                                            }
                                            else
                                            {
                                                arrImagenLeftBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                            }
                                        }
                                        catch
                                        {
                                            arrImagenLeftBottom[0] = MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX);
                                            arrImagenLeftBottom[1] = -1;
                                        }
                                    }
                                    double dAnclaImagenLeftBottom = arrImagenLeftBottom[0];
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaImagenLeftBottom.ToString()));
                                    // posiciones Y de las etiquetas cuando se imprime  
                                    if (arrImagenLeftBottom[1] != -1)
                                    {
                                        // For images at Rotate_270, only non-V2 machines add
                                        // altoEnDmRotacion, using decimal arithmetic. V2 machines
                                        // write the helper's Y unchanged.
                                        if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, (Convert.ToDecimal(arrImagenLeftBottom[1]) + (altoEnDmRotacion)).ToString()));
                                        }
                                        else
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, arrImagenLeftBottom[1].ToString()));
                                        }
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(obj.PositionY) + (altoEnDmRotacion)).ToString()));
                                    }
                                    break;
                            }
                        }
                        else if (obj is TextObject && ((TextObject)obj).Multilinea)
                        {
                            // Multiline text repeats the image layout case by case: the same
                            // bitmap-size anchor on non-V2 machines, the same helper anchor on V2
                            // machines, and the same -1 fallbacks.
                            str = "Solo multilinea";
                            switch (obj.Rotation)
                            {
                                case RotationAngle.Rotate_0:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "1"));
                                    // posiciones X e Y de las etiquetas
                                    double[] xMultilinea = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        xMultilinea = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // As with images, the bitmap for intIdOrden must exist
                                            // in ctrl's collection on non-V2 machines. Otherwise
                                            // the catch supplies the converted, crop-adjusted X
                                            // and the -1 marker.
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                xMultilinea = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX), obj.Alignment, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Height, obj);
                                            }
                                            else
                                            {
                                                xMultilinea = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                            }
                                        }
                                        catch
                                        {
                                            xMultilinea[0] = MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX);
                                            xMultilinea[1] = -1;
                                        }
                                    }
                                    double danchoMultilinea = xMultilinea[0];
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, danchoMultilinea.ToString()));
                                    // At Rotate_0 the fallback Y of multiline text uses the crop
                                    // offset, as for single-line text. Rotate_180 and Rotate_270
                                    // ignore it.
                                    if (xMultilinea[1] != -1)
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, xMultilinea[1].ToString()));
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(obj.PositionY - obj.recortarBitmapY).ToString()));
                                    }
                                    break;
                                case RotationAngle.Rotate_90:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "2"));
                                    // posiciones X e Y de las etiquetas
                                    double[] multilineaRotate_90 = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        multilineaRotate_90 = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                // This is the same unconverted X sum as the other
                                                // Rotate_90 cases: PositionX, the crop offset and
                                                // the rounded rotated width.
                                                multilineaRotate_90 = getXYSegunAnclaMaquinaNegra(obj.PositionX + obj.recortarBitmapX + Convert.ToDouble(anchoEnDmRotacion), obj.Alignment, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Height, obj);
                                            }
                                            else
                                            {
                                                multilineaRotate_90 = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                            }
                                        }
                                        catch
                                        {
                                            multilineaRotate_90[0] = obj.PositionX;
                                            multilineaRotate_90[1] = -1;
                                        }
                                    }
                                    double danchoMultilineaRotate_90 = multilineaRotate_90[0];
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, danchoMultilineaRotate_90.ToString()));
                                    if (multilineaRotate_90[1] != -1)
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, multilineaRotate_90[1].ToString()));
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(obj.PositionY - obj.recortarBitmapY).ToString()));
                                    }
                                    break;
                                case RotationAngle.Rotate_180:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "3"));
                                    // posiciones X e Y de las etiquetas
                                    double[] multieneaRotate_180 = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        multieneaRotate_180 = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                multieneaRotate_180 = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(obj.PositionX) + Convert.ToDouble(anchoEnDmRotacion), obj.Alignment, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Height, obj);
                                            }
                                            else
                                            {
                                                multieneaRotate_180 = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                            }
                                        }
                                        catch
                                        {
                                            multieneaRotate_180[0] = obj.PositionX;
                                            multieneaRotate_180[1] = -1;
                                        }
                                    }
                                    double danchoMultilineaRotate_180 = multieneaRotate_180[0];
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, danchoMultilineaRotate_180.ToString()));
                                    // posiciones Y de las etiquetas cuando se imprime
                                    if (multieneaRotate_180[1] != -1)
                                    {
                                        // For multiline text at Rotate_180, non-V2 machines add
                                        // three times objectHeight and V2 machines write the
                                        // helper's Y as returned.
                                        if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, (multieneaRotate_180[1] + (obj.objectHeight * 2) + obj.objectHeight).ToString()));
                                        }
                                        else
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, multieneaRotate_180[1].ToString()));
                                        }
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(obj.PositionY) + (obj.objectHeight * 2)+ obj.objectHeight).ToString()));
                                    }
                                    break;
                                case RotationAngle.Rotate_270:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "4"));

                                    // posiciones X e Y de las etiquetas
                                    double[] multilineaRotate_270 = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        multilineaRotate_270 = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                            {
                                                multilineaRotate_270 = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX), obj.Alignment, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(obj.intIdOrden).Height, obj);
                                            }
                                            else
                                            {
                                                multilineaRotate_270 = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                            }
                                        }
                                        catch
                                        {
                                            multilineaRotate_270[0] = MilimetersToPoints180(obj.PositionX - obj.recortarBitmapX);
                                            multilineaRotate_270[1] = -1;
                                        }
                                    }
                                    double danchoMultilineaRotate_270 = multilineaRotate_270[0];
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, danchoMultilineaRotate_270.ToString()));
                                    // posiciones Y de las etiquetas cuando se imprime  
                                    if (multilineaRotate_270[1] != -1)
                                    {
                                        // For multiline text at Rotate_270, non-V2 machines add
                                        // altoEnDmRotacion in decimal, and V2 machines write the
                                        // helper's Y unchanged.
                                        if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, (Convert.ToDecimal(multilineaRotate_270[1]) + (altoEnDmRotacion)).ToString()));
                                        }
                                        else
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, multilineaRotate_270[1].ToString()));
                                        }
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(obj.PositionY) + (altoEnDmRotacion)).ToString()));
                                    }
                                    break;
                            }
                        }
                        else //Todo lo que no son: imágenes ni textos multilinea
                        {
                            // Objects that are neither single-line text, images nor multiline text
                            // take this branch. Every case tries only getXYSegunAncla, with no
                            // machine-specific helper.
                            str = "ejecución normal de la rotación";
                            switch (obj.Rotation)
                            {
                                case RotationAngle.Rotate_0:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "1"));
                                    // posiciones X e Y de las etiquetas
                                    double[] xLeftTop = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        xLeftTop = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // A helper failure gives X as PositionX as stored and
                                            // the -1 marker for Y, which then falls back to the
                                            // converted PositionY.
                                            xLeftTop = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                        }
                                        catch
                                        {
                                            xLeftTop[0] = obj.PositionX;
                                            xLeftTop[1] = -1;
                                        }
                                    }
                                    double dAnclaLeftTop = xLeftTop[0];
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaLeftTop.ToString()));
                                    // posiciones Y de las etiquetas cuando se imprime  
                                    if (xLeftTop[1] != -1) campo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(xLeftTop[1]).ToString()));
                                    else campo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(obj.PositionY).ToString()));
                                    break;
                                case RotationAngle.Rotate_90:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "2"));
                                    // posiciones X e Y de las etiquetas
                                    double[] xLeftBottom = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        xLeftBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            xLeftBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                        }
                                        catch
                                        {
                                            xLeftBottom[0] = obj.PositionX;
                                            xLeftBottom[1] = -1;
                                        }
                                    }
                                    double dAnclaRightTop = xLeftBottom[0];
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaRightTop.ToString()));
                                    // posiciones Y de las etiquetas cuando se imprime  
                                    if (xLeftBottom[1] != -1) campo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(xLeftBottom[1]).ToString()));
                                    else campo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(obj.PositionY).ToString()));
                                    break;
                                case RotationAngle.Rotate_180:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "3"));
                                    // posiciones X e Y de las etiquetas
                                    double[] xRightBottom = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        xRightBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            xRightBottom = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj); //No hay que compensar nada en los cálculos del punto de anclaje
                                        }
                                        catch
                                        {
                                            xRightBottom[0] = obj.PositionX;
                                            xRightBottom[1] = -1;
                                        }
                                    }
                                    double dAnclaRigthBottom = xRightBottom[0];
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaRigthBottom.ToString()));
                                    // posiciones Y de las etiquetas cuando se imprime  
                                    if (xRightBottom[1] != -1)
                                    {
                                        // At Rotate_180, non-V2 machines convert the helper's Y
                                        // and add three times objectHeight, while V2 machines
                                        // write the helper's Y unconverted.
                                        if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(xRightBottom[1]) + (obj.objectHeight * 2) + obj.objectHeight).ToString()));
                                        }
                                        else
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, xRightBottom[1].ToString()));
                                        }
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(obj.PositionY) + (obj.objectHeight * 2)+ obj.objectHeight).ToString()));
                                    }
                                    break;
                                case RotationAngle.Rotate_270:
                                    campo.AppendChild(crearNodo(doc, "DIRECCION", "4"));
                                    // posiciones X e Y de las etiquetas
                                    double[] xLeftTopRotate_270 = new double[2];
                                    if (obj.imagenConObjetosFijos)
                                    {
                                        Image.FromFile(((ImageAplink)obj).Path).Dispose();
                                        xLeftTopRotate_270 = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                    }
                                    else
                                    {
                                        try
                                        {
                                            xLeftTopRotate_270 = getXYSegunAncla(obj.PositionX, obj.PositionY, obj.Alignment, obj.WidthBitmapRecortado, obj.HeightBitmapRecortado, obj);
                                        }
                                        catch
                                        {
                                            xLeftTopRotate_270[0] = obj.PositionX;
                                            xLeftTopRotate_270[1] = -1;
                                        }
                                    }
                                    double dAnclaLeftBottom = xLeftTopRotate_270[0];
                                    //Ancla X del campo
                                    campo.AppendChild(crearNodo(doc, vAnclaX, dAnclaLeftBottom.ToString()));
                                    // posiciones Y de las etiquetas cuando se imprime  
                                    if (xLeftTopRotate_270[1] != -1)
                                    {
                                        // At Rotate_270, non-V2 machines convert the helper's Y
                                        // and add the rounded altoEnDmRotacion, while V2 machines
                                        // write the helper's Y as returned.
                                        if (ctrl.getMaquinaNuevaV2(modeloMaquina) == false)
                                        {
                                            campo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(xLeftTopRotate_270[1]) + (altoEnDmRotacion)).ToString()));
                                        }
                                        else
                                            campo.AppendChild(crearNodo(doc, vAnclaY, xLeftTopRotate_270[1].ToString()));
                                    }
                                    else
                                    {
                                        campo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(obj.PositionY) + (altoEnDmRotacion)).ToString()));
                                    }
                                    break;
                            }
                        }
                    }

                    //Añadimos los marcos anclas autorelleno etc...
                    if ((obj is TextObject))
                    {
                        // Text objects report width and height divided by 14. Both values are
                        // integral, since they are assigned to a long above without a cast, so the
                        // division truncates: 150 / 14 gives 10.
                        str = "ejecución width object y height object es text object";
                        campo.AppendChild(crearNodo(doc, WIDTHOBJECT, (obj.objectWidth / 14).ToString()));
                        campo.AppendChild(crearNodo(doc, HEIGHTOBJECT, (obj.objectHeight / 14).ToString()));
                    }
                    else
                    {
                        // Every object that is not a TextObject reports objectWidth and
                        // objectHeight unscaled.
                        str = "ejecución width object y height object pero no es texto";
                        campo.AppendChild(crearNodo(doc, WIDTHOBJECT, (obj.objectWidth).ToString()));
                        campo.AppendChild(crearNodo(doc, HEIGHTOBJECT, (obj.objectHeight).ToString()));
                    }

                    // fontStyle only feeds the Font built and disposed further down. The nodes
                    // written carry the style flags as strings.
                    FontStyle fontStyle = FontStyle.Regular;
                    if ((obj is TextObject))
                    {
                        //Negrita
                        if (!((TextObject)obj).enviarComoImagenFija)
                        {
                            str = "enviar como imagen fija es igual a false 1";
                            str = "enviar como imagen fija es igual a false 2";
                            // A null fuente is written as Arial, the same default used for the
                            // font name when the font file is looked up below.
                            if ((obj as TextObject).fuente != null)
                            {
                                campo.AppendChild(crearNodo(doc, Fuente, (obj as TextObject).fuente.ToString()));
                            }
                            else
                            {
                                campo.AppendChild(crearNodo(doc, Fuente, "Arial"));
                            }
                            str = "enviar como imagen fija es igual a false 3";
                            campo.AppendChild(crearNodo(doc, Tamaño, (obj as TextObject).tamano.ToString()));
                            str = "enviar como imagen fija es igual a false 4";
                            fontStyle = FontStyle.Regular;
                            // A bold flag that matches yes in any case is set to Yes on the
                            // object. Any other value, including null, is written as stored.
                            if ((obj as TextObject).negrita != null && (obj as TextObject).negrita.ToLower().Equals("yes"))
                            {
                                str = "enviar como imagen fija es igual a false 5";
                                (obj as TextObject).negrita = "Yes";
                                str = "enviar como imagen fija es igual a false 6";
                                fontStyle = FontStyle.Bold;
                            }
                            str = "enviar como imagen fija es igual a false 7";
                            campo.AppendChild(crearNodo(doc, Negrita, (obj as TextObject).negrita));

                            // Italic and underline follow the same normalization as bold. Each
                            // matching flag sets fontStyle to its own style, so the last matching
                            // flag decides it.
                            if ((obj as TextObject).cursiva != null && (obj as TextObject).cursiva.ToLower().Equals("yes"))
                            {
                                str = "enviar como imagen fija es igual a false 8";
                                (obj as TextObject).cursiva = "Yes";
                                str = "enviar como imagen fija es igual a false 9";
                                fontStyle = FontStyle.Italic;
                            }
                            str = "enviar como imagen fija es igual a false 10";
                            campo.AppendChild(crearNodo(doc, Cursiva, (obj as TextObject).cursiva));

                            if ((obj as TextObject).subrayado != null && (obj as TextObject).subrayado.ToLower().Equals("yes"))
                            {
                                str = "enviar como imagen fija es igual a false 11";
                                (obj as TextObject).subrayado = "Yes";
                                str = "enviar como imagen fija es igual a false 12";
                                fontStyle = FontStyle.Underline;
                            }
                            str = "enviar como imagen fija es igual a false 13";
                            campo.AppendChild(crearNodo(doc, Subrayado, (obj as TextObject).subrayado));

                            str = "enviar como imagen fija es igual a false 14";
                            string nombreFont = string.Empty;
                            try
                            {
                                // fuente.ToString throws when fuente is null, and the catch turns
                                // that into Arial, so the font file lookup below always receives a
                                // name.
                                nombreFont = (obj as TextObject).fuente.ToString();
                            }
                            catch
                            {
                                nombreFont = "Arial";
                            }
                            str = "enviar como imagen fija es igual a false 15";
                            int size = Convert.ToInt32((obj as TextObject).tamano);
                            str = "enviar como imagen fija es igual a false 16";
                            Font fuente = new Font(nombreFont, size, fontStyle);
                            fuente.Dispose();
                            str = "enviar como imagen fija es igual a false 17";
                            // ctrl returns the font file for the resolved name, and it is written
                            // as Font_file.
                            string strFontFile = ctrl.GetFontFile(nombreFont);
                            str = "enviar como imagen fija es igual a false 18";
                            campo.AppendChild(crearNodo(doc, Font_file, strFontFile));
                            str = "enviar como imagen fija es igual a false 19";
                            // Inverso is written as stored, with no normalization.
                            campo.AppendChild(crearNodo(doc, Inverso, (obj as TextObject).inverso));
                            if (obj is TextObject)
                            {
                                str = "enviar como imagen fija es igual a false 2";
                                // Only the exact lowercase values left, center and right write an
                                // AlineacionTexto node. Any other spelling writes nothing.
                                if ((obj as TextObject).Multilinea_Alineacion != null)
                                {
                                    str = "enviar como imagen fija es igual a false 21";
                                    switch ((obj as TextObject).Multilinea_Alineacion)
                                    {
                                        case "left":
                                            campo.AppendChild(crearNodo(doc, AlineacionTexto, (obj as TextObject).Multilinea_Alineacion.ToString()));
                                            break;
                                        case "center":
                                            campo.AppendChild(crearNodo(doc, AlineacionTexto, (obj as TextObject).Multilinea_Alineacion.ToString()));
                                            break;
                                        case "right":
                                            campo.AppendChild(crearNodo(doc, AlineacionTexto, (obj as TextObject).Multilinea_Alineacion.ToString()));
                                            break;
                                    }
                                }
                            }
                            str = "enviar como imagen fija es igual a false 22";
                            // Non-barcode text writes its height and width ratios and then its
                            // text. Barcode text goes to the else branch, which strips quotes and
                            // handles the formatted-barcode case.
                            if (!(obj is iBarcodeObject))
                            {
                                str = "enviar como imagen fija es igual a false 23";
                                str = "enviar como imagen fija es igual a false 24";
                                campo.AppendChild(crearNodo(doc, RatioAlto, (obj as TextObject).tamanoAltura.ToString()));
                                str = "enviar como imagen fija es igual a false 26";
                                campo.AppendChild(crearNodo(doc, RatioAncho, (obj as TextObject).tamanoAnchura.ToString()));
                                // TextFormulaAplink writes no Texto node here. Its formula result
                                // is written near the end of the loop.
                                if (!(obj is TextFormulaAplink))
                                {
                                    str = "enviar como imagen fija es igual a false 28";
                                    if (obj is TextTurnoAplink)
                                    {
                                        str = "enviar como imagen fija es igual a false 29";
                                        // The shift text is recomputed from dicTurno on every save
                                        // and stored in NombreVariable before being written as
                                        // Texto.
                                        String textoTurno = CalculoFormulaSegunDiccionario(((TextTurnoAplink)obj).dicTurno);
                                        str = "enviar como imagen fija es igual a false 30";
                                        ((TextTurnoAplink)obj).NombreVariable = textoTurno;
                                        str = "enviar como imagen fija es igual a false 31";
                                        campo.AppendChild(crearNodo(doc, Texto, ((TextTurnoAplink)obj).NombreVariable));
                                    }
                                    else
                                    {
                                        str = "enviar como imagen fija es igual a false 32";
                                        // b tells whether the machine counts as V2. It is asked
                                        // with modeloMaquina when that string is not empty, and
                                        // without arguments otherwise. It gates the stored
                                        // multiline image path below.
                                        bool b = true;
                                        if (modeloMaquina != string.Empty)
                                        {
                                            str = "enviar como imagen fija es igual a false 33";
                                            b = ctrl.getMaquinaNuevaV2(modeloMaquina);
                                        }
                                        else
                                        {
                                            str = "enviar como imagen fija es igual a false 34";
                                            b = ctrl.getMaquinaNuevaV2();
                                        }
                                        //Si es un texto multilinea hacemos lo siguiente
                                        if (((TextObject)obj).Multilinea == true)
                                        {
                                            // On a non-V2 machine, multiline text is measured with
                                            // the object's font through TextRenderer, and the
                                            // measured size is handed with the object to
                                            // getTextoMultilinea.
                                            str = "enviar como imagen fija es igual a false 35";
                                            Font fuenteTextMulti = ctrl.TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, obj);
                                            if (ctrl.getMaquinaNuevaV2() == false)
                                            {
                                                str = "enviar como imagen fija es igual a false 36";
                                                Size tamano = TextRenderer.MeasureText(((TextObject)obj).text, fuenteTextMulti);
                                                str = "enviar como imagen fija es igual a false 37";
                                                this.ctrl.getTextoMultilinea((TextObject)obj, tamano);
                                            }
                                            // The marker sequence is replaced by CRLF only when
                                            // present, and the new text is stored on the object,
                                            // so it stays after the save.
                                            if (((TextObject)obj).text.Contains("-!$·~·~·$!-"))
                                            {
                                                str = "enviar como imagen fija es igual a false 38";
                                                ((TextObject)obj).text = ((TextObject)obj).text.Replace("-!$·~·~·$!-", "\r\n");
                                            }
                                        }
                                        //Comprobamos si lo que queremos imprimir es un texto multilinea y la maquina es mayor a la 98
                                        if ((((TextObject)obj).Imagen_Multilinea != null && ((TextObject)obj).Imagen_Multilinea != string.Empty) && b == true)
                                        {
                                            // A stored multiline image on a V2 machine is sent as
                                            // a graphic. Otherwise the text goes out as plain
                                            // Texto in the else branch.
                                            str = "enviar como imagen fija es igual a false 39";
                                            // The stored Base64 image is decoded, redrawn by
                                            // devolverBitmapDelMultilinea, copied at the same size
                                            // and dithered with Floyd-Steinberg before being saved
                                            // as a bitmap file.
                                            Bitmap imagenEnBinario = ctrl.Base64ABitmap(((TextObject)obj).Imagen_Multilinea);
                                            str = "enviar como imagen fija es igual a false 40";
                                            imagenEnBinario = ctrl.devolverBitmapDelMultilinea((TextObject)obj, Graphics.FromImage(imagenEnBinario));
                                            str = "enviar como imagen fija es igual a false 41";
                                            int widthResize = Convert.ToInt32(imagenEnBinario.Width);
                                            str = "enviar como imagen fija es igual a false 42";
                                            int heightResize = Convert.ToInt32(imagenEnBinario.Height);
                                            str = "enviar como imagen fija es igual a false 43";
                                            //Le aplicamos un algoritmo para pasar la imagen a bitmap
                                            Bitmap bmp = new Bitmap(imagenEnBinario, widthResize, heightResize);
                                            str = "enviar como imagen fija es igual a false 44";
                                            Bitmap imgFormatoAplink = BitmapConverter.ConvertBitmap(bmp, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                            str = "enviar como imagen fija es igual a false 45";
                                            // A missing path gets a timestamped bmp name in the
                                            // images directory. An existing path is reused, so the
                                            // save below overwrites the earlier file.
                                            if (((TextLiteralAplink)obj).enviarComoImagenFijaPath == null || ((TextLiteralAplink)obj).enviarComoImagenFijaPath == string.Empty)
                                            {
                                                str = "enviar como imagen fija es igual a false 46";
                                                ((TextLiteralAplink)obj).enviarComoImagenFijaPath = ((TextObject)obj).enviarComoImagenFijaPath;
                                                str = "enviar como imagen fija es igual a false 47";
                                                if (((TextLiteralAplink)obj).enviarComoImagenFijaPath == null || ((TextLiteralAplink)obj).enviarComoImagenFijaPath == string.Empty)
                                                {
                                                    str = "enviar como imagen fija es igual a false 48";
                                                    DateTime now = DateTime.Now;
                                                    str = "enviar como imagen fija es igual a false 49";
                                                    // The temporary name holds the date and the 24-hour
                                                    // clock, but two objects saved within the same
                                                    // millisecond get the same name. The save below
                                                    // writes over any file that already has it.
                                                    String nombreTemporal = now.ToString("ddMMyyyyHHmmssfff");
                                                    str = "enviar como imagen fija es igual a false 50";
                                                    ((TextLiteralAplink)obj).enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + nombreTemporal + ".bmp";
                                                }
                                            }
                                            str = "enviar como imagen fija es igual a false 51";
                                            //Liberamos memoria
                                            imagenEnBinario.Dispose();
                                            // The dithered image is saved to the chosen path, and
                                            // NombreGrafico then carries that same path.
                                            str = "enviar como imagen fija es igual a false 52";
                                            //Guardamos la imagen para luego pasarsela a las aplink en formato bitmap
                                            imgFormatoAplink.Save(((TextLiteralAplink)obj).enviarComoImagenFijaPath);
                                            str = "enviar como imagen fija es igual a false 53";
                                            //Pasamos la imagen a base64
                                            ctrl.ImagenABase64(imgFormatoAplink);
                                            if (b == true)
                                            {
                                                str = "enviar como imagen fija es igual a false 54";
                                                campo.AppendChild(crearNodo(doc, NombreGrafico, ((TextLiteralAplink)obj).enviarComoImagenFijaPath));
                                                str = "enviar como imagen fija es igual a false 55";
                                                campo.AppendChild(crearNodo(doc, datos_grafico, ((TextLiteralAplink)obj).Imagen_Multilinea));
                                            }
                                            else
                                            {
                                                str = "enviar como imagen fija es igual a false 56";
                                                campo.AppendChild(crearNodo(doc, NombreGrafico, ((TextLiteralAplink)obj).enviarComoImagenFijaPath));
                                                str = "enviar como imagen fija es igual a false 57";
                                                campo.AppendChild(crearNodo(doc, datos_grafico, ((TextLiteralAplink)obj).enviarComoImagenFijaPath));
                                            }
                                            str = "enviar como imagen fija es igual a false 58";
                                            //Liberamos memoria
                                            imagenEnBinario.Dispose();
                                            str = "enviar como imagen fija es igual a false 59";
                                            bmp.Dispose();
                                            str = "enviar como imagen fija es igual a false 60";
                                            imgFormatoAplink.Dispose();
                                            str = "enviar como imagen fija es igual a false 61";
                                            // After the image nodes the multiline text is still
                                            // written as Texto, with CRLF breaks if the marker was
                                            // replaced above.
                                            campo.AppendChild(crearNodo(doc, Texto, ((TextObject)obj).text));
                                            str = "enviar como imagen fija es igual a false 62";
                                        }
                                        else
                                        {
                                            // Without a stored multiline image, or on a non-V2
                                            // machine, the text is written as plain Texto.
                                            // Literals add NombreGrafico, and every text adds the
                                            // fixed Redimensionada and conversion values.
                                            campo.AppendChild(crearNodo(doc, Texto, ((TextObject)obj).text));
                                            str = "enviar como imagen fija es igual a false 63";
                                            if (obj is TextLiteralAplink)
                                            {
                                                str = "enviar como imagen fija es igual a false 64";
                                                campo.AppendChild(crearNodo(doc, NombreGrafico, ((TextLiteralAplink)obj).enviarComoImagenFijaPath));
                                            }
                                            str = "enviar como imagen fija es igual a false 65";
                                            campo.AppendChild(crearNodo(doc, Redimensionada, "true"));
                                            str = "enviar como imagen fija es igual a false 66";
                                            campo.AppendChild(crearNodo(doc, MetodoConversion, "FloydSteinberg"));
                                        }
                                    }
                                }
                            }
                            else
                            {
                                str = "enviar como imagen fija es igual a false 67";
                                // A barcode without text falls back to its FormulaName, which is
                                // also stored back as its text.
                                string strTextoCode = (obj as TextObject).text;
                                if (strTextoCode == null && obj is BarcodeFormulaAplink)
                                {
                                    str = "enviar como imagen fija es igual a false 68";
                                    strTextoCode = ((BarcodeFormulaAplink)obj).FormulaName;
                                    str = "enviar como imagen fija es igual a false 69";
                                    ((BarcodeFormulaAplink)obj).text = strTextoCode;
                                }

                                //Si es un codigo var
                                if ((obj as BarcodeFormulaAplink).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                                {
                                    // For fixed codes every double quote is removed before
                                    // writing. For example, "12345" in quotes becomes 12345.
                                    str = "enviar como imagen fija es igual a false 70";
                                    strTextoCode = strTextoCode.Replace("\"", "");
                                }
                                // With bCodigo1DConFormateo set, the code is not written as Texto
                                // here. It is kept in codigoVariableImagen and written later as
                                // the second value of the Texto and NombreVariable nodes.
                                if (bCodigo1DConFormateo == false)
                                {
                                    str = "enviar como imagen fija es igual a false 71";
                                    campo.AppendChild(crearNodo(doc, Texto, strTextoCode));
                                }
                                else
                                {
                                    str = "enviar como imagen fija es igual a false 72";
                                    codigoVariableImagen = strTextoCode;
                                }

                            }
                        }
                        else
                        {
                            str = "enviar como imagen fija es igual a true";
                            // A fixed-image literal without a path is rendered once by
                            // devolverBitmapDelMultilinea, which receives the Graphics of a 100 by
                            // 100 scratch canvas. The result is saved under a timestamped name,
                            // and the path is stored on the object, so later saves reuse that
                            // file.
                            if (((TextLiteralAplink)obj).enviarComoImagenFijaPath == null)
                            {
                                Bitmap bmpCanvas = new Bitmap(100, 100);
                                Graphics gCanvas = Graphics.FromImage(bmpCanvas);
                                Bitmap bmp = ctrl.devolverBitmapDelMultilinea((TextLiteralAplink)obj, gCanvas);
                                DateTime now = DateTime.Now;
                                String nombreTemporal = now.ToString("ddMMyyyyHHmmssfff");
                                bmp.Save("C:/BRIRITOR/IMAGES/" + nombreTemporal + ".bmp");
                                bmp.Dispose();
                                gCanvas.Dispose();
                                bmpCanvas.Dispose();
                                ((TextLiteralAplink)obj).enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + nombreTemporal + ".bmp";
                            }

                            // The image is reloaded from the stored path and converted without
                            // dithering, and the bitmap returned by VaryQualityLevel is set to 600
                            // dpi.
                            Bitmap imagenConRotacion = new Bitmap(((TextLiteralAplink)obj).enviarComoImagenFijaPath);
                            string filenameResizada = Path.GetFileName(((TextLiteralAplink)obj).enviarComoImagenFijaPath);
                            Bitmap imgFormatoAplink = BitmapConverter.ConvertBitmap(imagenConRotacion, BitmapConverter.ConversionAlgorithm.None);
                            BitmapConverter.VaryQualityLevel(imgFormatoAplink).SetResolution(600, 600);
                            // A Bitmap built from a file keeps that file locked until it is
                            // disposed, and imagenConRotacion is still open here, so saving to the
                            // same path can throw. The catch then saves under a new timestamped
                            // name and updates the object's path.
                            try
                            {
                                imgFormatoAplink.Save(((TextLiteralAplink)obj).enviarComoImagenFijaPath, ImageFormat.Bmp);
                            }
                            catch
                            {
                                DateTime now = DateTime.Now;
                                filenameResizada = now.ToString("ddMMyyyyHHmmssfff");
                                ((TextLiteralAplink)obj).enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + filenameResizada + ".bmp";
                                imgFormatoAplink.Save(((TextLiteralAplink)obj).enviarComoImagenFijaPath, ImageFormat.Bmp);
                            }
                            // For fixed-image literals, Texto carries the image path rather than
                            // the text, and NombreVariable carries Name.
                            campo.AppendChild(crearNodo(doc, NombreGrafico, ((TextLiteralAplink)obj).enviarComoImagenFijaPath));
                            campo.AppendChild(crearNodo(doc, Texto, ((TextLiteralAplink)obj).enviarComoImagenFijaPath));
                            campo.AppendChild(crearNodo(doc, NombreVariable, obj.Name));
                            campo.AppendChild(crearNodo(doc, Redimensionada, "true"));
                            campo.AppendChild(crearNodo(doc, MetodoConversion, "FloydSteinberg"));
                            imagenConRotacion.Dispose();
                            imgFormatoAplink.Dispose();

                        }
                        // These two nodes are written for every TextObject after either branch.
                        // Text not sent as a fixed image therefore carries a second Fuente node
                        // after the one written above.
                        campo.AppendChild(crearNodo(doc, FuenteTipoGrafico, ((TextObject)obj).fuenteTipoGrafico.ToString()));
                        try
                        {
                            campo.AppendChild(crearNodo(doc, Fuente, (obj as TextObject).fuente.ToString()));
                        }
                        catch
                        {
                            campo.AppendChild(crearNodo(doc, Fuente, "Arial"));
                        }
                    }
                    // Literal text not sent as a fixed image also writes its variable name, when
                    // set, and its multiline settings. TextOrigen is written only when it is
                    // neither null nor empty.
                    if (obj is iLiteralObject && (!(obj as TextLiteralAplink).enviarComoImagenFija))
                    {
                        if ((obj as TextLiteralAplink).Name != null)
                        {
                            campo.AppendChild(crearNodo(doc, NombreVariable, (obj as TextLiteralAplink).Name.ToString()));
                        }
                        campo.AppendChild(crearNodo(doc, Multilinea, (obj as TextLiteralAplink).Multilinea.ToString()));
                        campo.AppendChild(crearNodo(doc, Multilinea_AutoSize, (obj as TextLiteralAplink).Multilinea_AutoSize.ToString()));
                        campo.AppendChild(crearNodo(doc, Multilinea_Alto, (obj as TextLiteralAplink).Multilinea_Alto.ToString()));
                        campo.AppendChild(crearNodo(doc, Multilinea_Ancho, ((TextLiteralAplink)obj).Multilinea_Ancho + 10 + ""));
                        if ((obj as TextLiteralAplink).TextOrigen != null && (obj as TextLiteralAplink).TextOrigen != string.Empty)
                        {
                            campo.AppendChild(crearNodo(doc, Multilinea_Origen, ((obj as TextLiteralAplink).TextOrigen.ToString())));
                        }
                    }
                    // Barcodes write their symbology, TIJ settings and options. Each step updates
                    // str, so the error log names the property that failed.
                    if (obj is iBarcodeObject)
                    {
                        str = "Entro en el barcode object es un ibarcodeObject";
                        //Depende del rotación hacemos una cosa u otra - Se hace el ajuste para códigos de barra en 1D para que al leerlo sea correcto.
                        if (ctrl.getMaquinaNuevaV2() && obj.Rotation == RotationAngle.Rotate_0)
                        {
                            // On V2 machines at Rotate_0, the field, whose anchor nodes are
                            // already written, goes through ajustarAnclaPosicionBarcodeSalida. The
                            // returned node replaces campo, so every node below is appended to
                            // that returned node.
                            str = "Entro en el método ajustarAnclaPosicionBarcodeSalida(...)";
                            campo = ajustarAnclaPosicionBarcodeSalida(campo);
                        }
                        iBarcodeObject tempBarcodeObject = (iBarcodeObject)obj;
                        str = "Error propiedad barcode 1";
                        // Both symbology forms are written, one from SymbologyToString and one
                        // from SymbologyTIJ. The TIJ width, height, rotate, box, hrt and mode
                        // values follow as stored.
                        campo.AppendChild(crearNodo(doc, BarcodeSymbology, SymbologyToString(tempBarcodeObject)));
                        str = "Error propiedad barcode 2";
                        campo.AppendChild(crearNodo(doc, BarcodeSymbologyTIJ, tempBarcodeObject.SymbologyTIJ));
                        str = "Error propiedad barcode 3";
                        campo.AppendChild(crearNodo(doc, BarcodeType, tempBarcodeObject.tipoDeCodigoVariableOFijo.ToString()));
                        str = "Error propiedad barcode 4";
                        campo.AppendChild(crearNodo(doc, BarcodeBarWidth, (tempBarcodeObject.BarWidth).ToString()));
                        str = "Error propiedad barcode 5";
                        campo.AppendChild(crearNodo(doc, BarcodeWidthTIJ, (tempBarcodeObject.barWidthTIJ).ToString()));
                        str = "Error propiedad barcode 6";
                        campo.AppendChild(crearNodo(doc, BarcodeBarHeight, (tempBarcodeObject.BarHeight).ToString()));
                        str = "Error propiedad barcode 7";
                        campo.AppendChild(crearNodo(doc, BarcodeHeightTIJ, (tempBarcodeObject.barHeightTIJ).ToString()));
                        str = "Error propiedad barcode 8";
                        campo.AppendChild(crearNodo(doc, BarcodeRotateTIJ, (tempBarcodeObject.pValorRotateTIJ).ToString()));
                        str = "Error propiedad barcode 9";
                        campo.AppendChild(crearNodo(doc, BarcodeBoxTIJ, (tempBarcodeObject.pValorBoxTIJ).ToString()));
                        str = "Error propiedad barcode 10";
                        campo.AppendChild(crearNodo(doc, BarcodeHrtTIJ, (tempBarcodeObject.pValorHrtTIJ).ToString()));
                        str = "Error propiedad barcode 11";
                        campo.AppendChild(crearNodo(doc, BarcodeModeTIJ, (tempBarcodeObject.pValorModeTIJ).ToString()));
                        str = "Error propiedad barcode 12";
                        // The scale passes through CambiarElSeparadorDeDecimalesPorElCulture
                        // rather than plain ToString, so ctrl decides its decimal separator.
                        campo.AppendChild(crearNodo(doc, BarcodeScaleTIJ, ctrl.CambiarElSeparadorDeDecimalesPorElCulture(tempBarcodeObject.scaleTIJ.ToString())));
                        str = "Error propiedad barcode 13";
                        campo.AppendChild(crearNodo(doc, tijVerTextoBarcode, tempBarcodeObject.verTextoBarcodeTIJ.ToString()));
                        str = "Error propiedad barcode 14";
                        campo.AppendChild(crearNodo(doc, tijLetraGrande, tempBarcodeObject.letraGrandeTIJ.ToString()));
                        // V2 machines get the bar width adjustment as stored. Other machines get
                        // it negated and divided by BarWidth.
                        if (ctrl.getMaquinaNuevaV2())
                        {
                            str = "Error propiedad barcode 15";
                            campo.AppendChild(crearNodo(doc, BarcodeBarAdjust, tempBarcodeObject.BarWidthAdjust.ToString()));
                        }
                        else
                        {
                            str = "Error propiedad barcode 16";
                            campo.AppendChild(crearNodo(doc, BarcodeBarAdjust, (-tempBarcodeObject.BarWidthAdjust / tempBarcodeObject.BarWidth).ToString()));
                        }
                        str = "Error propiedad barcode 17";
                        campo.AppendChild(crearNodo(doc, BarcodeBearerBarStyle, tempBarcodeObject.BearerBarStyle.ToString()));
                        str = "Error propiedad barcode 18";
                        campo.AppendChild(crearNodo(doc, BarcodeBearerBarWidth, (tempBarcodeObject.BearerBarWidth).ToString()));
                        str = "Error propiedad barcode 19";
                        // AddCheckDigit is written as Yes or No.
                        campo.AppendChild(crearNodo(doc, BarcodeCheckDigit, (tempBarcodeObject.AddCheckDigit ? "Yes" : "No")));
                        str = "Error propiedad barcode 20";
                        campo.AppendChild(crearNodo(doc, BarcodeQuietZone, Convert.ToInt16(tempBarcodeObject.QuietZone).ToString()));
                        str = "Error propiedad barcode 21";
                        campo.AppendChild(crearNodo(doc, BarcodeRatio, (tempBarcodeObject.Ratio).ToString()));
                        // For EAN13_RK, supplement, supplement code and ISBN text are written only
                        // when they are not null. The light margin indicator is always written for
                        // that symbology.
                        if (tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.EAN13_RK)
                        {
                            str = "Error propiedad barcode 22";
                            if (tempBarcodeObject.Supplement != null)
                            {
                                str = "Error propiedad barcode 23";
                                campo.AppendChild(crearNodo(doc, BarcodeISBNSupplement, tempBarcodeObject.Supplement.ToString()));
                            }
                            if (tempBarcodeObject.SupplementCode != null)
                            {
                                str = "Error propiedad barcode 24";
                                campo.AppendChild(crearNodo(doc, BarcodeISBNSupplementCode, tempBarcodeObject.SupplementCode.ToString()));
                            }
                            if (tempBarcodeObject.TextISBN != null)
                            {
                                str = "Error propiedad barcode 25";
                                campo.AppendChild(crearNodo(doc, BarcodeISBNText, tempBarcodeObject.TextISBN.ToString()));
                            }
                            str = "Error propiedad barcode 26";
                            campo.AppendChild(crearNodo(doc, BarcodeISBNMargin, tempBarcodeObject.DisplayLightMarginIndicator.ToString()));
                        }

                        // A datamatrix format other than AUTO, compared without regard to case, is
                        // split on lowercase x, so 16x48 gives rows 16 and cols 48. Any other
                        // number of parts writes neither node, and an uppercase X leaves a single
                        // part.
                        if (tempBarcodeObject.formatDatamatrix != null && !tempBarcodeObject.formatDatamatrix.ToString().ToUpper().Equals("AUTO"))
                        {
                            str = "Error propiedad barcode 27";
                            string[] aux = tempBarcodeObject.formatDatamatrix.Split('x');
                            if (aux.Length == 2)
                            {
                                str = "Error propiedad barcode 28";
                                campo.AppendChild(crearNodo(doc, "CODE2D_ROWS", aux[0].ToString()));
                                str = "Error propiedad barcode 29";
                                campo.AppendChild(crearNodo(doc, "CODE2D_COLS", aux[1].ToString()));
                            }
                        }

                        // NombreBarcode is written only when the object has a Name.
                        if (((BaseObject)tempBarcodeObject).Name != null)
                        {
                            str = "Error propiedad barcode 30";
                            campo.AppendChild(crearNodo(doc, NombreBarcode, ((BaseObject)tempBarcodeObject).Name.ToString()));
                        }
                        str = "Error propiedad barcode 31";
                        // NoVisible, Debajo and Arriba map to 0, 1 and 2. Any other position
                        // writes no readable-position node.
                        switch (tempBarcodeObject.posicionDelCodigo)
                        {
                            case PosicionDelCodigo.NoVisible:
                                campo.AppendChild(crearNodo(doc, BarcodeReadablePosition, "0"));
                                break;
                            case PosicionDelCodigo.Debajo:
                                campo.AppendChild(crearNodo(doc, BarcodeReadablePosition, "1"));
                                break;
                            case PosicionDelCodigo.Arriba:
                                campo.AppendChild(crearNodo(doc, BarcodeReadablePosition, "2"));
                                break;
                        }

                        // Code page, 2D encoding and QR error level are written for GS1DataMatrix,
                        // DataMatrix and QRCode alike. The module size then comes from the
                        // property that matches the symbology.
                        if ((tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix) || (tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix) || (tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode))
                        {
                            str = "Error propiedad barcode 32";
                            campo.AppendChild(crearNodo(doc, BarcodeCodePage, tempBarcodeObject.CodePage));
                            str = "Error propiedad barcode 33";
                            campo.AppendChild(crearNodo(doc, Barcode2DEncoding, tempBarcodeObject.DataMatrixEncoding.ToString()));
                            str = "Error propiedad barcode 34";
                            campo.AppendChild(crearNodo(doc, Barcode2DErrorLevel, tempBarcodeObject.QRErrorLevel.ToString()));

                            str = "Error propiedad barcode 35";
                            if ((tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix) || (tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix))
                            {
                                str = "Error propiedad barcode 36";
                                campo.AppendChild(crearNodo(doc, Barcode2DModule, tempBarcodeObject.DataMatrixModuleSize.ToString()));  //En APLINK se llama Barcode2DModule
                            }
                            else if (tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode)
                            {
                                str = "Error propiedad barcode 37";
                                campo.AppendChild(crearNodo(doc, Barcode2DModule, tempBarcodeObject.QRModuleSize.ToString())); //En APLINK se llama Barcode2DModule
                            }
                            else if (tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.AztecCode)
                            {
                                str = "Error propiedad barcode 38";
                                campo.AppendChild(crearNodo(doc, Barcode2DModule, tempBarcodeObject.AztecCodeModuleSize.ToString())); //En APLINK se llama Barcode2DModule
                            }
                        }

                        // Segments per row are written only for GS1DataBarStacked.
                        if (tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarStacked)
                        {
                            str = "Error propiedad barcode 39";
                            campo.AppendChild(crearNodo(doc, v2Segments_Per_Row, tempBarcodeObject.pSegPerRow.ToString()));
                        }
                        str = "Error propiedad barcode 40";
                        // WizardGS1 is always written as True or False. The GS1 dictionaries
                        // follow only when it is true.
                        campo.AppendChild(crearNodo(doc, v2WizardGS1, tempBarcodeObject.WizardGS1.ToString()));

                        // Nuevos campos para GS1 WIZARD
                        if (tempBarcodeObject.WizardGS1 == true)
                        {
                            // The master pairs are joined into one string with middle dots. Keys
                            // (01) and (10) with values 123 and L5 give (01)·123·(10)·L5. A null
                            // or empty value whose key is also in diccodigoObjetosGS1 is first
                            // filled from the object that ctrl.getVariableObject returns for that
                            // key.
                            string diccionarioMaster = string.Empty;
                            if (((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1 != null)
                            {
                                // The loop walks a copy of the pairs, so it can write resolved
                                // values back into diccodigoMasterGS1 without disturbing the
                                // enumeration.
                                foreach (KeyValuePair<string, string> pairDGS1 in new List<KeyValuePair<string, string>>(((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1))
                                {
                                    if (pairDGS1.Value == null || pairDGS1.Value == string.Empty)
                                    {
                                        if (((BarcodeFormulaAplink)tempBarcodeObject).diccodigoObjetosGS1.ContainsKey(pairDGS1.Key))
                                        {
                                            // The object must match the key by type and by name.
                                            // Counters give CounterValue, dates their text,
                                            // variables ValueVariable, formulas that are not
                                            // barcodes FormulaValue, and literals their text. When
                                            // nothing matches, the value stays empty.
                                            BaseObject obj2 = ctrl.getVariableObject(pairDGS1.Key);
                                            if (obj2 is iCounterObject && ((obj2 as iCounterObject).NombreVariable != null && (obj2 as iCounterObject).NombreVariable.Equals(pairDGS1.Key)))
                                            {
                                                ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextCounterAplink)obj2).CounterValue.ToString();
                                            }
                                            else if (obj2 is iDateTimeObject && ((obj2 as iDateTimeObject).NombreVariable != null && (obj2 as iDateTimeObject).NombreVariable.Equals(pairDGS1.Key)))
                                            {
                                                ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextDateTimeAplink)obj2).text.ToString();
                                            }
                                            else if (obj2 is iVariableObject && ((obj2 as iVariableObject).NombreVariable != null && (obj2 as iVariableObject).NombreVariable.Equals(pairDGS1.Key)))
                                            {
                                                ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextVariableAplink)obj2).ValueVariable.ToString();
                                            }
                                            else if (obj2 is TextFormulaAplink && ((obj2 as TextFormulaAplink).FormulaName != null && (obj2 as TextFormulaAplink).FormulaName.Equals(pairDGS1.Key)) && !(obj2 is BarcodeFormulaAplink))
                                            {
                                                ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextFormulaAplink)obj2).FormulaValue.ToString();
                                            }
                                            else if (obj2 is TextLiteralAplink && ((obj2 as TextLiteralAplink).Name != null && (obj2 as TextLiteralAplink).Name.Equals(pairDGS1.Key)))
                                            {
                                                ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextLiteralAplink)obj2).text.ToString();
                                            }
                                        }
                                    }
                                    if (diccionarioMaster == string.Empty)
                                    {
                                        // This reads the dictionary rather than the copied pair,
                                        // so a value resolved just above is part of the string.
                                        diccionarioMaster = String.Format("{0}·{1}", pairDGS1.Key, ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key]);
                                    }
                                    else
                                    {
                                        diccionarioMaster = diccionarioMaster + "·" + String.Format("{0}·{1}", pairDGS1.Key, ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key]);
                                    }
                                }
                            }
                            campo.AppendChild(crearNodo(doc, GS1DiccionarioMaster, diccionarioMaster.ToString()));
                            // The object map is joined the same way, with its values as stored and
                            // no lookup.
                            string diccionarioObjetos = string.Empty;
                            if (((BarcodeFormulaAplink)tempBarcodeObject).diccodigoObjetosGS1 != null)
                            {
                                foreach (KeyValuePair<string, string> pairDGS1 in ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoObjetosGS1)
                                {
                                    if (diccionarioObjetos == string.Empty)
                                    {
                                        diccionarioObjetos = String.Format("{0}·{1}", pairDGS1.Key, pairDGS1.Value);
                                    }
                                    else
                                    {
                                        diccionarioObjetos = diccionarioObjetos + "·" + String.Format("{0}·{1}", pairDGS1.Key, pairDGS1.Value);
                                    }
                                }
                            }
                            campo.AppendChild(crearNodo(doc, GS1DiccionarioObjetos, diccionarioObjetos.ToString()));
                        }

                        // For DataMatrix and GS1DataMatrix on printers other than TJX with
                        // WizardGS1 on, both strings are built again and appended once more, after
                        // the pair written by the block above.
                        if (tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix || tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix)
                        {
                            if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.TJX && tempBarcodeObject.WizardGS1 == true)
                            {
                                string diccionarioMaster = string.Empty;
                                if (((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1 != null)
                                {
                                    foreach (KeyValuePair<string, string> pairDGS1 in new List<KeyValuePair<string, string>>(((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1))
                                    {
                                        if (pairDGS1.Value == null || pairDGS1.Value == string.Empty)
                                        {
                                            if (((BarcodeFormulaAplink)tempBarcodeObject).diccodigoObjetosGS1.ContainsKey(pairDGS1.Key))
                                            {
                                                BaseObject obj2 = ctrl.getVariableObject(pairDGS1.Key);
                                                if (obj2 is iCounterObject && ((obj2 as iCounterObject).NombreVariable != null && (obj2 as iCounterObject).NombreVariable.Equals(pairDGS1.Key)))
                                                {
                                                    ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextCounterAplink)obj2).CounterValue.ToString();
                                                }
                                                else if (obj2 is iDateTimeObject && ((obj2 as iDateTimeObject).NombreVariable != null && (obj2 as iDateTimeObject).NombreVariable.Equals(pairDGS1.Key)))
                                                {
                                                    ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextDateTimeAplink)obj2).text.ToString();
                                                }
                                                else if (obj2 is iVariableObject && ((obj2 as iVariableObject).NombreVariable != null && (obj2 as iVariableObject).NombreVariable.Equals(pairDGS1.Key)))
                                                {
                                                    ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextVariableAplink)obj2).ValueVariable.ToString();
                                                }
                                                else if (obj2 is TextFormulaAplink && ((obj2 as TextFormulaAplink).FormulaName != null && (obj2 as TextFormulaAplink).FormulaName.Equals(pairDGS1.Key)) && !(obj2 is BarcodeFormulaAplink))
                                                {
                                                    ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextFormulaAplink)obj2).FormulaValue.ToString();
                                                }
                                                else if (obj2 is TextLiteralAplink && ((obj2 as TextLiteralAplink).Name != null && (obj2 as TextLiteralAplink).Name.Equals(pairDGS1.Key)))
                                                {
                                                    ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextLiteralAplink)obj2).text.ToString();
                                                }
                                            }
                                        }
                                        if (diccionarioMaster == string.Empty)
                                        {
                                            // Here the string takes the value from the copied
                                            // pair. A value filled in during this pass reaches the
                                            // dictionary but not this string, while values filled
                                            // by the earlier pass are already in the copy.
                                            diccionarioMaster = String.Format("{0}·{1}", pairDGS1.Key, pairDGS1.Value);
                                        }
                                        else
                                        {
                                            diccionarioMaster = diccionarioMaster + "·" + String.Format("{0}·{1}", pairDGS1.Key, pairDGS1.Value);
                                        }
                                    }
                                }
                                campo.AppendChild(crearNodo(doc, GS1DiccionarioMaster, diccionarioMaster.ToString()));
                                string diccionarioObjetos = string.Empty;
                                if (((BarcodeFormulaAplink)tempBarcodeObject).diccodigoObjetosGS1 != null)
                                {
                                    foreach (KeyValuePair<string, string> pairDGS1 in ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoObjetosGS1)
                                    {
                                        if (diccionarioObjetos == string.Empty)
                                        {
                                            diccionarioObjetos = String.Format("{0}·{1}", pairDGS1.Key, pairDGS1.Value);
                                        }
                                        else
                                        {
                                            diccionarioObjetos = diccionarioObjetos + "·" + String.Format("{0}·{1}", pairDGS1.Key, pairDGS1.Value);
                                        }
                                    }
                                }
                                campo.AppendChild(crearNodo(doc, GS1DiccionarioObjetos, diccionarioObjetos.ToString()));
                            }

                        }
                        // QRCode builds and appends the same two strings under the same printer
                        // and WizardGS1 conditions.
                        if (tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.QRCode)
                        {
                            if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.TJX && tempBarcodeObject.WizardGS1 == true)
                            {
                                string diccionarioMaster = string.Empty;
                                if (((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1 != null)
                                {
                                    foreach (KeyValuePair<string, string> pairDGS1 in new List<KeyValuePair<string, string>>(((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1))
                                    {
                                        if (pairDGS1.Value == null || pairDGS1.Value == string.Empty)
                                        {
                                            if (((BarcodeFormulaAplink)tempBarcodeObject).diccodigoObjetosGS1.ContainsKey(pairDGS1.Key))
                                            {
                                                BaseObject obj2 = ctrl.getVariableObject(pairDGS1.Key);
                                                if (obj2 is iCounterObject && ((obj2 as iCounterObject).NombreVariable != null && (obj2 as iCounterObject).NombreVariable.Equals(pairDGS1.Key)))
                                                {
                                                    ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextCounterAplink)obj2).CounterValue.ToString();
                                                }
                                                else if (obj2 is iDateTimeObject && ((obj2 as iDateTimeObject).NombreVariable != null && (obj2 as iDateTimeObject).NombreVariable.Equals(pairDGS1.Key)))
                                                {
                                                    ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextDateTimeAplink)obj2).text.ToString();
                                                }
                                                else if (obj2 is iVariableObject && ((obj2 as iVariableObject).NombreVariable != null && (obj2 as iVariableObject).NombreVariable.Equals(pairDGS1.Key)))
                                                {
                                                    ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextVariableAplink)obj2).ValueVariable.ToString();
                                                }
                                                else if (obj2 is TextFormulaAplink && ((obj2 as TextFormulaAplink).FormulaName != null && (obj2 as TextFormulaAplink).FormulaName.Equals(pairDGS1.Key)) && !(obj2 is BarcodeFormulaAplink))
                                                {
                                                    ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextFormulaAplink)obj2).FormulaValue.ToString();
                                                }
                                                else if (obj2 is TextLiteralAplink && ((obj2 as TextLiteralAplink).Name != null && (obj2 as TextLiteralAplink).Name.Equals(pairDGS1.Key)))
                                                {
                                                    ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoMasterGS1[pairDGS1.Key] = ((TextLiteralAplink)obj2).text.ToString();
                                                }
                                            }
                                        }
                                        if (diccionarioMaster == string.Empty)
                                        {
                                            diccionarioMaster = String.Format("{0}·{1}", pairDGS1.Key, pairDGS1.Value);
                                        }
                                        else
                                        {
                                            diccionarioMaster = diccionarioMaster + "·" + String.Format("{0}·{1}", pairDGS1.Key, pairDGS1.Value);
                                        }
                                    }
                                }
                                campo.AppendChild(crearNodo(doc, GS1DiccionarioMaster, diccionarioMaster.ToString()));
                                string diccionarioObjetos = string.Empty;
                                if (((BarcodeFormulaAplink)tempBarcodeObject).diccodigoObjetosGS1 != null)
                                {
                                    foreach (KeyValuePair<string, string> pairDGS1 in ((BarcodeFormulaAplink)tempBarcodeObject).diccodigoObjetosGS1)
                                    {
                                        if (diccionarioObjetos == string.Empty)
                                        {
                                            diccionarioObjetos = String.Format("{0}·{1}", pairDGS1.Key, pairDGS1.Value);
                                        }
                                        else
                                        {
                                            diccionarioObjetos = diccionarioObjetos + "·" + String.Format("{0}·{1}", pairDGS1.Key, pairDGS1.Value);
                                        }
                                    }
                                }
                                campo.AppendChild(crearNodo(doc, GS1DiccionarioObjetos, diccionarioObjetos.ToString()));
                            }

                        }
                        // Only the exact value Digit5 writes the supply type. The supply code is
                        // written whenever it is neither null nor empty.
                        if (tempBarcodeObject.eanSupplyType != null && tempBarcodeObject.eanSupplyType != string.Empty && tempBarcodeObject.eanSupplyType.Equals("Digit5"))
                        {
                            campo.AppendChild(crearNodo(doc, BarcodeEanSupplyType, "Digit5"));
                        }
                        if (tempBarcodeObject.eanSupplyCode != null && tempBarcodeObject.eanSupplyCode != string.Empty)
                        {
                            campo.AppendChild(crearNodo(doc, BarcodeEanSupplyCode, tempBarcodeObject.eanSupplyCode.ToString()));
                        }

                        // A pick code is written when PickCode exists and its GTIN variable name
                        // is not the empty string, a null name included. Names and values are each
                        // joined with semicolons, as in a;b;c.
                        if ((obj is BarcodeFormulaAplink) && ((BarcodeFormulaAplink)obj).PickCode != null && ((BarcodeFormulaAplink)obj).PickCode.NombreVariableGtin != string.Empty)
                        {
                            BarcodeFormulaAplink tempObj = (BarcodeFormulaAplink)obj;

                            campo.AppendChild(crearNodo(doc, FrameHeight, tempObj.PickCode.height.ToString()));
                            string pickVariables = tempObj.PickCode.NombreVariableGtin + ";" +
                                      tempObj.PickCode.NombreVariableLote + ";" +
                                      tempObj.PickCode.NombreVariableDate;
                            campo.AppendChild(crearNodo(doc, Voice_pick_Variables, pickVariables.ToString()));
                            string pickValores = tempObj.PickCode.variableGtin.ToString() + ";" +
                                     tempObj.PickCode.variableLote.ToString() + ";" +
                                     tempObj.PickCode.variableDate.ToString();
                            campo.AppendChild(crearNodo(doc, Voice_Pick_Estado_Variables, pickValores.ToString()));
                        }



                        //codigo para salvar codigo de barras en multibinario
                        if (bCodigo1DConFormateo)
                        {
                            // The fixed barcode image is reloaded and copied, and the file-backed
                            // original is disposed before saving, because a Bitmap loaded from a
                            // file locks that file. The copy is saved over the same path at 96
                            // dpi.
                            Bitmap bmpMultibinarioAplinkObjToSend = new Bitmap(((iBarcodeObject)(obj)).enviarComoImagenFijaPath);
                            Bitmap canvas2 = new Bitmap(bmpMultibinarioAplinkObjToSend);
                            bmpMultibinarioAplinkObjToSend.Dispose();
                            canvas2.SetResolution(96f, 96f); //Tenemos que cambiar la resolución porque si nó se agranda la imagen astrosamente 
                            canvas2.Save(((iBarcodeObject)obj).enviarComoImagenFijaPath, ImageFormat.Bmp);
                            canvas2.Dispose();
                            campo.AppendChild(crearNodo(doc, NombreGrafico, ((iBarcodeObject)(obj)).enviarComoImagenFijaPath));
                            campo.AppendChild(crearNodo(doc, MetodoConversion, "FloydSteinberg"));
                            campo.AppendChild(crearNodo(doc, Redimensionada, "true"));
                            // Only barcodes that are not BarcodeFormulaAplink write Texto and
                            // NombreVariable here. Formula barcodes write theirs at the end of the
                            // formula section.
                            if (!(obj is BarcodeFormulaAplink))
                            {
                                campo.AppendChild(crearNodo(doc, Texto, ((iBarcodeObject)(obj)).enviarComoImagenFijaPath, codigoVariableImagen));
                                campo.AppendChild(crearNodo(doc, NombreVariable, obj.Name, codigoVariableImagen));
                            }
                        }

                        // StartStopChar is YES when requested, and also for any
                        // BarcodeFormulaAplink using Code128A. Otherwise it is NO.
                        if (tempBarcodeObject.StartStopChar)
                        {
                            campo.AppendChild(crearNodo(doc, StartStopChar, "YES"));
                        }
                        else
                        {
                            if ((obj is BarcodeFormulaAplink) && tempBarcodeObject.Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.Code128A)
                            {
                                campo.AppendChild(crearNodo(doc, StartStopChar, "YES"));
                            }
                            else
                            {
                                campo.AppendChild(crearNodo(doc, StartStopChar, "NO"));
                            }
                        }
                    }

                    // Images that are not rich text write their HR size, original path, conversion
                    // type and graphic. Rich text has its own section after this one.
                    if (obj is ImageObject && !(obj is TextRichObject))                                       //Si es imagen actualizamos los campos conforme es una imagen 
                    {
                        //Si la imagen se incluye a través de un datasource externo no tenemos aún el width y el Height... entonces pasamos con los datos de la imagen de la misma configuración
                        if (((ImageAplink)obj).ImgWidth != 0 && ((ImageAplink)obj).ImgHeight != 0)
                        {
                            // Width and height are written only when both are non-zero, through
                            // Convert.ToInt16, which throws above 32767.
                            campo.AppendChild(crearNodo(doc, WIDTH_IMAGEN_HR, Convert.ToInt16(((ImageObject)obj).ImgWidth).ToString()));
                            campo.AppendChild(crearNodo(doc, HEIGHT_IMAGEN_HR, Convert.ToInt16(((ImageObject)obj).ImgHeight).ToString()));
                        }
                        // The original HR image path is written only when non-empty. The
                        // conversion type is written for every image.
                        if (((ImageAplink)obj).ImagenOriginalHRPath != null && ((ImageAplink)obj).ImagenOriginalHRPath != string.Empty)
                        {
                            campo.AppendChild(crearNodo(doc, PATHORIGINAL_IMAGEN_HR, ((ImageObject)obj).ImagenOriginalHRPath.ToString()));
                        }

                        campo.AppendChild(crearNodo(doc, CONVERSOR_IMAGEN_HR, ((ImageObject)obj).TipoConversionImagenHR.ToString()));

                        // An image without Path takes its bitmap from each LabelObject whose
                        // canvas name equals the object's name. The bitmap is scaled by 180 / 102
                        // in integer arithmetic, so a width of 300 gives 54000 / 102 = 529. It is
                        // then dithered, saved at 96 dpi under a timestamped name and stored as
                        // Path. No match writes no graphic nodes, and each further match appends
                        // another set.
                        if ((((ImageObject)obj).Path == null)) // En la HR las imágenes se mandan así               
                        {
                            foreach (LabelObject lb in ctrl.getColeccionDeObjetos())      //actualizamos el path a la coleccioDElementos para mostrarlo en todos..
                                if (lb.CanvasObject.Name != null && lb.CanvasObject.Name.Equals(obj.Name))
                                {
                                    Bitmap imagen = lb.Bitmap;
                                    DateTime now = DateTime.Now;
                                    Bitmap imgHR = new Bitmap(imagen, new Size(Convert.ToInt32(180 * imagen.Width / 102), Convert.ToInt32(180 * imagen.Height / 102)));

                                    //Guardamos el bitmap que vamos a mandar a la HR en un archivo temporal. Sería como enviar una imagen
                                    String pathFileImagenTemporalParaLaHR = "C:/BRIRITOR/IMAGES/" + now.ToString("yyMMddHHmmssffff") + ".bmp";
                                    Bitmap bmpFloydSteinberg = BitmapConverter.ConvertBitmap(imgHR, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                    bmpFloydSteinberg.SetResolution(96f, 96f);
                                    bmpFloydSteinberg.Save(pathFileImagenTemporalParaLaHR, ImageFormat.Bmp);

                                    imgHR.Dispose();
                                    bmpFloydSteinberg.Dispose();
                                    ((ImageObject)obj).Path = pathFileImagenTemporalParaLaHR;
                                    campo.AppendChild(crearNodo(doc, NombreGrafico, ((ImageObject)obj).Path));
                                    campo.AppendChild(crearNodo(doc, Texto, ((ImageObject)obj).Path));
                                    campo.AppendChild(crearNodo(doc, NombreVariable, ((ImageObject)obj).Name));
                                    campo.AppendChild(crearNodo(doc, Redimensionada, "true"));
                                    campo.AppendChild(crearNodo(doc, MetodoConversion, ((ImageObject)obj).strMetodoDeconversion));
                                }
                        }
                        else
                        {
                            // Plain images write their graphic nodes from Path. A null conversion
                            // method is taken from ctrl.configuracion and stored on the object
                            // before it is written.
                            if (!((ImageObject)obj).bolPictograma)                      //si no es un pictograma
                            {
                                campo.AppendChild(crearNodo(doc, NombreGrafico, ((ImageObject)obj).Path));
                                campo.AppendChild(crearNodo(doc, Texto, ((ImageObject)obj).Path));
                                campo.AppendChild(crearNodo(doc, NombreVariable, ((ImageObject)obj).Name));
                                campo.AppendChild(crearNodo(doc, Redimensionada, "true"));
                                if (((ImageObject)obj).strMetodoDeconversion == null)
                                {
                                    ((ImageObject)obj).strMetodoDeconversion = ctrl.configuracion.getProcesadoDeImagenesGuardados("");
                                }
                                campo.AppendChild(crearNodo(doc, MetodoConversion, ((ImageObject)obj).strMetodoDeconversion));
                                campo.AppendChild(crearNodo(doc, ImagenVariable, ((ImageObject)obj).imagenVariable.ToString()));
                            }
                            else                                                        // es un pictograma 
                            {
                                // A pictogram without RutaPictograma takes its Path, and
                                // pathPictogramaGif is then set from RutaPictograma.
                                if (((ImageAplink)obj).RutaPictograma == null || ((ImageAplink)obj).RutaPictograma == string.Empty)
                                {
                                    ((ImageAplink)obj).RutaPictograma = ((ImageAplink)obj).Path;
                                }
                                ((ImageAplink)obj).pathPictogramaGif = ((ImageAplink)obj).RutaPictograma;
                                // GuardarPictograma receives the image with both paths set, and
                                // esPictograma keeps this field out of root.
                                GuardarPictograma((ImageAplink)obj);
                                esPictograma = true;
                            }
                        }
                    }

                    // Rich text writes no HR size or conversion type. It goes through its own
                    // export.
                    if ((obj is TextRichObject))                       //Si es texto enriquecido actualizamos los campos conforme es una imagen 
                    {
                        // Without a Path, rich text follows the same export as pathless images and
                        // also writes its code and threshold. Each matching LabelObject appends
                        // another set.
                        if (((TextRichObject)obj).Path == null)
                        {
                            foreach (LabelObject lb in ctrl.getColeccionDeObjetos())      //actualizamos el path a la coleccioDElementos para mostrarlo en todos..
                                if (lb.CanvasObject.Name != null && lb.CanvasObject.Name.Equals(obj.Name))
                                {
                                    Bitmap imagen = lb.Bitmap;
                                    DateTime now = DateTime.Now;
                                    Bitmap imgHR = new Bitmap(imagen, new Size(Convert.ToInt32(180 * imagen.Width / 102), Convert.ToInt32(180 * imagen.Height / 102)));

                                    //Guardamos el bitmap que vamos a mandar a la HR en un archivo temporal. Sería como enviar una imagen
                                    String pathFileImagenTemporalParaLaHR = "C:/BRIRITOR/IMAGES/" + now.ToString("yyMMddHHmmssffff") + ".bmp";
                                    Bitmap bmpFloydSteinberg = BitmapConverter.ConvertBitmap(imgHR, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                    bmpFloydSteinberg.SetResolution(96f, 96f);
                                    bmpFloydSteinberg.Save(pathFileImagenTemporalParaLaHR, ImageFormat.Bmp);

                                    imgHR.Dispose();
                                    bmpFloydSteinberg.Dispose();
                                    ((TextRichObject)obj).Path = pathFileImagenTemporalParaLaHR;
                                    campo.AppendChild(crearNodo(doc, NombreGrafico, ((TextRichObject)obj).Path));
                                    campo.AppendChild(crearNodo(doc, Texto, ((TextRichObject)obj).Path));
                                    campo.AppendChild(crearNodo(doc, NombreVariable, ((TextRichObject)obj).Name));
                                    campo.AppendChild(crearNodo(doc, Redimensionada, "true"));
                                    campo.AppendChild(crearNodo(doc, Codigo_TextRich, ((TextRichObject)obj).codigo));
                                    campo.AppendChild(crearNodo(doc, Codigo_TextRich_umbral, ((TextRichObject)obj).umbral));
                                }
                        }
                        else
                        {
                            // With a Path, rich text writes its graphic nodes through the
                            // ImageObject cast and adds ImagenVariable, which the pathless export
                            // does not write.
                            campo.AppendChild(crearNodo(doc, NombreGrafico, ((ImageObject)obj).Path));
                            campo.AppendChild(crearNodo(doc, Texto, ((ImageObject)obj).Path));
                            campo.AppendChild(crearNodo(doc, NombreVariable, ((ImageObject)obj).Name));
                            campo.AppendChild(crearNodo(doc, Redimensionada, "true"));
                            campo.AppendChild(crearNodo(doc, ImagenVariable, ((ImageObject)obj).imagenVariable.ToString()));
                            campo.AppendChild(crearNodo(doc, Codigo_TextRich, ((TextRichObject)obj).codigo));
                            campo.AppendChild(crearNodo(doc, Codigo_TextRich_umbral, ((TextRichObject)obj).umbral));
                        }
                    }
                    if (obj is iDateTimeObject)
                    {
                        // Every lowercase m in the date format becomes M, and the result is stored
                        // on the object. For example, dd/mm/yyyy becomes dd/MM/yyyy, and HH:mm
                        // becomes HH:MM too. A null format throws here and ends the save with
                        // false.
                        String format = ((iDateTimeObject)obj).FormatoFecha;
                        if (format.Contains("m"))
                        {
                            format = format.Replace("m", "M");
                        }
                        ((iDateTimeObject)obj).FormatoFecha = format;
                        campo.AppendChild(crearNodo(doc, FormatoFecha, ((iDateTimeObject)obj).FormatoFecha));
                        campo.AppendChild(crearNodo(doc, CaducidadPeriodo, ((iDateTimeObject)obj).UnidadCaducidad));
                        campo.AppendChild(crearNodo(doc, CaducidadUnidades, ((iDateTimeObject)obj).offsetCaducidad.ToString()));
                        // NombreVariable falls back to Name when the date has none.
                        if (((iDateTimeObject)obj).NombreVariable != null)
                        {
                            campo.AppendChild(crearNodo(doc, NombreVariable, ((iDateTimeObject)obj).NombreVariable.ToString()));
                        }
                        else
                        {
                            campo.AppendChild(crearNodo(doc, NombreVariable, obj.Name));
                        }

                        //Aquí añadimos el NombreOffsetCaducidadExterna, solo si estamos en un datasource externo
                        if (obj.EsDeExternalDatasource && ((TextDateTimeAplink)(obj)).NombreDelCampooffsetCaducidadExternalDatasoruce != string.Empty)
                        {
                            // The external offset field name is written only for objects from an
                            // external data source whose field name is not the empty string.
                            campo.AppendChild(crearNodo(doc, NombreOffsetCaducidadExterna, ((TextDateTimeAplink)(obj)).NombreDelCampooffsetCaducidadExternalDatasoruce));
                        }
                        // Miramos si se tiene que escribir el idioma de la fecha
                        if (((iDateTimeObject)obj).IdiomaFecha != null) campo.AppendChild(crearNodo(doc, IdiomaFecha, ((iDateTimeObject)obj).IdiomaFecha.ToString()));
                    }
                    if (obj is iCounterObject)
                    {
                        // A step other than 0 or 1 writes the value as product slash step, padded
                        // on the left with zeros to CounterMinimumDigits. For example,
                        // CounterValue 7 with SumarCada 3 and 6 digits gives 21/3, padded to
                        // 0021/3.
                        if (((iCounterObject)obj).SumarCada != 0 && ((iCounterObject)obj).SumarCada != 1)
                        {
                            long contador = (obj as iCounterObject).CounterValue * (obj as iCounterObject).SumarCada;
                            string valorAnalitico = contador.ToString() + "/" + (obj as iCounterObject).SumarCada;
                            campo.AppendChild(crearNodo(doc, CounterValor, valorAnalitico.ToString().PadLeft((obj as iCounterObject).CounterMinimumDigits, '0')));
                        }
                        else
                        {
                            // A step of 0 or 1 writes the plain value, padded the same way, so 42
                            // with 5 digits gives 00042.
                            campo.AppendChild(crearNodo(doc, CounterValor, (obj as iCounterObject).CounterValue.ToString().PadLeft((obj as iCounterObject).CounterMinimumDigits, '0')));
                        }
                        // Jump, direction, minimum digits, end value and start value follow as
                        // stored.
                        campo.AppendChild(crearNodo(doc, CounterSalto, (obj as iCounterObject).CounterJump.ToString()));
                        campo.AppendChild(crearNodo(doc, CounterIncremento, (obj as iCounterObject).CounterDirection.ToString()));
                        campo.AppendChild(crearNodo(doc, CounterMinDigitos, (obj as iCounterObject).CounterMinimumDigits.ToString()));
                        campo.AppendChild(crearNodo(doc, CounterValorFinal, (obj as iCounterObject).CounterEndValue.ToString()));
                        campo.AppendChild(crearNodo(doc, CounterValorInicial, (obj as iCounterObject).CounterStartValue.ToString()));
                        // NombreVariable falls back to Name when the counter has none.
                        if ((obj as iCounterObject).NombreVariable != null)
                        {
                            campo.AppendChild(crearNodo(doc, NombreVariable, (obj as iCounterObject).NombreVariable.ToString()));
                        }
                        else
                        {
                            campo.AppendChild(crearNodo(doc, NombreVariable, obj.Name));
                        }

                        //Aquí añadimos el NombreIniciocontadorDatasourceExterna, solo si estamos en un datasource externo
                        if (obj is TextCounterAplink && ((TextCounterAplink)(obj)).NombreDelCampoInicioContadorExternalDatasoruce != null && ((TextCounterAplink)(obj)).NombreDelCampoInicioContadorExternalDatasoruce != string.Empty)
                        {
                            // The external start field name is written only for TextCounterAplink,
                            // and only when the name is neither null nor empty.
                            campo.AppendChild(crearNodo(doc, NombreIniciocontadorDatasourceExterna, ((TextCounterAplink)(obj)).NombreDelCampoInicioContadorExternalDatasoruce.ToString()));
                        }
                    }
                    // Shift objects write the fixed name Shift when dicTurno exists. Other
                    // variable objects write NombreVariable when it is set, so a date or counter
                    // that is also an iVariableObject can carry a second NombreVariable node.
                    if (obj is TextTurnoAplink)
                    {
                        if (((TextTurnoAplink)obj).dicTurno != null)
                        {
                            campo.AppendChild(crearNodo(doc, NombreVariable, "Shift"));
                        }
                    }
                    else if (obj is iVariableObject)
                    {
                        if ((obj as iVariableObject).NombreVariable != null)
                        {
                            campo.AppendChild(crearNodo(doc, NombreVariable, (obj as iVariableObject).NombreVariable.ToString()));
                        }
                    }

                    // PreguntarValorAlimprmir is written as Yes or No for variable text.
                    if (obj is TextVariableAplink)
                    {
                        if (((TextVariableAplink)obj).PreguntarValorAlimprmir)
                        {
                            campo.AppendChild(crearNodo(doc, PreguntarValorVariableAlImprimir, "Yes"));
                        }
                        else
                        {
                            campo.AppendChild(crearNodo(doc, PreguntarValorVariableAlImprimir, "No"));
                        }
                    }

                    // Formula barcodes work out their code text here. Each path sets
                    // codigoVariable and writes NombreVariable only when bCodigo1DConFormateo is
                    // off.
                    if (obj is BarcodeFormulaAplink)
                    {
                        #region CODIGO PARA EL TEXTO DE UN CODIGO DE BARRAS
                        //Fórmula de los textos de los códigos de barras.
                        if (((BarcodeFormulaAplink)obj).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                        {
                            //Comparamos si el campo existe el catalogo
                            if ((obj as BarcodeFormulaAplink).eanSupplyType != null && (obj as BarcodeFormulaAplink).eanSupplyType != string.Empty && (obj as BarcodeFormulaAplink).eanSupplyType.Equals("Digit5"))
                            {
                                // A Digit5 fixed code wraps the text and the supply code in double
                                // quotes, so text 978 with supply code 12345 becomes 97812345
                                // inside quotes.
                                if (bCodigo1DConFormateo == false)
                                {
                                    campo.AppendChild(crearNodo(doc, NombreVariable, "\"" + (obj as TextObject).text + (obj as BarcodeFormulaAplink).eanSupplyCode + "\""));
                                }
                                // codigoVariable is set whether or not the node is written, and it
                                // carries into later iterations until another barcode sets it.
                                codigoVariable = "\"" + (obj as TextObject).text + (obj as BarcodeFormulaAplink).eanSupplyCode + "\"";
                            }
                            else
                            {
                                // Other fixed codes use the text unchanged on every printer type.
                                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)//Es una fija que tendra las comillas dobles al principio y al final.
                                {
                                    if (bCodigo1DConFormateo == false)
                                    {
                                        campo.AppendChild(crearNodo(doc, NombreVariable, (obj as TextObject).text));
                                    }
                                    codigoVariable = (obj as TextObject).text;
                                }
                                else
                                {
                                    if (string.IsNullOrEmpty((obj as TextObject).text.Replace(" ", "")))
                                    {
                                        if (bCodigo1DConFormateo == false)
                                        {
                                            campo.AppendChild(crearNodo(doc, NombreVariable, (obj as TextObject).text));
                                        }
                                        codigoVariable = (obj as TextObject).text;
                                    }
                                    else
                                    {
                                        if (bCodigo1DConFormateo == false)
                                        {
                                            campo.AppendChild(crearNodo(doc, NombreVariable, (obj as TextObject).text));
                                        }
                                        codigoVariable = (obj as TextObject).text;
                                    }
                                }
                            }
                        }
                        else //A través de una fórmula
                        {
                            // Formula barcodes other than GS1DataBarComposite look up the formula
                            // text by name. NombreFormula is written with FormulaName in every
                            // case.
                            if (((BarcodeFormulaAplink)obj).Symbology != Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataBarComposite)
                            {
                                // textoDeLaFormulaPorNombreFormula is called again for each value
                                // it supplies, not kept in a variable.
                                if (ctrl.textoDeLaFormulaPorNombreFormula((obj as iFormulaObject).FormulaName) != string.Empty)
                                {
                                    // Printers other than TJX use the text found by FormulaName.
                                    if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.TJX)
                                    {
                                        if (bCodigo1DConFormateo == false)
                                        {
                                            campo.AppendChild(crearNodo(doc, NombreVariable, ctrl.textoDeLaFormulaPorNombreFormula((obj as iFormulaObject).FormulaName)));
                                        }
                                        codigoVariable = ctrl.textoDeLaFormulaPorNombreFormula((obj as iFormulaObject).FormulaName);
                                    }
                                    else //TIJ
                                    {
                                        // Other TJX symbologies look up the formula text using the
                                        // barcode's text instead of FormulaName.
                                        if (obj is BarcodeFormulaAplink) //Miramos si es QR o DataMatrix TIJ
                                        {
                                            if (((BarcodeFormulaAplink)obj).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.GS1DataMatrix || ((BarcodeFormulaAplink)obj).Symbology == Neodynamic.WinControls.BarcodeProfessional.Symbology.DataMatrix)
                                            {
                                                if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                                                {
                                                    //Comparamos si el campo FormulaName
                                                    if (((BarcodeFormulaAplink)obj).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo && ((BarcodeFormulaAplink)obj).FormulaName != null && ((BarcodeFormulaAplink)obj).FormulaName != string.Empty)
                                                    {
                                                        if (bCodigo1DConFormateo == false)
                                                        {
                                                            campo.AppendChild(crearNodo(doc, NombreVariable, ((BarcodeFormulaAplink)obj).FormulaName));
                                                        }
                                                        codigoVariable = ((BarcodeFormulaAplink)obj).FormulaName;
                                                    }
                                                }
                                                else
                                                {
                                                    if (bCodigo1DConFormateo == false)
                                                    {
                                                        campo.AppendChild(crearNodo(doc, NombreVariable, ctrl.textoDeLaFormulaPorNombreFormula(((BarcodeFormulaAplink)obj).text)));
                                                    }
                                                    codigoVariable = ctrl.textoDeLaFormulaPorNombreFormula(((BarcodeFormulaAplink)obj).text);
                                                }
                                            }
                                            else
                                            {
                                                if (bCodigo1DConFormateo == false)
                                                {
                                                    campo.AppendChild(crearNodo(doc, NombreVariable, ctrl.textoDeLaFormulaPorNombreFormula(((BarcodeFormulaAplink)obj).text)));
                                                }
                                                codigoVariable = ctrl.textoDeLaFormulaPorNombreFormula(((BarcodeFormulaAplink)obj).text);
                                            }

                                        }
                                        else
                                        {
                                            if (bCodigo1DConFormateo == false)
                                            {
                                                campo.AppendChild(crearNodo(doc, NombreVariable, ctrl.textoDeLaFormulaPorNombreFormula(((BarcodeFormulaAplink)obj).text)));
                                            }
                                            codigoVariable = ctrl.textoDeLaFormulaPorNombreFormula(((BarcodeFormulaAplink)obj).text);
                                        }
                                    }
                                }
                                else //Si en el indexador del Label no la encuentro.. puede ser una fórmula de un codigo de barras?
                                {
                                    // When the lookup by FormulaName returns an empty string,
                                    // FormulaName itself becomes the variable name.
                                    if (bCodigo1DConFormateo == false)
                                    {
                                        campo.AppendChild(crearNodo(doc, NombreVariable, ((BarcodeFormulaAplink)obj).FormulaName));
                                    }
                                    codigoVariable = ((BarcodeFormulaAplink)obj).FormulaName;
                                }
                                //Escribimos el campo nuevo...
                                campo.AppendChild(crearNodo(doc, NombreFormula, ((iFormulaObject)obj).FormulaName));
                            }
                            else //En el caso del GS1Databar no tienen el texto de la fórmula realmente. No lo puedes coger por el indexador........
                            {
                                //dicformulaCreadaGS1 es para cuando se crea y guardamos la información...
                                if (((object)obj as BarcodeFormulaAplink).dicformulaCreadaGS1 != null && ((object)obj as BarcodeFormulaAplink).dicformulaCreadaGS1.Count > 0)
                                {
                                    // Composite GS1 barcodes with a saved dicformulaCreadaGS1
                                    // build three strings. diccionarioMaster and gS1Formula join
                                    // keys and values with the & sign, and dicCheckDigits128 lists
                                    // key-true entries.
                                    string diccionarioMaster = string.Empty;
                                    string gS1Formula = string.Empty;
                                    string dicCheckDigits128 = string.Empty;
                                    bool contieneIA128N = false;
                                    //Añadimos el valor master del codigo..
                                    ((object)obj as BarcodeFormulaAplink).diccodigoMasterGS1 = ((object)obj as BarcodeFormulaAplink).dicformulaCreadaGS1;
                                    // diccodigoMasterGS1 is set from dicformulaCreadaGS1 just
                                    // before this loop, so the loop walks the saved formula pairs.
                                    foreach (KeyValuePair<string, string> pairDGS1 in ((object)obj as BarcodeFormulaAplink).diccodigoMasterGS1)
                                    {
                                        if (((object)obj as BarcodeFormulaAplink).dicformulaCreadaGS1.ContainsKey(pairDGS1.Key.Trim()))
                                        {
                                            // The trimmed value names an object. A
                                            // TextFormulaAplink replaces the value with its
                                            // FormulaValue.
                                            String contenidoFormulaGS1 = ((object)obj as BarcodeFormulaAplink).dicformulaCreadaGS1[pairDGS1.Key.Trim()].ToString();
                                            contenidoFormulaGS1 = contenidoFormulaGS1.Trim();
                                            BaseObject obj2 = ctrl.getVariableObject(contenidoFormulaGS1);
                                            if (obj2 is TextFormulaAplink)
                                            {
                                                contenidoFormulaGS1 = ((obj2 as TextFormulaAplink).FormulaValue);
                                            }
                                            // Only pairs whose value names an existing object
                                            // build the padded expression. The branch after this
                                            // one writes the rest literally or with a plain
                                            // check-digit call.
                                            if (obj2 != null)
                                            {                                            //le añadimos el valor de la formula sino la dejamos vacia...                                          
                                                string hola = ((TextObject)obj2).text;
                                                if (obj is BarcodeFormulaAplink)
                                                {
                                                    // The IA is the key without parentheses. An IA
                                                    // missing from diccionarioDeCodificaciones is
                                                    // retried with its last character replaced by n, so
                                                    // 3103 is looked up as 310n, and an IA still missing
                                                    // throws KeyNotFoundException.
                                                    string identificadorIA = pairDGS1.Key.Replace(")", "");
                                                    identificadorIA = identificadorIA.Replace("(", "");
                                                    string tamañoIA = "1";
                                                    if (!ctrl.diccionarioDeCodificaciones.ContainsKey(identificadorIA))
                                                    {
                                                        identificadorIA = identificadorIA.Substring(0, identificadorIA.Length - 1) + "n";
                                                    }
                                                    tamañoIA = ctrl.diccionarioDeCodificaciones[identificadorIA];
                                                    // A size containing n is variable. The value's
                                                    // length is used as the size, and the expression
                                                    // skips the Right padding. A fixed size is used as
                                                    // it is.
                                                    if (tamañoIA.Contains("n"))
                                                    {
                                                        tamañoIA = pairDGS1.Value.Length.ToString();
                                                        contieneIA128N = true;

                                                    }
                                                    else
                                                    {
                                                        contieneIA128N = false;
                                                    }
                                                    // The padding string holds as many zeros as the
                                                    // size, so a size of 14 gives fourteen zeros.
                                                    string blancos = string.Empty;
                                                    for (int i = 0; i < Convert.ToInt32(tamañoIA); i++)
                                                    {
                                                        blancos = blancos + "0";
                                                    }
                                                    // A null diccheckDigitsEnIA, or a key not found in
                                                    // it, gives the padded form without Modulo10. A key
                                                    // set to true appends Modulo10 of the content inside
                                                    // the padding.
                                                    Dictionary<string, bool> dicCheckDigitsEnIA = ((BarcodeFormulaAplink)obj).diccheckDigitsEnIA;
                                                    if (dicCheckDigitsEnIA != null)
                                                    {
                                                        if (dicCheckDigitsEnIA.ContainsKey(pairDGS1.Key))
                                                        {
                                                            if (dicCheckDigitsEnIA[pairDGS1.Key] == true)
                                                            {
                                                                if (diccionarioMaster.Equals(string.Empty))
                                                                {
                                                                    if (contieneIA128N == false)
                                                                    {
                                                                        // For key (01), content F and size 14 this builds
                                                                        // (01)& Right("00000000000000" & F & Modulo10(F),14
                                                                        // ) & and adds (01)-true to dicCheckDigits128.
                                                                        diccionarioMaster = diccionarioMaster + pairDGS1.Key + "& Right(\"" + blancos + "\" & " + contenidoFormulaGS1 + " & Modulo10(" + contenidoFormulaGS1 + ")," + tamañoIA + " ) &";
                                                                        dicCheckDigits128 = dicCheckDigits128 + pairDGS1.Key + "-true";
                                                                        gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                                    }
                                                                    else
                                                                    {
                                                                        diccionarioMaster = diccionarioMaster + pairDGS1.Key + "& " + contenidoFormulaGS1 + " & Modulo10(" + contenidoFormulaGS1 + ") &";
                                                                        dicCheckDigits128 = dicCheckDigits128 + pairDGS1.Key + "-true";
                                                                        gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                                    }

                                                                }
                                                                else
                                                                {
                                                                    if (contieneIA128N == false)
                                                                    {
                                                                        // Pairs after the first start with an & sign, so the
                                                                        // expressions chain one after another in the order
                                                                        // of the pairs.
                                                                        diccionarioMaster = diccionarioMaster + "&" + pairDGS1.Key + "& Right(\"" + blancos + "\" & " + contenidoFormulaGS1 + " & Modulo10(" + contenidoFormulaGS1 + ")," + tamañoIA + " ) &";
                                                                        dicCheckDigits128 = dicCheckDigits128 + pairDGS1.Key + "-true";
                                                                        gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                                    }
                                                                    else
                                                                    {
                                                                        diccionarioMaster = diccionarioMaster + "&" + pairDGS1.Key + "& " + contenidoFormulaGS1 + " & Modulo10(" + contenidoFormulaGS1 + ") &";
                                                                        dicCheckDigits128 = dicCheckDigits128 + pairDGS1.Key + "-true";
                                                                        gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                                    }
                                                                }

                                                            }
                                                            else
                                                            {
                                                                if (diccionarioMaster.Equals(string.Empty))
                                                                {
                                                                    if (contieneIA128N == false)
                                                                    {
                                                                        // With the key set to false, the expression keeps
                                                                        // the padding but has no Modulo10. For key (10),
                                                                        // content F and size 6 it gives (10)& Right("000000"
                                                                        // & F,6 ) &.
                                                                        diccionarioMaster = diccionarioMaster + pairDGS1.Key + "& Right(\"" + blancos + "\" & " + contenidoFormulaGS1 + "," + tamañoIA + " ) &";
                                                                        dicCheckDigits128 = dicCheckDigits128 + pairDGS1.Key + "-true";
                                                                        gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                                    }
                                                                    else
                                                                    {
                                                                        // A variable-length IA without a check digit writes
                                                                        // the key and content joined by & with a trailing &
                                                                        // sign, as in (10)&F&.
                                                                        diccionarioMaster = diccionarioMaster + pairDGS1.Key + "&" + contenidoFormulaGS1 + "&";
                                                                        dicCheckDigits128 = dicCheckDigits128 + pairDGS1.Key + "-true";
                                                                        gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (contieneIA128N == false)
                                                                    {
                                                                        diccionarioMaster = diccionarioMaster + "&" + pairDGS1.Key + "& Right(\"" + blancos + "\" & " + contenidoFormulaGS1 + "," + tamañoIA + " ) &";
                                                                        dicCheckDigits128 = dicCheckDigits128 + pairDGS1.Key + "-true";
                                                                        gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                                    }
                                                                    else
                                                                    {
                                                                        diccionarioMaster = diccionarioMaster + "&" + pairDGS1.Key + "&" + contenidoFormulaGS1 + "&";
                                                                        dicCheckDigits128 = dicCheckDigits128 + pairDGS1.Key + "-true";
                                                                        gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // When the key is absent from diccheckDigitsEnIA,
                                                            // the same padded or variable forms are built, and
                                                            // nothing is added to dicCheckDigits128.
                                                            if (diccionarioMaster.Equals(string.Empty))
                                                            {
                                                                if (contieneIA128N == false)
                                                                {
                                                                    diccionarioMaster = diccionarioMaster + pairDGS1.Key + "& Right(\"" + blancos + "\" & " + contenidoFormulaGS1 + "," + tamañoIA + " ) &";
                                                                    gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                                }
                                                                else
                                                                {
                                                                    diccionarioMaster = diccionarioMaster + pairDGS1.Key + "&" + contenidoFormulaGS1 + "&";
                                                                    gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                                }

                                                            }
                                                            else
                                                            {
                                                                if (contieneIA128N == false)
                                                                {
                                                                    diccionarioMaster = diccionarioMaster + "&" + pairDGS1.Key + "& Right(\"" + blancos + "\" & " + contenidoFormulaGS1 + "," + tamañoIA + " ) &";
                                                                    gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                                }
                                                                else
                                                                {
                                                                    diccionarioMaster = diccionarioMaster + "&" + pairDGS1.Key + "&" + contenidoFormulaGS1 + "&";
                                                                    gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A null diccheckDigitsEnIA builds the same forms as
                                                        // an absent key.
                                                        if (diccionarioMaster.Equals(string.Empty))
                                                        {
                                                            if (contieneIA128N == false)
                                                            {
                                                                diccionarioMaster = diccionarioMaster + pairDGS1.Key + "& Right(\"" + blancos + "\" & " + contenidoFormulaGS1 + "," + tamañoIA + " ) &";
                                                                gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                            }
                                                            else
                                                            {
                                                                diccionarioMaster = diccionarioMaster + pairDGS1.Key + "&" + contenidoFormulaGS1 + "&";
                                                                gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (contieneIA128N == false)
                                                            {
                                                                diccionarioMaster = diccionarioMaster + "&" + pairDGS1.Key + "& Right(\"" + blancos + "\" & " + contenidoFormulaGS1 + "," + tamañoIA + " ) &";
                                                                gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                            }
                                                            else
                                                            {
                                                                diccionarioMaster = diccionarioMaster + "&" + pairDGS1.Key + "&" + contenidoFormulaGS1 + "&";
                                                                gS1Formula = gS1Formula + "&" + pairDGS1.Key + " & " + contenidoFormulaGS1.ToString();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else if (((BarcodeFormulaAplink)obj).diccheckDigitsEnIA == null || !((BarcodeFormulaAplink)obj).diccheckDigitsEnIA.ContainsKey(pairDGS1.Key))
                                            {
                                                // With no object found and no check-digit entry for
                                                // the key, the key and value are written literally.
                                                // The first pair starts diccionarioMaster without an
                                                // & sign, while gS1Formula always begins with one,
                                                // as in (10)&ABC and &(10)&ABC.
                                                if (diccionarioMaster == string.Empty)
                                                {
                                                    diccionarioMaster = diccionarioMaster + pairDGS1.Key + "&" + pairDGS1.Value;
                                                    gS1Formula = gS1Formula + "&" + pairDGS1.Key + "&" + pairDGS1.Value;
                                                }
                                                else
                                                {
                                                    diccionarioMaster = diccionarioMaster + "&" + pairDGS1.Key + "&" + pairDGS1.Value;
                                                    gS1Formula = gS1Formula + "&" + pairDGS1.Key + "&" + pairDGS1.Value;
                                                }
                                            }
                                            else
                                            {
                                                // With a check-digit entry, the last character of
                                                // the value is dropped and a Modulo10 call on the
                                                // rest is appended. For example, 12345678901231
                                                // becomes 1234567890123 & Modulo10(1234567890123).
                                                string pairDGS1ValueWithoutCheckDigit = pairDGS1.Value.Substring(0, pairDGS1.Value.Length - 1);
                                                dicCheckDigits128 = dicCheckDigits128 + pairDGS1.Key + "-true";
                                                if (diccionarioMaster == string.Empty)
                                                {
                                                    diccionarioMaster = diccionarioMaster + pairDGS1.Key + "&" + pairDGS1ValueWithoutCheckDigit + " & Modulo10(" + pairDGS1ValueWithoutCheckDigit + ")";
                                                    gS1Formula = gS1Formula + "&" + pairDGS1.Key + "&" + pairDGS1ValueWithoutCheckDigit + " & Modulo10(" + pairDGS1ValueWithoutCheckDigit + ")";
                                                }
                                                else
                                                {
                                                    diccionarioMaster = diccionarioMaster + "&" + pairDGS1.Key + "&" + pairDGS1ValueWithoutCheckDigit + " & Modulo10(" + pairDGS1ValueWithoutCheckDigit + ")";
                                                    gS1Formula = gS1Formula + "&" + pairDGS1.Key + "&" + pairDGS1ValueWithoutCheckDigit + " & Modulo10(" + pairDGS1ValueWithoutCheckDigit + ")";
                                                }
                                            }
                                        }
                                        else if (((object)obj as BarcodeFormulaAplink).diccheckDigitsEnIA.ContainsKey(pairDGS1.Key))
                                        {
                                            // For a key not found by its trimmed form, the n is
                                            // removed from the size, and the last digit is dropped
                                            // only when the value has exactly that length. With
                                            // size 14, a 14-character value keeps 13 characters
                                            // and a 13-character value is kept whole.
                                            string valueWithoutcheckDigit = string.Empty;
                                            string identificadorIA = pairDGS1.Key.Replace(")", "");
                                            identificadorIA = identificadorIA.Replace("(", "");
                                            string tamañoIA = "1";
                                            if (!ctrl.diccionarioDeCodificaciones.ContainsKey(identificadorIA))
                                            {
                                                identificadorIA = identificadorIA.Substring(0, identificadorIA.Length - 1) + "n";
                                            }
                                            tamañoIA = ctrl.diccionarioDeCodificaciones[identificadorIA];
                                            if (tamañoIA.Contains("n"))
                                            {
                                                tamañoIA = tamañoIA.Replace("n", "");
                                            }
                                            int aux = Convert.ToInt32(tamañoIA);
                                            if (pairDGS1.Value.Length == aux)
                                            {
                                                valueWithoutcheckDigit = pairDGS1.Value.Substring(0, pairDGS1.Value.Length - 1);
                                            }
                                            else
                                            {
                                                valueWithoutcheckDigit = pairDGS1.Value;
                                            }
                                            if (diccionarioMaster == string.Empty)
                                            {
                                                diccionarioMaster = diccionarioMaster + pairDGS1.Key.Trim() + "&" + valueWithoutcheckDigit + "& Modulo10(" + valueWithoutcheckDigit + ")";
                                                gS1Formula = gS1Formula + "&" + pairDGS1.Key + "&" + valueWithoutcheckDigit;
                                                dicCheckDigits128 = dicCheckDigits128 + pairDGS1.Key + "-true";
                                            }
                                            else
                                            {
                                                diccionarioMaster = diccionarioMaster + "&" + pairDGS1.Key.Trim() + "&" + valueWithoutcheckDigit + "& Modulo10(" + valueWithoutcheckDigit + ")";
                                                gS1Formula = gS1Formula + "&" + pairDGS1.Key + "&" + valueWithoutcheckDigit;
                                                dicCheckDigits128 = dicCheckDigits128 + pairDGS1.Key + "-true";

                                            }
                                        }
                                        else
                                        {
                                            // Any other key not found by its trimmed form writes
                                            // its key and value trimmed in diccionarioMaster, and
                                            // untrimmed in gS1Formula.
                                            if (diccionarioMaster == string.Empty)
                                            {
                                                diccionarioMaster = diccionarioMaster + pairDGS1.Key.Trim() + "&" + pairDGS1.Value.Trim();
                                                gS1Formula = gS1Formula + "&" + pairDGS1.Key + "&" + pairDGS1.Value;
                                            }
                                            else
                                            {
                                                diccionarioMaster = diccionarioMaster + "&" + pairDGS1.Key.Trim() + "&" + pairDGS1.Value.Trim();
                                                gS1Formula = gS1Formula + "&" + pairDGS1.Key + "&" + pairDGS1.Value;
                                            }
                                        }
                                    }
                                    // The master expression becomes the variable name, unless the
                                    // barcode is a formatted 1D code, and is kept in
                                    // codigoVariable either way.
                                    if (bCodigo1DConFormateo == false)
                                    {
                                        campo.AppendChild(crearNodo(doc, NombreVariable, diccionarioMaster));
                                    }
                                    codigoVariable = diccionarioMaster;
                                    // For composite codes NombreFormula carries the same
                                    // expression as NombreVariable, while other formula barcodes
                                    // write FormulaName there.
                                    campo.AppendChild(crearNodo(doc, NombreFormula, diccionarioMaster));
                                    campo.AppendChild(crearNodo(doc, GS1Formula, gS1Formula));
                                    campo.AppendChild(crearNodo(doc, Dic128CheckDigits, dicCheckDigits128));
                                }
                                else
                                {
                                    // Without saved composite pairs, the composite barcode falls
                                    // back to FormulaName for both nodes.
                                    if (bCodigo1DConFormateo == false)
                                    {
                                        campo.AppendChild(crearNodo(doc, NombreVariable, ((BarcodeFormulaAplink)obj).FormulaName));
                                    }
                                    codigoVariable = ((BarcodeFormulaAplink)obj).FormulaName;
                                    campo.AppendChild(crearNodo(doc, NombreFormula, ((BarcodeFormulaAplink)obj).FormulaName));
                                }
                            }
                        }

                        //Si estamos en un multilinea
                        if (bCodigo1DConFormateo == true)
                        {
                            // For formatted barcodes, Texto pairs the fixed image path with
                            // codigoVariableImagen, and NombreVariable pairs the name with
                            // codigoVariable. That value holds this barcode's value only if one of
                            // the branches above set it; otherwise it keeps the value of an
                            // earlier object.
                            campo.AppendChild(crearNodo(doc, Texto, ((iBarcodeObject)obj).enviarComoImagenFijaPath, codigoVariableImagen));
                            campo.AppendChild(crearNodo(doc, NombreVariable, obj.Name, codigoVariable));
                        }




                        #endregion
                    }
                    // Multiline literals write their rotation separately, as 1 to 4 for Rotate_0,
                    // 90, 180 and 270.
                    if (obj is TextLiteralAplink && ((TextLiteralAplink)obj).Multilinea)
                    {
                        switch (obj.Rotation)
                        {
                            case RotationAngle.Rotate_0:
                                campo.AppendChild(crearNodo(doc, ROTATION_MULTILINEA, "1"));
                                break;
                            case RotationAngle.Rotate_90:
                                campo.AppendChild(crearNodo(doc, ROTATION_MULTILINEA, "2"));
                                break;
                            case RotationAngle.Rotate_180:
                                campo.AppendChild(crearNodo(doc, ROTATION_MULTILINEA, "3"));
                                break;
                            case RotationAngle.Rotate_270:
                                campo.AppendChild(crearNodo(doc, ROTATION_MULTILINEA, "4"));
                                break;
                        }
                    }
                    if (obj is LineAplink)
                    {
                        // Lines write their name, lengths, width and end points, all converted
                        // with MilimetersToPoints180.
                        campo.AppendChild(crearNodo(doc, NombreVariable, ((LineAplink)obj).Name));
                        // Aquí escribimos en FrameHeight la longitud de la linea en el eje Y
                        // y en LineLength la longitud en el eje X.
                        double lineLengthX = Convert.ToDouble((obj as LineAplink).posicionXFinal - (obj as LineAplink).PositionX);
                        // Lengths are end minus start and keep their sign. For example, start (10,
                        // 5) and end (10, 45) give X 0 and Y 40.
                        double lineLengthY = Convert.ToDouble((obj as LineAplink).posicionYFinal - (obj as LineAplink).PositionY);
                        // Each length is rounded to at most two decimals through text, so 12.3456
                        // becomes 12.35. ctrl adjusts the separator before the text is parsed back
                        // with the current culture.
                        string aux = lineLengthY.ToString("0.##");
                        lineLengthY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(aux));
                        string aux2 = lineLengthX.ToString("0.##");
                        lineLengthX = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(aux2));
                        // Rotate_0 and Rotate_180 write the X length as LineLength and the Y
                        // length as FrameHeight. Rotate_90 and Rotate_270 swap the two first.
                        if ((obj as LineAplink).Rotation == RotationAngle.Rotate_0 ||
                         (obj as LineAplink).Rotation == RotationAngle.Rotate_180)
                        {
                            campo.AppendChild(crearNodo(doc, LineLength, Convert.ToString(MilimetersToPoints180(lineLengthX))));
                            campo.AppendChild(crearNodo(doc, LineWidth, MilimetersToPoints180(((LineAplink)obj).LineWidth) + ""));
                            campo.AppendChild(crearNodo(doc, FrameHeight, Convert.ToString(MilimetersToPoints180(lineLengthY))));
                            campo.AppendChild(crearNodo(doc, PosicionXFinal, MilimetersToPoints180(((LineAplink)obj).posicionXFinal) + ""));
                            campo.AppendChild(crearNodo(doc, PosicionYFinal, MilimetersToPoints180(((LineAplink)obj).posicionYFinal) + ""));
                        }
                        else if ((obj as LineAplink).Rotation == RotationAngle.Rotate_90 ||
                                  (obj as LineAplink).Rotation == RotationAngle.Rotate_270)
                        {
                            //Reemplazo en la línea de código horizontal y vertical
                            double auxiliarReemplazarDimensiones = lineLengthY;
                            // In the example above, a line at Rotate_90 writes LineLength from 40
                            // and FrameHeight from 0.
                            lineLengthY = lineLengthX;
                            lineLengthX = auxiliarReemplazarDimensiones;
                            campo.AppendChild(crearNodo(doc, LineLength, Convert.ToString(MilimetersToPoints180(lineLengthX))));
                            campo.AppendChild(crearNodo(doc, LineWidth, MilimetersToPoints180(((LineAplink)obj).LineWidth) + ""));
                            campo.AppendChild(crearNodo(doc, FrameHeight, Convert.ToString(MilimetersToPoints180(lineLengthY))));
                            campo.AppendChild(crearNodo(doc, PosicionXFinal, MilimetersToPoints180(((LineAplink)obj).posicionXFinal) + ""));
                            campo.AppendChild(crearNodo(doc, PosicionYFinal, MilimetersToPoints180(((LineAplink)obj).posicionYFinal) + ""));
                        }
                    }
                    if (obj is iFrameObject)
                    {
                        // Frames write width as LineLength, height as FrameHeight and line width,
                        // all converted with MilimetersToPoints180.
                        campo.AppendChild(crearNodo(doc, NombreVariable, ((FrameAplink)obj).Name));
                        campo.AppendChild(crearNodo(doc, LineLength, MilimetersToPoints180(((FrameAplink)obj).FrameWidth) + ""));
                        campo.AppendChild(crearNodo(doc, FrameHeight, MilimetersToPoints180(((FrameAplink)obj).FrameHeight) + ""));
                        campo.AppendChild(crearNodo(doc, LineWidth, MilimetersToPoints180(((FrameAplink)obj).LineWidth) + ""));
                        // A filled frame also writes a Background value, derived from colour and
                        // intensity in the same way as the HR foreground.
                        if (((FrameAplink)obj).HRrelleno)
                        {
                            string valor = GetColorHRItensidad(ColorToHex(obj.Color), obj.HRTonalidadColorId);
                            campo.AppendChild(crearNodo(doc, Background, valor));
                        }
                    }
                    if (obj is CercleAplink)
                    {
                        // Circles write the same three measures as frames, and Background when
                        // filled.
                        campo.AppendChild(crearNodo(doc, NombreVariable, ((CercleAplink)obj).Name));
                        campo.AppendChild(crearNodo(doc, LineWidth, MilimetersToPoints180(((CercleAplink)obj).LineWidth) + ""));
                        campo.AppendChild(crearNodo(doc, FrameHeight, MilimetersToPoints180(((CercleAplink)obj).CercleHeight) + ""));
                        campo.AppendChild(crearNodo(doc, LineLength, MilimetersToPoints180(((CercleAplink)obj).CercleWidth) + ""));
                        if (((CercleAplink)obj).HRrelleno)
                        {
                            string valor = GetColorHRItensidad(ColorToHex(obj.Color), obj.HRTonalidadColorId);
                            campo.AppendChild(crearNodo(doc, Background, valor));
                        }
                    }

                    if (obj is TextFormulaAplink)
                    {
                        // Formula text writes its name as NombreFormula, FormulaResult as Texto
                        // and FormulaValue as NombreVariable.
                        campo.AppendChild(crearNodo(doc, NombreFormula, ((TextFormulaAplink)obj).FormulaName));
                        campo.AppendChild(crearNodo(doc, Texto, ((TextFormulaAplink)obj).FormulaResult));
                        campo.AppendChild(crearNodo(doc, NombreVariable, ((TextFormulaAplink)obj).FormulaValue));
                    }
                    // A field built for a pictogram is dropped here, and count still rises on the
                    // next line.
                    if (!esPictograma)
                        root.AppendChild(campo);
                    count++;
                    // ultimoCampo keeps the count after the latest object.
                    ultimoCampo = count;


                }


                // añadimos los pictogramas
                if (pictogramas.Count > 0)
                {
                    // Pictogram fields are minimal. They carry the image class and type, the print
                    // flag, converted positions, alignment, colour and direction, then the graphic
                    // path and the pictogram markers. None of the crop, anchor or size nodes of
                    // the main loop are written.
                    foreach (BaseObject obj in pictogramas)
                    {
                        XmlNode campo = doc.CreateElement("NUMERO_CAMPO");
                        XmlAttribute numero = doc.CreateAttribute("Numero");
                        // Each pictogram takes count as its Numero, starting from the count
                        // reached after the last object of the main loop and rising by one for
                        // each pictogram.
                        numero.Value = count.ToString();
                        campo.Attributes.Append(numero);

                        // An entry that is not an ImageObject gets neither a class nor a type
                        // node.
                        if (obj is ImageObject)
                            campo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "03"));
                        if (obj is ImageObject)
                            campo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "3"));
                        if (obj.Printable == null)
                            obj.Printable = "Yes";
                        // As in the main loop, a null Printable is stored back as Yes, and
                        // positions are converted without any crop offset.
                        campo.AppendChild(crearNodo(doc, "IMPRIMIR", obj.Printable));
                        // posiciones X de las etiquetas
                        campo.AppendChild(crearNodo(doc, "POSICION_X", MilimetersToPoints180(obj.PositionX) + ""));
                        // posiciones Y de las etiquetas
                        campo.AppendChild(crearNodo(doc, "POSICION_Y", MilimetersToPoints180(obj.PositionY) + ""));

                        // Alignment defaults to 1 and is stored on the object before it is
                        // written.
                        if (obj.Alignment == null) obj.Alignment = "1";
                        campo.AppendChild(crearNodo(doc, "ALINEACION", obj.Alignment));
                        campo.AppendChild(crearNodo(doc, "COLOR", ColorToHex(obj.Color)));

                        // rotación del campo
                        switch (obj.Rotation)
                        {
                            case RotationAngle.Rotate_0:
                                campo.AppendChild(crearNodo(doc, "DIRECCION", "1"));
                                break;
                            case RotationAngle.Rotate_90:
                                campo.AppendChild(crearNodo(doc, "DIRECCION", "2"));
                                break;
                            case RotationAngle.Rotate_180:
                                campo.AppendChild(crearNodo(doc, "DIRECCION", "3"));
                                break;
                            case RotationAngle.Rotate_270:
                                campo.AppendChild(crearNodo(doc, "DIRECCION", "4"));
                                break;
                        }
                        // nombre gráfico

                        string nombreGrafico = Path.GetFileNameWithoutExtension(((ImageObject)obj).Path).Replace("t", "").Replace("d", "") + ".gif";
                        // The graphic, text and variable name come from the image's Path and Name.
                        campo.AppendChild(crearNodo(doc, NombreGrafico, ((ImageObject)obj).Path));
                        campo.AppendChild(crearNodo(doc, Texto, ((ImageObject)obj).Path));
                        campo.AppendChild(crearNodo(doc, NombreVariable, ((ImageObject)obj).Name));
                        campo.AppendChild(crearNodo(doc, Redimensionada, "true"));
                        // Rutapictograma carries RutaPictograma as stored on the entry, and
                        // Espictograma is always YES.
                        campo.AppendChild(crearNodo(doc, Rutapictograma, ((ImageObject)obj).RutaPictograma));
                        campo.AppendChild(crearNodo(doc, Espictograma, "YES"));

                        // Pictogram fields follow every main field in the root, in the order of
                        // pictogramas.
                        root.AppendChild(campo);
                        count++;
                    }
                }

                // root is attached only now, and InnerXml is read before RetocarTextosCodabar
                // runs, so the XML carries the texts as changed at the start.
                doc.AppendChild(root);
                // No XML declaration is added to doc, so the returned text starts at the FORMAT
                // element.
                retornoXML = doc.InnerXml.ToString();
                RetocarTextosCodabar(objectList);
                Log.Debug("FIN " + MethodBase.GetCurrentMethod().ToString());
                return true;
            }
            catch (Exception ex)
            {
                // The first message names the method twice and then gives the exception. The
                // second message adds str, the last progress marker set before the failure.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" +
                          System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                Log.Error("INI " + MethodBase.GetCurrentMethod().ToString() + " [ERROR] " + str);
                // Restoring here too keeps the Codabar texts of objectList the same whether the
                // save succeeded or not. Other write-backs made before the failure, such as
                // defaults and file paths, stay on the objects.
                RetocarTextosCodabar(objectList);
                return false;
            }
        }
    }
}

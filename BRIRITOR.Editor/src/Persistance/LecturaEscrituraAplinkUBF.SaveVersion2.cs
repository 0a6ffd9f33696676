/*
 * Writes a label design to disk as an XML file whose FORMAT root carries Version 2, with one
 * NUMERO_CAMPO node per design object followed by one per entry in the pictogramas collection.
 * When the fixed-objects setting is YES, fixed objects can first be rendered into per-color
 * bitmaps, saved as files and put at the front of the list. Each object then gets a class and type
 * code, positions converted with MilimetersToPoints180, sizes from bitmaps cached in ctrl's object
 * collection, and anchors that depend on rotation, object kind and machine family. Many steps
 * write back to the objects themselves: defaults, file paths, cached bitmaps and normalized
 * formats. CambiarTextosCodabar runs before serialization and RetocarTextosCodabar after a
 * successful save, and every failure is logged and reported as false.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Xml;
using BRIRITOR.Editor.Domain;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain.Barcodes;
using Neodynamic.WinControls.BarcodeProfessional;
using System.ComponentModel;
using log4net;
using System.IO;
using System.Reflection;
using BRIRITOR.Printer.API;
using File = System.IO.File;
using BRIRITOR.Editor.Control;
using Brushes = System.Drawing.Brushes;
using System.IO.Compression;
using System.Drawing.Drawing2D;
using Point = System.Drawing.Point;
#endregion


namespace BRIRITOR.Editor.Persistance
{
    /// <summary>
    /// Implementa los metodos de ILecturaEscritura para el tipo de fichero Aplink (UBF y UBC)
    /// Lee / escribe los ficheros UBF desde la maquina BRIRITOR.Editor y lee los ficheros UBC desde la maquina planta
    /// </summary>
    public partial class LecturaEscrituraAplinkUBF : ILecturaEscrituraAplinkUBF
    {
        #region Methods


        /// <summary>
        /// Returns true only once the XML file has been written. It returns false when the FORMAT
        /// folder is missing or when any exception escapes the body. The objectList parameter may
        /// be replaced locally by a longer list, so the caller's list keeps its own length, but the
        /// objects it holds are changed in place: Printable, Alignment, rotation, image paths, date
        /// format, SymbologyTIJ, GS1 dictionaries and cached sizes. When modeloMaquina is empty, it
        /// is filled once from the .ubc configuration that matches fileName's base name, and that
        /// value is reused for every later object.
        /// </summary>
        public bool SaveLabel_ver(string fileName, List<BaseObject> objectList, double formatWidth, double formatHeight, ctrlPrincipal ctrl, string modeloMaquina = "")
        {
            // Pairs with the FIN debug line just before the successful return. The error paths log
            // through Log.Error instead and never write FIN, so a log with INI and no FIN marks a
            // save that did not finish.
            Log.Debug("INI " + System.Reflection.MethodBase.GetCurrentMethod().ToString());

            // The setting is converted to a string, upper-cased and compared with YES, so "yes"
            // and "Yes" both enable the fixed-objects path. Any other value takes the else branch
            // at the bottom of this block, which clears the per-object flags. A YES that fails one
            // of the nested checks below leaves the objects and their flags exactly as they were.
            if (ctrl.configuracion.getFijosComoImagenesGuardada().ToString().ToUpper().Equals("YES"))
            {
                // The whole fixed-objects step is skipped when ctrl.coleccionContieneMultilinea
                // reports a multiline object in the list. In that case no combined bitmap is
                // produced and every object is serialized on its own.
                if (ctrl.coleccionContieneMultilinea(objectList) != true)
                {
                    // The machine-name tests are substring matches on the upper-cased
                    // PMAQUINA.NAME. Any name containing TJX, MULTIHEAD or BICOLOR, in any
                    // position and any case, skips the combined images.
                    if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("TJX") != true)
                    {
                        if (ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("MULTIHEAD") != true)
                        {
                            if ((ctrl.machine.PMAQUINA.NAME.ToString().ToUpper().Contains("BICOLOR") != true))
                            {
                                // The color filters receive a copy of the list. The merge loop
                                // further down still prepends to objectList itself, so the filter
                                // results never reorder or shrink the list that gets serialized.
                                List<BaseObject> nuevaListaNegra = objectList.ToList();

                                // Four buckets are built with devolverObjetosDeUnDeterminadoColor,
                                // one each for black, red, green and blue. An object that falls in
                                // none of them is not drawn into any combined bitmap and keeps its
                                // own field.
                                List<BaseObject> objectListNegras = devolverObjetosDeUnDeterminadoColor(System.Drawing.Color.Black, nuevaListaNegra);
                                List<BaseObject> objectListRojas = devolverObjetosDeUnDeterminadoColor(System.Drawing.Color.Red, nuevaListaNegra);
                                List<BaseObject> objectListVerdes = devolverObjetosDeUnDeterminadoColor(System.Drawing.Color.Green, nuevaListaNegra);
                                List<BaseObject> objectListAzules = devolverObjetosDeUnDeterminadoColor(System.Drawing.Color.Blue, nuevaListaNegra);

                                // The position of each bucket in this array fixes the color of its
                                // generated image: index 0 black, 1 red, 2 green and 3 blue. The
                                // if-chain that sets iA.Color relies on the same order, so the two
                                // must change together.
                                object[] listas = new object[] { objectListNegras, objectListRojas, objectListVerdes, objectListAzules };

                                // Each non-empty bucket yields one bitmap and one new image
                                // object. Every image is put in front of the current list, so with
                                // black and red buckets both filled the final order is red image,
                                // black image, then the original objects.
                                for (int iColores = 0; iColores < listas.Length; ++iColores)
                                {
                                    List<BaseObject> listBF = (List<BaseObject>)listas[iColores];
                                    // An empty bucket creates no file and no image object, so a
                                    // design that has only black fixed objects gains a single
                                    // image.
                                    if (listBF.Count > 0)
                                    {
                                        // Normalmente los valores vienen con coma debido a los setting cambiados de region.... 1262,362. 
                                        Int16 ancho = Convert.ToInt16(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.canvasWidth.ToString())));
                                        // The canvas sizes go through the separator helper, are
                                        // parsed as double and are then converted to Int16.
                                        // Convert.ToInt16 rounds to the nearest integer and sends
                                        // halves to the even neighbour, so 843.5 becomes 844 and
                                        // 842.5 becomes 842.
                                        Int16 alto = Convert.ToInt16(Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.canvasHeigth.ToString())));

                                        // Renders only this bucket's objects onto a bitmap the
                                        // size of the canvas. Its pixel size is read back later
                                        // from the saved file to size the field and to place its
                                        // anchors.
                                        var bitmapFijos = ctrl.getBitmapSoloObjetosFijos(listBF, ancho, alto);

                                        ImageAplink iA = new ImageAplink();

                                        // The file name is the current time down to the
                                        // millisecond plus .bmp. It is used both as ImageName and
                                        // as the tail of Path in the IMAGES folder.
                                        string ext = DateTime.Now.ToString("ddMMyyHHmmssfff") + ".bmp";

                                        // The combined image sits at the canvas origin with no
                                        // rotation, so its anchor calculations later start from a
                                        // PositionX and PositionY of zero.
                                        iA.PositionX = 0;
                                        iA.PositionY = 0;
                                        // Uses the bucket index to give the image the color of the
                                        // objects it holds, following the order of the listas
                                        // array.
                                        if (iColores == 0) { iA.Color = System.Drawing.Color.Black; } else if (iColores == 1) { iA.Color = System.Drawing.Color.Red; } else if (iColores == 2) { iA.Color = System.Drawing.Color.Green; } else if (iColores == 3) { iA.Color = System.Drawing.Color.Blue; }
                                        iA.ImageName = ext;
                                        iA.Path = "C:/BRIRITOR/IMAGES/" + ext;
                                        iA.Rotation = RotationAngle.Rotate_0;
                                        iA.ImgWidth = bitmapFijos.Width;
                                        iA.ImgHeight = bitmapFijos.Height;

                                        // Marks the new object as the fixed-objects image. Further
                                        // down this flag clears bolModelo, takes the object's size
                                        // from the file at Path, and selects the anchor helpers
                                        // that reopen that file.
                                        iA.imagenConObjetosFijos = true;

                                        // The generated image is always printable. Its own
                                        // IMPRIMIR node is taken from this value because the image
                                        // object never has objetoEnImagenConObjetosFijos set.
                                        iA.Printable = "Yes";

                                        // The bitmap has to be on disk before the main loop,
                                        // because later steps reopen it with Image.FromFile(Path)
                                        // to read its width and height. A failed save throws into
                                        // the outer catch, and the method then returns false.
                                        bitmapFijos.Save(iA.Path);

                                        // Builds a fresh list with the image first and then every
                                        // current object. Assigning it to objectList replaces only
                                        // the local reference.
                                        List<BaseObject> listaFijosUnida = new List<BaseObject>();
                                        listaFijosUnida.Add(iA);
                                        for (int ib = 0; ib < objectList.Count; ib++)
                                        {
                                            listaFijosUnida.Add(objectList[ib]);
                                        }

                                        // From here on objectList refers to the merged list. The
                                        // next bucket prepends to this merged list, and
                                        // CambiarTextosCodabar and the main loop see it as well.
                                        objectList = listaFijosUnida;

                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Runs only when the setting is not YES. Every object loses its
                // objetoEnImagenConObjetosFijos flag, so none is written with IMPRIMIR No as if it
                // were part of a combined image.
                for (int iil = 0; iil < objectList.Count; iil++)
                {
                    if (objectList[iil].objetoEnImagenConObjetosFijos == true)
                    {
                        objectList[iil].objetoEnImagenConObjetosFijos = false;
                    }
                }
            }


            // Runs on the list after any combined images were added and before any XML is built.
            // RetocarTextosCodabar near the end receives the same list after a successful save, so
            // the two calls must stay paired around serialization.
            CambiarTextosCodabar(objectList);

            // Stores the controller on the instance. The multiline text branch further down calls
            // this.ctrl rather than the parameter, so this assignment has to happen before the
            // loop.
            this.ctrl = ctrl;
            // Only a missing extension is filled in: "etiqueta" becomes "etiqueta.ubf", while
            // "etiqueta.xml" keeps its own extension. Path.GetExtension also returns an empty
            // string for a name that ends in a dot, so "etiqueta." becomes "etiqueta..ubf".
            string extension = System.IO.Path.GetExtension(fileName);
            if (extension == null || extension == string.Empty)
            {
                fileName += ".ubf";
            }
            XmlDocument doc = null;
            try
            {
                doc = new XmlDocument();
                // With XmlResolver set to null, the document does not resolve external resources
                // such as DTDs or external entities while it is being built.
                doc.XmlResolver = null;
                XmlNode nodoFormat = doc.CreateElement("FORMAT");


                // Version 2 is an attribute of the FORMAT root. The four header children follow in
                // a fixed order before any NUMERO_CAMPO node: REVISIONDESIGNER, CONNECTION,
                // CONNECTIONSELECTLINE and CONNECTIONSELECTSHEET.
                XmlAttribute solicitudAtributo = doc.CreateAttribute("Version");
                solicitudAtributo.Value = "2";
                nodoFormat.Attributes.Append(solicitudAtributo);

                nodoFormat.AppendChild(crearNodo(doc, "REVISIONDESIGNER", ctrl.RevisionDelDesigner));
                // The header values come from the controller's temporary data-source state: the
                // value from getTMPDataBaseConnection and the selected row and sheet, each turned
                // into a string.
                nodoFormat.AppendChild(crearNodo(doc, "CONNECTION", ctrl.getTMPDataBaseConnection()));
                nodoFormat.AppendChild(crearNodo(doc, "CONNECTIONSELECTLINE", ctrl.getTMPdataBaseConnectionFilaSeleccionada().ToString()));
                nodoFormat.AppendChild(crearNodo(doc, "CONNECTIONSELECTSHEET", ctrl.getTMPdataBaseConnectionHojaSeleccionada().ToString()));

                // Estructura de cada campo de una etiqueta...
                int nCampo = 0;
                // Each pass builds one NUMERO_CAMPO node whose Numero attribute is the current
                // nCampo. nCampo advances only for objects that pass the file check, so a missing
                // image file uses no number. A pictogram still uses one, even though its node is
                // left out of FORMAT.
                foreach (BaseObject objeto in objectList)
                {
                    // Set when the object turns out to be a pictogram. Such an object is kept out
                    // of FORMAT here, and pictogram nodes are written by the pictogramas loop
                    // after the main loop.
                    bool pictoEncontrado = false;

                    //Guardar el nodo Numero de campo y sus atributos
                    XmlNode nodoNCampo = doc.CreateElement("NUMERO_CAMPO");

                    // Numbers start at 0 and follow the list order, so when combined images exist,
                    // they take the first numbers.
                    XmlAttribute solicitudAtributoCampo = doc.CreateAttribute("Numero");
                    solicitudAtributoCampo.Value = nCampo.ToString();
                    nodoNCampo.Attributes.Append(solicitudAtributoCampo);

                    double rbitmapY = objeto.recortarBitmapY;
                    double rbitmapX = objeto.recortarBitmapX;

                    // Starts true so that objects other than ImageObject always pass. Only
                    // ImageObject instances are checked against the file system.
                    Boolean existeArchivo = true;


                    // An ImageObject whose Path does not exist on disk, or whose existence check
                    // throws, is skipped completely. It gets no node, nCampo does not increment,
                    // and none of the writes to the object below happen.
                    if (objeto is ImageObject)
                    {
                        try
                        {
                            if (System.IO.File.Exists(((ImageObject)objeto).Path) == false)
                            {
                                existeArchivo = false;
                            }
                        }
                        catch
                        {
                            existeArchivo = false;
                        }
                    }

                    if (existeArchivo == true)
                    {

                        // CLASE_CAMPO is chosen by the first type test that matches, so the order
                        // matters. Barcodes are tested before images and text, and a barcode sent
                        // as a fixed image is classed 03 like an image instead of 02. An object
                        // that matches none of the tests gets no CLASE_CAMPO node.
                        if (objeto is iBarcodeObject)
                        {

                            if (((iBarcodeObject)objeto).enviarComoImagenFija == false)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "02"));
                            }
                            else
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "03"));
                            }

                        }
                        else if (objeto is ImageObject)
                        {

                            // Every ImageObject that is not a barcode is class 03, whether it is a
                            // plain image, a pictogram, rich text or the generated fixed-objects
                            // image.
                            nodoNCampo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "03"));
                        }
                        else if (objeto is TextObject)
                        {
                            // Single-line text that is not a fixed image is 01. Multiline text
                            // that is not an iVariableObject becomes 03, an image field, when
                            // getMaquinaNuevaV2() is true. Every other text case, including
                            // fixed-image text, stays 01.
                            if (((TextObject)objeto).enviarComoImagenFija == false && ((TextObject)objeto).Multilinea == false)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "01"));
                            }
                            else if (!(objeto is iVariableObject) && ((TextObject)objeto).Multilinea == true && ctrl.getMaquinaNuevaV2() == true)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "03"));
                            }
                            else
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "01"));
                            }
                        }
                        else if (objeto is LineAplink)
                        {

                            // Lines are class 04, frames 05 and circles 06. These tests come after
                            // text, so a shape that also implements a text type would be classed
                            // as text.
                            nodoNCampo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "04"));
                        }
                        else if (objeto is iFrameObject)
                        {

                            nodoNCampo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "05"));
                        }
                        else if (objeto is CercleAplink)
                        {

                            nodoNCampo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "06"));
                        }

                        // TIPO_CAMPO is also chosen by the first match: counter 7, date-time 6,
                        // variable 3, then literal, LineAplink or FrameAplink 1, then formula 4.
                        // Counters and date-times are therefore never typed 3, even if they are
                        // also variable objects.
                        if (objeto is iCounterObject)
                        {

                            nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "7"));
                        }
                        else if (objeto is iDateTimeObject)
                        {

                            nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "6"));
                        }
                        else if (objeto is iVariableObject)
                        {

                            nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "3"));
                        }
                        else if (objeto is iLiteralObject || objeto is LineAplink || objeto is FrameAplink)
                        {

                            nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "1"));
                        }
                        else if (objeto is iFormulaObject)
                        {
                            // A barcode formula sent as a fixed image is typed 1, a constant,
                            // because its content is already in the bitmap file. Every other
                            // formula object is typed 4.
                            if (objeto is BarcodeFormulaAplink)
                            {
                                if (((BarcodeFormulaAplink)objeto).enviarComoImagenFija == true)
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "1"));
                                }
                                else
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "4"));
                                }
                            }
                            else
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "4"));
                            }
                        }
                        else if (objeto is CercleAplink)
                        {

                            nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "1"));
                        }
                        else if (objeto is iFrameObject)
                        {

                            nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "1"));
                        }
                        else if (objeto is iLineObject)
                        {

                            nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "1"));
                        }
                        else if (objeto is ImageObject)
                        {
                            // Images are typed 3 when imagenVariable is set and 1 otherwise,
                            // following the same variable/literal split used for text.
                            if (((ImageObject)objeto).imagenVariable == true)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "3"));
                            }
                            else
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "1"));
                            }

                        }

                        // The configuration path is the CONFIGURATION folder plus fileName's base
                        // name with .ubc, so "etiqueta.ubf" looks for "etiqueta.ubc". It is only
                        // read when no model was passed in.
                        string rutaConfiguration = @"C:/BRIRITOR/CONFIGURATION/" + System.IO.Path.GetFileNameWithoutExtension(fileName) + ".ubc";

                        // modeloMaquina is the parameter itself. Once ComprobarModeloMaquina fills
                        // it for the first object that reaches this point, every later object
                        // reuses the value, so the configuration file is read at most once per
                        // call.
                        if (modeloMaquina == string.Empty)
                        {
                            modeloMaquina = ComprobarModeloMaquina(rutaConfiguration);
                        }
                        bool bolModelo = false;

                        // bolModelo selects the text anchor rules further down. It is true only
                        // for these six exact, case-sensitive model strings; any other string,
                        // including an empty one, leaves it false.
                        switch (modeloMaquina)
                        {
                            case "MR2 735":
                                bolModelo = true;
                                break;
                            case "MRX 735":
                                bolModelo = true;
                                break;
                            case "MRX 1435":
                                bolModelo = true;
                                break;
                            case "BICOLOR MRX 735":
                                bolModelo = true;
                                break;
                            case "UVX 735":
                                bolModelo = true;
                                break;
                            case "MULTIHEAD PRINTER":
                                bolModelo = true;
                                break;

                        }

                        // The generated fixed-objects image never takes the model-specific path,
                        // whatever the machine model is.
                        if (objeto.imagenConObjetosFijos == true)
                        {
                            bolModelo = false;
                        }

                        // Both flags are written through bool.ToString, so the file holds "True"
                        // or "False" with a capital first letter.
                        nodoNCampo.AppendChild(crearNodo(doc, IMAGENDEOBJETOS, objeto.imagenConObjetosFijos.ToString()));

                        if (objeto is TextLiteralAplink && ((TextObject)objeto).Multilinea == true)
                        {
                            nodoNCampo.AppendChild(crearNodo(doc, OBJETODETEXTOENIMAGENFIJA, objeto.objetoEnImagenConObjetosFijos.ToString()));
                        }
                        else
                        {
                            nodoNCampo.AppendChild(crearNodo(doc, OBJETODETEXTOENIMAGENFIJA, objeto.objetoEnImagenConObjetosFijos.ToString()));
                        }

                        // A null Printable is defaulted to "Yes" on the object itself, so the
                        // design keeps that value after the save.
                        if (objeto.Printable == null)
                        {
                            objeto.Printable = "Yes";
                        }

                        // An object flagged as already drawn into a combined fixed-objects image
                        // is written with IMPRIMIR No. Its pixels are carried by the combined
                        // image, so a printable field would put them on the label twice.
                        if (objeto.objetoEnImagenConObjetosFijos == true)
                        {
                            nodoNCampo.AppendChild(crearNodo(doc, "IMPRIMIR", "No"));
                        }
                        else
                        {
                            nodoNCampo.AppendChild(crearNodo(doc, "IMPRIMIR", objeto.Printable));
                        }


                        // Set when X is taken from the object's anchor after an Ajustar... call.
                        // It then decides which Y formula is used and whether the extra
                        // crop-adjusted position nodes are added after POSICION_Y.
                        bool llevaFullText = false;

                        //AQUI TENEMOS QUE AJUSTAR LAS POSICION X E Y, DEBIDO A BOBBIN Y NO BOBBIN

                        if ((objeto is LineAplink))
                        {
                            // A line rotated 90 degrees has its X moved by half the line width.
                            // For example, PositionX 20 with LineWidth 0.6 converts 20.3. Lines at
                            // any other rotation convert PositionX unchanged.
                            if (((LineAplink)objeto).Rotation == RotationAngle.Rotate_90)
                            {

                                //La posicion x e y nos llegan desde el diseñador con respecto al punto de inicio de la linea ...

                                double lineWidth = ((LineAplink)objeto).LineWidth / 2;

                                double newPosX = ((LineAplink)objeto).PositionX + lineWidth;

                                nodoNCampo.AppendChild(crearNodo(doc, "POSICION_X", MilimetersToPoints180(newPosX).ToString()));
                            }
                            else
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, "POSICION_X", MilimetersToPoints180(objeto.PositionX).ToString()));
                            }
                        }

                        else if (objeto is TextObject & bolModelo == true)
                        {


                            // This branch is for text on one of the listed models. When
                            // getMaquinaNuevaV2(modeloMaquina) is false,
                            // AjustarAlEnviarPosXPoxYMultilineas first updates the object, and X
                            // becomes AnclaX minus recortarBitmapX, so AnclaX 12.5 with a crop of
                            // 0.5 converts 12.0. Otherwise X is PositionX minus the crop.
                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                            {
                                llevaFullText = true;

                                AjustarAlEnviarPosXPoxYMultilineas((TextObject)objeto);

                                nodoNCampo.AppendChild(crearNodo(doc, "POSICION_X", MilimetersToPoints180(Convert.ToDouble(objeto.AnclaX) - objeto.recortarBitmapX).ToString()));
                            }
                            else
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, "POSICION_X", MilimetersToPoints180(objeto.PositionX - objeto.recortarBitmapX).ToString()));
                            }

                        }
                        else if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                        {
                            // Any other object on a machine where getMaquinaNuevaV2(modeloMaquina)
                            // is false goes through AjustarAlEnviarPosXPoxYNegras. Its X is then
                            // the anchor minus the horizontal crop, the same formula used for text
                            // above.
                            llevaFullText = true;
                            AjustarAlEnviarPosXPoxYNegras(objeto);


                            nodoNCampo.AppendChild(crearNodo(doc, "POSICION_X", MilimetersToPoints180(Convert.ToDouble(objeto.AnclaX) - objeto.recortarBitmapX).ToString()));
                        }
                        else
                        {
                            // Only objects on V2 machines that are neither lines nor text on a
                            // listed model reach this branch, and their X is the plain PositionX
                            // with no crop.
                            nodoNCampo.AppendChild(crearNodo(doc, "POSICION_X", MilimetersToPoints180(objeto.PositionX).ToString()));
                        }


                        //AQUI TENEMOS QUE AJUSTAR LAS POSICION X E Y, DEBIDO A BOBBIN Y NO BOBBIN

                        if ((objeto is TextObject & bolModelo == true))
                        {
                            // Text on a listed model uses the anchor-based Y when the X step took
                            // the anchor path, and PositionY minus the vertical crop otherwise.
                            // This choice must stay in step with the X block above, or X and Y
                            // would come from different references.
                            if (llevaFullText == true)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, "POSICION_Y", MilimetersToPoints180(Convert.ToDouble(objeto.AnclaY) - objeto.recortarBitmapY).ToString()));
                            }
                            else
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, "POSICION_Y", MilimetersToPoints180(objeto.PositionY - objeto.recortarBitmapY).ToString()));
                            }
                        }
                        else if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true && llevaFullText == true)
                        {
                            // Non-text objects on older machines arrive here with llevaFullText
                            // already set. Their Y is AnclaY minus recortarBitmapY, matching the X
                            // formula.
                            nodoNCampo.AppendChild(crearNodo(doc, "POSICION_Y", MilimetersToPoints180(Convert.ToDouble(objeto.AnclaY) - objeto.recortarBitmapY).ToString()));
                        }
                        else
                        {
                            // Lines, objects on V2 machines and text on unlisted models all write
                            // the converted PositionY with no crop.
                            nodoNCampo.AppendChild(crearNodo(doc, "POSICION_Y", MilimetersToPoints180(objeto.PositionY).ToString()));
                        }

                        if (llevaFullText == true)
                        {
                            // When anchors were used for X and Y, the crop-adjusted raw positions
                            // are stored as well under the two multiline position nodes, so the
                            // file holds both references.
                            nodoNCampo.AppendChild(crearNodo(doc, PosicionX_Multilinea_Negra, MilimetersToPoints180(objeto.PositionX - objeto.recortarBitmapX).ToString()));
                            nodoNCampo.AppendChild(crearNodo(doc, PosicionY_Multilinea_Negra, MilimetersToPoints180(objeto.PositionY - objeto.recortarBitmapY).ToString()));
                        }


                        // The crop offsets are written as plain numbers in the object's own units,
                        // not converted. They are written only for the listed models, which
                        // excludes the fixed-objects image because bolModelo was cleared for it.
                        if (bolModelo == true)
                        {
                            if (objeto != null)
                            {
                                double testX = objeto.recortarBitmapX;
                                double testY = objeto.recortarBitmapY;

                                nodoNCampo.AppendChild(crearNodo(doc, RecortarBitmapX, testX.ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, RecortarBitmapY, testY.ToString()));
                            }
                        }


                        // A null Alignment defaults to "1" on the object. The anchor helpers
                        // further down receive this value as a string and switch on "1", "2" and
                        // "3".
                        if (objeto.Alignment == null) { objeto.Alignment = "1"; }
                        nodoNCampo.AppendChild(crearNodo(doc, EsDeExternalDatasource, objeto.EsDeExternalDatasource.ToString()));

                        if (objeto is LineAplink)
                        {

                            // Lines at 0 or 90 degrees are written with alignment 1 whatever their
                            // own Alignment says. Lines at 180 or 270 degrees get no ALINEACION
                            // node.
                            if (((LineAplink)(object)objeto).Rotation == RotationAngle.Rotate_0) { nodoNCampo.AppendChild(crearNodo(doc, "ALINEACION", "1")); }
                            else if (((LineAplink)(object)objeto).Rotation == RotationAngle.Rotate_90) { nodoNCampo.AppendChild(crearNodo(doc, "ALINEACION", "1")); }

                        }
                        else
                        {
                            nodoNCampo.AppendChild(crearNodo(doc, "ALINEACION", objeto.Alignment));
                        }

                        // COLOR is the object's color passed through ColorToHex. It is written for
                        // every object that passed the file check.
                        nodoNCampo.AppendChild(crearNodo(doc, "COLOR", ColorToHex(objeto.Color)));

                        // alto and ancho hold pixel or stored object sizes. calculoAlto and
                        // calculoAncho hold the scaled sizes used by the rotated anchor formulas.
                        // All four stay zero if every lookup below fails.
                        long alto = 0;
                        long ancho = 0;

                        decimal calculoAlto = 0;
                        decimal calculoAncho = 0;

                        try
                        {
                            if (objeto.imagenConObjetosFijos == true)
                            {

                                // The combined image's size is read back from the bitmap saved at
                                // the top of the method. Each scaled size is the pixel count
                                // divided by 102.25 and then multiplied by 180, so 409 px gives 4
                                // × 180 = 720.
                                System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));

                                alto = colTMP.Height;
                                ancho = colTMP.Width;
                                calculoAlto = Convert.ToDecimal((colTMP.Height) / 102.25) * 180;
                                calculoAncho = Convert.ToDecimal((colTMP.Width) / 102.25) * 180;

                            }
                            else
                            {
                                // Asks the canvas collection for the cached bitmap stored under
                                // the object's intIdOrden. A null result triggers the re-keying
                                // pass below and a second lookup.
                                ctrl.getColeccionDeObjetos().getObjectCollection();
                                System.Drawing.Bitmap oTMP = ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden);

                                if (oTMP == null)
                                {
                                    LabelObjectCollection objetosDelCanva = ctrl.getColeccionDeObjetos();
                                    // Re-keying pass. An entry stored under a key that differs
                                    // from its object's intIdOrden, where that intIdOrden is not
                                    // yet a key, is scheduled to move. For example, key 5 holding
                                    // an object with intIdOrden 3, and no key 3, becomes key 3.
                                    // The moves are collected first because a Dictionary cannot be
                                    // changed while it is being enumerated.
                                    Dictionary<long, long> desordenKeys = new Dictionary<long, long>();
                                    Dictionary<long, LabelObject> desordenValues = new Dictionary<long, LabelObject>();

                                    foreach (KeyValuePair<long, LabelObject> obj in objetosDelCanva.objDictionary)
                                    {
                                        // Entries already stored under their own order are left
                                        // alone, and a target order that is already taken blocks
                                        // the move, so the existing entry under that key is never
                                        // overwritten.
                                        if (obj.Key != obj.Value.CanvasObject.intIdOrden && objetosDelCanva.objDictionary.ContainsKey(obj.Value.CanvasObject.intIdOrden) == false)
                                        {
                                            if (desordenKeys.ContainsKey(obj.Key) == false)
                                            {
                                                desordenKeys.Add(obj.Key, obj.Value.CanvasObject.intIdOrden);
                                            }

                                            if (desordenValues.ContainsKey(obj.Value.CanvasObject.intIdOrden) == false)
                                            {
                                                desordenValues.Add(obj.Value.CanvasObject.intIdOrden, obj.Value);
                                            }

                                        }
                                    }

                                    // Applies the collected moves after enumeration has finished.
                                    // Each old key is removed and its LabelObject is added under
                                    // its own intIdOrden, so lookups by order can find it.
                                    foreach (KeyValuePair<long, long> verDesorden in desordenKeys)
                                    {
                                        objetosDelCanva.objDictionary.Remove(verDesorden.Key);
                                        objetosDelCanva.objDictionary.Add(verDesorden.Value, desordenValues[verDesorden.Value]);
                                    }
                                }

                                // Second lookup after the re-keying, which may now find the bitmap
                                // under the corrected key.
                                oTMP = ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden);

                                // If there is still no cached bitmap, positive stored object sizes
                                // are used instead. If the stored sizes are not positive either,
                                // reading oTMP.Height throws, and the catch below rebuilds the
                                // sizes from the collection by index.
                                if ((oTMP == null) && objeto.objectWidth > 0 && objeto.objectHeight > 0)
                                {
                                    alto = objeto.objectHeight;
                                    ancho = objeto.objectWidth;
                                }
                                else
                                {
                                    alto = oTMP.Height;
                                    ancho = oTMP.Width;
                                }


                                // Objects from an external data source keep their raw sizes with
                                // no scaling, and those sizes are written back to objectWidth and
                                // objectHeight. Other objects are scaled by 180/102.25, so a
                                // height of 818 px gives 8 × 180 = 1440.
                                if (objeto.EsDeExternalDatasource == true)
                                {
                                    calculoAlto = Convert.ToDecimal((alto));
                                    calculoAncho = Convert.ToDecimal((ancho));
                                    objeto.objectWidth = Convert.ToInt64(calculoAncho);
                                    objeto.objectHeight = Convert.ToInt64(calculoAlto);

                                }
                                else
                                {
                                    calculoAlto = Convert.ToDecimal((alto) / 102.25) * 180;
                                    calculoAncho = Convert.ToDecimal((ancho) / 102.25) * 180;

                                }

                            }

                        }
                        catch
                        {
                            // Fallback when sizing throws. The object's intIdOrden is used as an
                            // index into getObjectCollection() and is stepped back once if it is
                            // at or past the end, so order 7 in a collection of 7 items reads item
                            // 6. The three checks that follow are independent, and each can
                            // refresh the cached bitmap and the sizes for the object at that
                            // index.
                            int orden = Convert.ToInt32(objeto.intIdOrden);
                            if (orden >= ctrl.getColeccionDeObjetos().getObjectCollection().Count)
                            {
                                orden--;
                            }


                            if (ctrl.getColeccionDeObjetos().getObjectCollection().Count > orden)
                            {
                                // A barcode formula at that index has its imagenBitmapBarcodeTIJ
                                // cached under the index. Its sizes come from a fresh
                                // ctrl.getImagenBarcodeTIJ render, using the same 180/102.25
                                // scaling.
                                if (ctrl.getColeccionDeObjetos().getObjectCollection()[orden] is BarcodeFormulaAplink)
                                {
                                    ctrl.getColeccionDeObjetos().setBitmap(orden, ((BarcodeFormulaAplink)ctrl.getColeccionDeObjetos().getObjectCollection()[orden]).imagenBitmapBarcodeTIJ);

                                    Bitmap imgbarcode = ctrl.getImagenBarcodeTIJ((BarcodeFormulaAplink)ctrl.getColeccionDeObjetos().getObjectCollection()[orden]);

                                    alto = imgbarcode.Height;
                                    ancho = imgbarcode.Width;
                                    calculoAlto = Convert.ToDecimal((imgbarcode.Height) / 102.25) * 180;
                                    calculoAncho = Convert.ToDecimal((imgbarcode.Width) / 102.25) * 180;
                                }
                            }

                            if (ctrl.getColeccionDeObjetos().getObjectCollection().Count > orden)
                            {

                                // An image with a non-empty Path is loaded from disk, cached under
                                // the index and sized the same way. An empty or null Path leaves
                                // whatever sizes the earlier steps produced.
                                if (ctrl.getColeccionDeObjetos().getObjectCollection()[orden] is ImageAplink)
                                {
                                    var imagenObjeto = ((ImageAplink)ctrl.getColeccionDeObjetos().getObjectCollection()[orden]);
                                    if (imagenObjeto.Path != null && imagenObjeto.Path != string.Empty)
                                    {
                                        Bitmap imgImagen = new Bitmap(imagenObjeto.Path);
                                        ctrl.getColeccionDeObjetos().setBitmap(orden, imgImagen);

                                        alto = imgImagen.Height;
                                        ancho = imgImagen.Width;
                                        calculoAlto = Convert.ToDecimal((imgImagen.Height) / 102.25) * 180;
                                        calculoAncho = Convert.ToDecimal((imgImagen.Width) / 102.25) * 180;
                                    }
                                }
                            }

                            if (ctrl.getColeccionDeObjetos().getObjectCollection().Count > orden)
                            {
                                // For a line, the sizes are start minus end, with each coordinate
                                // rounded to an integer by Convert.ToInt32. The scaled sizes
                                // multiply that difference by 102.25 and divide by 25.4. For
                                // example, PositionX 10 and posicionXFinal 30 give ancho -20 and
                                // calculoAncho about -80.51, and both are made positive below.
                                if (ctrl.getColeccionDeObjetos().getObjectCollection()[orden] is LineAplink)
                                {
                                    LineAplink lineAplink = (LineAplink)ctrl.getColeccionDeObjetos().getObjectCollection()[orden];

                                    alto = Convert.ToInt32((Convert.ToInt32(lineAplink.PositionY) - (Convert.ToInt32(lineAplink.posicionYFinal))));
                                    ancho = Convert.ToInt32((Convert.ToInt32(lineAplink.PositionX) - (Convert.ToInt32(lineAplink.posicionXFinal))));

                                    calculoAlto = Convert.ToDecimal((Convert.ToDouble((alto * 102.25)) / 25.4));
                                    calculoAncho = Convert.ToDecimal((Convert.ToDouble((ancho * 102.25)) / 25.4));

                                    // The raw sizes are made non-negative before a bitmap is built
                                    // from them, so a line drawn right to left gives the same size
                                    // as its mirror image.
                                    if (ancho < 0)
                                    {
                                        ancho = ancho * -1;
                                    }

                                    if (alto < 0)
                                    {
                                        alto = alto * -1;
                                    }

                                    // The pen width and both end points are millimetres times
                                    // 180/25.4. A 0.5 mm width becomes Convert.ToInt32(3.54),
                                    // which is 4.
                                    Pen myPen = new Pen(System.Drawing.Color.Black, Convert.ToInt32((lineAplink.LineWidth / 25.4) * 180));
                                    System.Drawing.Point myPoint1 = new System.Drawing.Point(Convert.ToInt16((lineAplink.PositionX / 25.4) * 180), Convert.ToInt16((lineAplink.PositionY / 25.4) * 180));
                                    System.Drawing.Point myPoint2 = new System.Drawing.Point(Convert.ToInt16((lineAplink.posicionXFinal / 25.4) * 180), Convert.ToInt32((lineAplink.posicionYFinal / 25.4) * 180));

                                    // A horizontal line has zero height after the subtraction, and
                                    // a Bitmap cannot be created with a zero dimension, so the
                                    // height is set to 4 in that case.
                                    if (alto <= 0)
                                    {
                                        alto = 4;
                                    }
                                    Bitmap bmp = new Bitmap(Convert.ToInt32(ancho), Convert.ToInt32(alto));
                                    Graphics g = Graphics.FromImage(bmp);
                                    g.DrawLine(myPen, myPoint1, myPoint2);

                                    bmp = new Bitmap(Convert.ToInt32(ancho), Convert.ToInt32(alto), g);

                                    // Caches a bitmap with the line's width and height under the
                                    // index, so later getBitmap calls for that order find an
                                    // entry.
                                    ctrl.getColeccionDeObjetos().setBitmap(orden, bmp);

                                    // The scaled sizes are also made non-negative, so later anchor
                                    // offsets never subtract a line's extent.
                                    if (calculoAlto < 0)
                                    {
                                        calculoAlto = calculoAlto * -1;
                                    }

                                    if (calculoAncho < 0)
                                    {
                                        calculoAncho = calculoAncho * -1;
                                    }

                                }
                            }

                        }


                        // On a machine whose TYPE contains TJX, the scaled sizes of the four text
                        // classes are divided by 14, so 720 becomes about 51.43 before rounding.
                        // Each class is tested separately, so any text type outside these four is
                        // not divided.
                        if (objeto is TextLiteralAplink)
                        {
                            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                            {
                                calculoAncho = calculoAncho / 14;
                                calculoAlto = calculoAlto / 14;
                            }
                        }
                        else if (objeto is TextVariableAplink)
                        {

                            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                            {
                                calculoAncho = calculoAncho / 14;
                                calculoAlto = calculoAlto / 14;
                            }
                        }
                        else if (objeto is TextDateTimeAplink)
                        {
                            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                            {
                                calculoAncho = calculoAncho / 14;
                                calculoAlto = calculoAlto / 14;
                            }
                        }
                        else if (objeto is TextCounterAplink)
                        {
                            if (ctrl.machine.PMAQUINA.TYPE.ToString().ToUpper().Contains("TJX"))
                            {
                                calculoAncho = calculoAncho / 14;
                                calculoAlto = calculoAlto / 14;
                            }

                        }

                        // Decimal.Round without a mode uses banker's rounding: 51.43 becomes 51,
                        // 50.5 becomes 50 and 51.5 becomes 52. The rounded values feed the 90, 180
                        // and 270 degree anchor offsets below.
                        calculoAlto = Decimal.Round(calculoAlto, 0);
                        calculoAncho = Decimal.Round(calculoAncho, 0);


                        //CODIGO PARA TEXTOS ENVIADOS COMO IMAGEN FIJA...
                        if (objeto is TextObject && ((TextObject)objeto).enviarComoImagenFija == true)
                        {
                            // Text sent as a fixed image is set to 0 degrees on the object itself
                            // before the direction switch. It therefore always writes DIRECCION 1
                            // and is not rotated again by the anchor calculations.
                            objeto.Rotation = RotationAngle.Rotate_0;
                        }


                        // Direction and anchor block: single-line text is split by bolModelo, then
                        // come ImageAplink, multiline text and everything else. Each case writes
                        // DIRECCION 1 to 4 for 0, 90, 180 and 270 degrees, then vAnclaX and
                        // vAnclaY. anclasNuevaspos[1] == -1 is the marker the catch blocks leave
                        // when a helper throws, and it sends Y to a PositionY-based fallback. A
                        // helper that really returns -1 for Y follows the same fallback.
                        if (objeto is TextObject && ((TextObject)objeto).Multilinea == false)
                        {
                            // On the listed models the anchor helper depends on
                            // getMaquinaNuevaV2(modeloMaquina). When it is false, text uses
                            // getXYSegunAnclaMaquinaNegra; otherwise getXYSegunAncla is used with
                            // the horizontal crop taken off X.
                            if (objeto is TextObject & bolModelo == true)
                            {

                                switch (objeto.Rotation)
                                {
                                    case RotationAngle.Rotate_0:
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "1"));

                                            double[] anclasNuevaspos = new double[2];

                                            // The fixed-objects image is the object that sets this
                                            // flag, and the cast to ImageAplink relies on that.
                                            // Its size comes from reopening the saved file rather
                                            // than from the canvas cache.
                                            if (objeto.imagenConObjetosFijos == true)
                                            {
                                                System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                                anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX - objeto.recortarBitmapX), objeto.Alignment, colTMP.Width, colTMP.Height, objeto);
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // On older machines, alignments "1", "2" and "3" all
                                                    // call the black-machine helper with PositionX
                                                    // converted and no crop. For any other alignment
                                                    // both slots stay at 0, which is not the -1 marker,
                                                    // so a converted Y of 0 is written.
                                                    if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true && objeto is TextObject)
                                                    {
                                                        double AnchoText = PointsToMM(objeto.objectWidth);
                                                        double AltoText = PointsToMM(objeto.objectHeight);

                                                        switch (objeto.Alignment)
                                                        {
                                                            case "1":
                                                                anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                                break;
                                                            case "2":
                                                                anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                                break;
                                                            case "3":
                                                                anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {

                                                        // V2 machines, and non-text objects on older ones,
                                                        // use getXYSegunAncla with the horizontal crop
                                                        // subtracted before conversion. A missing cached
                                                        // bitmap makes .Width throw, and the catch then
                                                        // takes the PositionX fallback.
                                                        anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX - objeto.recortarBitmapX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                    }

                                                }
                                                catch
                                                {
                                                    // Fallback: X becomes the converted PositionX and Y
                                                    // gets the -1 marker, so the Y branch below uses
                                                    // PositionY minus the crop.
                                                    anclasNuevaspos[0] = MilimetersToPoints180(objeto.PositionX);
                                                    anclasNuevaspos[1] = -1;

                                                }
                                            }

                                            // Anchor X is written exactly as the helper returned
                                            // it, in dots; the catch gives PositionX in dots too.
                                            Double d1 = anclasNuevaspos[0];
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, d1.ToString()));

                                            // A real Y from the helper is converted with
                                            // MilimetersToPoints180. On the marker, both machine
                                            // families write the converted PositionY minus the
                                            // vertical crop.
                                            if (anclasNuevaspos[1] != -1)
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(anclasNuevaspos[1]).ToString()));
                                            }
                                            else if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                            {
                                                // Desplaza PosY - BitmapY
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(objeto.PositionY - objeto.recortarBitmapY).ToString()));
                                            }
                                            else
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(objeto.PositionY - objeto.recortarBitmapY).ToString()));
                                            }

                                            break;
                                        }
                                    // At 90 degrees the X passed to the helper is shifted by
                                    // calculoAncho, the rounded scaled width. For example, a
                                    // PositionX that converts to 200 with calculoAncho 51 is
                                    // passed as 251.
                                    case RotationAngle.Rotate_90:
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "2"));


                                            double[] anclasNuevaspos = new double[2];

                                            if (objeto.imagenConObjetosFijos == true)
                                            {
                                                System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                                anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX - objeto.recortarBitmapX) + Convert.ToDouble(calculoAncho), objeto.Alignment, colTMP.Width, colTMP.Height, objeto);
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // Older machines add AnchoText, which is objectWidth
                                                    // through PointsToMM, to the returned X for every
                                                    // alignment. Alignment 1 also adds the crop to
                                                    // PositionX and calculoAncho to the input, and
                                                    // alignment 3 subtracts AltoText from the returned
                                                    // Y.
                                                    if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true && objeto is TextObject)
                                                    {
                                                        if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                        {
                                                            double AnchoText = PointsToMM(objeto.objectWidth);
                                                            double AltoText = PointsToMM(objeto.objectHeight);

                                                            switch (objeto.Alignment)
                                                            {
                                                                case "1":
                                                                    anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX + objeto.recortarBitmapX) + Convert.ToDouble(calculoAncho), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                                    anclasNuevaspos[0] = anclasNuevaspos[0] + AnchoText;
                                                                    break;
                                                                case "2":
                                                                    anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                                    anclasNuevaspos[1] = anclasNuevaspos[1];
                                                                    anclasNuevaspos[0] = anclasNuevaspos[0] + AnchoText;

                                                                    break;
                                                                case "3":
                                                                    anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                                    anclasNuevaspos[1] = anclasNuevaspos[1] - AltoText;
                                                                    anclasNuevaspos[0] = anclasNuevaspos[0] + AnchoText;

                                                                    break;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // This path passes PositionX plus the horizontal
                                                        // crop, converted, plus calculoAncho, to
                                                        // getXYSegunAncla, with the cached canvas bitmap
                                                        // giving the size.
                                                        anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX + objeto.recortarBitmapX) + Convert.ToDouble(calculoAncho), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);

                                                        if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                        {
                                                            double dAnchoTextoEnMM = MilimetersToPoints(objeto.WidthBitmapRecortado);
                                                            double dAltoTextoEnMM = MilimetersToPoints(objeto.HeightBitmapRecortado);
                                                            switch (objeto.Alignment)
                                                            {
                                                                case "1":
                                                                    anclasNuevaspos[0] = anclasNuevaspos[0] + dAnchoTextoEnMM;
                                                                    break;
                                                                case "2":
                                                                    anclasNuevaspos[1] = anclasNuevaspos[1] - objeto.HeightBitmapRecortado / 2;
                                                                    break;
                                                                case "3":
                                                                    anclasNuevaspos[1] = anclasNuevaspos[1] - objeto.HeightBitmapRecortado;
                                                                    break;
                                                            }
                                                        }
                                                    }


                                                }
                                                catch
                                                {
                                                    anclasNuevaspos[0] = MilimetersToPoints180(objeto.PositionX);
                                                    anclasNuevaspos[1] = -1;

                                                }
                                            }

                                            Double d1 = anclasNuevaspos[0];
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, d1.ToString()));

                                            // On the marker, the 90 degree case writes the
                                            // converted PositionY minus the vertical crop for both
                                            // machine families.
                                            if (anclasNuevaspos[1] != -1)
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(anclasNuevaspos[1]).ToString()));
                                            }
                                            else
                                            {
                                                // Desplaza PosY - BitmapY
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(objeto.PositionY - objeto.recortarBitmapY).ToString()));
                                            }

                                            break;
                                        }
                                    case RotationAngle.Rotate_180:
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "3"));

                                            double[] anclasNuevaspos = new double[2];

                                            if (objeto.imagenConObjetosFijos == true)
                                            {
                                                System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                                anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX - objeto.recortarBitmapX) + Convert.ToDouble(calculoAncho), objeto.Alignment, colTMP.Width, colTMP.Height, objeto);
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // At 180 degrees, older machines shift the helper
                                                    // input by alignment. Alignment 1 subtracts
                                                    // AnchoText plus AltoText from PositionX before
                                                    // conversion, alignment 2 adds half of AltoText to
                                                    // the returned Y, and alignment 3 adds the whole
                                                    // AltoText.
                                                    if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true && objeto is TextObject)
                                                    {
                                                        double AnchoText = PointsToMM(objeto.objectWidth);
                                                        double AltoText = PointsToMM(objeto.objectHeight);

                                                        switch (objeto.Alignment)
                                                        {
                                                            case "1":
                                                                anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX - (AnchoText + AltoText)), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);

                                                                break;
                                                            case "2":

                                                                anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);

                                                                anclasNuevaspos[1] = anclasNuevaspos[1] + (AltoText / 2);
                                                                break;
                                                            case "3":

                                                                anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);

                                                                anclasNuevaspos[1] = anclasNuevaspos[1] + AltoText;

                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // V2 machines, and non-text objects, pass the
                                                        // converted PositionX plus calculoAncho with no
                                                        // crop, so the 180 degree anchor input sits one
                                                        // scaled width to the right.
                                                        anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX) + Convert.ToDouble(calculoAncho), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);

                                                        if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                        {
                                                            double dAnchoTextoEnMM = MilimetersToPoints(objeto.WidthBitmapRecortado);
                                                            double dAltoTextoEnMM = MilimetersToPoints(objeto.HeightBitmapRecortado);
                                                            switch (objeto.Alignment)
                                                            {
                                                                case "1":
                                                                    anclasNuevaspos[0] = anclasNuevaspos[0];
                                                                    break;
                                                                case "2":
                                                                    anclasNuevaspos[1] = anclasNuevaspos[1];
                                                                    break;
                                                                case "3":
                                                                    anclasNuevaspos[1] = anclasNuevaspos[1];
                                                                    break;
                                                            }
                                                        }
                                                    }

                                                }
                                                catch
                                                {
                                                    anclasNuevaspos[0] = MilimetersToPoints180(objeto.PositionX);
                                                    anclasNuevaspos[1] = -1;

                                                }
                                            }

                                            Double d1 = anclasNuevaspos[0];
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, d1.ToString()));

                                            if (anclasNuevaspos[1] != -1)
                                            {

                                                // With a real Y, the 180 degree case adds three
                                                // times objectHeight. Older machines add it to the
                                                // converted Y and V2 machines to the raw helper Y,
                                                // so a converted Y of 100 with objectHeight 40 gives
                                                // 220.
                                                if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                {
                                                    nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(anclasNuevaspos[1]) + objeto.objectHeight + objeto.objectHeight * 2).ToString()));
                                                }
                                                else
                                                {
                                                    nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (anclasNuevaspos[1] + objeto.objectHeight + objeto.objectHeight * 2).ToString()));
                                                }

                                            }
                                            else if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                            {
                                                switch (objeto.Alignment)
                                                {
                                                    case "1":
                                                        PointsToMM102dpi(objeto.objectWidth);
                                                        PointsToMM102dpi(objeto.objectHeight);

                                                        nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(anclasNuevaspos[1])).ToString()));

                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // On the marker, V2 machines write the converted
                                                // PositionY plus three object heights, the same
                                                // offset used with a real Y.
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(objeto.PositionY) + objeto.objectHeight + objeto.objectHeight * 2).ToString()));
                                            }


                                            break;
                                        }
                                    case RotationAngle.Rotate_270:
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "4"));

                                            double[] anclasNuevaspos = new double[2];

                                            if (objeto.imagenConObjetosFijos == true)
                                            {
                                                System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                                anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX - objeto.recortarBitmapX) + Convert.ToDouble(calculoAncho), objeto.Alignment, colTMP.Width, colTMP.Height, objeto);
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // At 270 degrees, older machines using alignment 1
                                                    // pass PositionX minus the crop plus AnchoText,
                                                    // converted. Alignments 2 and 3 pass the converted
                                                    // PositionX. V2 machines use getXYSegunAncla with
                                                    // the crop subtracted and no width shift.
                                                    if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true && objeto is TextObject)
                                                    {

                                                        if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                        {
                                                            double AnchoText = PointsToMM(objeto.objectWidth);
                                                            double AltoText = PointsToMM(objeto.objectHeight);

                                                            switch (objeto.Alignment)
                                                            {
                                                                case "1":
                                                                    anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX - objeto.recortarBitmapX + AnchoText), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);

                                                                    break;
                                                                case "2":

                                                                    anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);

                                                                    anclasNuevaspos[1] = anclasNuevaspos[1];
                                                                    break;
                                                                case "3":
                                                                    anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);

                                                                    anclasNuevaspos[1] = anclasNuevaspos[1];

                                                                    break;
                                                            }
                                                        }

                                                        switch (objeto.Alignment)
                                                        {
                                                            case "1":
                                                                PointsToMM102dpi(objeto.objectWidth);
                                                                PointsToMM102dpi(objeto.objectHeight);
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX - objeto.recortarBitmapX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                    }
                                                }
                                                catch
                                                {
                                                    anclasNuevaspos[0] = MilimetersToPoints180(objeto.PositionX);
                                                    anclasNuevaspos[1] = -1;

                                                }
                                            }

                                            Double d1 = anclasNuevaspos[0];
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, d1.ToString()));

                                            if (anclasNuevaspos[1] != -1)
                                            {

                                                // With a real Y, the 270 degree case adds
                                                // calculoAlto. Older machines add it to the
                                                // converted Y as a decimal, and V2 machines add it
                                                // to the raw helper Y as a double, so a converted Y
                                                // of 300 with calculoAlto 51 gives 351.
                                                if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                {

                                                    nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(anclasNuevaspos[1]) + Convert.ToDecimal(calculoAlto)).ToString()));
                                                }
                                                else
                                                {

                                                    nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (anclasNuevaspos[1] + Convert.ToDouble(calculoAlto)).ToString()));
                                                }
                                            }
                                            else
                                            {
                                                if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                {
                                                    switch (objeto.Alignment)
                                                    {
                                                        case "1":

                                                            double dAnchoTextoEnMM2 = PointsToMM102dpi(objeto.objectWidth);
                                                            double dAltoTextoEnMM2 = PointsToMM102dpi(objeto.objectHeight);


                                                            anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180((objeto.PositionY) - (objeto.recortarBitmapX + dAltoTextoEnMM2)), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);

                                                            break;
                                                    }
                                                }
                                                else
                                                {
                                                    // On the marker, V2 machines write the converted
                                                    // PositionY plus calculoAlto.
                                                    nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(objeto.PositionY) + calculoAlto).ToString()));
                                                }
                                            }


                                            break;
                                        }

                                }
                            }
                            else
                            {


                                // Text on models outside the list uses getXYSegunAncla for every
                                // machine, with no crop. At 90 and 180 degrees the X input is
                                // shifted by calculoAncho. At 180 degrees three object heights are
                                // added to Y on older machines and on the fallback, and at 270
                                // degrees calculoAlto is added.
                                switch (objeto.Rotation)
                                {
                                    case RotationAngle.Rotate_0:
                                        {
                                            nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "1"));

                                            double[] anclasNuevaspos = new double[2];

                                            if (objeto.imagenConObjetosFijos == true)
                                            {
                                                System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                                // The fixed-image case takes its size from the
                                                // reopened file instead of the cached canvas bitmap,
                                                // because the combined image is not part of the
                                                // canvas collection.
                                                anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, colTMP.Width, colTMP.Height, objeto);
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                }
                                                catch
                                                {
                                                    anclasNuevaspos[0] = MilimetersToPoints180(objeto.PositionX);
                                                    anclasNuevaspos[1] = -1;

                                                }
                                            }

                                            Double d1 = anclasNuevaspos[0];
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, d1.ToString()));

                                            // At 0 degrees, a real Y is converted, and the
                                            // fallback is the converted PositionY, with no crop in
                                            // either case.
                                            if (anclasNuevaspos[1] != -1)
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(anclasNuevaspos[1]).ToString()));
                                            }
                                            else
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180((objeto.PositionY)).ToString()));

                                            }

                                            break;
                                        }
                                    case RotationAngle.Rotate_90:
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "2"));

                                            double[] anclasNuevaspos = new double[2];

                                            if (objeto.imagenConObjetosFijos == true)
                                            {
                                                System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                                // At 90 degrees the helper input is the converted
                                                // PositionX plus the rounded scaled width, the same
                                                // shift used on the listed models.
                                                anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX) + Convert.ToDouble(calculoAncho), objeto.Alignment, colTMP.Width, colTMP.Height, objeto);
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX) + Convert.ToDouble(calculoAncho), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                }
                                                catch
                                                {
                                                    anclasNuevaspos[0] = MilimetersToPoints180(objeto.PositionX);
                                                    anclasNuevaspos[1] = -1;

                                                }
                                            }

                                            Double d1 = anclasNuevaspos[0];
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, d1.ToString()));

                                            if (anclasNuevaspos[1] != -1)
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(anclasNuevaspos[1]).ToString()));
                                            }
                                            else
                                            {
                                                // The 90 degree fallback writes the converted
                                                // PositionY, unchanged by the rotation.
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180((objeto.PositionY)).ToString()));
                                            }

                                            break;
                                        }
                                    case RotationAngle.Rotate_180:
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "3"));

                                            double[] anclasNuevaspos = new double[2];

                                            if (objeto.imagenConObjetosFijos == true)
                                            {
                                                System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                                anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180((objeto.PositionX)) + Convert.ToDouble(calculoAncho), objeto.Alignment, colTMP.Width, colTMP.Height, objeto);
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX) + Convert.ToDouble(calculoAncho), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                }
                                                catch
                                                {
                                                    anclasNuevaspos[0] = MilimetersToPoints180(objeto.PositionX);
                                                    anclasNuevaspos[1] = -1;

                                                }
                                            }

                                            Double d1 = anclasNuevaspos[0];
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, d1.ToString()));

                                            if (anclasNuevaspos[1] != -1)
                                            {

                                                // At 180 degrees, older machines convert the helper
                                                // Y and add three object heights. V2 machines write
                                                // the helper Y as returned, with no conversion and
                                                // no shift.
                                                if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                {
                                                    nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(anclasNuevaspos[1]) + objeto.objectHeight + objeto.objectHeight * 2).ToString()));
                                                }
                                                else
                                                {
                                                    nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (anclasNuevaspos[1]).ToString()));
                                                }

                                            }
                                            else
                                            {
                                                // The 180 degree fallback adds three object heights
                                                // to the converted PositionY for both machine
                                                // families.
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(objeto.PositionY) + objeto.objectHeight + objeto.objectHeight * 2).ToString()));
                                            }
                                            break;
                                        }
                                    case RotationAngle.Rotate_270:
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "4"));

                                            double[] anclasNuevaspos = new double[2];

                                            if (objeto.imagenConObjetosFijos == true)
                                            {
                                                System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                                anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, colTMP.Width, colTMP.Height, objeto);
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                }
                                                catch
                                                {
                                                    anclasNuevaspos[0] = MilimetersToPoints180(objeto.PositionX);
                                                    anclasNuevaspos[1] = -1;

                                                }
                                            }

                                            Double d1 = anclasNuevaspos[0];
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, d1.ToString()));

                                            if (anclasNuevaspos[1] != -1)
                                            {

                                                // At 270 degrees, older machines add calculoAlto to
                                                // the converted helper Y, while V2 machines write
                                                // the helper Y unchanged.
                                                if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                {
                                                    nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(anclasNuevaspos[1]) + Convert.ToDecimal(calculoAlto)).ToString()));
                                                }
                                                else
                                                {
                                                    nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, anclasNuevaspos[1].ToString()));
                                                }
                                            }
                                            else
                                            {
                                                // The 270 degree fallback adds calculoAlto to the
                                                // converted PositionY for both machine families.
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(objeto.PositionY) + Convert.ToDecimal(calculoAlto)).ToString()));

                                            }
                                            break;
                                        }

                                }
                            }


                        }
                        else if (objeto is ImageAplink)
                        {
                            // For images, getXYSegunAncla receives PositionX in its raw units
                            // together with the cropped bitmap sizes, WidthBitmapRecortado and
                            // HeightBitmapRecortado. Older machines use
                            // getXYSegunAnclaMaquinaNegra with converted positions and the cached
                            // canvas bitmap size. In every case, the anchor X and a real Y are
                            // written exactly as returned.
                            switch (objeto.Rotation)
                            {
                                case RotationAngle.Rotate_0:
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "1"));

                                        double[] anclasNuevaspos = new double[2];

                                        if (objeto.imagenConObjetosFijos == true)
                                        {
                                            System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));

                                            // The fixed-objects image opens its file here, but its
                                            // anchors are computed from the cropped sizes stored
                                            // on the object.
                                            anclasNuevaspos = getXYSegunAncla(objeto.PositionX, objeto.Alignment, objeto.WidthBitmapRecortado, objeto.HeightBitmapRecortado, objeto);
                                        }
                                        else
                                        {
                                            try
                                            {

                                                // Older machines at 0 degrees subtract the
                                                // horizontal crop before converting, which matches
                                                // POSICION_X for this kind of object.
                                                if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                {

                                                    anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX - objeto.recortarBitmapX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);

                                                }
                                                else
                                                {
                                                    anclasNuevaspos = getXYSegunAncla(objeto.PositionX, objeto.Alignment, objeto.WidthBitmapRecortado, objeto.HeightBitmapRecortado, objeto);
                                                }

                                            }
                                            catch
                                            {
                                                // The image fallback keeps PositionX in its raw
                                                // units, with the -1 marker. Y then falls back to
                                                // PositionY minus the crop, converted.
                                                anclasNuevaspos[0] = objeto.PositionX;
                                                anclasNuevaspos[1] = -1;

                                            }
                                        }

                                        Double d1 = anclasNuevaspos[0];
                                        nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, d1.ToString()));

                                        if (anclasNuevaspos[1] != -1)
                                        {
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, anclasNuevaspos[1].ToString()));
                                        }
                                        else
                                        {
                                            // The image fallback Y at 0 degrees subtracts the
                                            // vertical crop before conversion, unlike the text
                                            // branches on unlisted models.
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180((objeto.PositionY - objeto.recortarBitmapY)).ToString()));

                                        }
                                        break;
                                    }
                                case RotationAngle.Rotate_90:
                                    {

                                        nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "2"));

                                        double[] anclasNuevaspos = new double[2];

                                        if (objeto.imagenConObjetosFijos == true)
                                        {
                                            System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                            anclasNuevaspos = getXYSegunAncla(objeto.PositionX, objeto.Alignment, objeto.WidthBitmapRecortado, objeto.HeightBitmapRecortado, objeto);
                                        }
                                        else
                                        {
                                            try
                                            {
                                                if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                {
                                                    // ancho de imagen del pictograma rotado....
                                                    anclasNuevaspos = getXYSegunAnclaMaquinaNegra(objeto.PositionX + objeto.recortarBitmapX + Convert.ToDouble(calculoAncho), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                }
                                                else
                                                {
                                                    // V2 machines make the same call at every rotation,
                                                    // so for them the rotation changes only DIRECCION.
                                                    anclasNuevaspos = getXYSegunAncla(objeto.PositionX, objeto.Alignment, objeto.WidthBitmapRecortado, objeto.HeightBitmapRecortado, objeto);
                                                }
                                            }
                                            catch
                                            {
                                                anclasNuevaspos[0] = objeto.PositionX;
                                                anclasNuevaspos[1] = -1;

                                            }
                                        }

                                        Double d1 = anclasNuevaspos[0];
                                        nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, d1.ToString()));

                                        if (anclasNuevaspos[1] != -1)
                                        {
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, anclasNuevaspos[1].ToString()));
                                        }
                                        else
                                        {
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180((objeto.PositionY - objeto.recortarBitmapY)).ToString()));

                                        }
                                        break;
                                    }
                                case RotationAngle.Rotate_180:
                                    {

                                        nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "3"));

                                        double[] anclasNuevaspos = new double[2];

                                        if (objeto.imagenConObjetosFijos == true)
                                        {
                                            System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                            anclasNuevaspos = getXYSegunAncla(objeto.PositionX, objeto.Alignment, objeto.WidthBitmapRecortado, objeto.HeightBitmapRecortado, objeto);
                                        }
                                        else
                                        {
                                            try
                                            {
                                                if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                {
                                                    // At 180 degrees, older machines shift the converted
                                                    // PositionX by calculoAncho and add three object
                                                    // heights to the helper Y below. V2 machines write
                                                    // the helper Y unchanged.
                                                    anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX) + Convert.ToDouble(calculoAncho), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                }
                                                else
                                                {
                                                    anclasNuevaspos = getXYSegunAncla(objeto.PositionX, objeto.Alignment, objeto.WidthBitmapRecortado, objeto.HeightBitmapRecortado, objeto);
                                                }
                                            }
                                            catch
                                            {
                                                anclasNuevaspos[0] = objeto.PositionX;
                                                anclasNuevaspos[1] = -1;

                                            }
                                        }

                                        Double d1 = anclasNuevaspos[0];
                                        nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, d1.ToString()));

                                        if (anclasNuevaspos[1] != -1)
                                        {

                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (anclasNuevaspos[1] + objeto.objectHeight + objeto.objectHeight * 2).ToString()));
                                            }
                                            else
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (anclasNuevaspos[1]).ToString()));
                                            }
                                        }
                                        else
                                        {

                                            // The 180 degree fallback for images is the converted
                                            // PositionY plus three object heights.
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(objeto.PositionY) + objeto.objectHeight + objeto.objectHeight * 2).ToString()));
                                        }
                                        break;
                                    }
                                case RotationAngle.Rotate_270:
                                    {

                                        nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "4"));

                                        double[] anclasNuevaspos = new double[2];

                                        if (objeto.imagenConObjetosFijos == true)
                                        {
                                            System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                            anclasNuevaspos = getXYSegunAncla(objeto.PositionX, objeto.Alignment, objeto.WidthBitmapRecortado, objeto.HeightBitmapRecortado, objeto);
                                        }
                                        else
                                        {
                                            try
                                            {
                                                if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                                {
                                                    // At 270 degrees, older machines subtract the crop
                                                    // and convert, with no width shift. calculoAlto is
                                                    // then added to the helper Y as a decimal.
                                                    anclasNuevaspos = getXYSegunAnclaMaquinaNegra(MilimetersToPoints180(objeto.PositionX - objeto.recortarBitmapX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                                }
                                                else
                                                {
                                                    anclasNuevaspos = getXYSegunAncla(objeto.PositionX, objeto.Alignment, objeto.WidthBitmapRecortado, objeto.HeightBitmapRecortado, objeto);
                                                }


                                            }
                                            catch
                                            {
                                                anclasNuevaspos[0] = objeto.PositionX;
                                                anclasNuevaspos[1] = -1;

                                            }
                                        }

                                        Double d1 = anclasNuevaspos[0];
                                        nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, d1.ToString()));

                                        if (anclasNuevaspos[1] != -1)
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                            {
                                                // For example, a helper Y of 300 and calculoAlto 51
                                                // write 351.
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (Convert.ToDecimal(anclasNuevaspos[1]) + calculoAlto).ToString()));

                                            }
                                            else
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, anclasNuevaspos[1].ToString()));
                                            }
                                        }
                                        else
                                        {

                                            // The 270 degree fallback for images is the converted
                                            // PositionY plus calculoAlto.
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(objeto.PositionY) + calculoAlto).ToString()));
                                        }
                                        break;
                                    }

                            }

                        }
                        else if (objeto is TextObject && ((TextObject)objeto).Multilinea == true)
                        {
                            // Multiline text writes DIRECCION 1 at every rotation and no anchor
                            // nodes. For literals, the actual rotation is written later as
                            // ROTATION_MULTILINEA.
                            switch (objeto.Rotation)
                            {
                                case RotationAngle.Rotate_0:
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "1"));

                                        break;
                                    }
                                case RotationAngle.Rotate_90:
                                    {

                                        nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "1"));

                                        break;
                                    }
                                case RotationAngle.Rotate_180:
                                    {

                                        nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "1"));

                                        break;
                                    }
                                case RotationAngle.Rotate_270:
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "1"));

                                        break;
                                    }

                            }
                        }
                        else
                        {
                            // All remaining objects land here, such as lines, frames, circles and
                            // non-text barcodes. Unlike the text branches, the helper's X is
                            // passed through MilimetersToPoints180 before it is written, and the
                            // fallback X is the raw PositionX, converted once.
                            switch (objeto.Rotation)
                            {
                                case RotationAngle.Rotate_0:
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "1"));

                                        double[] anclasNuevaspos = new double[2];

                                        if (objeto.imagenConObjetosFijos == true)
                                        {
                                            System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                            anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, colTMP.Width, colTMP.Height, objeto);
                                        }
                                        else
                                        {
                                            try
                                            {
                                                anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                            }
                                            catch
                                            {
                                                anclasNuevaspos[0] = objeto.PositionX;
                                                anclasNuevaspos[1] = -1;

                                            }
                                        }

                                        Double d1 = anclasNuevaspos[0];
                                        // The conversion is applied to the value returned by
                                        // getXYSegunAncla, whose input was already the converted
                                        // PositionX.
                                        nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, MilimetersToPoints180(d1).ToString()));

                                        if (anclasNuevaspos[1] != -1)
                                        {
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(anclasNuevaspos[1]).ToString()));
                                        }
                                        else
                                        {
                                            // The fallback Y at 0 and 90 degrees is the converted
                                            // PositionY, with no crop.
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180((objeto.PositionY)).ToString()));

                                        }

                                        break;
                                    }
                                case RotationAngle.Rotate_90:
                                    {

                                        nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "2"));

                                        double[] anclasNuevaspos = new double[2];

                                        if (objeto.imagenConObjetosFijos == true)
                                        {
                                            System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                            // At 90 and 180 degrees the helper input is shifted by
                                            // calculoAncho, as in the text branches.
                                            anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX) + Convert.ToDouble(calculoAncho), objeto.Alignment, colTMP.Width, colTMP.Height, objeto);
                                        }
                                        else
                                        {
                                            try
                                            {
                                                anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX) + Convert.ToDouble(calculoAncho), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                            }
                                            catch
                                            {
                                                anclasNuevaspos[0] = objeto.PositionX;
                                                anclasNuevaspos[1] = -1;

                                            }
                                        }

                                        Double d1 = anclasNuevaspos[0];
                                        nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, MilimetersToPoints180(d1).ToString()));

                                        if (anclasNuevaspos[1] != -1)
                                        {
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180(anclasNuevaspos[1]).ToString()));
                                        }
                                        else
                                        {
                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, MilimetersToPoints180((objeto.PositionY)).ToString()));
                                        }

                                        break;
                                    }
                                case RotationAngle.Rotate_180:
                                    {

                                        nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "3"));

                                        double[] anclasNuevaspos = new double[2];

                                        if (objeto.imagenConObjetosFijos == true)
                                        {
                                            System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                            anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180((objeto.PositionX)) + Convert.ToDouble(calculoAncho), objeto.Alignment, colTMP.Width, colTMP.Height, objeto);
                                        }
                                        else
                                        {
                                            try
                                            {
                                                anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX) + Convert.ToDouble(calculoAncho), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                            }
                                            catch
                                            {
                                                anclasNuevaspos[0] = objeto.PositionX;
                                                anclasNuevaspos[1] = -1;

                                            }
                                        }

                                        Double d1 = anclasNuevaspos[0];
                                        nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, MilimetersToPoints180(d1).ToString()));

                                        if (anclasNuevaspos[1] != -1)
                                        {

                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                            {
                                                // At 180 degrees with a real Y, older machines
                                                // convert it and add three object heights, while V2
                                                // machines write the raw helper Y.
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(anclasNuevaspos[1]) + objeto.objectHeight + objeto.objectHeight * 2).ToString()));
                                            }
                                            else
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (anclasNuevaspos[1]).ToString()));
                                            }
                                        }
                                        else
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(objeto.PositionY) + objeto.objectHeight + objeto.objectHeight * 2).ToString()));
                                        }
                                        break;
                                    }
                                case RotationAngle.Rotate_270:
                                    {

                                        nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "4"));

                                        double[] anclasNuevaspos = new double[2];

                                        if (objeto.imagenConObjetosFijos == true)
                                        {
                                            System.Drawing.Bitmap colTMP = new Bitmap(Image.FromFile(((ImageAplink)objeto).Path));
                                            anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, colTMP.Width, colTMP.Height, objeto);
                                        }
                                        else
                                        {
                                            try
                                            {
                                                anclasNuevaspos = getXYSegunAncla(MilimetersToPoints180(objeto.PositionX), objeto.Alignment, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Width, ctrl.getColeccionDeObjetos().getBitmap(objeto.intIdOrden).Height, objeto);
                                            }
                                            catch
                                            {
                                                anclasNuevaspos[0] = objeto.PositionX;
                                                anclasNuevaspos[1] = -1;

                                            }
                                        }

                                        Double d1 = anclasNuevaspos[0];
                                        nodoNCampo.AppendChild(crearNodo(doc, vAnclaX, MilimetersToPoints180(d1).ToString()));

                                        if (anclasNuevaspos[1] != -1)
                                        {
                                            if (ctrl.getMaquinaNuevaV2(modeloMaquina) != true)
                                            {

                                                // At 270 degrees, older machines add calculoAlto to
                                                // the converted Y and V2 machines write the helper
                                                // Y. The fallback adds calculoAlto to the converted
                                                // PositionY.
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(anclasNuevaspos[1]) + Convert.ToDecimal(calculoAlto)).ToString()));
                                            }
                                            else
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (anclasNuevaspos[1]).ToString()));
                                            }

                                        }
                                        else
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, vAnclaY, (MilimetersToPoints180(objeto.PositionY) + Convert.ToDecimal(calculoAlto)).ToString()));
                                        }
                                        break;
                                    }

                            }
                        }


                        // Text sizes are stored divided by 14. objectWidth is a long, so the
                        // division truncates: 100 becomes 7 and 13 becomes 0. Other objects store
                        // their raw sizes.
                        if (objeto is TextObject)
                        {
                            nodoNCampo.AppendChild(crearNodo(doc, WIDTHOBJECT, (objeto.objectWidth / 14).ToString()));
                            nodoNCampo.AppendChild(crearNodo(doc, HEIGHTOBJECT, (objeto.objectHeight / 14).ToString()));
                        }
                        else
                        {
                            nodoNCampo.AppendChild(crearNodo(doc, WIDTHOBJECT, (objeto.objectWidth).ToString()));
                            nodoNCampo.AppendChild(crearNodo(doc, HEIGHTOBJECT, (objeto.objectHeight).ToString()));
                        }


                        if (objeto is TextObject)
                        {

                            // Font and style nodes are written only for text that is not sent as a
                            // fixed image. The fixed-image case further down writes the bitmap
                            // path instead.
                            if (((TextObject)(object)objeto).enviarComoImagenFija == false)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, Fuente, ((TextObject)(object)objeto).fuente.ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, Tamaño, ((TextObject)(object)objeto).tamano.ToString()));
                                // The style flags are matched case-insensitively against "yes" and
                                // normalized to "Yes" on the object. Each match replaces fs rather
                                // than combining with it, so with bold and italic both set the
                                // Font is built as Italic. The nodes themselves carry all three
                                // flags.
                                System.Drawing.FontStyle fs = System.Drawing.FontStyle.Regular;
                                if (((TextObject)(object)objeto).negrita != null)
                                {
                                    if (((TextObject)(object)objeto).negrita.ToLower().Equals("yes"))
                                    {
                                        ((TextObject)(object)objeto).negrita = "Yes";
                                        fs = System.Drawing.FontStyle.Bold;
                                    }
                                }
                                // A null flag is passed to crearNodo unchanged.
                                nodoNCampo.AppendChild(crearNodo(doc, Negrita, ((TextObject)(object)objeto).negrita));
                                if (((TextObject)(object)objeto).cursiva != null)
                                {
                                    if (((TextObject)(object)objeto).cursiva.ToLower().Equals("yes"))
                                    {
                                        ((TextObject)(object)objeto).cursiva = "Yes";
                                        fs = System.Drawing.FontStyle.Italic;
                                    }
                                }
                                nodoNCampo.AppendChild(crearNodo(doc, Cursiva, ((TextObject)(object)objeto).cursiva));
                                if (((TextObject)(object)objeto).subrayado != null)
                                {
                                    if (((TextObject)(object)objeto).subrayado.ToLower().Equals("yes"))
                                    {
                                        ((TextObject)(object)objeto).subrayado = "Yes";
                                        fs = System.Drawing.FontStyle.Underline;
                                    }
                                }
                                nodoNCampo.AppendChild(crearNodo(doc, Subrayado, ((TextObject)(object)objeto).subrayado));

                                string fuente = ((TextObject)(object)objeto).fuente.ToString();
                                int tamano = Convert.ToInt32(((TextObject)(object)objeto).tamano);
                                Font miFuente = new Font(fuente, tamano, fs);

                                // Font_file holds whatever ctrl.GetFontFile returns for the family
                                // name taken from fuente.
                                var font_file = ctrl.GetFontFile(fuente);

                                nodoNCampo.AppendChild(crearNodo(doc, Font_file, font_file));

                                nodoNCampo.AppendChild(crearNodo(doc, Inverso, ((TextObject)(object)objeto).inverso));


                                //Multilinea


                                if (objeto is TextObject)
                                {
                                    // Only "left", "center" and "right", in exact lower case, are
                                    // written. Any other value, including null, produces no
                                    // AlineacionTexto node, because a switch on a null string
                                    // matches no case.
                                    switch ((((TextObject)(object)objeto)).Multilinea_Alineacion)
                                    {

                                        case "left":
                                            nodoNCampo.AppendChild(crearNodo(doc, AlineacionTexto, ((TextObject)(object)objeto).Multilinea_Alineacion.ToString()));
                                            break;

                                        case "center":

                                            nodoNCampo.AppendChild(crearNodo(doc, AlineacionTexto, ((TextObject)(object)objeto).Multilinea_Alineacion.ToString()));
                                            break;

                                        case "right":

                                            nodoNCampo.AppendChild(crearNodo(doc, AlineacionTexto, ((TextObject)(object)objeto).Multilinea_Alineacion.ToString()));
                                            break;

                                    }
                                }


                                // Barcodes write their code as Texto. Other text writes the height
                                // and width ratios, then its text, unless it is a
                                // TextFormulaAplink, whose Texto is written near the end from
                                // FormulaResult.
                                if (!(objeto is iBarcodeObject))
                                {
                                    double dAlto = ((TextObject)(object)objeto).tamanoAltura;
                                    nodoNCampo.AppendChild(crearNodo(doc, RatioAlto, ((TextObject)(object)objeto).tamanoAltura.ToString()));

                                    double dAncho = ((TextObject)(object)objeto).tamanoAnchura;
                                    nodoNCampo.AppendChild(crearNodo(doc, RatioAncho, ((TextObject)(object)objeto).tamanoAnchura.ToString()));
                                    if (!(objeto is TextFormulaAplink))
                                    {
                                        if (objeto is TextTurnoAplink)
                                        {
                                            // A shift text gets its value computed from dicTurno
                                            // by CalculoFormulaSegunDiccionario. The result is
                                            // stored in NombreVariable and written as Texto.
                                            string devuelveCalculo = CalculoFormulaSegunDiccionario(((TextTurnoAplink)(object)objeto).dicTurno);
                                            ((TextTurnoAplink)(object)objeto).NombreVariable = devuelveCalculo;

                                            nodoNCampo.AppendChild(crearNodo(doc, Texto, ((TextTurnoAplink)(object)objeto).NombreVariable));

                                        }
                                        else
                                        {
                                            // MaquinaNueva uses the model-specific check when a
                                            // model is known and the parameterless check
                                            // otherwise. It decides what goes into NombreGrafico
                                            // and datos_grafico below.
                                            bool MaquinaNueva = true;


                                            if (modeloMaquina != string.Empty)
                                            {
                                                MaquinaNueva = ctrl.getMaquinaNuevaV2(modeloMaquina);
                                            }
                                            else
                                            {
                                                MaquinaNueva = ctrl.getMaquinaNuevaV2();
                                            }

                                            if (((TextObject)(object)objeto).Multilinea == true)
                                            {


                                                // Multiline text on a machine where
                                                // getMaquinaNuevaV2() is false is measured with the
                                                // object's font through TextRenderer.MeasureText.
                                                // The size is passed to this.ctrl.getTextoMultilinea
                                                // together with the object, which is why ctrl was
                                                // stored on the instance.
                                                System.Drawing.Font f = ctrl.TraerFuenteDelObjetoBMP(ctrlPrincipal.FieldTypes.FixedText, objeto);
                                                if (ctrl.getMaquinaNuevaV2() != true)
                                                {
                                                    System.Drawing.Size size = System.Windows.Forms.TextRenderer.MeasureText(((TextObject)(object)objeto).text, f);
                                                    this.ctrl.getTextoMultilinea((TextObject)(object)objeto, size);
                                                }

                                                // Every occurrence of the marker string is replaced
                                                // with CRLF before Texto is written, so the node
                                                // carries real line breaks.
                                                if (((TextObject)(object)objeto).text.Contains("-!$·~·~·$!-") == true)
                                                {
                                                    ((TextObject)(object)objeto).text = ((TextObject)(object)objeto).text.Replace("-!$·~·~·$!-", "\r\n");
                                                }

                                            }


                                            // Multiline image data stored as Base64 is decoded,
                                            // resized, converted with BitmapConverter and saved as
                                            // a file. Both the Base64 text and the file path then
                                            // go into the node.
                                            if (((TextObject)(object)objeto).Imagen_Multilinea != null && ((TextObject)(object)objeto).Imagen_Multilinea != string.Empty)
                                            {
                                                Bitmap bmp = ctrl.Base64ABitmap(((TextObject)(object)objeto).Imagen_Multilinea);

                                                // The target size is the pixel size times 180
                                                // divided by 102.25, converted to Int32 with
                                                // rounding, so 409 × 818 px becomes 720 × 1440.
                                                Int32 Ancho = Convert.ToInt32(((bmp.Width * 180) / 102.25));
                                                Int32 Alto = Convert.ToInt32(((bmp.Height * 180) / 102.25));


                                                if (((TextObject)(object)objeto).Imagen_Multilinea != null && ((TextObject)(object)objeto).Imagen_Multilinea != string.Empty)
                                                {
                                                    try
                                                    {
                                                        bmp = ctrl.Base64ABitmap(((TextObject)(object)objeto).Imagen_Multilinea);
                                                    }
                                                    catch
                                                    {

                                                    }
                                                }
                                                else if (((TextObject)(object)objeto).enviarComoImagenFijaPath != null && ((TextObject)(object)objeto).enviarComoImagenFijaPath != string.Empty)
                                                {
                                                    try
                                                    {
                                                        bmp = new Bitmap(((TextLiteralAplink)objeto).enviarComoImagenFijaPath);
                                                    }
                                                    catch
                                                    {
                                                        bmp = new Bitmap(((TextObject)(object)objeto).enviarComoImagenFijaPath);
                                                    }
                                                }
                                                Bitmap bitmap = new Bitmap(bmp, Ancho, Alto);

                                                Bitmap grayScale = new Bitmap(bmp.Width, bmp.Height);
                                                // The resized bitmap goes through BitmapConverter
                                                // with ConversionAlgorithm.None. Only grayScale is
                                                // saved.
                                                grayScale = BitmapConverter.ConvertBitmap(bitmap, BitmapConverter.ConversionAlgorithm.None);

                                                if (((TextLiteralAplink)objeto).enviarComoImagenFijaPath == null || ((TextLiteralAplink)objeto).enviarComoImagenFijaPath == string.Empty)
                                                {
                                                    ((TextLiteralAplink)objeto).enviarComoImagenFijaPath = ((TextObject)objeto).enviarComoImagenFijaPath;

                                                    // When neither property holds a path, a new name is
                                                    // built from the time of day on a 12-hour clock,
                                                    // down to the millisecond, in the IMAGES folder.
                                                    if (((TextLiteralAplink)objeto).enviarComoImagenFijaPath == null || ((TextLiteralAplink)objeto).enviarComoImagenFijaPath == string.Empty)
                                                    {
                                                        string temp = DateTime.Now.ToString("hhmmssfff");
                                                        ((TextLiteralAplink)objeto).enviarComoImagenFijaPath = "C:/BRIRITOR/IMAGES/" + temp + ".bmp";
                                                    }
                                                }

                                                bmp.Dispose();


                                                // If saving to the literal's path throws, the save
                                                // is retried at the path on the TextObject property,
                                                // which is then copied back, so both properties end
                                                // up naming the file that was written.
                                                try
                                                {
                                                    grayScale.Save(((TextLiteralAplink)objeto).enviarComoImagenFijaPath);
                                                    ((TextObject)objeto).enviarComoImagenFijaPath = ((TextLiteralAplink)objeto).enviarComoImagenFijaPath;
                                                }
                                                catch
                                                {
                                                    grayScale.Save(((TextObject)objeto).enviarComoImagenFijaPath);
                                                    ((TextLiteralAplink)objeto).enviarComoImagenFijaPath = ((TextObject)objeto).enviarComoImagenFijaPath;
                                                }
                                                ctrl.ImagenABase64(grayScale);


                                                nodoNCampo.AppendChild(crearNodo(doc, Multilinea_Imagen, ((TextObject)(object)objeto).Imagen_Multilinea));

                                                // New machines get the file path as NombreGrafico
                                                // and the Base64 data as datos_grafico. The other
                                                // branches write the file path in both nodes.
                                                if (MaquinaNueva == true)
                                                {
                                                    nodoNCampo.AppendChild(crearNodo(doc, NombreGrafico, ((TextLiteralAplink)(object)objeto).enviarComoImagenFijaPath));
                                                    nodoNCampo.AppendChild(crearNodo(doc, datos_grafico, ((TextLiteralAplink)(object)objeto).Imagen_Multilinea));
                                                }
                                                else if (ctrl.getMaquinaNuevaV2(modeloMaquina) == true)
                                                {
                                                    nodoNCampo.AppendChild(crearNodo(doc, NombreGrafico, ((TextLiteralAplink)(object)objeto).enviarComoImagenFijaPath));
                                                    nodoNCampo.AppendChild(crearNodo(doc, datos_grafico, ((TextLiteralAplink)(object)objeto).enviarComoImagenFijaPath));

                                                }
                                                else
                                                {
                                                    nodoNCampo.AppendChild(crearNodo(doc, NombreGrafico, ((TextObject)(object)objeto).enviarComoImagenFijaPath));
                                                    nodoNCampo.AppendChild(crearNodo(doc, datos_grafico, ((TextObject)(object)objeto).enviarComoImagenFijaPath));
                                                }


                                                bmp.Dispose();

                                                bitmap.Dispose();

                                                grayScale.Dispose();

                                                // The text itself is written after the image nodes,
                                                // with the CRLF replacement already applied.
                                                nodoNCampo.AppendChild(crearNodo(doc, Texto, ((TextObject)(object)objeto).text));
                                            }
                                            else
                                            {
                                                // Without stored multiline image data, the text is
                                                // written directly and literals add their image
                                                // path. Redimensionada and MetodoConversion are
                                                // always written as true and FloydSteinberg.
                                                nodoNCampo.AppendChild(crearNodo(doc, Texto, ((TextObject)(object)objeto).text));
                                                if (objeto is TextLiteralAplink)
                                                {
                                                    nodoNCampo.AppendChild(crearNodo(doc, NombreGrafico, ((TextLiteralAplink)(object)objeto).enviarComoImagenFijaPath));
                                                }
                                                nodoNCampo.AppendChild(crearNodo(doc, Redimensionada, "true"));
                                                nodoNCampo.AppendChild(crearNodo(doc, MetodoConversion, "FloydSteinberg"));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, Texto, ((iBarcodeObject)(object)objeto).code));
                                }
                            }
                            else
                            {
                                // Fixed-image text: the file at enviarComoImagenFijaPath is
                                // loaded, converted and written back as a BMP. GDI+ keeps a file
                                // open while a Bitmap built from it is alive, and bmp is still
                                // alive here, so overwriting the same path can fail.
                                Bitmap bmp = new Bitmap(((TextObject)(object)objeto).enviarComoImagenFijaPath);
                                String archivo = System.IO.Path.GetFileName(((TextObject)(object)objeto).enviarComoImagenFijaPath);
                                Bitmap grayScale = BitmapConverter.ConvertBitmap(bmp, BitmapConverter.ConversionAlgorithm.None);

                                // The bitmap returned by VaryQualityLevel for grayScale has its
                                // resolution set to 600 × 600 dpi.
                                BitmapConverter.VaryQualityLevel(grayScale).SetResolution(600, 600);

                                try
                                {
                                    grayScale.Save(((TextObject)(object)objeto).enviarComoImagenFijaPath, System.Drawing.Imaging.ImageFormat.Bmp);
                                }
                                catch
                                {
                                    // On a failed save, a new name built from the date and time
                                    // down to the millisecond is placed in the IMAGES folder, and
                                    // the object is pointed at it.
                                    DateTime fecha = DateTime.Now;
                                    archivo = fecha.ToString("ddMMyyyyHHmmssfff");
                                    ((TextObject)(object)objeto).enviarComoImagenFijaPath = @"C:/BRIRITOR/IMAGES/" + archivo + ".bmp";
                                    grayScale.Save(((TextObject)(object)objeto).enviarComoImagenFijaPath, System.Drawing.Imaging.ImageFormat.Bmp);

                                }


                                // NombreGrafico and Texto both carry the final path, which may be
                                // the new name from the catch. NombreVariable carries the object's
                                // Name.
                                nodoNCampo.AppendChild(crearNodo(doc, NombreGrafico, ((TextObject)(object)objeto).enviarComoImagenFijaPath));
                                nodoNCampo.AppendChild(crearNodo(doc, Texto, ((TextObject)(object)objeto).enviarComoImagenFijaPath));
                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, objeto.Name));

                                nodoNCampo.AppendChild(crearNodo(doc, Redimensionada, "true"));

                                nodoNCampo.AppendChild(crearNodo(doc, MetodoConversion, "FloydSteinberg"));
                                bmp.Dispose();

                                grayScale.Dispose();
                            }
                        }

                        // Literals that are not fixed images also write their name, the multiline
                        // flags and the box sizes. The stored width gets 10 added, so 200 becomes
                        // 210. Multilinea_Origen is written only when TextOrigen is non-empty.
                        if (objeto is iLiteralObject)
                        {
                            if (((TextLiteralAplink)(object)objeto).enviarComoImagenFija == false)
                            {
                                if (((TextLiteralAplink)(object)objeto).Name != null)
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((TextLiteralAplink)(object)objeto).Name.ToString()));
                                }

                                nodoNCampo.AppendChild(crearNodo(doc, Multilinea, ((TextLiteralAplink)(object)objeto).Multilinea.ToString()));

                                nodoNCampo.AppendChild(crearNodo(doc, Multilinea_AutoSize, ((TextLiteralAplink)(object)objeto).Multilinea_AutoSize.ToString()));

                                nodoNCampo.AppendChild(crearNodo(doc, Multilinea_Alto, ((TextLiteralAplink)(object)objeto).Multilinea_Alto.ToString()));

                                nodoNCampo.AppendChild(crearNodo(doc, Multilinea_Ancho, (((TextLiteralAplink)(object)objeto).Multilinea_Ancho + 10).ToString()));

                                if (((TextLiteralAplink)(object)objeto).TextOrigen != null && ((TextLiteralAplink)(object)objeto).TextOrigen != string.Empty)
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, Multilinea_Origen, ((TextLiteralAplink)(object)objeto).TextOrigen.ToString()));
                                }


                            }
                        }


                        if (objeto is iBarcodeObject)
                        {

                            // On V2 machines a barcode at 0 degrees has its node passed through
                            // ajustarAnclaPosicionBarcodeSalida. The returned node becomes
                            // nodoNCampo for every node appended afterwards and for the final
                            // append to FORMAT.
                            if (ctrl.getMaquinaNuevaV2())
                            {

                                if (objeto.Rotation == RotationAngle.Rotate_0)
                                {

                                    nodoNCampo = ajustarAnclaPosicionBarcodeSalida(nodoNCampo);
                                }
                            }

                            if (((iBarcodeObject)(object)objeto).enviarComoImagenFija == false)
                            {
                                var dummyobj = (iBarcodeObject)(object)objeto;

                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeSymbology, SymbologyToString(dummyobj)));

                                // A missing TIJ symbology is derived from the library symbology
                                // through ctrl and stored on the object, so later saves reuse it.
                                if (dummyobj.SymbologyTIJ == null || dummyobj.SymbologyTIJ == string.Empty)
                                {
                                    dummyobj.SymbologyTIJ = ctrl.getSymbologiaTJXSegunSymbologiaNeodynamics(dummyobj.Symbology);
                                }

                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeSymbologyTIJ, dummyobj.SymbologyTIJ));
                                // Type, bar sizes, TIJ sizes and the TIJ rotate, box,
                                // readable-text and mode values are written as plain strings.
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeType, (dummyobj.tipoDeCodigoVariableOFijo.ToString())));
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeBarWidth, dummyobj.BarWidth.ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeWidthTIJ, dummyobj.barWidthTIJ.ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeBarHeight, dummyobj.BarHeight.ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeHeightTIJ, dummyobj.barHeightTIJ.ToString()));


                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeRotateTIJ, dummyobj.pValorRotateTIJ.ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeBoxTIJ, dummyobj.pValorBoxTIJ.ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeHrtTIJ, dummyobj.pValorHrtTIJ.ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeModeTIJ, dummyobj.pValorModeTIJ.ToString()));
                                // The scale goes through the same separator helper as the canvas
                                // sizes at the top.
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeScaleTIJ, ctrl.CambiarElSeparadorDeDecimalesPorElCulture(dummyobj.scaleTIJ.ToString())));
                                nodoNCampo.AppendChild(crearNodo(doc, tijVerTextoBarcode, dummyobj.verTextoBarcodeTIJ.ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, tijLetraGrande, dummyobj.letraGrandeTIJ.ToString()));


                                // V2 machines store BarWidthAdjust as it is. Other machines store
                                // the negated ratio of BarWidthAdjust to BarWidth.
                                if (ctrl.getMaquinaNuevaV2())
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, BarcodeBarAdjust, dummyobj.BarWidthAdjust.ToString()));
                                }
                                else
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, BarcodeBarAdjust, (-dummyobj.BarWidthAdjust / dummyobj.BarWidth).ToString()));
                                }


                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeBearerBarStyle, dummyobj.BearerBarStyle.ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeBearerBarWidth, dummyobj.BearerBarWidth.ToString()));


                                // The check-digit flag is written as Yes or No, while the quiet
                                // zone goes through Convert.ToInt16 before it is turned into a
                                // string.
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeCheckDigit, (dummyobj.AddCheckDigit) ? "Yes" : "No"));
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeQuietZone, Convert.ToInt16(dummyobj.QuietZone).ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, BarcodeRatio, (dummyobj.Ratio).ToString()));

                                // For ISBN13 only, the supplement, the supplement code and the
                                // ISBN text are each written when non-null, and the margin
                                // indicator is always written.
                                if (dummyobj.Symbology == Symbology.ISBN13)
                                {

                                    if (dummyobj.Supplement != null)
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, BarcodeISBNSupplement, dummyobj.Supplement.ToString()));
                                    }

                                    if (dummyobj.SupplementCode != null)
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, BarcodeISBNSupplementCode, dummyobj.SupplementCode.ToString()));
                                    }

                                    if (dummyobj.TextISBN != null)
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, BarcodeISBNText, dummyobj.TextISBN.ToString()));
                                    }

                                    nodoNCampo.AppendChild(crearNodo(doc, BarcodeISBNMargin, dummyobj.DisplayLightMarginIndicator.ToString()));
                                }

                                // A Data Matrix format other than AUTO, in any case, is split on a
                                // lower-case 'x' into rows and columns, so "16x48" writes 16 and
                                // 48. "16X48", or a value without exactly one 'x', writes neither
                                // node.
                                if ((dummyobj.formatDatamatrix != null) && (!dummyobj.formatDatamatrix.ToString().ToUpper().Equals("AUTO")))
                                {

                                    string[] rowyCol = dummyobj.formatDatamatrix.Split('x');

                                    if (rowyCol.Length == 2)
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, "CODE2D_ROWS", (rowyCol[0]).ToString()));
                                        nodoNCampo.AppendChild(crearNodo(doc, "CODE2D_COLS", (rowyCol[1]).ToString()));
                                    }


                                }


                                if (((BaseObject)(object)dummyobj).Name != null)
                                {
                                    // The barcode's Name is written when it is non-null. Further
                                    // down, barcode formulas may also write a NombreVariable
                                    // chosen by their kind.
                                    nodoNCampo.AppendChild(crearNodo(doc, NombreBarcode, ((BaseObject)(object)dummyobj).Name.ToString()));
                                }


                                // The readable text position maps NoVisible to 0, Debajo to 1 and
                                // Arriba to 2. Any other value writes no node.
                                switch (dummyobj.posicionDelCodigo)
                                {

                                    case PosicionDelCodigo.NoVisible:
                                        {
                                            nodoNCampo.AppendChild(crearNodo(doc, BarcodeReadablePosition, "0"));
                                            break;
                                        }
                                    case PosicionDelCodigo.Debajo:
                                        {
                                            nodoNCampo.AppendChild(crearNodo(doc, BarcodeReadablePosition, "1"));
                                            break;
                                        }
                                    case PosicionDelCodigo.Arriba:
                                        {
                                            nodoNCampo.AppendChild(crearNodo(doc, BarcodeReadablePosition, "2"));
                                            break;
                                        }
                                }


                                // For Code128, PDF417 and QRCode, the code page, the 2D encoding
                                // and the QR error level are written. The module size comes from
                                // DataMatrixModuleSize for PDF417 and Code128 and from
                                // QRModuleSize for QRCode.
                                if (dummyobj.Symbology == Symbology.Code128 || dummyobj.Symbology == Symbology.PDF417 || dummyobj.Symbology == Symbology.QRCode)
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, BarcodeCodePage, dummyobj.CodePage));
                                    nodoNCampo.AppendChild(crearNodo(doc, Barcode2DEncoding, dummyobj.DataMatrixEncoding.ToString()));
                                    nodoNCampo.AppendChild(crearNodo(doc, Barcode2DErrorLevel, dummyobj.QRErrorLevel.ToString()));

                                    if (dummyobj.Symbology == Symbology.PDF417 || dummyobj.Symbology == Symbology.Code128)
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, Barcode2DModule, (dummyobj.DataMatrixModuleSize).ToString()));
                                    }
                                    else if (dummyobj.Symbology == Symbology.QRCode)
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, Barcode2DModule, dummyobj.QRModuleSize.ToString()));
                                    }
                                    else if (dummyobj.Symbology == Symbology.MicroQRCode)
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, Barcode2DModule, (dummyobj.AztecCodeModuleSize).ToString()));
                                    }
                                }

                                // Segments per row are written only for PDF417_GS1.
                                if (dummyobj.Symbology == Symbology.PDF417_GS1)
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, v2Segments_Per_Row, (dummyobj.pSegPerRow).ToString()));
                                }

                                // The v2WizardGS1 flag is always written, and the GS1 dictionaries
                                // follow only when it is true.
                                nodoNCampo.AppendChild(crearNodo(doc, v2WizardGS1, dummyobj.WizardGS1.ToString()));


                                // The GS1 wizard flattens the master dictionary into "key·value"
                                // pairs joined by "·", so {(01): 123, (10): LOT5} gives
                                // "(01)·123·(10)·LOT5". Empty values whose key is also in
                                // diccodigoObjetosGS1 are first filled from the live variable
                                // object of that name.
                                if (dummyobj.WizardGS1 == true)
                                {

                                    //variables.......
                                    string variablesMaster = string.Empty;
                                    if (((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1 != null)
                                    {
                                        // The loop walks a List snapshot, so diccodigoMasterGS1
                                        // can be assigned inside the loop without disturbing its
                                        // enumeration.
                                        foreach (KeyValuePair<string, string> verDiccodigoMaster in new List<KeyValuePair<string, string>>(((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1))
                                        {
                                            if (verDiccodigoMaster.Value == null || verDiccodigoMaster.Value == string.Empty)
                                            {
                                                if (((BarcodeFormulaAplink)(object)dummyobj).diccodigoObjetosGS1.ContainsKey(verDiccodigoMaster.Key))
                                                {
                                                    // The filled value depends on the object's kind, and
                                                    // the object's own name must equal the key: counters
                                                    // give CounterValue, date-times their text,
                                                    // variables ValueVariable, non-barcode formulas
                                                    // FormulaValue and literals their text. The value is
                                                    // written back into the dictionary, so it stays on
                                                    // the barcode after the save.
                                                    var obj = ctrl.getVariableObject(verDiccodigoMaster.Key);

                                                    if ((obj is iCounterObject) && (((iCounterObject)obj).NombreVariable != null) && (((iCounterObject)obj).NombreVariable.Equals(verDiccodigoMaster.Key)))
                                                    {
                                                        ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextCounterAplink)obj).CounterValue.ToString();
                                                    }
                                                    else if ((obj is iDateTimeObject) && (((iDateTimeObject)obj).NombreVariable != null) && (((iDateTimeObject)obj).NombreVariable.Equals(verDiccodigoMaster.Key)))
                                                    {
                                                        ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextDateTimeAplink)obj).text.ToString();
                                                    }
                                                    else if ((obj is iVariableObject) && (((iVariableObject)obj).NombreVariable != null) && (((iVariableObject)obj).NombreVariable.Equals(verDiccodigoMaster.Key)))
                                                    {
                                                        ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextVariableAplink)obj).ValueVariable.ToString();
                                                    }
                                                    else if ((obj is TextFormulaAplink) && (((TextFormulaAplink)obj).FormulaName != null) && (((TextFormulaAplink)obj).FormulaName.Equals(verDiccodigoMaster.Key)) && !(obj is BarcodeFormulaAplink))
                                                    {

                                                        ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextFormulaAplink)obj).FormulaValue.ToString();
                                                    }
                                                    else if ((obj is TextLiteralAplink) && (((TextLiteralAplink)obj).Name != null) && (((TextLiteralAplink)obj).Name.Equals(verDiccodigoMaster.Key)))
                                                    {
                                                        ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextLiteralAplink)obj).text.ToString();
                                                    }
                                                }
                                            }

                                            if (variablesMaster == string.Empty)
                                            {
                                                // The first pair starts the string, and every later
                                                // pair is joined with another "·", so the result
                                                // never begins or ends with the separator.
                                                variablesMaster = string.Format("{0}·{1}", verDiccodigoMaster.Key, ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key]);
                                            }
                                            else
                                            {
                                                variablesMaster += ("·" + string.Format("{0}·{1}", verDiccodigoMaster.Key, ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key]));
                                            }

                                        }
                                    }
                                    nodoNCampo.AppendChild(crearNodo(doc, GS1DiccionarioMaster, variablesMaster.ToString()));


                                    //Diccionario campo .... n........ 


                                    string diccCMapoEAN = string.Empty;
                                    // The objects dictionary is flattened the same way, in its
                                    // enumeration order, without any filling.
                                    if (((BarcodeFormulaAplink)(object)dummyobj).diccodigoObjetosGS1 != null)
                                    {
                                        foreach (KeyValuePair<string, string> verDiccCampo in ((BarcodeFormulaAplink)(object)dummyobj).diccodigoObjetosGS1)
                                        {
                                            if (diccCMapoEAN == string.Empty)
                                            {
                                                diccCMapoEAN = string.Format("{0}·{1}", verDiccCampo.Key, verDiccCampo.Value);
                                            }
                                            else
                                            {
                                                diccCMapoEAN += ("·" + string.Format("{0}·{1}", verDiccCampo.Key, verDiccCampo.Value));
                                            }
                                        }
                                    }
                                    nodoNCampo.AppendChild(crearNodo(doc, GS1DiccionarioObjetos, diccCMapoEAN.ToString()));
                                }


                                // For Code128 and PDF417 on printers other than TJX with the
                                // wizard on, the master and objects strings are built again by the
                                // same rules and appended a second time.
                                if (dummyobj.Symbology == Symbology.Code128 || dummyobj.Symbology == Symbology.PDF417)
                                {
                                    if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.TJX)
                                    {
                                        if (dummyobj.WizardGS1 == true)
                                        {
                                            //variables.......
                                            string variablesMaster = string.Empty;
                                            if (((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1 != null)
                                            {
                                                foreach (KeyValuePair<string, string> verDiccodigoMaster in new List<KeyValuePair<string, string>>(((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1))
                                                {
                                                    if (verDiccodigoMaster.Value == null || verDiccodigoMaster.Value == string.Empty)
                                                    {
                                                        if (((BarcodeFormulaAplink)(object)dummyobj).diccodigoObjetosGS1.ContainsKey(verDiccodigoMaster.Key))
                                                        {
                                                            var obj = ctrl.getVariableObject(verDiccodigoMaster.Key);

                                                            if ((obj is iCounterObject) && (((iCounterObject)obj).NombreVariable != null) && (((iCounterObject)obj).NombreVariable.Equals(verDiccodigoMaster.Key)))
                                                            {
                                                                ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextCounterAplink)obj).CounterValue.ToString();
                                                            }
                                                            else if ((obj is iDateTimeObject) && (((iDateTimeObject)obj).NombreVariable != null) && (((iDateTimeObject)obj).NombreVariable.Equals(verDiccodigoMaster.Key)))
                                                            {
                                                                ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextDateTimeAplink)obj).text.ToString();
                                                            }
                                                            else if ((obj is iVariableObject) && (((iVariableObject)obj).NombreVariable != null) && (((iVariableObject)obj).NombreVariable.Equals(verDiccodigoMaster.Key)))
                                                            {
                                                                ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextVariableAplink)obj).ValueVariable.ToString();
                                                            }
                                                            else if ((obj is TextFormulaAplink) && (((TextFormulaAplink)obj).FormulaName != null) && (((TextFormulaAplink)obj).FormulaName.Equals(verDiccodigoMaster.Key)) && !(obj is BarcodeFormulaAplink))
                                                            {

                                                                ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextFormulaAplink)obj).FormulaValue.ToString();
                                                            }
                                                            else if ((obj is TextLiteralAplink) && (((TextLiteralAplink)obj).Name != null) && (((TextLiteralAplink)obj).Name.Equals(verDiccodigoMaster.Key)))
                                                            {
                                                                ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextLiteralAplink)obj).text.ToString();
                                                            }
                                                        }
                                                    }

                                                    if (variablesMaster == string.Empty)
                                                    {
                                                        variablesMaster = string.Format("{0}·{1}", verDiccodigoMaster.Key, ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key]);
                                                    }
                                                    else
                                                    {
                                                        variablesMaster += ("·" + string.Format("{0}·{1}", verDiccodigoMaster.Key, ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key]));
                                                    }

                                                }
                                            }
                                            nodoNCampo.AppendChild(crearNodo(doc, GS1DiccionarioMaster, variablesMaster.ToString()));

                                            //Diccionario campo .... n........ 
                                            string dicCampoEAN = string.Empty;
                                            if (((BarcodeFormulaAplink)(object)dummyobj).diccodigoObjetosGS1 != null)
                                            {
                                                foreach (KeyValuePair<string, string> verDiccCampo in ((BarcodeFormulaAplink)(object)dummyobj).diccodigoObjetosGS1)
                                                {
                                                    if (dicCampoEAN == string.Empty)
                                                    {
                                                        dicCampoEAN = string.Format("{0}·{1}", verDiccCampo.Key, verDiccCampo.Value);
                                                    }
                                                    else
                                                    {
                                                        dicCampoEAN += ("·" + string.Format("{0}·{1}", verDiccCampo.Key, verDiccCampo.Value));
                                                    }
                                                }

                                            }
                                            nodoNCampo.AppendChild(crearNodo(doc, GS1DiccionarioObjetos, dicCampoEAN.ToString()));
                                        }
                                    }
                                }

                                // QRCode on printers other than TJX, with the wizard on, repeats
                                // the same GS1 dictionary output.
                                if (dummyobj.Symbology == Symbology.QRCode)
                                {
                                    if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.TJX)
                                    {
                                        if (dummyobj.WizardGS1 == true)
                                        {
                                            //variables.......
                                            string variablesMaster = string.Empty;
                                            if (((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1 != null)
                                            {
                                                foreach (KeyValuePair<string, string> verDiccodigoMaster in new List<KeyValuePair<string, string>>(((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1))
                                                {
                                                    if (verDiccodigoMaster.Value == null || verDiccodigoMaster.Value == string.Empty)
                                                    {
                                                        if (((BarcodeFormulaAplink)(object)dummyobj).diccodigoObjetosGS1.ContainsKey(verDiccodigoMaster.Key))
                                                        {
                                                            var obj = ctrl.getVariableObject(verDiccodigoMaster.Key);

                                                            if ((obj is iCounterObject) && (((iCounterObject)obj).NombreVariable != null) && (((iCounterObject)obj).NombreVariable.Equals(verDiccodigoMaster.Key)))
                                                            {
                                                                ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextCounterAplink)obj).CounterValue.ToString();
                                                            }
                                                            else if ((obj is iDateTimeObject) && (((iDateTimeObject)obj).NombreVariable != null) && (((iDateTimeObject)obj).NombreVariable.Equals(verDiccodigoMaster.Key)))
                                                            {
                                                                ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextDateTimeAplink)obj).text.ToString();
                                                            }
                                                            else if ((obj is iVariableObject) && (((iVariableObject)obj).NombreVariable != null) && (((iVariableObject)obj).NombreVariable.Equals(verDiccodigoMaster.Key)))
                                                            {
                                                                ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextVariableAplink)obj).ValueVariable.ToString();
                                                            }
                                                            else if ((obj is TextFormulaAplink) && (((TextFormulaAplink)obj).FormulaName != null) && (((TextFormulaAplink)obj).FormulaName.Equals(verDiccodigoMaster.Key)) && !(obj is BarcodeFormulaAplink))
                                                            {

                                                                ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextFormulaAplink)obj).FormulaValue.ToString();
                                                            }
                                                            else if ((obj is TextLiteralAplink) && (((TextLiteralAplink)obj).Name != null) && (((TextLiteralAplink)obj).Name.Equals(verDiccodigoMaster.Key)))
                                                            {
                                                                ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key] = ((TextLiteralAplink)obj).text.ToString();
                                                            }
                                                        }
                                                    }

                                                    if (variablesMaster == string.Empty)
                                                    {
                                                        variablesMaster = string.Format("{0}·{1}", verDiccodigoMaster.Key, ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key]);
                                                    }
                                                    else
                                                    {
                                                        variablesMaster += ("·" + string.Format("{0}·{1}", verDiccodigoMaster.Key, ((BarcodeFormulaAplink)(object)dummyobj).diccodigoMasterGS1[verDiccodigoMaster.Key]));
                                                    }

                                                }
                                            }
                                            nodoNCampo.AppendChild(crearNodo(doc, GS1DiccionarioMaster, variablesMaster.ToString()));

                                            //Diccionario campo .... n........ 
                                            string dicCampoEAN = string.Empty;
                                            if (((BarcodeFormulaAplink)(object)dummyobj).diccodigoObjetosGS1 != null)
                                            {
                                                foreach (KeyValuePair<string, string> verDiccCampo in ((BarcodeFormulaAplink)(object)dummyobj).diccodigoObjetosGS1)
                                                {
                                                    if (dicCampoEAN == string.Empty)
                                                    {
                                                        dicCampoEAN = string.Format("{0}·{1}", verDiccCampo.Key, verDiccCampo.Value);
                                                    }
                                                    else
                                                    {
                                                        dicCampoEAN += ("·" + string.Format("{0}·{1}", verDiccCampo.Key, verDiccCampo.Value));
                                                    }
                                                }

                                            }
                                            nodoNCampo.AppendChild(crearNodo(doc, GS1DiccionarioObjetos, dicCampoEAN.ToString()));
                                        }
                                    }
                                }


                                // Only the "Digit5" supply type is written, while the supply code
                                // is written whenever it is non-empty.
                                if (dummyobj.eanSupplyType != null && dummyobj.eanSupplyType != string.Empty)
                                {
                                    if (dummyobj.eanSupplyType.Equals("Digit5") == true)
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, BarcodeEanSupplyType, "Digit5"));
                                    }

                                }

                                if (dummyobj.eanSupplyCode != null && dummyobj.eanSupplyCode != string.Empty)
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, BarcodeEanSupplyCode, dummyobj.eanSupplyCode.ToString()));
                                }

                                // A barcode formula whose pick code has a GTIN variable name
                                // writes the pick code height under FrameHeight. It then writes
                                // two semicolon-joined triples: the GTIN, lot and date variable
                                // names, followed by their states.
                                if (objeto is BarcodeFormulaAplink && ((BarcodeFormulaAplink)(object)objeto).PickCode != null && ((BarcodeFormulaAplink)(object)objeto).PickCode.NombreVariableGtin != string.Empty)
                                {
                                    var bargtinFormula = (BarcodeFormulaAplink)(object)objeto;
                                    nodoNCampo.AppendChild(crearNodo(doc, FrameHeight, bargtinFormula.PickCode.height.ToString()));

                                    var nombreVariableGtin = bargtinFormula.PickCode.NombreVariableGtin + ";" + bargtinFormula.PickCode.NombreVariableLote + ";" + bargtinFormula.PickCode.NombreVariableDate;
                                    nodoNCampo.AppendChild(crearNodo(doc, Voice_pick_Variables, nombreVariableGtin));

                                    var estadoVariableGtin = bargtinFormula.PickCode.variableGtin + ";" + bargtinFormula.PickCode.variableLote + ";" + bargtinFormula.PickCode.variableDate;
                                    nodoNCampo.AppendChild(crearNodo(doc, Voice_Pick_Estado_Variables, estadoVariableGtin));
                                }
                            }
                            else
                            {
                                // Barcode sent as a fixed image: the file is converted and copied
                                // into qlty. bmp and grayScale are then disposed before qlty
                                // overwrites the same path, which releases the source file that
                                // GDI+ holds while bmp is alive.
                                Bitmap bmp = new Bitmap(((iBarcodeObject)(object)objeto).enviarComoImagenFijaPath);
                                Bitmap grayScale = BitmapConverter.ConvertBitmap(bmp, BitmapConverter.ConversionAlgorithm.None);

                                Bitmap qlty = new Bitmap(grayScale);

                                bmp.Dispose();
                                grayScale.Dispose();

                                // The saved barcode image is stamped 96 × 96 dpi before it is
                                // written as a BMP.
                                qlty.SetResolution(96f, 96f);

                                qlty.Save(((iBarcodeObject)(object)objeto).enviarComoImagenFijaPath, System.Drawing.Imaging.ImageFormat.Bmp);

                                qlty.Dispose();


                                // NombreGrafico and Texto carry the image path, NombreVariable the
                                // object's Name, and the conversion method is fixed to
                                // FloydSteinberg.
                                nodoNCampo.AppendChild(crearNodo(doc, NombreGrafico, ((iBarcodeObject)(object)objeto).enviarComoImagenFijaPath));
                                nodoNCampo.AppendChild(crearNodo(doc, Texto, ((iBarcodeObject)(object)objeto).enviarComoImagenFijaPath));
                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, objeto.Name));

                                nodoNCampo.AppendChild(crearNodo(doc, Redimensionada, "true"));

                                nodoNCampo.AppendChild(crearNodo(doc, MetodoConversion, "FloydSteinberg"));

                            }

                            // StartStopChar is YES when the flag is set, or for a barcode formula
                            // whose symbology is Codabar. Every other barcode writes NO.
                            if (((iBarcodeObject)(object)objeto).StartStopChar == true)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, StartStopChar, "YES"));
                            }
                            else if (objeto is BarcodeFormulaAplink)
                            {
                                if (((iBarcodeObject)(object)objeto).Symbology == Symbology.Codabar)
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, StartStopChar, "YES"));
                                }
                                else
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, StartStopChar, "NO"));
                                }
                            }
                            else
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, StartStopChar, "NO"));

                            }

                        }

                        // Images other than rich text. With no Path, each canvas label object
                        // whose Name equals this object's Name is rendered, and every match writes
                        // its own set of nodes.
                        if (objeto is ImageObject && (!(objeto is TextRichObject)))
                        {

                            if (((ImageObject)(object)objeto).Path == null)
                            {
                                foreach (LabelObject labelObject in ctrl.getColeccionDeObjetos())
                                {
                                    if (labelObject.CanvasObject.Name != null)
                                    {
                                        if (labelObject.CanvasObject.Name.Equals(objeto.Name))
                                        {
                                            Bitmap bmp = labelObject.Bitmap;

                                            DateTime fecha = DateTime.Now;

                                            // The size is scaled by 180/102 in integer arithmetic,
                                            // so 100 px becomes 176. The result is dithered with
                                            // FloydSteinberg, saved at 96 dpi under a name built
                                            // from the date and time in the IMAGES folder, and
                                            // Path is set to it.
                                            Bitmap tempResized = new Bitmap(bmp, new Size(Convert.ToInt32((180 * bmp.Width) / 102), Convert.ToInt32((180 * bmp.Height) / 102)));
                                            string archivo = @"C:/BRIRITOR/IMAGES/" + fecha.ToString("yyMMddHHmmssffff") + ".bmp";
                                            Bitmap blackWhite = BitmapConverter.ConvertBitmap(tempResized, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                            blackWhite.SetResolution(96f, 96f);
                                            blackWhite.Save(archivo, System.Drawing.Imaging.ImageFormat.Bmp);
                                            ((ImageObject)(object)objeto).Path = archivo;
                                            nodoNCampo.AppendChild(crearNodo(doc, NombreGrafico, ((ImageObject)(object)objeto).Path));
                                            nodoNCampo.AppendChild(crearNodo(doc, Texto, ((ImageObject)(object)objeto).Path));
                                            nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((ImageObject)(object)objeto).Name));
                                            nodoNCampo.AppendChild(crearNodo(doc, Redimensionada, "true"));
                                            nodoNCampo.AppendChild(crearNodo(doc, MetodoConversion, ((ImageObject)(object)objeto).strMetodoDeconversion));
                                        }
                                    }
                                }
                            }
                            else
                            {

                                // Ordinary images write their path, name and conversion method. A
                                // null method is defaulted from the saved image-processing setting
                                // and stored on the object.
                                if (((ImageObject)(object)objeto).bolPictograma == false)
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, NombreGrafico, ((ImageObject)(object)objeto).Path));
                                    nodoNCampo.AppendChild(crearNodo(doc, Texto, ((ImageObject)(object)objeto).Path));
                                    nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((ImageObject)(object)objeto).Name));
                                    nodoNCampo.AppendChild(crearNodo(doc, Redimensionada, "true"));
                                    if (((ImageObject)(object)objeto).strMetodoDeconversion == null)
                                    {
                                        ((ImageObject)(object)objeto).strMetodoDeconversion = ctrl.configuracion.getProcesadoDeImagenesGuardados("");
                                    }
                                    nodoNCampo.AppendChild(crearNodo(doc, MetodoConversion, ((ImageObject)(object)objeto).strMetodoDeconversion));

                                    nodoNCampo.AppendChild(crearNodo(doc, ImagenVariable, ((ImageObject)(object)objeto).imagenVariable.ToString()));

                                }
                                else
                                {
                                    ((ImageAplink)objeto).pathPictogramaGif = ((ImageAplink)objeto).RutaPictograma;

                                    // Pictograms copy RutaPictograma into pathPictogramaGif and go
                                    // through GuardarPictograma. pictoEncontrado then keeps this
                                    // node out of FORMAT, and the pictogramas loop after the main
                                    // loop writes the pictogram nodes.
                                    GuardarPictograma((ImageAplink)objeto);

                                    pictoEncontrado = true;

                                }
                            }

                        }


                        // Rich text follows the same render-and-save path when Path is null, and
                        // in both cases it also writes its codigo and umbral values.
                        if (objeto is TextRichObject)
                        {

                            if (((TextRichObject)(object)objeto).Path == null)
                            {
                                foreach (LabelObject labelObject in ctrl.getColeccionDeObjetos())
                                {
                                    if (labelObject.CanvasObject.Name != null)
                                    {
                                        if (labelObject.CanvasObject.Name.Equals(objeto.Name))
                                        {
                                            Bitmap bmp = labelObject.Bitmap;

                                            DateTime fecha = DateTime.Now;

                                            // The same integer 180/102 scaling and FloydSteinberg
                                            // dithering are used here, and the file name uses the
                                            // same date-time pattern.
                                            Bitmap tempResized = new Bitmap(bmp, new Size(Convert.ToInt32((180 * bmp.Width) / 102), Convert.ToInt32((180 * bmp.Height) / 102)));
                                            string archivo = @"C:/BRIRITOR/IMAGES/" + fecha.ToString("yyMMddHHmmssffff") + ".bmp";
                                            Bitmap blackWhite = BitmapConverter.ConvertBitmap(tempResized, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                                            blackWhite.SetResolution(96f, 96f);
                                            blackWhite.Save(archivo, System.Drawing.Imaging.ImageFormat.Bmp);
                                            ((TextRichObject)(object)objeto).Path = archivo;
                                            nodoNCampo.AppendChild(crearNodo(doc, NombreGrafico, ((TextRichObject)(object)objeto).Path));
                                            nodoNCampo.AppendChild(crearNodo(doc, Texto, ((TextRichObject)(object)objeto).Path));
                                            nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((TextRichObject)(object)objeto).Name));
                                            nodoNCampo.AppendChild(crearNodo(doc, Redimensionada, "true"));


                                            nodoNCampo.AppendChild(crearNodo(doc, Codigo_TextRich, ((TextRichObject)(object)objeto).codigo.ToString()));
                                            nodoNCampo.AppendChild(crearNodo(doc, Codigo_TextRich_umbral, ((TextRichObject)(object)objeto).umbral.ToString()));

                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With a Path set, rich text writes it directly, along with the
                                // imagenVariable flag.
                                nodoNCampo.AppendChild(crearNodo(doc, NombreGrafico, ((ImageObject)(object)objeto).Path));
                                nodoNCampo.AppendChild(crearNodo(doc, Texto, ((ImageObject)(object)objeto).Path));
                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((ImageObject)(object)objeto).Name));
                                nodoNCampo.AppendChild(crearNodo(doc, Redimensionada, "true"));

                                nodoNCampo.AppendChild(crearNodo(doc, ImagenVariable, ((ImageObject)(object)objeto).imagenVariable.ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, Codigo_TextRich, ((TextRichObject)(object)objeto).codigo.ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, Codigo_TextRich_umbral, ((TextRichObject)(object)objeto).umbral.ToString()));
                            }

                        }


                        // Every lower-case m in the date format becomes an upper-case M, and the
                        // result is stored on the object. "dd/mm/yy" becomes "dd/MM/yy", and
                        // "HH:mm" also becomes "HH:MM".
                        if (objeto is iDateTimeObject)
                        {
                            string formatoFecha = ((iDateTimeObject)(object)objeto).FormatoFecha;

                            if (formatoFecha.Contains("m"))
                            {
                                formatoFecha = formatoFecha.Replace("m", "M");
                            }

                            string switchAEnglish = formatoFecha;

                            ((iDateTimeObject)(object)objeto).FormatoFecha = switchAEnglish;

                            nodoNCampo.AppendChild(crearNodo(doc, FormatoFecha, ((iDateTimeObject)(object)objeto).FormatoFecha));
                            // The expiry unit and offset are written next, then the variable name,
                            // which falls back to the object's Name when NombreVariable is null.
                            nodoNCampo.AppendChild(crearNodo(doc, CaducidadPeriodo, ((iDateTimeObject)(object)objeto).UnidadCaducidad));
                            nodoNCampo.AppendChild(crearNodo(doc, CaducidadUnidades, ((iDateTimeObject)(object)objeto).offsetCaducidad.ToString()));

                            if (((iDateTimeObject)(object)objeto).NombreVariable != null)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((iDateTimeObject)(object)objeto).NombreVariable.ToString()));
                            }
                            else
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, objeto.Name));
                            }


                            // The name of the external offset field is written only for objects
                            // from an external data source.
                            if (objeto.EsDeExternalDatasource == true && ((TextDateTimeAplink)(object)objeto).NombreDelCampooffsetCaducidadExternalDatasoruce != string.Empty)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, NombreOffsetCaducidadExterna, ((TextDateTimeAplink)(object)objeto).NombreDelCampooffsetCaducidadExternalDatasoruce));
                            }

                            if (((iDateTimeObject)(object)objeto).IdiomaFecha != null)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, IdiomaFecha, ((iDateTimeObject)(object)objeto).IdiomaFecha.ToString()));
                            }
                        }

                        if (objeto is iCounterObject)
                        {
                            // With SumarCada other than 0 or 1, the value is CounterValue times
                            // SumarCada, then "/", then SumarCada, padded as one string. Value 5
                            // with SumarCada 3 and 6 minimum digits gives "0015/3". Otherwise the
                            // plain value is padded, so 42 with 5 digits gives "00042".
                            if (((iCounterObject)(object)objeto).SumarCada != 0 && ((iCounterObject)(object)objeto).SumarCada != 1)
                            {
                                var test = ((iCounterObject)(object)objeto).CounterValue * ((iCounterObject)(object)objeto).SumarCada;
                                var sumarcada = test + "/" + ((iCounterObject)(object)objeto).SumarCada;
                                nodoNCampo.AppendChild(crearNodo(doc, CounterValor, sumarcada.ToString().PadLeft(((iCounterObject)(object)objeto).CounterMinimumDigits, '0')));
                            }
                            else
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, CounterValor, ((iCounterObject)(object)objeto).CounterValue.ToString().PadLeft(((iCounterObject)(object)objeto).CounterMinimumDigits, '0')));
                            }
                            // Jump, direction, minimum digits, end value and start value follow as
                            // plain strings, then the variable name, which falls back to Name.
                            nodoNCampo.AppendChild(crearNodo(doc, CounterSalto, ((iCounterObject)(object)objeto).CounterJump.ToString()));
                            nodoNCampo.AppendChild(crearNodo(doc, CounterIncremento, ((iCounterObject)(object)objeto).CounterDirection.ToString()));
                            nodoNCampo.AppendChild(crearNodo(doc, CounterMinDigitos, ((iCounterObject)(object)objeto).CounterMinimumDigits.ToString()));
                            nodoNCampo.AppendChild(crearNodo(doc, CounterValorFinal, ((iCounterObject)(object)objeto).CounterEndValue.ToString()));
                            nodoNCampo.AppendChild(crearNodo(doc, CounterValorInicial, ((iCounterObject)(object)objeto).CounterStartValue.ToString()));
                            if (((iCounterObject)(object)objeto).NombreVariable != null)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((iCounterObject)(object)objeto).NombreVariable.ToString()));
                            }
                            else
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, objeto.Name));
                            }

                            // The external start-value field name is written only when it is
                            // neither null nor empty.
                            if (objeto is TextCounterAplink)
                            {
                                if (((TextCounterAplink)(object)objeto).NombreDelCampoInicioContadorExternalDatasoruce != null)
                                {
                                    if (((TextCounterAplink)(object)objeto).NombreDelCampoInicioContadorExternalDatasoruce != string.Empty)
                                    {

                                        nodoNCampo.AppendChild(crearNodo(doc, NombreIniciocontadorDatasourceExterna, ((TextCounterAplink)(object)objeto).NombreDelCampoInicioContadorExternalDatasoruce.ToString()));
                                    }
                                }
                            }

                        }


                        // A shift text that has a dictionary is named "Shift". Other variable
                        // objects write their NombreVariable when it is set.
                        if (objeto is TextTurnoAplink)
                        {
                            if (((TextTurnoAplink)objeto).dicTurno != null)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, "Shift"));
                            }
                        }
                        else if (objeto is iVariableObject)
                        {
                            if (((iVariableObject)(object)objeto).NombreVariable != null)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((iVariableObject)(object)objeto).NombreVariable.ToString()));
                            }

                        }


                        if (objeto is TextVariableAplink)
                        {
                            // Asking for the value at print time is written as Yes or No.
                            if (((TextVariableAplink)(object)objeto).PreguntarValorAlimprmir == true)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, PreguntarValorVariableAlImprimir, "Yes"));
                            }
                            else
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, PreguntarValorVariableAlImprimir, "No"));
                            }
                        }


                        // Barcode formulas choose NombreVariable by kind. Fixed codes write their
                        // text, variable codes other than GS1DataMatrix2 write the formula text or
                        // FormulaName plus NombreFormula, and GS1DataMatrix2 builds an expression
                        // from its AI dictionary.
                        if (objeto is BarcodeFormulaAplink)
                        {
                            if (((BarcodeFormulaAplink)objeto).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Fijo)
                            {
                                if (((BarcodeFormulaAplink)objeto).eanSupplyType != null && ((BarcodeFormulaAplink)objeto).eanSupplyType != string.Empty && ((BarcodeFormulaAplink)objeto).eanSupplyType.Equals("Digit5") == true)
                                {
                                    // With the Digit5 supply type, the text and the supply code
                                    // are joined and wrapped in double quotes, so text 978123 with
                                    // code 12345 gives "97812312345" in quotes.
                                    nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, "\"" + (((TextObject)objeto).text) + (((BarcodeFormulaAplink)(object)objeto).eanSupplyCode + "\"")));
                                }
                                else if (ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                                {
                                    // On TJX printers a fixed code writes its text as it is,
                                    // including blank text.
                                    nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((TextObject)objeto).text));
                                }
                                else
                                {
                                    // Only spaces are stripped before the blank test, so "   "
                                    // falls back to FormulaName, while text with tabs is kept.
                                    // text is the code the canvas drew (addListObject copies it).
                                    if (String.IsNullOrEmpty(((TextObject)objeto).text.Replace(" ", "")))
                                    {
                                        string ntext = string.Empty;
                                        if (((TextObject)objeto).text != null)
                                        {
                                            if (((TextObject)objeto).text.Replace(" ", "") != string.Empty)
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((TextObject)objeto).text));
                                            }
                                            else
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((BarcodeFormulaAplink)objeto).FormulaName));

                                            }
                                        }
                                        else
                                        {
                                            nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((BarcodeFormulaAplink)objeto).FormulaName));

                                        }

                                    }
                                    else
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((TextObject)objeto).text));

                                    }
                                }
                            }
                            else if (((iBarcodeObject)(object)objeto).Symbology != Symbology.GS1DataMatrix2)
                            {
                                // When ctrl resolves the formula name to non-empty text, printers
                                // other than TJX get that text. On TJX, a variable barcode with a
                                // FormulaName writes the name itself. A name that resolves to
                                // empty text writes FormulaName.
                                if (ctrl.textoDeLaFormulaPorNombreFormula(((iFormulaObject)(object)objeto).FormulaName) != string.Empty)
                                {

                                    if (ctrl.machine.PRINTER_TYPE != ctrlPrincipal.MachineTypes.TJX)
                                    {
                                        nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, (ctrl.textoDeLaFormulaPorNombreFormula(((iFormulaObject)(object)objeto).FormulaName))));
                                    }
                                    else
                                    {
                                        if ((objeto is BarcodeFormulaAplink) && ctrl.machine.PRINTER_TYPE == ctrlPrincipal.MachineTypes.TJX)
                                        {
                                            if (((BarcodeFormulaAplink)objeto).tipoDeCodigoVariableOFijo == TipoDeCodigoVariableOFijo.Variable && ((BarcodeFormulaAplink)objeto).FormulaName != null && ((BarcodeFormulaAplink)objeto).FormulaName != string.Empty)
                                            {
                                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((BarcodeFormulaAplink)objeto).FormulaName));
                                            }
                                        }
                                        else
                                        {
                                            nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, (ctrl.textoDeLaFormulaPorNombreFormula(((BarcodeFormulaAplink)objeto).text))));
                                        }
                                    }

                                }
                                else
                                {
                                    nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((iFormulaObject)(object)objeto).FormulaName));
                                }


                                // NombreFormula always carries FormulaName on this path, whichever
                                // NombreVariable was chosen.
                                nodoNCampo.AppendChild(crearNodo(doc, NombreFormula, ((iFormulaObject)(object)objeto).FormulaName));
                            }
                            else if (((BarcodeFormulaAplink)(object)objeto).dicformulaCreadaGS1 != null && ((BarcodeFormulaAplink)(object)objeto).dicformulaCreadaGS1.Count > 0)
                            {

                                // GS1DataMatrix2 expression builder. cadenaBarcodeGs1 gets one "AI
                                // & value" piece per entry joined by "&". cadenaBarcodeGs1Soloi39
                                // lists "&AI & value" pieces. cadenaBarcodeGs1Soli39CheckDigit
                                // concatenates "AI-true" markers with no separator, so two marked
                                // AIs give "(01)-true(17)-true".
                                string cadenaBarcodeGs1 = string.Empty;
                                string cadenaBarcodeGs1Soloi39 = string.Empty;
                                string cadenaBarcodeGs1Soli39CheckDigit = string.Empty;
                                bool direLongitudIA = false;
                                ((BarcodeFormulaAplink)(object)objeto).diccodigoMasterGS1 = ((BarcodeFormulaAplink)(object)objeto).dicformulaCreadaGS1;

                                // diccodigoMasterGS1 has just been assigned from
                                // dicformulaCreadaGS1. The loop iterates it, and each key is also
                                // looked up in dicformulaCreadaGS1 after trimming.
                                foreach (KeyValuePair<string, string> parejaAIValor in ((BarcodeFormulaAplink)(object)objeto).diccodigoMasterGS1)
                                {
                                    if (((BarcodeFormulaAplink)(object)objeto).dicformulaCreadaGS1.ContainsKey(parejaAIValor.Key.Trim()))
                                    {
                                        // The dictionary value is a variable name. It is trimmed
                                        // and looked up with ctrl.getVariableObject, and for a
                                        // formula object its FormulaValue replaces the name inside
                                        // the expression.
                                        string valorCampo = ((BarcodeFormulaAplink)(object)objeto).dicformulaCreadaGS1[parejaAIValor.Key.Trim()];
                                        valorCampo = valorCampo.Trim();
                                        BaseObject labelValor = ctrl.getVariableObject(valorCampo);

                                        if ((labelValor is TextFormulaAplink))
                                        {

                                            valorCampo = ((TextFormulaAplink)labelValor).FormulaValue;

                                        }

                                        if (labelValor != null)
                                        {
                                            string valorText = ((TextObject)(object)labelValor).text;

                                            if (objeto is BarcodeFormulaAplink)
                                            {
                                                //OBTENER SI LA CODIFICACION DEL CODIGO O LA IA ES DE TIPO N, SI ES ASI LA SUSTITUIMOS POR LA LONGITUD DEL CODIGO O IA


                                                string nuevoIA = parejaAIValor.Key.Replace(")", "");
                                                // The AI key loses its parentheses, so "(01)"
                                                // becomes "01", and its length is looked up in
                                                // ctrl.diccionarioDeCodificaciones. If the key is
                                                // absent, its last character is replaced by "n", so
                                                // "3103" becomes "310n", and that key has to exist.
                                                nuevoIA = nuevoIA.Replace("(", "");

                                                string longitud = "1";

                                                if (ctrl.diccionarioDeCodificaciones.ContainsKey(nuevoIA))
                                                {

                                                    longitud = ctrl.diccionarioDeCodificaciones[nuevoIA];
                                                }

                                                else
                                                {
                                                    nuevoIA = nuevoIA.Substring(0, nuevoIA.Length - 1);
                                                    nuevoIA = nuevoIA + "n";
                                                    longitud = ctrl.diccionarioDeCodificaciones[nuevoIA];
                                                }

                                                // A length containing "n" is replaced by the length
                                                // of the entry's value and marks the AI as variable
                                                // length, which drops the Right padding below.
                                                // Otherwise it is a fixed digit count, and "14"
                                                // builds a string of 14 zeros for the Right call.
                                                if (longitud.Contains("n"))
                                                {

                                                    longitud = parejaAIValor.Value.Length.ToString();

                                                    direLongitudIA = true;
                                                }
                                                else
                                                {
                                                    direLongitudIA = false;
                                                }

                                                string ceros = string.Empty;
                                                int numCeros = Convert.ToInt32(longitud);
                                                for (int i = 0; i < numCeros; i++)
                                                {
                                                    ceros += "0";
                                                }

                                                // diccheckDigitsEnIA marks the AIs that get a
                                                // Modulo10 call. For a true entry, the first piece
                                                // for (01) with 14 digits reads (01)&
                                                // Right("00000000000000" & VAR & Modulo10(VAR),14 )
                                                // &.
                                                var diccCheckDigitsEnIA = ((BarcodeFormulaAplink)(object)objeto).diccheckDigitsEnIA;
                                                if (diccCheckDigitsEnIA != null)
                                                {
                                                    if (diccCheckDigitsEnIA.ContainsKey(parejaAIValor.Key) == true)
                                                    {
                                                        if (diccCheckDigitsEnIA[parejaAIValor.Key] == true)
                                                        {
                                                            if (cadenaBarcodeGs1 == string.Empty)
                                                            {
                                                                if (direLongitudIA == false)
                                                                {
                                                                    cadenaBarcodeGs1 = parejaAIValor.Key + "& Right(\"" + ceros + "\" & " + valorCampo + " & Modulo10(" + valorCampo + ")," + longitud + " ) &";
                                                                    cadenaBarcodeGs1Soli39CheckDigit = cadenaBarcodeGs1Soli39CheckDigit + parejaAIValor.Key + "-true";
                                                                    cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();
                                                                }
                                                                else
                                                                {
                                                                    // For a variable-length AI with a check digit, the
                                                                    // first piece is the AI, then the value, then
                                                                    // Modulo10 of the value, with no padding.
                                                                    cadenaBarcodeGs1 = parejaAIValor.Key + "& " + valorCampo + " & Modulo10(" + valorCampo + ") &";
                                                                    cadenaBarcodeGs1Soli39CheckDigit = cadenaBarcodeGs1Soli39CheckDigit + parejaAIValor.Key + "-true";
                                                                    cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();

                                                                }

                                                            }
                                                            else
                                                            {
                                                                // Later check-digit pieces start with "&" and use
                                                                // the unpadded form for both fixed and variable
                                                                // lengths.
                                                                cadenaBarcodeGs1 = cadenaBarcodeGs1 + "&" + parejaAIValor.Key + "" + "& " + valorCampo + " & Modulo10(" + valorCampo + ") &";
                                                                cadenaBarcodeGs1Soli39CheckDigit = cadenaBarcodeGs1Soli39CheckDigit + parejaAIValor.Key + "-true";
                                                                cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();

                                                            }
                                                        }
                                                        else
                                                        {

                                                            if (cadenaBarcodeGs1 == string.Empty)
                                                            {
                                                                if (direLongitudIA == false)
                                                                {
                                                                    // For an AI whose entry is false, the first piece is
                                                                    // padded with Right when the length is fixed and
                                                                    // left bare when the length is variable.
                                                                    cadenaBarcodeGs1 = parejaAIValor.Key + "& Right(\"" + ceros + "\" & " + valorCampo + "," + longitud + " ) &";
                                                                    cadenaBarcodeGs1Soli39CheckDigit = cadenaBarcodeGs1Soli39CheckDigit + parejaAIValor.Key + "-true";
                                                                    cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();
                                                                }
                                                                else
                                                                {
                                                                    cadenaBarcodeGs1 = parejaAIValor.Key + "&" + valorCampo + "&";
                                                                    cadenaBarcodeGs1Soli39CheckDigit = cadenaBarcodeGs1Soli39CheckDigit + parejaAIValor.Key + "-true";
                                                                    cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (direLongitudIA == false)
                                                                {
                                                                    cadenaBarcodeGs1 = cadenaBarcodeGs1 + "&" + parejaAIValor.Key + "" + "& Right(\"" + ceros + "\" & " + valorCampo + "," + longitud + " ) &";
                                                                    cadenaBarcodeGs1Soli39CheckDigit = cadenaBarcodeGs1Soli39CheckDigit + parejaAIValor.Key + "-true";
                                                                    cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();
                                                                }
                                                                else
                                                                {
                                                                    cadenaBarcodeGs1 = cadenaBarcodeGs1 + "&" + parejaAIValor.Key + "" + "&" + valorCampo + "&";
                                                                    cadenaBarcodeGs1Soli39CheckDigit = cadenaBarcodeGs1Soli39CheckDigit + parejaAIValor.Key + "-true";
                                                                    cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();
                                                                }

                                                            }
                                                        }
                                                    }
                                                    else
                                                    {


                                                        // AIs missing from diccheckDigitsEnIA get padding
                                                        // only, or the bare value when the length is
                                                        // variable, and every piece after the first starts
                                                        // with "&".
                                                        if (cadenaBarcodeGs1 == string.Empty)
                                                        {
                                                            if (direLongitudIA == false)
                                                            {
                                                                cadenaBarcodeGs1 = cadenaBarcodeGs1 + parejaAIValor.Key + "& Right(\"" + ceros + "\" & " + valorCampo + "," + longitud + " ) &";
                                                                cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();
                                                            }
                                                            else
                                                            {
                                                                cadenaBarcodeGs1 = cadenaBarcodeGs1 + parejaAIValor.Key + "&" + valorCampo + "&";
                                                                cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();
                                                            }

                                                        }
                                                        else
                                                        {
                                                            if (direLongitudIA == false)
                                                            {
                                                                cadenaBarcodeGs1 = cadenaBarcodeGs1 + "&" + parejaAIValor.Key + "" + "& Right(\"" + ceros + "\" & " + valorCampo + "," + longitud + " ) &";
                                                                cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();
                                                            }
                                                            else
                                                            {
                                                                cadenaBarcodeGs1 = cadenaBarcodeGs1 + "&" + parejaAIValor.Key + "" + "&" + valorCampo + "&";
                                                                cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();

                                                            }

                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // When there is no check-digit dictionary at all,
                                                    // the same padding rules apply with no Modulo10
                                                    // calls.
                                                    if (cadenaBarcodeGs1 == string.Empty)
                                                    {

                                                        if (direLongitudIA == false)
                                                        {
                                                            cadenaBarcodeGs1 = cadenaBarcodeGs1 + parejaAIValor.Key + "& Right(\"" + ceros + "\" & " + valorCampo + "," + longitud + " ) &";
                                                            cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();
                                                        }
                                                        else
                                                        {
                                                            cadenaBarcodeGs1 = cadenaBarcodeGs1 + parejaAIValor.Key + "&" + valorCampo + "&";
                                                            cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();

                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (direLongitudIA == false)
                                                        {
                                                            cadenaBarcodeGs1 = cadenaBarcodeGs1 + "&" + parejaAIValor.Key + "" + "& Right(\"" + ceros + "\" & " + valorCampo + "," + longitud + " ) &";
                                                            cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();

                                                        }
                                                        else
                                                        {
                                                            cadenaBarcodeGs1 = cadenaBarcodeGs1 + "&" + parejaAIValor.Key + "" + "&" + valorCampo + "&";
                                                            cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + " & " + valorCampo.ToString();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // When no object has that name, the dictionary value
                                            // is used literally. Without a check-digit entry the
                                            // piece is "AI&value". With one, the last character is
                                            // dropped and Modulo10 of the rest is appended, so
                                            // (01) with 12345678901231 gives (01)&1234567890123 &
                                            // Modulo10(1234567890123).
                                            if ((((BarcodeFormulaAplink)(object)objeto).diccheckDigitsEnIA.ContainsKey(parejaAIValor.Key)) == false)
                                            {
                                                if (cadenaBarcodeGs1 == string.Empty)
                                                {
                                                    cadenaBarcodeGs1 = cadenaBarcodeGs1 + parejaAIValor.Key + "&" + parejaAIValor.Value;
                                                    cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + "&" + parejaAIValor.Value;
                                                }
                                                else
                                                {
                                                    cadenaBarcodeGs1 = cadenaBarcodeGs1 + "&" + parejaAIValor.Key + "&" + parejaAIValor.Value;
                                                    cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + "&" + parejaAIValor.Value;
                                                }
                                            }
                                            else
                                            {
                                                string ValorCampoSinDigitoCheck = parejaAIValor.Value.Substring(0, parejaAIValor.Value.Length - 1);
                                                cadenaBarcodeGs1Soli39CheckDigit = cadenaBarcodeGs1Soli39CheckDigit + parejaAIValor.Key + "-true";
                                                if (cadenaBarcodeGs1 == string.Empty)
                                                {
                                                    cadenaBarcodeGs1 = cadenaBarcodeGs1 + parejaAIValor.Key + "&" + ValorCampoSinDigitoCheck + " & Modulo10(" + ValorCampoSinDigitoCheck + ")";
                                                    cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + "&" + ValorCampoSinDigitoCheck + " & Modulo10(" + ValorCampoSinDigitoCheck + ")";
                                                }
                                                else
                                                {
                                                    cadenaBarcodeGs1 = cadenaBarcodeGs1 + "&" + parejaAIValor.Key + "&" + ValorCampoSinDigitoCheck + " & Modulo10(" + ValorCampoSinDigitoCheck + ")";
                                                    cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + "&" + ValorCampoSinDigitoCheck + " & Modulo10(" + ValorCampoSinDigitoCheck + ")";
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {

                                        // Reached for a key whose trimmed form is not in the
                                        // dictionary. Check-digit AIs strip "n" from their length.
                                        // A value exactly that long loses its last character
                                        // before Modulo10 is appended, while shorter or longer
                                        // values are kept whole.
                                        if (((BarcodeFormulaAplink)(object)objeto).diccheckDigitsEnIA.ContainsKey(parejaAIValor.Key))
                                        {

                                            string valorCampoEnXmlSinModuo = string.Empty;

                                            string IAsoloNumeros = parejaAIValor.Key.Replace(")", "");
                                            IAsoloNumeros = IAsoloNumeros.Replace("(", "");
                                            string longitud = "1";

                                            if (ctrl.diccionarioDeCodificaciones.ContainsKey(IAsoloNumeros))
                                            {

                                                longitud = ctrl.diccionarioDeCodificaciones[IAsoloNumeros];
                                            }

                                            else
                                            {
                                                IAsoloNumeros = IAsoloNumeros.Substring(0, IAsoloNumeros.Length - 1);
                                                IAsoloNumeros = IAsoloNumeros + "n";
                                                longitud = ctrl.diccionarioDeCodificaciones[IAsoloNumeros];
                                            }

                                            if (longitud.Contains("n"))
                                            {

                                                longitud = longitud.Replace("n", "");

                                            }

                                            int longitudIa = Convert.ToInt32(longitud);

                                            if (parejaAIValor.Value.Length == longitudIa)
                                            {
                                                valorCampoEnXmlSinModuo = parejaAIValor.Value.Substring(0, parejaAIValor.Value.Length - 1);
                                            }
                                            else
                                            {
                                                valorCampoEnXmlSinModuo = parejaAIValor.Value;
                                            }

                                            if (cadenaBarcodeGs1 == string.Empty)
                                            {
                                                cadenaBarcodeGs1 = cadenaBarcodeGs1 + parejaAIValor.Key.Trim() + "&" + valorCampoEnXmlSinModuo + "& Modulo10(" + valorCampoEnXmlSinModuo + ")";
                                                cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + "&" + valorCampoEnXmlSinModuo;
                                                cadenaBarcodeGs1Soli39CheckDigit = cadenaBarcodeGs1Soli39CheckDigit + parejaAIValor.Key + "-true";
                                            }
                                            else
                                            {
                                                cadenaBarcodeGs1 = cadenaBarcodeGs1 + "&" + parejaAIValor.Key.Trim() + "&" + valorCampoEnXmlSinModuo + "& Modulo10(" + valorCampoEnXmlSinModuo + ")";
                                                cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + "&" + valorCampoEnXmlSinModuo;
                                                cadenaBarcodeGs1Soli39CheckDigit = cadenaBarcodeGs1Soli39CheckDigit + parejaAIValor.Key + "-true";
                                            }
                                        }
                                        else if (cadenaBarcodeGs1 == string.Empty)
                                        {
                                            // AIs without a check digit are trimmed in the main
                                            // string but written untrimmed in the companion
                                            // string.
                                            cadenaBarcodeGs1 = cadenaBarcodeGs1 + parejaAIValor.Key.Trim() + "&" + parejaAIValor.Value.Trim();
                                            cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + "&" + parejaAIValor.Value;

                                        }
                                        else
                                        {
                                            cadenaBarcodeGs1 = cadenaBarcodeGs1 + "&" + parejaAIValor.Key.Trim() + "&" + parejaAIValor.Value.Trim();
                                            cadenaBarcodeGs1Soloi39 = cadenaBarcodeGs1Soloi39 + "&" + parejaAIValor.Key + "&" + parejaAIValor.Value;
                                        }

                                    }
                                }

                                // The same expression is written as both NombreVariable and
                                // NombreFormula, and GS1Formula and Dic128CheckDigits hold the two
                                // companion strings.
                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, cadenaBarcodeGs1));
                                nodoNCampo.AppendChild(crearNodo(doc, NombreFormula, cadenaBarcodeGs1));

                                nodoNCampo.AppendChild(crearNodo(doc, GS1Formula, cadenaBarcodeGs1Soloi39));
                                nodoNCampo.AppendChild(crearNodo(doc, Dic128CheckDigits, cadenaBarcodeGs1Soli39CheckDigit));

                            }
                            else
                            {

                                // GS1DataMatrix2 without a created-formula dictionary falls back
                                // to FormulaName for both nodes.
                                nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((iFormulaObject)(object)objeto).FormulaName));
                                nodoNCampo.AppendChild(crearNodo(doc, NombreFormula, ((iFormulaObject)(object)objeto).FormulaName));


                            }
                        }


                        // Multiline literals store their rotation separately, as 1 to 4 for 0, 90,
                        // 180 and 270 degrees, while their DIRECCION above is always 1.
                        if (objeto is TextLiteralAplink)
                        {
                            if (((TextLiteralAplink)(object)objeto).Multilinea == true)
                            {

                                switch (objeto.Rotation)
                                {

                                    case RotationAngle.Rotate_0:
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, ROTATION_MULTILINEA, "1"));
                                            break;
                                        }
                                    case RotationAngle.Rotate_90:
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, ROTATION_MULTILINEA, "2"));
                                            break;
                                        }
                                    case RotationAngle.Rotate_180:
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, ROTATION_MULTILINEA, "3"));

                                            break;
                                        }
                                    case RotationAngle.Rotate_270:
                                        {

                                            nodoNCampo.AppendChild(crearNodo(doc, ROTATION_MULTILINEA, "4"));

                                            break;
                                        }
                                }
                            }
                        }

                        if (objeto is LineAplink)
                        {
                            nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((LineAplink)(object)objeto).Name));

                            // Line extents are end minus start in millimetres. They are rounded to
                            // two decimals through "0.##" and parsed back after the separator fix,
                            // so a start of 10 and an end of 35.456 give 25.46.
                            double xfinal = Convert.ToDouble(((LineAplink)(object)objeto).posicionXFinal - ((LineAplink)(object)objeto).PositionX);
                            double yfinal = Convert.ToDouble(((LineAplink)(object)objeto).posicionYFinal - ((LineAplink)(object)objeto).PositionY);

                            string v1 = yfinal.ToString("0.##");
                            yfinal = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(v1));

                            string v2 = xfinal.ToString("0.##");
                            xfinal = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(v2));

                            // Lines at 0 and 180 degrees write the X extent as LineLength and the
                            // Y extent as FrameHeight. Lines at 90 and 270 degrees swap them, so a
                            // line from (10,5) to (10,45) writes length 40 and height 0. The end
                            // points are written converted in both cases.
                            if (((LineAplink)(object)objeto).Rotation == RotationAngle.Rotate_0 || ((LineAplink)(object)objeto).Rotation == RotationAngle.Rotate_180)
                            {
                                nodoNCampo.AppendChild(crearNodo(doc, LineLength, Convert.ToString(MilimetersToPoints180(xfinal))));
                                nodoNCampo.AppendChild(crearNodo(doc, LineWidth, MilimetersToPoints180(((LineAplink)(object)objeto).LineWidth).ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, FrameHeight, Convert.ToString(MilimetersToPoints180(yfinal))));

                                nodoNCampo.AppendChild(crearNodo(doc, PosicionXFinal, MilimetersToPoints180(((LineAplink)(object)objeto).posicionXFinal).ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, PosicionYFinal, MilimetersToPoints180(((LineAplink)(object)objeto).posicionYFinal).ToString()));
                            }
                            else if (((LineAplink)(object)objeto).Rotation == RotationAngle.Rotate_90 || ((LineAplink)(object)objeto).Rotation == RotationAngle.Rotate_270)
                            {
                                double a = yfinal;
                                yfinal = xfinal;
                                xfinal = a;

                                nodoNCampo.AppendChild(crearNodo(doc, LineLength, Convert.ToString(MilimetersToPoints180(xfinal))));
                                nodoNCampo.AppendChild(crearNodo(doc, LineWidth, MilimetersToPoints180(((LineAplink)(object)objeto).LineWidth).ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, FrameHeight, Convert.ToString(MilimetersToPoints180(yfinal))));

                                nodoNCampo.AppendChild(crearNodo(doc, PosicionXFinal, MilimetersToPoints180(((LineAplink)(object)objeto).posicionXFinal).ToString()));
                                nodoNCampo.AppendChild(crearNodo(doc, PosicionYFinal, MilimetersToPoints180(((LineAplink)(object)objeto).posicionYFinal).ToString()));
                            }
                        }

                        if (objeto is iFrameObject)
                        {
                            nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((FrameAplink)(object)objeto).Name));
                            // Frames and circles reuse the line node names: width as LineLength,
                            // height as FrameHeight and stroke as LineWidth, all converted.
                            nodoNCampo.AppendChild(crearNodo(doc, LineLength, MilimetersToPoints180(((FrameAplink)(object)objeto).FrameWidth).ToString()));
                            nodoNCampo.AppendChild(crearNodo(doc, FrameHeight, MilimetersToPoints180(((FrameAplink)(object)objeto).FrameHeight).ToString()));
                            nodoNCampo.AppendChild(crearNodo(doc, LineWidth, MilimetersToPoints180(((FrameAplink)(object)objeto).LineWidth).ToString()));
                        }

                        if (objeto is CercleAplink)
                        {
                            nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((CercleAplink)(object)objeto).Name));
                            nodoNCampo.AppendChild(crearNodo(doc, LineWidth, MilimetersToPoints180(((CercleAplink)(object)objeto).LineWidth).ToString()));
                            nodoNCampo.AppendChild(crearNodo(doc, FrameHeight, MilimetersToPoints180(((CercleAplink)(object)objeto).CercleHeight).ToString()));
                            nodoNCampo.AppendChild(crearNodo(doc, LineLength, MilimetersToPoints180(((CercleAplink)(object)objeto).CercleWidth).ToString()));
                        }

                        // Formula texts write their name, FormulaResult as Texto and FormulaValue
                        // as NombreVariable.
                        if (objeto is TextFormulaAplink)
                        {
                            nodoNCampo.AppendChild(crearNodo(doc, NombreFormula, ((TextFormulaAplink)(object)objeto).FormulaName));
                            nodoNCampo.AppendChild(crearNodo(doc, Texto, ((TextFormulaAplink)(object)objeto).FormulaResult));
                            nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((TextFormulaAplink)(object)objeto).FormulaValue));
                        }

                        // A pictogram node is built but not attached, and the number still
                        // advances below.
                        if (pictoEncontrado == false)
                        {
                            nodoFormat.AppendChild(nodoNCampo);
                        }

                        nCampo++;
                        // ultimoCampo is kept on the instance. It holds the count after the last
                        // object processed and supplies Numero for the pictogram nodes below.
                        ultimoCampo = nCampo;

                    }
                }

                // One node is written per entry in pictogramas, with class 03, type 3, converted
                // positions, Printable and Alignment defaults stored on the object, DIRECCION from
                // the rotation, the path and the pictogram route, and Espictograma set to YES.
                if (pictogramas.Count > 0)
                {

                    foreach (var verPictograma in pictogramas)
                    {
                        XmlNode nodoNCampo = doc.CreateElement("NUMERO_CAMPO");

                        XmlAttribute solicitudAtributoCampo = doc.CreateAttribute("Numero");
                        // Numero for every pictogram node is the value of ultimoCampo as the main
                        // loop left it.
                        solicitudAtributoCampo.Value = ultimoCampo.ToString();
                        nodoNCampo.Attributes.Append(solicitudAtributoCampo);

                        if (verPictograma is ImageObject)
                        {

                            nodoNCampo.AppendChild(crearNodo(doc, "CLASE_CAMPO", "03"));
                        }


                        if (verPictograma is ImageObject)
                        {

                            nodoNCampo.AppendChild(crearNodo(doc, "TIPO_CAMPO", "3"));
                        }

                        if (verPictograma.Printable == null)
                        {
                            verPictograma.Printable = "Yes";
                        }
                        nodoNCampo.AppendChild(crearNodo(doc, "IMPRIMIR", verPictograma.Printable));

                        // Pictogram positions are the converted PositionX and PositionY, with no
                        // crop or anchor calculation.
                        nodoNCampo.AppendChild(crearNodo(doc, "POSICION_X", MilimetersToPoints180(verPictograma.PositionX).ToString()));

                        nodoNCampo.AppendChild(crearNodo(doc, "POSICION_Y", MilimetersToPoints180(verPictograma.PositionY).ToString()));

                        if (verPictograma.Alignment == null) { verPictograma.Alignment = "1"; }

                        nodoNCampo.AppendChild(crearNodo(doc, "ALINEACION", verPictograma.Alignment));


                        nodoNCampo.AppendChild(crearNodo(doc, "COLOR", ColorToHex(verPictograma.Color)));

                        switch (verPictograma.Rotation)
                        {
                            case RotationAngle.Rotate_0:
                                nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "1"));
                                break;
                            case RotationAngle.Rotate_90:
                                nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "2"));
                                break;
                            case RotationAngle.Rotate_180:
                                nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "3"));
                                break;
                            case RotationAngle.Rotate_270:
                                nodoNCampo.AppendChild(crearNodo(doc, "DIRECCION", "4"));
                                break;
                        }

                        string archivo2 = System.IO.Path.GetFileNameWithoutExtension(((ImageObject)(object)verPictograma).Path).Replace("t", "").Replace("d", "");

                        archivo2 = archivo2 + ".gif";

                        nodoNCampo.AppendChild(crearNodo(doc, NombreGrafico, ((ImageObject)(object)verPictograma).Path));
                        nodoNCampo.AppendChild(crearNodo(doc, Texto, ((ImageObject)(object)verPictograma).Path));
                        nodoNCampo.AppendChild(crearNodo(doc, NombreVariable, ((ImageObject)(object)verPictograma).Name));
                        nodoNCampo.AppendChild(crearNodo(doc, Redimensionada, "true"));

                        // Rutapictograma and Espictograma YES are the only nodes that set a
                        // pictogram apart from an ordinary image field.
                        nodoNCampo.AppendChild(crearNodo(doc, Rutapictograma, ((ImageObject)(object)verPictograma).RutaPictograma));
                        nodoNCampo.AppendChild(crearNodo(doc, Espictograma, "YES"));

                        nodoFormat.AppendChild(nodoNCampo);
                        nCampo++;
                    }
                }

                // The target folder is FORMAT under the fixed root plus the platform separator,
                // which is a backslash on Windows.
                string ruta = @"C:\BRIRITOR\FORMAT" + System.IO.Path.DirectorySeparatorChar;


                // Any exception before the save below returns false without writing the XML file,
                // although image files saved earlier in the method stay on disk.
                doc.AppendChild(nodoFormat);


                // fileName is prefixed with the folder unless it already contains it written with
                // backslashes. "etiqueta.ubf" becomes the folder plus that name, and a path
                // written with forward slashes is prefixed as well.
                if (fileName.Contains(ruta) != true)
                {
                    fileName = ruta + fileName;
                }
                // If the FORMAT folder does not exist, the method logs the error and returns false
                // without saving, so the folder has to exist before the call.
                if (!System.IO.Directory.Exists(ruta))
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n Directory not exists: " + ruta);
                    return false;
                }
                System.IO.Directory.CreateDirectory(ruta);

                // XmlFile writes doc to the final fileName.
                XmlFile xmlFile = new XmlFile(fileName);
                xmlFile.Save(doc);

                // RetocarTextosCodabar runs only after a successful save. The error paths return
                // without calling it.
                RetocarTextosCodabar(objectList);

                Log.Debug("FIN " + System.Reflection.MethodBase.GetCurrentMethod().ToString());
                return true;
            }
            catch (Exception error)
            {
                // Any exception in the whole body is logged with its full text, including the
                // stack trace, and reported as false.
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + error.ToString());
                return false;
            }


        }
        #endregion
    }
}

/*
 * Turns a stored label format into the XML a printer takes and, in ConvertirYENviarFichero, sends
 * it over TCP. ConvertirYENviarFichero and ConvertirFichero both load the format and drop every
 * node ahead of the root FORMAT element. They then append a CONFIGURATION element built from
 * GetConfig and the printer's machine settings, and embed each field's image as Base64 through
 * getImage or getImage2. Last, they tag the root with a Name attribute and can prune fixed fields.
 * The sending path wraps the text in PROTOCOL, frames it with fixed byte markers and passes the
 * reply to Cast_Get_Impr. ConvertirMRXV2_a_FicheroUBF goes the other way: it writes embedded
 * images to disk with setImage, saves the format and rebuilds its .ubc. The ctrl and p fields, set
 * once through Instance, feed culture conversion, saved settings and machine values to all of
 * them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain.Base_Objects;
using log4net;

namespace BRIRITOR.Editor.Persistance
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// Interfaz para escribir formatos convertidos de para Aplink modelo MRX CE
    /// </summary>
    public class EscrituraConvertirUbYEnviarMRXCE_V3 : IEscrituraConvertirUbYEnviarMRXCE
    {

        ///<summary>The log4net logger</summary> 
        private static readonly ILog Log = log4net.LogManager.GetLogger("DesignerLog");

        /// <summary>
        /// Supplies the culture-aware decimal conversion, the Base64 and bitmap helpers, the saved
        /// configuration settings, the machine and the format-version check that the conversions
        /// call; no method here checks it for null, so it must be set.
        /// </summary>
        ctrlPrincipal ctrl;
        /// <summary>
        /// The printer whose PMAQUINA settings fill CONFIGURATION and whose PRINTER_IP and
        /// PRINTER_PORT address the socket; when IsModalPrinter is set, its modalsPrinters list can
        /// override the height.
        /// </summary>
        Printer p;

        /// <summary>
        /// Holds the object from the latest Instance call and is replaced on each call, so two
        /// callers with different printers each keep the object they were handed.
        /// </summary>
        static EscrituraConvertirUbYEnviarMRXCE_V3 _instance = null;

        /// <summary>
        /// Builds a new object on every call instead of reusing _instance, binding the ctrl and
        /// printer given; callers should keep the returned object rather than expect a shared one.
        /// </summary>
        public static EscrituraConvertirUbYEnviarMRXCE_V3 Instance(ctrlPrincipal ctrl, Printer p)
        {
            _instance = new EscrituraConvertirUbYEnviarMRXCE_V3(ctrl, p);
            return _instance;
        }
        /// <summary>
        /// Private so that objects come only from Instance; it stores the two references and does
        /// no I/O.
        /// </summary>
        private EscrituraConvertirUbYEnviarMRXCE_V3(ctrlPrincipal ctrl, Printer p)
        {
            this.ctrl = ctrl;
            this.p = p;
        }
        /// <summary>
        /// Convertir a UBF y envia el fichero al protocolo de Aplink
        /// </summary>
        /// <param name="ficheroUBF"></param>
        /// <param name="configuracion"></param>
        /// <returns></returns>
        public bool ConvertirYENviarFichero(string ficheroUBF, object configuracion, out bool enviado, bool pro, int modalprinter = -1, bool vieneDeExportacion = false)
        {
            // Returns true only when the printer's reply parses as success, and enviado gets the
            // same value on every path. Any exception while loading or converting the format,
            // connecting, sending or reading the reply ends in false.
            bool configApplink;

            // The extra print settings are sent unless configuracion is null or its text is "off"
            // or "false" in any letter case; for example "On", "true" or the number 1 all turn
            // them on.
            if (configuracion == null || configuracion.ToString().ToLower().Equals("off") || configuracion.ToString().ToLower().Equals("false"))
                configApplink = false;
            else
                configApplink = true;


            // Starts false and only Cast_Get_Impr can make it true, so every early failure leaves
            // the result false.
            bool enviadoF = false;

            // This outer handler swallows loading and conversion errors without logging; only
            // errors in the socket phase are logged, by the inner handler.
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, DTDs and external entities named in the file are not fetched
                // while loading.
                doc.XmlResolver = null;
                doc.Load(ficheroUBF);

                // Removes the XML declaration, comments and any other leading node until the first
                // child is an element named FORMAT in any case. A file with no such element runs
                // out of children, FirstChild becomes null, and the resulting exception reaches
                // the outer catch, giving false.
                while (doc.FirstChild.Name.ToUpper() != "FORMAT" || doc.FirstChild.GetType() != typeof(XmlElement))
                {
                    doc.RemoveChild(doc.FirstChild);
                }

                // The loop above only exits with FORMAT first, so this test passes whenever it is
                // reached.
                if (doc.FirstChild.Name.ToUpper() == "FORMAT")
                {



                    // The 180 is overwritten at once. The machine WIDTH, after its decimal
                    // separator is adapted to the culture, must read as a whole number within
                    // Int16 range or the conversion throws and the method returns false: "200"
                    // gives 200, "200.5" throws.
                    int FLength = 180;
                    FLength = Convert.ToInt16(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.WIDTH));
                    // Kept as text so that the modal-printer branch can replace it before it is
                    // parsed again at the end of that branch.
                    String FHeight = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.HEIGHT);
                    // The machine HEIGHT is used when no configuration file supplies ALTURATOTAL.
                    Single FHeightPri = Convert.ToSingle(FHeight);
                    // GetConfig may overwrite both values from a .ubc of the same name in a
                    // CONFIGURATION folder. If that file exists without ALTURATOTAL the height
                    // becomes 71.8; if it does not exist, both keep the machine values.
                    GetConfig(ficheroUBF, ref FLength, ref FHeightPri);

                    // Only a non-negative modalprinter on a modal printer takes this path; the
                    // default of -1 skips it. The height chosen here replaces whatever GetConfig
                    // produced.
                    if (modalprinter > -1)
                    {
                        if (p.IsModalPrinter)
                        {
                            // Stops at the first entry whose id equals modalprinter. If none
                            // matches, FHeight still holds the machine HEIGHT, and the parse after
                            // the loop resets FHeightPri to it, dropping any height read by
                            // GetConfig.
                            for (int i = 0; i < p.modalsPrinters.Count; i++)
                            {
                                if (p.modalsPrinters[i].id == modalprinter)
                                {
                                    // The model string picks one of three fixed heights: 143.6,
                                    // 17, or 71.8 for any other model. Each goes through the
                                    // culture conversion so the later Convert.ToSingle reads it in
                                    // the current culture.
                                    string modelo = p.modalsPrinters[i].modelo;
                                    if (modelo.Equals("MRX140"))
                                    {
                                        FHeight = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6");
                                        break;
                                    }
                                    else if (modelo.Equals("LCX17"))
                                    {
                                        FHeight = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("17");
                                        break;
                                    }
                                    else
                                    {
                                        FHeight = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");
                                        break;
                                    }
                                }
                            }

                            // Runs whether or not an id matched, so the machine or model height
                            // always wins over the .ubc height on this path.
                            FHeightPri = Convert.ToSingle(FHeight);

                        }
                    }

                    // Children are appended and then filled by position, so the order of appends
                    // fixes the indexes: 0 LENGTH, 1 HEIGHT, 2 SPEED, 3 DIRECTION, 4 DELAY, 5
                    // IMAGEN_INVERTIDA, 6 ENCODER, 7 IMPRESION_CONTINUO and 8 the mode-specific
                    // element. Inserting or reordering an append would write each later value into
                    // the wrong element.
                    XmlNode configuracionMaquina = doc.CreateElement("CONFIGURATION");

                    configuracionMaquina.AppendChild(doc.CreateElement("LENGTH"));
                    configuracionMaquina.ChildNodes[0].InnerText = FLength.ToString();
                    configuracionMaquina.AppendChild(doc.CreateElement("HEIGHT"));
                    // Single.ToString uses the current culture, so a height of 71.8 is written as
                    // "71,8" where the comma is the decimal separator; the length is an integer
                    // and carries no separator.
                    configuracionMaquina.ChildNodes[1].InnerText = FHeightPri.ToString();

                    // Without configApplink, CONFIGURATION carries only LENGTH and HEIGHT.
                    if (configApplink)
                    {
                        configuracionMaquina.AppendChild(doc.CreateElement("SPEED"));
                        configuracionMaquina.ChildNodes[2].InnerText = (p.PMAQUINA.PRINT_SPEED).ToString();
                        configuracionMaquina.AppendChild(doc.CreateElement("DIRECTION"));
                        configuracionMaquina.ChildNodes[3].InnerText = p.PMAQUINA.PRINT_DIRECTION.ToString();
                        configuracionMaquina.AppendChild(doc.CreateElement("DELAY"));
                        configuracionMaquina.ChildNodes[4].InnerText = (p.PMAQUINA.CELL_DELAY).ToString();
                        if (p.PMAQUINA.ROTATE_180)
                        {
                            configuracionMaquina.AppendChild(doc.CreateElement("IMAGEN_INVERTIDA"));
                            configuracionMaquina.ChildNodes[5].InnerText = "Yes";
                        }
                        else
                        {
                            configuracionMaquina.AppendChild(doc.CreateElement("IMAGEN_INVERTIDA"));
                            configuracionMaquina.ChildNodes[5].InnerText = "No";
                        }
                        if (p.PMAQUINA.ENCODER)
                        {
                            configuracionMaquina.AppendChild(doc.CreateElement("ENCODER"));
                            configuracionMaquina.ChildNodes[6].InnerText = "Yes";
                        }
                        else
                        {
                            configuracionMaquina.AppendChild(doc.CreateElement("ENCODER"));
                            configuracionMaquina.ChildNodes[6].InnerText = "No";
                        }

                        // MODE is matched as text. "1" marks continuous printing with TIME_PERIOD
                        // in TIEMPO_ESPERA_CONTINUO, and "2" sends "Dist" with DISTANCE in that
                        // same element. "0" and any other value, null included, send "No" with
                        // PHOTOCELL_TYPE, so index 8 names a different element depending on the
                        // mode.
                        switch (p.PMAQUINA.MODE)
                        {
                            case "0":
                                configuracionMaquina.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                configuracionMaquina.ChildNodes[7].InnerText = "No";
                                // An unset cell type defaults to "PNP"; otherwise its text is sent
                                // as stored.
                                if (p.PMAQUINA.MODECELLLCX == null || p.PMAQUINA.MODECELLLCX == string.Empty)
                                {
                                    configuracionMaquina.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                    configuracionMaquina.ChildNodes[8].InnerText = "PNP";
                                }
                                else
                                {
                                    configuracionMaquina.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                    configuracionMaquina.ChildNodes[8].InnerText = p.PMAQUINA.MODECELLLCX.ToString();
                                }
                                break;
                            case "1":
                                configuracionMaquina.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                configuracionMaquina.ChildNodes[7].InnerText = "Yes";
                                configuracionMaquina.AppendChild(doc.CreateElement("TIEMPO_ESPERA_CONTINUO"));
                                configuracionMaquina.ChildNodes[8].InnerText = (p.PMAQUINA.TIME_PERIOD).ToString();
                                break;
                            case "2":
                                configuracionMaquina.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                configuracionMaquina.ChildNodes[7].InnerText = "Dist";
                                configuracionMaquina.AppendChild(doc.CreateElement("TIEMPO_ESPERA_CONTINUO"));
                                configuracionMaquina.ChildNodes[8].InnerText = (p.PMAQUINA.DISTANCE).ToString();
                                break;
                            // Repeats the "0" case so that an empty, null or unknown MODE behaves
                            // as mode 0.
                            default:
                                {
                                    configuracionMaquina.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                    configuracionMaquina.ChildNodes[7].InnerText = "No";

                                    if (p.PMAQUINA.MODECELLLCX == null || p.PMAQUINA.MODECELLLCX == string.Empty)
                                    {
                                        configuracionMaquina.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                        configuracionMaquina.ChildNodes[8].InnerText = "PNP";
                                    }
                                    else
                                    {
                                        configuracionMaquina.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                        configuracionMaquina.ChildNodes[8].InnerText = p.PMAQUINA.MODECELLLCX.ToString();
                                    }
                                    break;
                                }
                        }
                    }



                    // Added as the root's last child, so the field loop below also visits
                    // CONFIGURATION. It is not named NUMERO_CAMPO and none of its children carry
                    // the names that loop acts on, so it passes through unchanged.
                    doc.FirstChild.AppendChild(configuracionMaquina);

                    // Each root child is treated as one field; colour and flags are reset for each
                    // field, so one field's settings do not carry into the next.
                    foreach (XmlNode nodo in doc.FirstChild.ChildNodes)
                    {
                        Color colorEncontradoenUBF = Color.Black;
                        bool cambiarColor = false;

                        bool espictograma = false;
                        bool valueOfDataSource = false;

                        // For formats edited in place, images are embedded from disk. The first
                        // pass collects COLOR, VALUEOFDATASOURCE and ESPICTOGRAMA wherever they
                        // sit among the children and the second pass uses them, so the order of a
                        // field's children does not matter here.
                        if (!vieneDeExportacion)
                        {
                            foreach (XmlNode nodoArbol in nodo.ChildNodes)
                            {
                                if (nodoArbol.Name.ToUpper().Equals("COLOR"))
                                {
                                    // Only the three exact hex strings that colorObjeto knows give
                                    // a non-black colour; anything else stays black and leaves
                                    // cambiarColor false.
                                    colorEncontradoenUBF = colorObjeto(nodoArbol.InnerXml);
                                    if (colorEncontradoenUBF != Color.Black)
                                    {
                                        cambiarColor = true;
                                    }
                                }
                                if (nodoArbol.Name.ToUpper().Equals("VALUEOFDATASOURCE"))
                                {
                                    try
                                    {
                                        // Accepts "true" or "false" in any case; other text
                                        // throws, is ignored and leaves the flag false, so the
                                        // field is treated as a plain image.
                                        valueOfDataSource = Convert.ToBoolean(nodoArbol.InnerXml);
                                    }
                                    catch
                                    {
                                    }


                                }

                                if (nodoArbol.Name.ToUpper().Equals("ESPICTOGRAMA"))
                                {
                                    if (nodoArbol.InnerXml.ToString().ToUpper().Equals("YES"))
                                    {
                                        espictograma = true;
                                    }
                                    else
                                    {
                                        espictograma = false;
                                    }
                                }
                            }

                            foreach (XmlNode nodoArbol in nodo.ChildNodes)
                            {
                                if (nodoArbol.Name.ToUpper() == "NOMBRE_GRAFICO")
                                {
                                    // An existing DATOS_GRAFICO child is reused, so converting a
                                    // format again overwrites its data instead of adding a second
                                    // element; otherwise a new one is made. The relative XPath
                                    // looks only at direct children.
                                    XmlNode datosGraficoBase64 = nodo.SelectSingleNode("DATOS_GRAFICO");
                                    if (datosGraficoBase64 == null)
                                    {
                                        datosGraficoBase64 = doc.CreateElement("DATOS_GRAFICO");
                                    }
                                    try
                                    {

                                        // Colour is applied only to pictograms: a non-pictogram
                                        // with COLOR 0000FF goes through with cambiarColor false,
                                        // though its colour is still passed on to the image
                                        // routine.
                                        if (!espictograma)
                                        {
                                            cambiarColor = false;
                                        }

                                        // Data-source values go through getImage2 and all others
                                        // through getImage; NOMBRE_GRAFICO holds the image path
                                        // that both open.
                                        if (valueOfDataSource)
                                        {
                                            datosGraficoBase64.InnerXml = getImage2(nodoArbol.InnerXml, cambiarColor, colorEncontradoenUBF);
                                        }
                                        else
                                        {
                                            datosGraficoBase64.InnerXml = getImage(nodoArbol.InnerXml, cambiarColor, colorEncontradoenUBF);
                                        }

                                    }
                                    catch
                                    {
                                        // A missing or unreadable image leaves an empty
                                        // DATOS_GRAFICO, so the field is still sent instead of
                                        // failing the whole conversion.
                                        datosGraficoBase64.InnerXml = String.Empty;
                                    }
                                    // For a reused element, AppendChild moves it to the end of the
                                    // field; a new element is simply added there.
                                    nodo.AppendChild(datosGraficoBase64);
                                }
                            }
                        }

                        //Si es nó, no se modifica , si es un código de barras, habría que quitarle el color y pasarlo a blanco y negro ya que la imagen hay que convertirla antes aB/N que haberlo hecho el color del código de barras
                        if (vieneDeExportacion && nodo.Name.Equals("NUMERO_CAMPO"))
                        {
                            // For exported formats only NUMERO_CAMPO fields are touched, and their
                            // already embedded DATOS_GRAFICO is decoded, resized and re-encoded.
                            // COLOR and ESPICTOGRAMA are read in the same pass, so only those
                            // placed before DATOS_GRAFICO are seen when it is handled.
                            foreach (XmlNode nodoArbol in nodo.ChildNodes)
                            {
                                if (nodoArbol.Name.ToUpper().Equals("COLOR"))
                                {
                                    colorEncontradoenUBF = colorObjeto(nodoArbol.InnerXml);
                                    if (colorEncontradoenUBF != Color.Black)
                                    {
                                        cambiarColor = true;
                                    }
                                }
                                if (nodoArbol.Name.ToUpper().Equals("ESPICTOGRAMA"))
                                {
                                    if (nodoArbol.InnerXml.ToString().ToUpper().Equals("YES"))
                                    {
                                        espictograma = true;
                                    }
                                    else
                                    {
                                        espictograma = false;
                                    }
                                }


                                if (nodoArbol.Name.ToUpper() == "DATOS_GRAFICO")
                                {
                                    XmlNode datosGraficoBase64 = nodo.SelectSingleNode("DATOS_GRAFICO");
                                    if (datosGraficoBase64 == null)
                                    {
                                        datosGraficoBase64 = doc.CreateElement("DATOS_GRAFICO");
                                    }
                                    try
                                    {
                                        if (!espictograma)
                                        {
                                            cambiarColor = false;
                                        }

                                        Bitmap bitmapFromBase64 = ctrl.Base64ABitmap(nodoArbol.InnerXml);

                                        // Both sides are scaled by 102.25/180 and rounded by
                                        // Convert.ToInt32, which rounds halves to even: a 360 by
                                        // 180 image becomes 204.5, rounded to 204, by 102.25,
                                        // rounded to 102. getImage2 applies the inverse ratio.
                                        int newWidth = Convert.ToInt32(((bitmapFromBase64.Width * 102.25) / 180));
                                        int newHeight = Convert.ToInt32(((bitmapFromBase64.Height * 102.25) / 180));

                                        // This Bitmap constructor resamples the source to the new
                                        // size; both bitmaps are disposed once the Base64 text has
                                        // been taken.
                                        Bitmap refit = new Bitmap(bitmapFromBase64, newWidth, newHeight);
                                        string cadena = ctrl.ImagenABase64(refit);
                                        refit.Dispose();
                                        bitmapFromBase64.Dispose();

                                        // Base64 text holds no characters that XML escapes, so
                                        // setting InnerText and then InnerXml leaves the same
                                        // content.
                                        datosGraficoBase64.InnerText = cadena;
                                        datosGraficoBase64.InnerXml = cadena;

                                        // Puts the resized data where the old DATOS_GRAFICO stood,
                                        // keeping its place among the field's children.
                                        nodo.ReplaceChild(datosGraficoBase64, nodoArbol);
                                    }
                                    catch
                                    {
                                        // On failure the original data is cleared, so the printer
                                        // gets that field with an empty image.
                                        nodoArbol.InnerXml = String.Empty;
                                    }
                                }
                            }
                        }

                    }
                }

                // The root gets the format's file name, extension included, as a Name attribute;
                // ConvertirMRXV2_a_FicheroUBF removes it again when importing.
                XmlAttribute attName = doc.CreateAttribute("Name");
                attName.Value = Path.GetFileName(ficheroUBF);
                doc.FirstChild.Attributes.Append(attName);

                TcpClient tClient = new TcpClient();

                try
                {
                    // Sends time out after 20 seconds; no timeout is set here for the connect
                    // itself.
                    tClient.SendTimeout = 20000;
                    // A failed connect throws into the inner handler, which logs it and returns
                    // false; the format has already been converted by then.
                    tClient.Connect(p.PRINTER_IP.ToString(), p.PRINTER_PORT);

                    // A first snapshot of the XML; it is taken again after each later change, so
                    // the text sent matches the document.
                    string xmlfinal = doc.InnerXml;

                    // LASTPREVIEW is emptied of children and attributes, but the empty element
                    // stays in the XML that is sent.
                    XmlNode lastpreviewNodo = doc.SelectSingleNode("/FORMAT/LASTPREVIEW");
                    if (lastpreviewNodo != null)
                    {
                        lastpreviewNodo.RemoveAll();
                        xmlfinal = doc.InnerXml;
                    }

                    // When the saved setting reads YES in any case, fixed fields are pruned before
                    // sending. The index i follows item, so ChildNodes.Item(i) is the same node;
                    // this holds because RemoveAll only empties a field and nothing is removed
                    // from the root inside this loop.
                    if (ctrl.configuracion.getFijosComoImagenesGuardada().ToUpper().Equals("YES"))
                    {
                        XmlNodeList camposfijos = doc.FirstChild.ChildNodes;
                        int i = -1;

                        foreach (XmlNode item in camposfijos)
                        {
                            i++;

                            bool bgimagen = true;
                            bool change = false;
                            if (item.Name.Equals("NUMERO_CAMPO"))
                            {

                                foreach (XmlNode itemchild in item.ChildNodes)
                                {
                                    // Both flags must read as booleans. Other text makes
                                    // Convert.ToBoolean throw after the socket is connected, so
                                    // nothing is sent and the result is false.
                                    if (itemchild.Name.ToUpper().Equals("IMAGE_WITH_OBJETS"))
                                    {
                                        bgimagen = Convert.ToBoolean(itemchild.InnerText);
                                    }

                                    if (itemchild.Name.ToUpper().Equals("OBJECT_AS_IMAGE"))
                                    {
                                        change = Convert.ToBoolean(itemchild.InnerText);
                                    }
                                }

                                // A field marked OBJECT_AS_IMAGE but not IMAGE_WITH_OBJETS is
                                // emptied here and removed below; any other field keeps its
                                // content, with IMPRIMIR normalised.
                                if (change && !bgimagen)
                                {
                                    doc.FirstChild.ChildNodes.Item(i).RemoveAll();
                                }
                                else
                                {
                                    XmlNode segundaCapa = null;

                                    // If a field has several IMPRIMIR children, the last one is
                                    // used.
                                    for (int x = 0; x < doc.FirstChild.ChildNodes.Item(i).ChildNodes.Count; x++)
                                    {
                                        if (doc.FirstChild.ChildNodes.Item(i).ChildNodes.Item(x).Name.Equals("IMPRIMIR"))
                                        {
                                            segundaCapa = doc.FirstChild.ChildNodes.Item(i).ChildNodes.Item(x);
                                        }

                                    }

                                    // IMPRIMIR is forced to exactly "Yes" or "No": "yes" becomes
                                    // "Yes", while "true" or an empty value becomes "No".
                                    if (segundaCapa != null && segundaCapa.InnerText.ToString().ToUpper().Equals("YES"))
                                    {
                                        segundaCapa.InnerText = "Yes";
                                    }
                                    else if (segundaCapa != null)
                                    {
                                        segundaCapa.InnerText = "No";
                                    }
                                }
                            }
                        }

                        // Emptied fields are gathered first and removed afterwards, because
                        // removing inside an index loop would shift later children past the index.
                        // A NUMERO_CAMPO that was already empty in the file is removed as well.
                        List<XmlNode> list = new List<XmlNode>();
                        for (int j = 0; j < doc.FirstChild.ChildNodes.Count; j++)
                        {

                            if (doc.FirstChild.ChildNodes[j].Name.Equals("NUMERO_CAMPO") && doc.FirstChild.ChildNodes[j].ChildNodes.Count == 0)
                            {
                                list.Add(doc.FirstChild.ChildNodes[j]);
                            }
                        }

                        for (int a = 0; a < list.Count; a++)
                        {
                            doc.FirstChild.RemoveChild(list[a]);
                        }

                        // Only this branch strips the exact Environment.NewLine sequence; with the
                        // setting off, the XML is sent with its line breaks.
                        xmlfinal = doc.InnerXml.Replace(Environment.NewLine, "");

                    }


                    // The XML text is wrapped by string formatting rather than by building an
                    // element, so it goes inside PROTOCOL exactly as serialised.
                    string strProtocol = string.Format("<PROTOCOL>{0}</PROTOCOL>", xmlfinal);

                    // The sending encoding comes from the saved configuration, while the reply is
                    // decoded as UTF-16 further down.
                    byte[] binBuffer = ctrl.configuracion.getEncoding().GetBytes(strProtocol);

                    // The payload travels between a fixed four-byte opening marker and a fixed
                    // four-byte closing marker, in three separate sends in this order.
                    tClient.Client.Send(new byte[] { 0x27, 0x01, 0x27, 0x02 }, 4, SocketFlags.None);
                    tClient.Client.Send(binBuffer, binBuffer.Length, SocketFlags.None);
                    tClient.Client.Send(new byte[] { 0x27, 0x03, 0x27, 0x04 }, 4, SocketFlags.None);

                    // Polls for reply data every 500 ms while less than 20000 ms have passed:
                    // i_Count runs from 0 to 39, so at most 40 sleeps, about 20 seconds. If
                    // nothing arrives, it still goes on to Receive.
                    int i_Count = 0;
                    int i_Delay = 20000;

                    while ((tClient.Client.Available == 0) && ((i_Count * 500) < i_Delay))
                    {
                        Thread.Sleep(500);
                        i_Count++;
                    }

                    byte[] btBuffer = new byte[32768];

                    // Receive then waits up to 10 seconds more; a timeout throws a
                    // SocketException, which the inner handler turns into false.
                    tClient.Client.ReceiveTimeout = 10000;
                    // A single Receive takes whatever has arrived, up to 32768 bytes, and the
                    // reply is parsed from that one read.
                    tClient.Client.Receive(btBuffer, 32768, SocketFlags.None);

                    // The whole buffer is decoded as UTF-16, and the NUL characters that unused
                    // zero bytes turn into are trimmed from both ends.
                    string strAnswer = Encoding.Unicode.GetString(btBuffer).Trim('\0');

                    enviadoF = Cast_Get_Impr(strAnswer);
                }
                catch (Exception ex)
                {
                    // Logs the class and method name with the full exception text; the result
                    // stays false.
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    enviadoF = false;
                }
                finally
                {
                    // Shuts down both directions only while still connected, then closes the
                    // client, whether the exchange succeeded or threw.
                    if (tClient != null)
                        if (tClient.Client != null)
                        {
                            if (tClient.Client.Connected)
                                tClient.Client.Shutdown(SocketShutdown.Both);
                            tClient.Close();
                            tClient = null;
                        }
                }
            }
            catch
            {
                // Loading and conversion failures end here with false and no log entry.
                enviadoF = false;
            }

            enviado = enviadoF;

            return enviadoF;
        }

        /// <summary>
        /// Maps the exact, case-sensitive strings 00FF00, FF0000 and 0000FF to green, red and blue.
        /// Any other text, lower-case "ff0000" or null included, gives black, which the callers
        /// read as no colour change.
        /// </summary>
        Color colorObjeto(string texto)
        {
            Color color = Color.Black;

            switch (texto)
            {
                case ("00FF00"):
                    color = Color.Green;
                    break;
                case ("FF0000"):
                    color = Color.Red;
                    break;
                case ("0000FF"):
                    color = Color.Blue;
                    break;
                default:
                    color = Color.Black;
                    break;
            }


            return color;
        }

        /// <summary>
        /// Reads the printer's reply. It first takes the Value attribute of /PROTOCOL/ANSWER/STATUS
        /// as a boolean, so "False" there returns false with no fallback. If that node or attribute
        /// is missing or not boolean text, it falls back to the Value of /PROTOCOL/ANSWER and
        /// succeeds only on "ok" in any case. Unparsable XML or a missing ANSWER gives false; for
        /// example &lt;PROTOCOL&gt;&lt;ANSWER Value="OK"/&gt;&lt;/PROTOCOL&gt; returns true.
        /// </summary>
        private bool Cast_Get_Impr(string answer)
        {
            bool bool_Ret = false;

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(answer);

                string xPath = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "STATUS");
                XmlNode nodeStatus = doc.SelectSingleNode(xPath);

                try
                {

                    bool_Ret = Convert.ToBoolean(nodeStatus.Attributes["Value"].Value);
                }
                catch
                {
                    xPath = string.Format("/{0}/{1}", "PROTOCOL", "ANSWER");
                    nodeStatus = doc.SelectSingleNode(xPath);

                    if (nodeStatus.Attributes["Value"].Value.ToString().ToLower().Equals("ok"))
                    {
                        bool_Ret = true;
                    }
                    else
                    {
                        bool_Ret = false;
                    }
                }
                return bool_Ret;
            }
            catch
            {

            }

            return bool_Ret;
        }


        /// <summary>
        /// Convertir fichero sin ip 
        /// </summary>
        /// <param name="ficheroUBF"></param>
        /// <param name="enviarConfiguracion"></param>
        /// <returns></returns>
        public string ConvertirFichero(string ficheroUBF, bool enviarConfiguracion, string altura = "", bool vieneDeExportacion = false)
        {
            // Returns the converted format as XML text starting at the FORMAT root, or "ERROR" if
            // anything throws; the initial "ok" is replaced on both paths. Unlike
            // ConvertirYENviarFichero, it opens no socket, takes no modal-printer height, and
            // keeps LASTPREVIEW and line breaks.
            String ret = "ok";
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // Only the file name is kept and it is always read from C:/BRIRITOR/FORMAT/. For
                // example, "D:\x\Label" becomes "C:/BRIRITOR/FORMAT/Label.ubf".
                if (!ficheroUBF.ToLower().EndsWith(".ubf"))
                    ficheroUBF = ficheroUBF + ".ubf";
                ficheroUBF = System.IO.Path.Combine(@"C:/BRIRITOR/FORMAT/", System.IO.Path.GetFileName(ficheroUBF));
                doc.Load(ficheroUBF);
                while (doc.FirstChild.Name.ToUpper() != "FORMAT" || doc.FirstChild.GetType() != typeof(XmlElement))
                {
                    doc.RemoveChild(doc.FirstChild);
                }

                if (doc.FirstChild.Name.ToUpper() == "FORMAT")
                {
                    // Width and height come from the machine after culture adjustment; the width
                    // must read as a whole Int32 or the method returns "ERROR".
                    string FLengthPri = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.WIDTH);
                    Single FHeigthPri = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.HEIGHT));
                    Int32 FLength = Convert.ToInt32(FLengthPri);
                    this.GetConfig(ficheroUBF, ref FLength, ref FHeigthPri);
                    // A zero or negative LONGITUD from the .ubc falls back to the machine width;
                    // for example LONGITUD 0 with WIDTH 200 sends 200.
                    if (FLength <= 0)
                        FLength = Convert.ToInt32(FLengthPri);
                    XmlNode configuracionMaquina = doc.CreateElement("CONFIGURATION");
                    configuracionMaquina.AppendChild(doc.CreateElement("LENGTH"));
                    configuracionMaquina.ChildNodes[0].InnerText = FLength.ToString();
                    configuracionMaquina.AppendChild(doc.CreateElement("HEIGHT"));
                    // A non-empty altura is written verbatim, without culture conversion, and
                    // takes precedence over both the machine height and the .ubc height.
                    if (altura == string.Empty)
                        configuracionMaquina.ChildNodes[1].InnerText = FHeigthPri.ToString();
                    else
                        configuracionMaquina.ChildNodes[1].InnerText = altura.ToString();
                    // Appended to the root before its optional children are added; since it is the
                    // same node, children added afterwards still appear in the output.
                    doc.FirstChild.AppendChild(configuracionMaquina);
                    // Same settings and index order as in ConvertirYENviarFichero, switched here
                    // by enviarConfiguracion instead of a configuration value.
                    if (enviarConfiguracion)
                    {
                        configuracionMaquina.AppendChild(doc.CreateElement("SPEED"));
                        configuracionMaquina.ChildNodes[2].InnerText = (p.PMAQUINA.PRINT_SPEED).ToString();
                        configuracionMaquina.AppendChild(doc.CreateElement("DIRECTION"));
                        configuracionMaquina.ChildNodes[3].InnerText = p.PMAQUINA.PRINT_DIRECTION.ToString();
                        configuracionMaquina.AppendChild(doc.CreateElement("DELAY"));
                        configuracionMaquina.ChildNodes[4].InnerText = (p.PMAQUINA.CELL_DELAY).ToString();
                        if (p.PMAQUINA.ROTATE_180)
                        {
                            configuracionMaquina.AppendChild(doc.CreateElement("IMAGEN_INVERTIDA"));
                            configuracionMaquina.ChildNodes[5].InnerText = "Yes";
                        }
                        else
                        {
                            configuracionMaquina.AppendChild(doc.CreateElement("IMAGEN_INVERTIDA"));
                            configuracionMaquina.ChildNodes[5].InnerText = "No";
                        }
                        if (p.PMAQUINA.ENCODER)
                        {
                            configuracionMaquina.AppendChild(doc.CreateElement("ENCODER"));
                            configuracionMaquina.ChildNodes[6].InnerText = "Yes";
                        }
                        else
                        {
                            configuracionMaquina.AppendChild(doc.CreateElement("ENCODER"));
                            configuracionMaquina.ChildNodes[6].InnerText = "No";
                        }

                        switch (p.PMAQUINA.MODE)
                        {
                            case "0":
                                configuracionMaquina.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                configuracionMaquina.ChildNodes[7].InnerText = "No";
                                if (p.PMAQUINA.MODECELLLCX == null || p.PMAQUINA.MODECELLLCX == string.Empty)
                                {
                                    configuracionMaquina.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                    configuracionMaquina.ChildNodes[8].InnerText = "PNP";
                                }
                                else
                                {
                                    configuracionMaquina.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                    configuracionMaquina.ChildNodes[8].InnerText = p.PMAQUINA.MODECELLLCX.ToString();
                                }
                                break;
                            case "1":
                                configuracionMaquina.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                configuracionMaquina.ChildNodes[7].InnerText = "Yes";
                                configuracionMaquina.AppendChild(doc.CreateElement("TIEMPO_ESPERA_CONTINUO"));
                                configuracionMaquina.ChildNodes[8].InnerText = (p.PMAQUINA.TIME_PERIOD).ToString();
                                break;
                            case "2":
                                configuracionMaquina.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                configuracionMaquina.ChildNodes[7].InnerText = "Dist";
                                configuracionMaquina.AppendChild(doc.CreateElement("TIEMPO_ESPERA_CONTINUO"));
                                configuracionMaquina.ChildNodes[8].InnerText = (p.PMAQUINA.DISTANCE).ToString();
                                break;
                            default:
                                {
                                    configuracionMaquina.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                    configuracionMaquina.ChildNodes[7].InnerText = "No";
                                    if (p.PMAQUINA.MODECELLLCX == null || p.PMAQUINA.MODECELLLCX == string.Empty)
                                    {
                                        configuracionMaquina.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                        configuracionMaquina.ChildNodes[8].InnerText = "PNP";
                                    }
                                    else
                                    {
                                        configuracionMaquina.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                        configuracionMaquina.ChildNodes[8].InnerText = p.PMAQUINA.MODECELLLCX.ToString();
                                    }
                                    break;

                                }
                        }
                    }


                    // Per-field handling matches ConvertirYENviarFichero for edited formats;
                    // exported fields differ only in how their image is sized and replaced.
                    foreach (XmlNode nodo in doc.FirstChild.ChildNodes)
                    {
                        Color colorEncontradoenUBF = Color.Black;
                        bool cambiarColor = false;
                        bool valueOfDataSource = false;
                        bool espictograma = false;

                        if (!vieneDeExportacion)
                        {
                            // First pass: gathers colour, data-source and pictogram flags wherever
                            // they sit, so the second pass sees them whatever the child order.
                            foreach (XmlNode nodoArbol in nodo.ChildNodes)
                            {
                                if (nodoArbol.Name.ToUpper().Equals("COLOR"))
                                {
                                    colorEncontradoenUBF = colorObjeto(nodoArbol.InnerXml);
                                    if (colorEncontradoenUBF != Color.Black)
                                    {
                                        cambiarColor = true;
                                    }
                                }

                                if (nodoArbol.Name.ToUpper().Equals("VALUEOFDATASOURCE"))
                                {
                                    try
                                    {
                                        valueOfDataSource = Convert.ToBoolean(nodoArbol.InnerXml);
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (nodoArbol.Name.ToUpper().Equals("ESPICTOGRAMA"))
                                {
                                    if (nodoArbol.InnerXml.ToString().ToUpper().Equals("YES"))
                                    {
                                        espictograma = true;
                                    }
                                    else
                                    {
                                        espictograma = false;
                                    }
                                }
                            }

                            foreach (XmlNode nodoArbol in nodo.ChildNodes)
                            {
                                // The image file named here is embedded through getImage2 for
                                // data-source values or getImage otherwise; a failure leaves
                                // DATOS_GRAFICO empty.
                                if (nodoArbol.Name.ToUpper() == "NOMBRE_GRAFICO")
                                {
                                    XmlNode datosGraficoBase64 = nodo.SelectSingleNode("DATOS_GRAFICO");
                                    if (datosGraficoBase64 == null)
                                    {
                                        datosGraficoBase64 = doc.CreateElement("DATOS_GRAFICO");
                                    }
                                    try
                                    {



                                        if (!espictograma)
                                        {
                                            cambiarColor = false;
                                        }

                                        if (valueOfDataSource)
                                        {
                                            datosGraficoBase64.InnerXml = getImage2(nodoArbol.InnerXml, cambiarColor, colorEncontradoenUBF);
                                        }
                                        else
                                        {
                                            datosGraficoBase64.InnerXml = getImage(nodoArbol.InnerXml, cambiarColor, colorEncontradoenUBF);
                                        }
                                    }
                                    catch
                                    {
                                        datosGraficoBase64.InnerXml = String.Empty;
                                    }
                                    nodo.AppendChild(datosGraficoBase64);
                                }
                            }
                        }

                        //Si es nó, no se modifica , si es un código de barras, habría que quitarle el color y pasarlo a blanco y negro ya que la imagen hay que convertirla antes aB/N que haberlo hecho el color del código de barras
                        if (vieneDeExportacion && nodo.Name.Equals("NUMERO_CAMPO"))
                        {
                            foreach (XmlNode nodoArbol in nodo.ChildNodes)
                            {
                                if (nodoArbol.Name.ToUpper().Equals("COLOR"))
                                {
                                    colorEncontradoenUBF = colorObjeto(nodoArbol.InnerXml);
                                    if (colorEncontradoenUBF != Color.Black)
                                    {
                                        cambiarColor = true;
                                    }
                                }
                                if (nodoArbol.Name.ToUpper().Equals("ESPICTOGRAMA"))
                                {
                                    if (nodoArbol.InnerXml.ToString().ToUpper().Equals("YES"))
                                    {
                                        espictograma = true;
                                    }
                                    else
                                    {
                                        espictograma = false;
                                    }
                                }


                                if (nodoArbol.Name.ToUpper() == "DATOS_GRAFICO")
                                {
                                    // Always a fresh element that replaces the old one, whereas
                                    // the sending path reuses the first existing DATOS_GRAFICO.
                                    XmlNode datosGraficoBase64 = doc.CreateElement("DATOS_GRAFICO");
                                    try
                                    {
                                        if (!espictograma)
                                        {
                                            cambiarColor = false;
                                        }


                                        Bitmap bitmapFromBase64 = ctrl.Base64ABitmap(nodoArbol.InnerXml);

                                        // Width and height are kept, so this only re-encodes the
                                        // image through a bitmap and ImagenABase64; the sending
                                        // path scales by 102.25/180 instead.
                                        int newWidth = Convert.ToInt32(bitmapFromBase64.Width);
                                        int newHeight = Convert.ToInt32(bitmapFromBase64.Height);

                                        Bitmap refit = new Bitmap(bitmapFromBase64, newWidth, newHeight);
                                        string cadena = ctrl.ImagenABase64(refit);
                                        refit.Dispose();
                                        bitmapFromBase64.Dispose();

                                        datosGraficoBase64.InnerText = cadena;
                                        datosGraficoBase64.InnerXml = cadena;

                                        nodo.ReplaceChild(datosGraficoBase64, nodoArbol);
                                    }
                                    catch
                                    {
                                        // On failure the field keeps its DATOS_GRAFICO element
                                        // with empty content.
                                        nodoArbol.InnerXml = String.Empty;
                                    }
                                }
                            }
                        }
                    }
                }

                XmlAttribute attName = doc.CreateAttribute("Name");
                attName.Value = Path.GetFileName(ficheroUBF);
                doc.FirstChild.Attributes.Append(attName);

                // Pruning follows the sending path, except that any IMPRIMIR found is set to "Yes"
                // whatever its value; non-boolean flags throw and the method returns "ERROR".
                if (ctrl.configuracion.getFijosComoImagenesGuardada().ToUpper().Equals("YES"))
                {
                    XmlNodeList camposfijos = doc.FirstChild.ChildNodes;
                    int i = -1;

                    foreach (XmlNode item in camposfijos)
                    {
                        i++;

                        bool bgimagen = true;
                        bool change = false;
                        if (item.Name.Equals("NUMERO_CAMPO"))
                        {

                            foreach (XmlNode itemchild in item.ChildNodes)
                            {
                                if (itemchild.Name.ToUpper().Equals("IMAGE_WITH_OBJETS"))
                                {
                                    bgimagen = Convert.ToBoolean(itemchild.InnerText);
                                }

                                if (itemchild.Name.ToUpper().Equals("OBJECT_AS_IMAGE"))
                                {
                                    change = Convert.ToBoolean(itemchild.InnerText);
                                }
                            }

                            if (change && !bgimagen)
                            {
                                doc.FirstChild.ChildNodes.Item(i).RemoveAll();
                            }
                            else
                            {
                                XmlNode segundaCapa = null;

                                for (int x = 0; x < doc.FirstChild.ChildNodes.Item(i).ChildNodes.Count; x++)
                                {
                                    if (doc.FirstChild.ChildNodes.Item(i).ChildNodes.Item(x).Name.Equals("IMPRIMIR"))
                                    {
                                        segundaCapa = doc.FirstChild.ChildNodes.Item(i).ChildNodes.Item(x);
                                    }

                                }

                                // Unlike the sending path, an existing "No" also becomes "Yes"
                                // here.
                                if (segundaCapa != null)
                                {
                                    segundaCapa.InnerText = "Yes";
                                }
                            }
                        }
                    }

                    // Emptied fields are collected first and removed afterwards, so index-based
                    // removal does not skip neighbours.
                    List<XmlNode> list = new List<XmlNode>();
                    for (int j = 0; j < doc.FirstChild.ChildNodes.Count; j++)
                    {

                        if (doc.FirstChild.ChildNodes[j].Name.Equals("NUMERO_CAMPO") && doc.FirstChild.ChildNodes[j].ChildNodes.Count == 0)
                        {
                            list.Add(doc.FirstChild.ChildNodes[j]);
                        }
                    }

                    for (int a = 0; a < list.Count; a++)
                    {
                        doc.FirstChild.RemoveChild(list[a]);
                    }

                }

                // The XML declaration was stripped at the start, so the text begins with the
                // FORMAT element.
                ret = doc.InnerXml;
            }
            catch (Exception)
            {
                ret = "ERROR";
            }

            return ret;
        }


        /// <summary>
        /// Convertir Ficheros MRX en formato MRXV2 a formato MRXV3
        /// </summary>
        /// <param name="ficheroUBFMRXV2"></param>
        /// <returns></returns>
        public string ConvertirMRXV2_a_FicheroUBF(string ficheroUBFMRXV2, string name = "")
        {
            // Imports a MRX V2 layout. Each embedded image is stored under C:/BRIRITOR/IMAGES/ and
            // referenced by its path. The layout is saved in C:/BRIRITOR/FORMAT/ with a new .ubc,
            // and the saved .ubf path is returned.
            int i = 0;
            // Set when an existing target cannot be deleted, which switches to a numbered file
            // name.
            bool cambiarNombre = false;
            // Default length passed to SaveUbc_ver when no LENGTH element is found in the format.
            string FLength = "200";
            string FHeight = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");

            // Load and save errors are not caught in this method and reach the caller.
            var doc = new XmlDocument();

            doc.XmlResolver = null;
            // Text beginning with "<FORMAT" is parsed as XML, like the output of ConvertirFichero;
            // anything else, including XML with a leading declaration or whitespace, is treated as
            // a file path.
            if (ficheroUBFMRXV2.StartsWith("<FORMAT"))
            {
                doc.LoadXml(ficheroUBFMRXV2);
            }
            else
            {
                doc.Load(ficheroUBFMRXV2);
            }
            string numeroImagen = string.Empty;

            // No leading nodes are stripped here, so a file whose first node is an XML declaration
            // skips both FORMAT blocks and is saved without image extraction.
            if (doc.FirstChild.Name.ToUpper() == "FORMAT")
            {
                // LENGTH and HEIGHT are taken from any field's children, normally those of
                // CONFIGURATION; the last one met wins.
                foreach (XmlNode nodo in doc.FirstChild.ChildNodes)
                {
                    XmlNode nodoNombreGrafico = null;
                    XmlNode nodoTextoFijo = null;

                    // NOMBRE_GRAFICO and TEXTO_FIJO are repointed only when they come before
                    // DATOS_GRAFICO in the field, since they are remembered as the pass goes.
                    foreach (XmlNode nodoArbol in nodo.ChildNodes)
                    {
                        if (nodoArbol.Name.ToUpper() == "LENGTH")
                        {
                            FLength = nodoArbol.InnerText;
                        }
                        if (nodoArbol.Name.ToUpper() == "HEIGHT")
                        {
                            FHeight = nodoArbol.InnerText;
                        }
                        if (nodoArbol.Name.ToUpper() == "NOMBRE_GRAFICO")
                        {
                            nodoNombreGrafico = nodoArbol;
                        }
                        if (nodoArbol.Name.ToUpper() == "TEXTO_FIJO")
                        {
                            nodoTextoFijo = nodoArbol;
                        }

                        if (nodoArbol.Name.ToUpper() == "DATOS_GRAFICO")
                        {
                            try
                            {
                                // setImage writes the image file and returns its generated name;
                                // the data is then decoded again here so the same image can be
                                // written through Bitmap.
                                numeroImagen = setImage(nodoArbol.InnerXml);

                                byte[] image = Convert.FromBase64String(nodoArbol.InnerXml.Replace("[DATA]", ""));
                                // From here on, DATOS_GRAFICO, TEXTO_FIJO and NOMBRE_GRAFICO hold
                                // the saved file's path instead of Base64 data.
                                nodoArbol.InnerText = @"C:/BRIRITOR/IMAGES/" + numeroImagen;
                                if (nodoTextoFijo != null)
                                {
                                    nodoTextoFijo.InnerText = @"C:/BRIRITOR/IMAGES/" + numeroImagen;
                                }
                                if (nodoNombreGrafico != null)
                                {
                                    nodoNombreGrafico.InnerText = @"C:/BRIRITOR/IMAGES/" + numeroImagen;
                                }
                                // Writes the decoded image again to the path just stored, over the
                                // file that setImage created.
                                using (MemoryStream memstr = new MemoryStream(image))
                                {
                                    using (Bitmap bm = new Bitmap(memstr))
                                        bm.Save(nodoArbol.InnerText);
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }

            if (doc.FirstChild.Name.ToUpper() == "FORMAT")
            {
                // The Name that ConvertirFichero adds for the printer goes, so the readers find the
                // format version (none for a version 3 label) as the root's first attribute.
                ((XmlElement)doc.FirstChild).RemoveAttribute("Name");
                // CONFIGURATION is emptied but kept as an element, so printer settings from the
                // source are not saved into the format.
                foreach (XmlNode nodo in doc.FirstChild.ChildNodes)
                {


                    if (nodo.Name.ToUpper() == "CONFIGURATION")
                    {
                        nodo.RemoveAll();
                    }
                }
            }
            // Only the file-name part of name is used, or of the source path when name is empty;
            // both branches below save into C:/BRIRITOR/FORMAT/.
            string NameFichero = "";
            string NameFicheroParaGuardar = "";
            if (!string.IsNullOrEmpty(name))
            {
                NameFichero = @"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileName(name);
                NameFicheroParaGuardar = name;
            }
            else
            {
                NameFichero = @"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileName(ficheroUBFMRXV2);
                NameFicheroParaGuardar = ficheroUBFMRXV2;
            }

            // An existing target is deleted first. If deletion throws, the lowest i from 0 whose
            // numbered .ubf is free is chosen: with Label.ubf locked and Label0.ubf present, the
            // format is saved as Label1.ubf.
            if (System.IO.File.Exists(NameFichero))
            {
                try
                {
                    System.IO.File.Delete(@"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileName(NameFicheroParaGuardar));
                }
                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    cambiarNombre = true;
                    bool nom = false;
                    do
                    {

                        if (System.IO.File.Exists(@"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileNameWithoutExtension(NameFicheroParaGuardar) + i.ToString() + ".ubf"))
                        {
                            i++;
                        }
                        else
                        {
                            nom = true;
                        }
                    } while (nom == false);
                }
            }
            if (cambiarNombre)
            {
                // Saves the numbered format, removes any old .ubc of that name and rebuilds it
                // with the reader chosen for the saved file's version. The length is FLength after
                // culture adjustment and must parse as a double.
                doc.Save(@"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileNameWithoutExtension(NameFicheroParaGuardar) + i.ToString() + ".ubf");
                string ret = @"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileNameWithoutExtension(NameFicheroParaGuardar) + i.ToString() + ".ubc";

                if (System.IO.File.Exists(ret))
                {
                    System.IO.File.Delete(ret);
                }
                ILecturaEscrituraAplinkUBF lector = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato(@"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileNameWithoutExtension(NameFicheroParaGuardar) + i.ToString() + ".ubf", ctrl.machine));
                lector.ctrl = ctrl;
               lector.SaveUbc_ver(@"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileNameWithoutExtension(NameFicheroParaGuardar) + i.ToString() + ".ubf", ctrl.machine, Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(FLength.ToString())));

                return @"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileNameWithoutExtension(NameFicheroParaGuardar) + i.ToString() + ".ubf";
            }
            else
            {
                // Saves under the file name as given, extension included, while the .ubc takes the
                // name without extension: Label.ubf yields Label.ubf and Label.ubc.
                doc.Save(@"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileName(NameFicheroParaGuardar));
                {
                    string ret = @"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileNameWithoutExtension(NameFicheroParaGuardar) + ".ubc";

                    if (System.IO.File.Exists(ret))
                    {
                        System.IO.File.Delete(ret);
                    }

                    // The reader is chosen from the version reported for the file just saved, so
                    // the .ubc matches what was written.
                    ILecturaEscrituraAplinkUBF lector = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato(@"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileName(NameFicheroParaGuardar), ctrl.machine));

                    lector.ctrl = ctrl;

                    lector.SaveUbc_ver(@"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileName(NameFicheroParaGuardar), ctrl.machine, Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(FLength.ToString())));
                    return @"C:/BRIRITOR/FORMAT/" + System.IO.Path.GetFileName(NameFicheroParaGuardar);
                }
            }

        }

        /// <summary>
        /// Reads length and height from the .ubc of the same name in a CONFIGURATION folder beside
        /// the format's folder. For example, C:/BRIRITOR/FORMAT/Label.ubf is matched with
        /// C:\BRIRITOR\CONFIGURATION\Label.ubc.
        /// </summary>
        private void GetConfig(string formatFile, ref int fLength, ref float fHeight)
        {
            string pathConfig = System.IO.Path.GetDirectoryName(formatFile);
            // GetDirectoryName gives an empty string for a bare file name. The name itself is then
            // used, and its parent is the current directory, so Label.ubf maps to
            // CONFIGURATION\Label.ubc under the current directory.
            if (pathConfig == string.Empty)
                pathConfig = formatFile;
            string fileConfig = System.IO.Path.GetFileNameWithoutExtension(formatFile) + ".ubc";
            pathConfig = System.IO.Path.Combine(System.IO.Directory.GetParent(pathConfig).FullName, "CONFIGURATION");
            pathConfig = System.IO.Path.Combine(pathConfig, fileConfig);

            if (System.IO.File.Exists(pathConfig))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(pathConfig);
                XmlNode nodeMax = doc.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD");
                if (nodeMax != null)
                {
                    // LONGITUD must be a whole number; other text throws to the caller, which
                    // returns false or "ERROR".
                    fLength = int.Parse(nodeMax.InnerText);
                }
                nodeMax = doc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL");
                if (nodeMax != null)
                {
                    // ALTURATOTAL goes through the same culture conversion as the machine height
                    // before parsing.
                    fHeight = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(nodeMax.InnerText));
                }
                else
                {
                    // A .ubc without ALTURATOTAL forces 71.8 over the caller's height; with no
                    // .ubc at all, both values are left as passed in.
                    fHeight = 71.8F;
                }
            }
        }

        /// <summary>
        /// Returns the Base64 of the bytes of a temporary file holding the processed image. The
        /// file is written under C:/BRIRITOR/IMAGES/ and deleted afterwards.
        /// </summary>
        private string getImage(string path, bool cambiarDeColor, Color color)
        {
            string Base64String = string.Empty;
            // With cambiarDeColor, the image's detected colour is first turned to black and
            // Floyd–Steinberg dithering is then always applied.
            if (cambiarDeColor)
            {

                // The temporary name is built from the clock with the format letters for day,
                // minute, two-digit year, 12-hour hour, minute, second and millisecond; the file
                // lasts only until its bytes are read back.
                string numeroImagen = System.DateTime.Now.ToString("ddmmyyhhmmssfff");
                Bitmap bitmap = new Bitmap(path);
                //Lo encontrado de color se va a negro en caso de no serlo
                Color color2 = BitmapConverter.QueColorEs(bitmap);
                if (color2 != Color.Black)
                {
                    //Paso de lo encontrado a negro
                    Bitmap leido = bitmap;
                    bitmap = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap, 1, color2, Color.Black, true);
                    // The source bitmap is disposed only after the converted one has replaced it,
                    // so bitmap keeps referring to an undisposed image.
                    leido.Dispose();

                }

                Bitmap imagenAImprimir;

                imagenAImprimir = BitmapConverter.ConvertBitmap(bitmap, BitmapConverter.ConversionAlgorithm.FloydSteinberg);

                string cad = "C:/BRIRITOR/IMAGES/" + numeroImagen + ".bmp";
                // The processed image is written to disk and read back, so the Base64 holds the
                // saved file's bytes rather than the in-memory bitmap.
                imagenAImprimir.Save(cad);
                Base64String = Convert.ToBase64String(File.ReadAllBytes(cad));

                bitmap.Dispose();
                imagenAImprimir.Dispose();

                try
                {
                    // A failed delete is ignored and leaves the temporary file in the images
                    // folder.
                    File.Delete(cad);
                }
                catch { }
            }
            else
            {
                string numeroImagen = System.DateTime.Now.ToString("ddmmyyhhmmssfff");
                string cad = "C:/BRIRITOR/IMAGES/" + numeroImagen + ".bmp";
                Bitmap bitmap = new Bitmap(path);


                Color color2 = BitmapConverter.QueColorEs(bitmap);
                // Here the detected colour is compared with the colour passed in rather than with
                // black; when they match, the bitmap is kept unconverted.
                if (color2 != color)
                {
                    //Paso de lo encontrado a negro
                    Bitmap leido = bitmap;
                    bitmap = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap, 1, color2, Color.Black, true);
                    leido.Dispose();

                }

                Bitmap imagenAImprimir;

                // ConversionAlgorithm.None comes first; dithering is added only when the saved
                // processing setting reads floydsteinberg in any case.
                imagenAImprimir = BitmapConverter.ConvertBitmap(bitmap, BitmapConverter.ConversionAlgorithm.None);

                if (ctrl.configuracion.getProcesadoDeImagenesGuardados("").ToString().ToLower().Equals(("floydsteinberg")))
                {
                    imagenAImprimir = BitmapConverter.ConvertBitmap(imagenAImprimir, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                }



                imagenAImprimir.Save(cad);

                Base64String = Convert.ToBase64String(File.ReadAllBytes(cad));

                bitmap.Dispose();
                imagenAImprimir.Dispose();
                try
                {
                    File.Delete(cad);
                }
                catch { }
            }


            return Base64String;
        }

        private string getImage2(string path, bool cambiarDeColor, Color color)
        {
            // Works like getImage for data-source images, but both branches dither with
            // Floyd–Steinberg and compare the detected colour with black; only the colour branch
            // rescales.
            string Base64String = string.Empty;
            if (cambiarDeColor)
            {

                string numeroImagen = System.DateTime.Now.ToString("ddmmyyhhmmssfff");
                Bitmap bitmap = new Bitmap(path);
                //Lo encontrado de color se va a negro en caso de no serlo
                Color color2 = BitmapConverter.QueColorEs(bitmap);
                if (color2 != Color.Black)
                {
                    //Paso de lo encontrado a negro
                    Bitmap leido = bitmap;
                    bitmap = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap, 1, color2, Color.Black, true);
                    leido.Dispose();

                }

                Bitmap imagenAImprimir;

                imagenAImprimir = BitmapConverter.ConvertBitmap(bitmap, BitmapConverter.ConversionAlgorithm.FloydSteinberg);

                string cad = "C:/BRIRITOR/IMAGES/" + numeroImagen + ".bmp";
                // Scales up by 180/102.25, the inverse of the export resize: a 204-pixel width
                // gives 204*180/102.25 = 359.1, rounded to 359, so a trip down and back up need
                // not restore the original size.
                Bitmap ajuste = new Bitmap(imagenAImprimir, Convert.ToInt32(((imagenAImprimir.Width) * 180) / 102.25), Convert.ToInt32(((imagenAImprimir.Height) * 180) / 102.25));

                ajuste.Save(cad);
                Base64String = Convert.ToBase64String(File.ReadAllBytes(cad));
                ajuste.Dispose();

                bitmap.Dispose();
                imagenAImprimir.Dispose();

                try
                {
                    File.Delete(cad);
                }
                catch { }
            }
            else
            {
                string numeroImagen = System.DateTime.Now.ToString("ddmmyyhhmmssfff");
                string cad = "C:/BRIRITOR/IMAGES/" + numeroImagen + ".bmp";
                Bitmap bitmap = new Bitmap(path);
                Color color2 = BitmapConverter.QueColorEs(bitmap);
                if (color2 != Color.Black)
                {
                    //Paso de lo encontrado a negro
                    Bitmap leido = bitmap;
                    bitmap = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bitmap, 1, color2, Color.Black, true);
                    leido.Dispose();

                }

                Bitmap imagenAImprimir;

                imagenAImprimir = BitmapConverter.ConvertBitmap(bitmap, BitmapConverter.ConversionAlgorithm.FloydSteinberg);



                imagenAImprimir.Save(cad);

                Base64String = Convert.ToBase64String(File.ReadAllBytes(cad));

                bitmap.Dispose();
                imagenAImprimir.Dispose();
                try
                {
                    // A failed delete is ignored, as in getImage.
                    File.Delete(cad);
                }
                catch { }
            }


            return Base64String;
        }

        /// <summary>
        /// Saves Base64 image data as a .bmp under C:/BRIRITOR/IMAGES/ and returns only the file
        /// name. On failure it returns the input with "[DATA]" removed.
        /// </summary>
        public string setImage(string bytes)
        {
            string retorno = string.Empty;

            try
            {
                // "[DATA]" markers are removed anywhere in the text before Base64 decoding;
                // invalid Base64 throws to the catch.
                bytes = bytes.Replace("[DATA]", "");

                byte[] binaryData = Convert.FromBase64String(bytes);
                using (System.IO.MemoryStream _MemoryStream = new System.IO.MemoryStream(binaryData, 0, binaryData.Length))
                {
                    // Writing the same bytes back over the stream leaves its content unchanged and
                    // its position at the end.
                    _MemoryStream.Write(binaryData, 0, binaryData.Length);
                    // validateImageData is true, so data that is not a readable image throws and
                    // the caller gets the stripped input back.
                    using (Image returnImage = Image.FromStream(_MemoryStream, true, true))
                    {
                        // The name comes from the clock to a tenth of a millisecond, moved on by one
                        // while an image of that name exists.
                        DateTime hora = DateTime.Now;
                        while (File.Exists(@"C:/BRIRITOR/IMAGES/" + hora.ToString("yyMMddHHmmssffff") + ".bmp")) hora = hora.AddTicks(1000);
                        retorno = hora.ToString("yyMMddHHmmssffff") + ".bmp";
                        // Only the file name is returned; callers prepend the images folder
                        // themselves.
                        returnImage.Save(@"C:/BRIRITOR/IMAGES/" + retorno);
                    }
                }
            }
            catch
            {
                retorno = bytes;
            }

            return retorno;
        }
    }
}

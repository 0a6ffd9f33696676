/*
 * Turns a saved label layout, an XML document whose first element is FORMAT, into the XML a
 * networked printer accepts; ConvertirYENviarFichero also sends it over TCP and reads back a
 * status reply. ConvertirYENviarFichero and ConvertirFichero follow the same steps. They strip the
 * leading non-FORMAT nodes and size the layout from the printer settings and any .ubc file found
 * by GetConfig. They then append a CONFIGURATION element and embed each field's picture as base64,
 * either through getImage or by rescaling data already in the field. ConvertirMRXV2_a_FicheroUBF
 * goes the other way: it writes embedded pictures to disk with setImage and saves the layout under
 * C:/BRIRITOR/FORMAT/. One instance per printer IP is kept in a static field, and the methods use
 * the ctrl and p it was built with.
 */
using System;
using System.Collections.Generic;
using BRIRITOR.Editor.Domain.Base_Objects;
using log4net;
using System.Xml;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.XPath;


namespace BRIRITOR.Editor.Persistance
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// Implements IEscrituraConvertirUbYEnviarMRXCE. The constructor is private, so instances are
    /// only created through Instance.
    /// </summary>
    public class EscrituraConvertirUbfEnviarHR_V1 : IEscrituraConvertirUbYEnviarMRXCE
    {
        /// <summary>
        /// The cached instance. It is replaced whenever Instance is called with a printer whose
        /// PRINTER_IP differs, so only one printer is remembered at a time.
        /// </summary>
        private static EscrituraConvertirUbfEnviarHR_V1 _instance;

        public static EscrituraConvertirUbfEnviarHR_V1 Instance(Control.ctrlPrincipal ctrl, Printer p)
        {
            // Returns the cached instance unless none exists or its printer's PRINTER_IP differs
            // from p.PRINTER_IP. When the IP matches, the ctrl and p passed now are ignored and
            // the ones from the earlier call stay in use.
            if (_instance == null || (_instance != null && _instance.p.PRINTER_IP != p.PRINTER_IP))
            {
                _instance = new EscrituraConvertirUbfEnviarHR_V1(ctrl, p);
                return _instance;
            }
            else
            {
                return _instance;
            }
        }
        /// <summary>
        /// Shared logger named DesignerLog, written to when sending fails and when an existing
        /// format file cannot be deleted.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");
        
        /// <summary>
        /// Controller used for number text conversion, base64 and bitmap helpers, the saved
        /// configuration and the machine value.
        /// </summary>
        private Control.ctrlPrincipal ctrl;
        /// <summary>
        /// Printer whose PMAQUINA settings, IP and port drive both conversions.
        /// </summary>
        private Printer p;

        /// <summary>
        /// Only stores the two references; nothing is read from them until a conversion runs.
        /// </summary>
        private EscrituraConvertirUbfEnviarHR_V1(Control.ctrlPrincipal ctrl, Printer p)
        {
            this.ctrl = ctrl;
            this.p = p;
        }

        /// <summary>
        /// Builds the printer XML from the layout file at ficheroUBF and sends it. The result is
        /// true only when Cast_Get_Impr reads the printer's reply as success, and enviado gets the
        /// same value. A failure in loading, converting, connecting or reading the reply gives
        /// false rather than an exception. modalprinter selects a model entry for the height when
        /// p.IsModalPrinter is set; vieneDeExportacion chooses how pictures are handled.
        /// </summary>
        public bool ConvertirYENviarFichero(string ficheroUBF, object configuracion, out bool enviado, bool pro, int modalprinter = -1, bool vieneDeExportacion = false)
        {
            // comprobar si hemos recibido la config
            bool b_configuracion;
            // configuracion decides whether machine settings go into CONFIGURATION. Null, or text
            // equal to "off" or "false" in any case, turns them off; anything else, such as true
            // or "on", turns them on.
            if (configuracion == null || configuracion.ToString().ToLower().Equals("off") || configuracion.ToString().ToLower().Equals("false"))
                b_configuracion = false;
            else
                b_configuracion = true;

            // formula que controla si el envio ha ido correcto
            bool error = false;

            // This outer try turns any failure before the socket is opened, such as an unreadable
            // file or a bad number, into a false result.
            try
            {
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, the loader does not fetch external entities or
                // DTDs named in the file.
                doc.XmlResolver = null;

                doc.Load(ficheroUBF);

                #region Quitar comments

                //Controlamos que los nodos de comentarios no nos estropee la conversin, hay que eliminarlas y adems guardar los datos de configuracion, previamente
                while (doc.FirstChild.Name.ToUpper() != "FORMAT" || doc.FirstChild.GetType() != typeof(XmlElement))
                {
                    // Removes leading siblings, such as an XML declaration or comments, until the
                    // first child is an element named FORMAT in any case. If no such element
                    // exists, FirstChild becomes null and the loop condition throws, which the
                    // outer catch turns into false.
                    doc.RemoveChild(doc.FirstChild);
                }
                #endregion

                //****** Configuration section
                if (doc.FirstChild.Name.ToUpper() == "FORMAT")
                {
                    // fLength starts at 180 but is replaced at once by p.PMAQUINA.WIDTH.
                    // Convert.ToInt16 rejects text with a fractional part or a value beyond 32767,
                    // and that ends the whole call with false.
                    int fLength = 180;
                    fLength = Convert.ToInt16(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.WIDTH));
                    // fHeight is only used in the modal branch below; otherwise the height sent is
                    // asHeight.
                    string fHeight = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.HEIGHT);
                    // Default height, used when neither GetConfig nor the modal branch sets one.
                    float asHeight = 71.8f;

                    // GetConfig may overwrite both values from the .ubc beside the format. For
                    // example, a LONGITUD of 200 there replaces the printer WIDTH, and a file
                    // without ALTURATOTAL resets asHeight to 71.8.
                    GetConfig(ficheroUBF, ref fLength, ref asHeight);

                    // For a modal printer the height comes from the entry whose id equals
                    // modalprinter: MRX140 gives 143.6, LCX17 gives 17 and any other model gives
                    // 71.8. The loop stops at the first match. If no id matches, fHeight keeps
                    // p.PMAQUINA.HEIGHT, and that value still replaces whatever GetConfig found.
                    if (modalprinter > -1 && p.IsModalPrinter)
                    {
                        for (int m = 0; m < p.modalsPrinters.Count; m++)
                        {
                            if (p.modalsPrinters[m].id == modalprinter)
                            {
                                string modeloEnElCodigo = p.modalsPrinters[m].modelo;
                                // Model names are compared exactly, so a different case falls to
                                // the 71.8 branch.
                                if (modeloEnElCodigo.Equals("MRX140"))
                                {
                                    fHeight = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6");
                                    break;
                                }
                                else if (modeloEnElCodigo.Equals("LCX17"))
                                {
                                    fHeight = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("17");
                                    break;
                                }
                                else
                                {
                                    fHeight = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");
                                    break;
                                }
                            }
                        }

                        // Convert.ToSingle parses with the current culture, so the text must use
                        // its decimal separator; the literals above pass through
                        // ctrl.CambiarElSeparadorDeDecimalesPorElCulture before reaching this
                        // point.
                        asHeight = Convert.ToSingle(fHeight);
                    }

                    // The CONFIGURATION children are filled through ChildNodes[index], so each
                    // index must match the order of the AppendChild calls: LENGTH 0, HEIGHT 1,
                    // then SPEED 2, DIRECTION 3, DELAY 4, IMAGEN_INVERTIDA 5, ENCODER 6,
                    // IMPRESION_CONTINUO 7 and the mode-specific element 8. Adding or reordering
                    // an element shifts every later index.
                    XmlNode Config = doc.CreateElement("CONFIGURATION");
                    Config.AppendChild(doc.CreateElement("LENGTH"));
                    Config.ChildNodes[0].InnerText = fLength.ToString();
                    Config.AppendChild(doc.CreateElement("HEIGHT"));
                    // float.ToString follows the current culture, so 71.8 may be written with a
                    // comma.
                    Config.ChildNodes[1].InnerText = asHeight.ToString();

                    // Without configuration only LENGTH and HEIGHT are sent.
                    if (b_configuracion)
                    {
                        Config.AppendChild(doc.CreateElement("SPEED"));
                        // SPEED, DIRECTION and DELAY carry the ToString text of the PMAQUINA
                        // values unchanged.
                        Config.ChildNodes[2].InnerText = p.PMAQUINA.PRINT_SPEED.ToString();
                        Config.AppendChild(doc.CreateElement("DIRECTION"));
                        Config.ChildNodes[3].InnerText = p.PMAQUINA.PRINT_DIRECTION.ToString();
                        Config.AppendChild(doc.CreateElement("DELAY"));
                        Config.ChildNodes[4].InnerText = p.PMAQUINA.CELL_DELAY.ToString();

                        // The element is appended in both branches, so index 5 exists whichever
                        // flag value applies; the same holds for ENCODER at index 6.
                        if (p.PMAQUINA.ROTATE_180)
                        {
                            Config.AppendChild(doc.CreateElement("IMAGEN_INVERTIDA"));
                            Config.ChildNodes[5].InnerText = "Yes";
                        }
                        else
                        {
                            Config.AppendChild(doc.CreateElement("IMAGEN_INVERTIDA"));
                            Config.ChildNodes[5].InnerText = "No";
                        }

                        if (p.PMAQUINA.ENCODER)
                        {
                            Config.AppendChild(doc.CreateElement("ENCODER"));
                            Config.ChildNodes[6].InnerText = "Yes";
                        }
                        else
                        {
                            Config.AppendChild(doc.CreateElement("ENCODER"));
                            Config.ChildNodes[6].InnerText = "No";
                        }

                        #region if (p.PMAQUINA.MODE == "0") else if ("1") else if ("2") else
                        string modePMM = p.PMAQUINA.MODE;

                        // MODE picks the ninth element. "0" and any unlisted value send
                        // IMPRESION_CONTINUO No with PHOTOCELL_TYPE. "1" sends Yes with
                        // TIME_PERIOD as TIEMPO_ESPERA_CONTINUO. "2" sends Dist with DISTANCE in
                        // that same element.
                        switch (modePMM)
                        {
                            case "0":
                                {
                                    Config.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                    Config.ChildNodes[7].InnerText = "No";

                                    // A null or empty MODECELLLCX falls back to PNP.
                                    if (p.PMAQUINA.MODECELLLCX == null || p.PMAQUINA.MODECELLLCX == string.Empty)
                                    {
                                        Config.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                        Config.ChildNodes[8].InnerText = "PNP";
                                    }
                                    else
                                    {
                                        Config.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                        Config.ChildNodes[8].InnerText = p.PMAQUINA.MODECELLLCX.ToString();
                                    }
                                }
                                break;

                            case "1":
                                {
                                    Config.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                    Config.ChildNodes[7].InnerText = "Yes";
                                    Config.AppendChild(doc.CreateElement("TIEMPO_ESPERA_CONTINUO"));
                                    Config.ChildNodes[8].InnerText = p.PMAQUINA.TIME_PERIOD.ToString();
                                }
                                break;

                            case "2":
                                {
                                    Config.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                    Config.ChildNodes[7].InnerText = "Dist";
                                    Config.AppendChild(doc.CreateElement("TIEMPO_ESPERA_CONTINUO"));
                                    Config.ChildNodes[8].InnerText = p.PMAQUINA.DISTANCE.ToString();
                                }
                                break;

                            default:
                                {
                                    Config.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                    Config.ChildNodes[7].InnerText = "No";
                                    if (p.PMAQUINA.MODECELLLCX == null || p.PMAQUINA.MODECELLLCX == string.Empty)
                                    {
                                        Config.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                        Config.ChildNodes[8].InnerText = "PNP";
                                    }
                                    else
                                    {
                                        Config.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                        Config.ChildNodes[8].InnerText = p.PMAQUINA.MODECELLLCX.ToString();
                                    }
                                }
                                break;
                        }
                        #endregion

                    }

                    // CONFIGURATION becomes the last child of FORMAT, so the field loop below
                    // visits it too. It has no COLOR, ESPICTOGRAMA or NOMBRE_GRAFICO children, so
                    // nothing in it changes.
                    doc.FirstChild.AppendChild(Config);

                    // Each direct child of FORMAT is treated as a field. The colour and pictogram
                    // flags are reset for each field and read from its children before any picture
                    // is processed.
                    foreach (XmlNode campoNode in doc.FirstChild.ChildNodes)
                    {
                        // Black with cambiarColor false means no colour change unless a COLOR
                        // child says otherwise.
                        Color objColor = Color.Black;
                        bool cambiarColor = false;
                        bool espictograma = false;

                        // From the editor, pictures are referenced by a path in NOMBRE_GRAFICO and
                        // loaded from disk. From the export window, the field already carries
                        // base64 in DATOS_GRAFICO, and that data is rescaled instead.
                        if (!vieneDeExportacion)
                        {
                            // for every child of the field
                            foreach (XmlNode node in campoNode.ChildNodes)
                            {
                                if (node.Name.ToUpper().Equals("COLOR"))
                                {
                                    // cambiarColor is set only by the COLOR values 00FF00, FF0000
                                    // or 0000FF; any other text maps to black and leaves it false.
                                    // With several COLOR children the last one decides objColor,
                                    // but an earlier non-black one keeps cambiarColor true.
                                    objColor = colorObjeto(node.InnerXml);
                                    if (objColor != Color.Black)
                                    {
                                        cambiarColor = true;
                                    }
                                }

                                if (node.Name.ToUpper().Equals("ESPICTOGRAMA"))
                                {
                                    // Only YES in any case marks a pictogram; if ESPICTOGRAMA
                                    // appears more than once, the last one wins.
                                    if (node.InnerXml.ToString().ToUpper().Equals("YES"))
                                    {
                                        espictograma = true;
                                    }
                                    else
                                    {
                                        espictograma = false;
                                    }
                                }
                            }// end for

                            // A second pass is needed because COLOR or ESPICTOGRAMA may come after
                            // NOMBRE_GRAFICO in the field.
                            foreach (XmlNode node in campoNode.ChildNodes)
                            {
                                // Each NOMBRE_GRAFICO in the field gets its own DATOS_GRAFICO.
                                if (node.Name.ToUpper() == "NOMBRE_GRAFICO")
                                {
                                    System.Xml.XmlNode data = doc.CreateElement("DATOS_GRAFICO");
                                    try
                                    {
                                        // Colour changes apply only to pictograms; for other
                                        // pictures cambiarColor is cleared before getImage runs.
                                        if (!espictograma)
                                        {
                                            cambiarColor = false;
                                        }

                                        // If the file cannot be loaded or converted, the catch
                                        // leaves DATOS_GRAFICO empty and the element is still
                                        // appended. The field is then sent without picture data
                                        // instead of failing the whole send.
                                        data.InnerXml = getImage(node.InnerXml, cambiarColor, objColor);

                                    }
                                    catch { data.InnerXml = string.Empty; }
                                    // The new DATOS_GRAFICO is added after the existing children,
                                    // and NOMBRE_GRAFICO stays in place.
                                    campoNode.AppendChild(data);
                                }
                            }
                        }

                        #region vieneDeExportacion
                        else
                        {
                            // In export mode only elements named exactly NUMERO_CAMPO are
                            // processed, so CONFIGURATION and any other children pass through
                            // unchanged.
                            if (vieneDeExportacion && campoNode.Name.Equals("NUMERO_CAMPO"))
                            {
                                foreach (XmlNode node in campoNode.ChildNodes)
                                {
                                    if (node.Name.ToUpper().Equals("COLOR"))
                                    {
                                        objColor = colorObjeto(node.InnerXml);
                                        if (objColor != Color.Black)
                                        {
                                            cambiarColor = true;
                                        }
                                    }

                                    if (node.Name.ToUpper().Equals("ESPICTOGRAMA"))
                                    {
                                        if (node.InnerXml.ToString().ToUpper().Equals("YES"))
                                        {
                                            espictograma = true;
                                        }
                                        else
                                        {
                                            espictograma = false;
                                        }
                                    }

                                    if (node.Name.ToUpper() == "DATOS_GRAFICO")
                                    {
                                        // The replacement element is built fresh, and the original
                                        // DATOS_GRAFICO is swapped out only if the whole
                                        // conversion succeeds.
                                        System.Xml.XmlNode data = doc.CreateElement("DATOS_GRAFICO");
                                        try
                                        {
                                            if (!espictograma)
                                            {
                                                cambiarColor = false;
                                            }
                                            Bitmap imageDataChild = ctrl.Base64ABitmap(node.InnerXml);

                                            // Both sides are scaled by 102.25/180 and rounded by
                                            // Convert.ToInt32, which rounds halves to even. For a
                                            // 360 x 180 bitmap, 360*102.25/180 = 204.5 becomes 204
                                            // and 180*102.25/180 = 102.25 becomes 102.
                                            int w2 = Convert.ToInt32(imageDataChild.Width * 102.25 / 180d);
                                            int h2 = Convert.ToInt32(imageDataChild.Height * 102.25 / 180d);
                                            // The scaled copy is encoded back to base64, and both
                                            // bitmaps are disposed before the node is swapped. On
                                            // any failure the catch empties the original
                                            // DATOS_GRAFICO instead of replacing it.
                                            Bitmap re = new Bitmap(imageDataChild, w2, h2);
                                            string imagenBedata = ctrl.ImagenABase64(re);
                                            re.Dispose();
                                            imageDataChild.Dispose();

                                            data.InnerText = imagenBedata;
                                            // Base64 text has no markup characters, so InnerXml
                                            // ends up equal to the InnerText set just before.
                                            data.InnerXml = imagenBedata;

                                            //hemos borrado el node y ahora le crearemnos el data para aadirselo
                                            campoNode.ReplaceChild(data, node);
                                        }
                                        catch { node.InnerXml = string.Empty; }
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }

                // The root gets a Name attribute holding only the file name, e.g.
                // "C:/BRIRITOR/FORMAT/etiq.ubf" gives "etiq.ubf".
                System.Xml.XmlAttribute at = doc.CreateAttribute("Name");
                // Path.GetFileName keeps the extension, and for a bare file name the value equals
                // ficheroUBF.
                at.Value = Path.GetFileName(ficheroUBF);
                doc.FirstChild.Attributes.Append(at);


                // One connection is opened per call and closed in the finally below, whether or
                // not sending succeeds.
                System.Net.Sockets.TcpClient TCP = new TcpClient();
                try
                {
                    // SendTimeout is in milliseconds, so a send blocked for 20 s throws and the
                    // catch returns false.
                    TCP.SendTimeout = 20000;
                    TCP.Connect(p.PRINTER_IP.ToString(), p.PRINTER_PORT);

                    // Occurrences of Environment.NewLine are removed from the text, which on
                    // Windows is the CR LF pair.
                    string sendingXml = doc.InnerXml.Replace(Environment.NewLine, "");

                    // When the saved setting getFijosComoImagenesGuardada is YES in any case, the
                    // fields are reworked before sending and sendingXml is rebuilt. Fields with
                    // OBJECT_AS_IMAGE true and IMAGE_WITH_OBJETS false are dropped, and each other
                    // field has its IMPRIMIR set to Yes if it has one.
                    if (ctrl.configuracion.getFijosComoImagenesGuardada().ToUpper().Equals("YES"))
                    {
                        // Only NUMERO_CAMPO children are touched, so CONFIGURATION goes out
                        // unchanged.
                        XmlNodeList nodes = doc.FirstChild.ChildNodes;
                        // nodeOnProgress counts every child, so Item(nodeOnProgress) is the node
                        // of the current iteration. RemoveAll only empties a node, so the child
                        // count and this index stay in step.
                        int nodeOnProgress = -1;
                        foreach (XmlNode node in nodes)
                        {
                            nodeOnProgress++;
                            // These defaults apply when a tag is missing, so a field with neither
                            // tag is kept and gets IMPRIMIR Yes.
                            bool imageWithObjets = true;
                            bool objectAsImage = false;
                            //Esto solo lo hago con los campos, no quiero perder la configuracin
                            if (node.Name.Equals("NUMERO_CAMPO"))
                            {

                                foreach (XmlNode nodeChild in node.ChildNodes)
                                {
                                    // Convert.ToBoolean accepts only True or False in any case,
                                    // with surrounding spaces; text such as Yes or 1 throws, and
                                    // the send ends with false.
                                    if (nodeChild.Name.ToUpper().Equals("IMAGE_WITH_OBJETS"))
                                        imageWithObjets = Convert.ToBoolean(nodeChild.InnerText);
                                    if (nodeChild.Name.ToUpper().Equals("OBJECT_AS_IMAGE"))
                                        objectAsImage = Convert.ToBoolean(nodeChild.InnerText);
                                }
                                if (objectAsImage && !imageWithObjets)
                                {
                                    // RemoveAll also drops the field's attributes; the emptied
                                    // element is deleted in the pass below.
                                    doc.FirstChild.ChildNodes.Item(nodeOnProgress).RemoveAll();
                                }
                                else
                                {
                                    XmlNode imprimir = null;
                                    for (int i = 0; i < doc.FirstChild.ChildNodes.Item(nodeOnProgress).ChildNodes.Count; i++)
                                    {
                                        // If IMPRIMIR appears more than once, only the last one is
                                        // set to Yes.
                                        if (doc.FirstChild.ChildNodes.Item(nodeOnProgress).ChildNodes.Item(i).Name.Equals("IMPRIMIR"))
                                        {
                                            imprimir = doc.FirstChild.ChildNodes.Item(nodeOnProgress).ChildNodes.Item(i);
                                        }
                                    }
                                    if (imprimir != null)
                                    {
                                        imprimir.InnerText = "Yes";
                                    }
                                }
                            }
                        }
                        // Emptied fields are collected first and removed afterwards, because
                        // removing inside the index loop would shift the children and skip the
                        // next one. A NUMERO_CAMPO that was already empty in the file is removed
                        // as well.
                        List<XmlNode> nodesToBeDeleted = new List<XmlNode>();
                        for (int i = 0; i < doc.FirstChild.ChildNodes.Count; i++)
                        {
                            if (doc.FirstChild.ChildNodes[i].Name.Equals("NUMERO_CAMPO") && doc.FirstChild.ChildNodes[i].ChildNodes.Count == 0)
                            {
                                nodesToBeDeleted.Add(doc.FirstChild.ChildNodes[i]);
                            }
                        }
                        for (int i = 0; i < nodesToBeDeleted.Count; i++)
                        {
                            doc.FirstChild.RemoveChild(nodesToBeDeleted[i]);
                        }
                        // Rebuilt so that the changes above are what gets sent.
                        sendingXml = doc.InnerXml.Replace(Environment.NewLine, "");
                    }

                    // The payload is the whole document wrapped in PROTOCOL and encoded with the
                    // encoding taken from the saved configuration.
                    string data = string.Format("<PROTOCOL>{0}</PROTOCOL>", sendingXml);
                    // The encoded bytes go out on the same socket between a fixed four-byte
                    // opening sequence and a fixed four-byte closing sequence, in that order.
                    Byte[] buffer = ctrl.configuracion.getEncoding().GetBytes(data);

                    //Envio la cabecera de notificacion
                    Byte[] buffer_start = new byte[] { 0x27, 0x01, 0x27, 0x02 }; TCP.Client.Send(buffer_start, 4, SocketFlags.None);
                    //Envio los datos si no hay errores
                    TCP.Client.Send(buffer, buffer.Length, SocketFlags.None);
                    //Envio la orden de cerrado
                    Byte[] buffer_end = new byte[] { 0x27, 0x03, 0x27, 0x04 }; TCP.Client.Send(buffer_end, 4, SocketFlags.None);

                    int n = 0;
                    // Polls every 500 ms until bytes are available or 40 waits (about 20 s) have
                    // passed. After that Receive is tried anyway with its own 10 s timeout.
                    for (int timeout = 20000; TCP.Client.Available == 0 && n * 500 < timeout; n++)
                    {
                        Thread.Sleep(500);
                    }

                    Byte[] received = new byte[32768];
                    TCP.Client.ReceiveTimeout = 10000;
                    // A single Receive fills the buffer with whatever has arrived, up to 32768
                    // bytes. Receive throws on timeout, and the catch turns that into false.
                    TCP.Client.Receive(received, 32768, SocketFlags.None);
                    // The reply is decoded as UTF-16 little-endian (Encoding.Unicode), whatever
                    // encoding was used to send. The unused zero bytes at the end of the buffer
                    // become NUL characters and are trimmed.
                    string answer = Encoding.Unicode.GetString(received).Trim('\0');
                    error = Cast_Get_Impr(answer);
                }
                catch (Exception ex)
                {
                    // Logs the class and method name together with the exception, then reports
                    // failure.
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    error = false;
                }
                finally
                {
                    // Shutdown and Close run whether or not sending succeeded. If Shutdown throws,
                    // the nested finally still closes the client, and the exception goes to the
                    // outer catch, which keeps the result false.
                    if (TCP != null && (TCP.Client != null))
                    {
                        try
                        {
                            TCP.Client.Shutdown(SocketShutdown.Both);
                        }
                        finally
                        {
                            TCP.Close(); TCP = null;
                        }
                    }
                }
            }
            catch
            {
                error = false;
            }
            // The same value goes to the out parameter and to the return value.
            enviado = error; return error;
        }

        #region colorObjeto
        /// <summary>
        /// string devuelva el color que hemos pasado nosotros con objetos pasa de (string)"FF0000" a System.Drawing.Color.Red
        /// </summary>
        /// <param name="texto"></param>
        /// <returns></returns>
        private System.Drawing.Color colorObjeto(string texto)
        {
            System.Drawing.Color color = System.Drawing.Color.Black;

            // Matching is exact and case-sensitive, so "ff0000" or "#FF0000" gives Black, which
            // callers treat as no colour change.
            switch (texto)
            {
                case "00FF00":  color = System.Drawing.Color.Green;   break;
                case "FF0000":  color = System.Drawing.Color.Red;     break;
                case "0000FF":  color = System.Drawing.Color.Blue;    break;
                default:        color = System.Drawing.Color.Black;   break;
            }
            return color;
        }
        #endregion
        /// <summary>
        /// devuelve true/false en base al estado <STATUS>
        /// </summary>
        /// <param name="answer"></param>
        /// <returns></returns>
        private bool Cast_Get_Impr(string answer)
        {
            // Returns true only when the reply parses as XML and /PROTOCOL/ANSWER/STATUS has a
            // Value that Convert.ToBoolean reads as true. If STATUS or its Value is missing or not
            // a boolean, ANSWER's own Value of "ok" in any case gives true instead. For example,
            // <PROTOCOL><ANSWER Value="OK"/></PROTOCOL> gives true, while a STATUS Value of
            // "false" gives false without looking at ANSWER.
            bool error = false;
            try
            {
                System.Xml.XmlDocument xDoc = new System.Xml.XmlDocument();
                xDoc.XmlResolver = null;
                // An empty or malformed reply makes LoadXml throw, and the outer catch returns
                // false.
                xDoc.LoadXml(answer);

                // The path is absolute from the document root, so the reply's root element must be
                // PROTOCOL.
                string xPath = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "STATUS");
                System.Xml.XmlNode node = xDoc.SelectSingleNode(xPath);

                try
                {
                    // node is null when STATUS is missing, and the resulting exception leads to
                    // the fallback below.
                    error = Convert.ToBoolean(node.Attributes["Value"].Value);
                }
                catch
                {// no hay nodo con estado
                    try
                    {
                        xPath = string.Format("/{0}/{1}", "PROTOCOL", "ANSWER");
                        node = xDoc.SelectSingleNode(xPath);

                        // A missing ANSWER or Value throws into the inner catch and gives false.
                        if (node.Attributes["Value"].Value.ToString().ToLower().Equals("ok"))
                        {
                            error = true;
                        }
                        else
                        {
                            error = false;
                        }
                    }
                    catch
                    {
                        error = false;
                    }
                }//end chatch no hay nodo con estado

                return error;
            }
            catch
            {
                return error;
            }
        }

        /// <summary>
        /// Builds the same XML as ConvertirYENviarFichero without sending it. Returns the XML, or
        /// "ERROR" on any failure. Only the file name is used: ".ubf" is added if missing and the
        /// file is loaded from C:/BRIRITOR/FORMAT/, e.g. "D:/x/etiq" becomes
        /// "C:/BRIRITOR/FORMAT/etiq.ubf".
        /// </summary>
        public string ConvertirFichero(string ficheroUBF, bool enviarConfiguracion, string altura = "", bool vieneDeExportacion = false)
        {            
            string resul = "ok";

            try
            {
                // External entities are not resolved, as in the other loaders.
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument(); doc.XmlResolver = null;
                // EndsWith is case-sensitive, so "etiq.UBF" becomes "etiq.UBF.ubf".
                if (!ficheroUBF.EndsWith(".ubf"))
                {
                    ficheroUBF += ".ubf";
                }
                ficheroUBF = Path.Combine(@"C:/BRIRITOR/FORMAT/", Path.GetFileName(ficheroUBF));
                doc.Load(ficheroUBF);

                //Controlamos que los nodos de comentarios no nos estropee la conversin, hay que eliminarlas y adems guardar los datos de configuracion, previamente
                while (doc.FirstChild.Name.ToUpper() != "FORMAT" || doc.FirstChild.GetType() != typeof(System.Xml.XmlElement))
                {
                    // Same stripping as in ConvertirYENviarFichero; a file without a FORMAT
                    // element ends in "ERROR".
                    doc.RemoveChild(doc.FirstChild);
                }


                if (doc.FirstChild.Name.ToUpper() == "FORMAT")
                {
                    // Unlike the sending path, the height starts from p.PMAQUINA.HEIGHT. WIDTH
                    // goes through Convert.ToInt32, so a width such as 180.5 throws and yields
                    // "ERROR".
                    string _fLength = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.WIDTH);
                    float _fHeight = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.HEIGHT));
                    int fLength = Convert.ToInt32(_fLength);

                    // GetConfig looks in C:/BRIRITOR/CONFIGURATION/ because ficheroUBF now sits in
                    // C:/BRIRITOR/FORMAT/.
                    GetConfig(ficheroUBF, ref fLength, ref _fHeight);

                    // A LONGITUD of 0 or less from the .ubc is replaced by the printer WIDTH
                    // again; for example, -1 there falls back to 180 if WIDTH is 180.
                    if (fLength <= 0)
                    {
                        fLength = Convert.ToInt32(_fLength);
                    }

                    // The same ChildNodes index order as in the sending path applies: LENGTH 0,
                    // HEIGHT 1, then the optional elements 2 to 8.
                    XmlNode Config = doc.CreateElement("CONFIGURATION");
                    Config.AppendChild(doc.CreateElement("LENGTH"));
                    Config.ChildNodes[0].InnerText = fLength.ToString();
                    Config.AppendChild(doc.CreateElement("HEIGHT"));

                    // A non-empty altura is written exactly as given, replacing both the printer
                    // height and any .ubc height.
                    if (altura == string.Empty)
                        Config.ChildNodes[1].InnerText = _fHeight.ToString();
                    else
                        Config.ChildNodes[1].InnerText = altura.ToString();

                    // Config is appended before its optional children are added. Because it is the
                    // same node object, the children added afterwards still end up inside FORMAT.
                    doc.FirstChild.AppendChild(Config);

                    // Same elements, values and index order as in ConvertirYENviarFichero; no
                    // modal printer height applies here.
                    if (enviarConfiguracion)
                    {
                        Config.AppendChild(doc.CreateElement("SPEED"));
                        Config.ChildNodes[2].InnerText = p.PMAQUINA.PRINT_SPEED.ToString();
                        Config.AppendChild(doc.CreateElement("DIRECTION"));
                        Config.ChildNodes[3].InnerText = p.PMAQUINA.PRINT_DIRECTION.ToString();
                        Config.AppendChild(doc.CreateElement("DELAY"));
                        Config.ChildNodes[4].InnerText = p.PMAQUINA.CELL_DELAY.ToString();

                        if (p.PMAQUINA.ROTATE_180)
                        {
                            Config.AppendChild(doc.CreateElement("IMAGEN_INVERTIDA"));
                            Config.ChildNodes[5].InnerText = "Yes";
                        }
                        else
                        {
                            Config.AppendChild(doc.CreateElement("IMAGEN_INVERTIDA"));
                            Config.ChildNodes[5].InnerText = "No";
                        }
                        if (p.PMAQUINA.ENCODER)
                        {
                            Config.AppendChild(doc.CreateElement("ENCODER"));
                            Config.ChildNodes[6].InnerText = "Yes";
                        }
                        else
                        {
                            Config.AppendChild(doc.CreateElement("ENCODER"));
                            Config.ChildNodes[6].InnerText = "No";
                        }

                        // Mode "0" and unlisted values send PHOTOCELL_TYPE, "1" sends TIME_PERIOD
                        // and "2" sends DISTANCE, as in the sending path.
                        string mode = p.PMAQUINA.MODE;

                        switch (mode)
                        {
                            case "0":
                                {
                                    Config.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                    Config.ChildNodes[7].InnerText = "No";

                                    if (p.PMAQUINA.MODECELLLCX == null || p.PMAQUINA.MODECELLLCX == string.Empty)
                                    {

                                        Config.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                        Config.ChildNodes[8].InnerText = "PNP";
                                    }
                                    else
                                    {

                                        Config.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                        Config.ChildNodes[8].InnerText = p.PMAQUINA.MODECELLLCX.ToString();
                                    }
                                    break;
                                }

                            case "1":
                                {
                                    Config.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                    Config.ChildNodes[7].InnerText = "Yes";
                                    Config.AppendChild(doc.CreateElement("TIEMPO_ESPERA_CONTINUO"));
                                    Config.ChildNodes[8].InnerText = p.PMAQUINA.TIME_PERIOD.ToString();
                                    break;
                                }

                            case "2":
                                {
                                    Config.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                    Config.ChildNodes[7].InnerText = "Dist";
                                    Config.AppendChild(doc.CreateElement("TIEMPO_ESPERA_CONTINUO"));
                                    Config.ChildNodes[8].InnerText = p.PMAQUINA.DISTANCE.ToString();
                                    break;
                                }

                            default:
                                {
                                    Config.AppendChild(doc.CreateElement("IMPRESION_CONTINUO"));
                                    Config.ChildNodes[7].InnerText = "No";
                                    if (p.PMAQUINA.MODECELLLCX == null || p.PMAQUINA.MODECELLLCX == string.Empty)
                                    {

                                        Config.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                        Config.ChildNodes[8].InnerText = "PNP";
                                    }
                                    else
                                    {

                                        Config.AppendChild(doc.CreateElement("PHOTOCELL_TYPE"));
                                        Config.ChildNodes[8].InnerText = p.PMAQUINA.MODECELLLCX.ToString();
                                    }

                                    break;
                                }
                        }

                    } // end if config

                    // Same picture handling as the sending path, except that export data is scaled
                    // by 61.12/180 instead of 102.25/180.
                    foreach (XmlNode campoNode in doc.FirstChild.ChildNodes)
                    {
                        Color objColor = Color.Black;
                        bool cambiarColor = false;
                        bool espictograma = false;
                        //********************************************************************************************************************************//
                        //Este IF controla que es si lo ha llamado la impresora, la ventana exportar o para ver el formato en miniatura                                                                         
                        //********************************************************************************************************************************//
                        if (!vieneDeExportacion)
                        {
                            foreach (XmlNode node in campoNode.ChildNodes)
                            {
                                if (node.Name.ToUpper().Equals("COLOR"))
                                {
                                    objColor = colorObjeto(node.InnerXml);
                                    if (objColor != Color.Black)
                                    {
                                        cambiarColor = true;
                                    }
                                }

                                if (node.Name.ToUpper().Equals("ESPICTOGRAMA"))
                                {
                                    if (node.InnerXml.ToString().ToUpper().Equals("YES"))
                                    {
                                        espictograma = true;
                                    }
                                    else
                                    {
                                        espictograma = false;
                                    }
                                }
                            }

                            foreach (XmlNode node in campoNode.ChildNodes)
                            {
                                if (node.Name.ToUpper() == "NOMBRE_GRAFICO")
                                {
                                    System.Xml.XmlNode data = doc.CreateElement("DATOS_GRAFICO");
                                    try
                                    {
                                        if (!espictograma)
                                        {
                                            cambiarColor = false;
                                        }

                                        data.InnerXml = getImage(node.InnerXml, cambiarColor, objColor);
                                    }
                                    catch { data.InnerXml = string.Empty; }
                                    campoNode.AppendChild(data);
                                }
                            }
                        }
                        else
                        {
                            //********************************************************************************************************************************//
                            //En caso de que venga de la ventana de exportar metemos el codigo que nos mandan directamente                                                               
                            //********************************************************************************************************************************//
                            if (vieneDeExportacion && campoNode.Name.Equals("NUMERO_CAMPO"))
                            {
                                // Colour and pictogram flags are read in the same pass as
                                // DATOS_GRAFICO, so they only affect data that appears after them
                                // in the field.
                                foreach (XmlNode node in campoNode.ChildNodes)
                                {
                                    if (node.Name.ToUpper().Equals("COLOR"))
                                    {
                                        objColor = colorObjeto(node.InnerXml);
                                        if (objColor != Color.Black)
                                        {
                                            cambiarColor = true;
                                        }
                                    }

                                    if (node.Name.ToUpper().Equals("ESPICTOGRAMA"))
                                    {
                                        if (node.InnerXml.ToString().ToUpper().Equals("YES"))
                                        {
                                            espictograma = true;
                                        }
                                        else
                                        {
                                            espictograma = false;
                                        }
                                    }

                                    if (node.Name.ToUpper() == "DATOS_GRAFICO")
                                    {
                                        System.Xml.XmlNode data = doc.CreateElement("DATOS_GRAFICO");
                                        try
                                        {
                                            if (!espictograma)
                                            {
                                                cambiarColor = false;
                                            }
                                            Bitmap imageDataChild = ctrl.Base64ABitmap(node.InnerXml);

                                            // Worked example: a 360-pixel side gives 360*61.12/180
                                            // = 122.24, rounded to 122; a 180-pixel side gives
                                            // 61.12, rounded to 61.
                                            int w2 = Convert.ToInt32(imageDataChild.Width * 61.12 / 180d);
                                            int h2 = Convert.ToInt32(imageDataChild.Height * 61.12 / 180d);
                                            Bitmap re = new Bitmap(imageDataChild, w2, h2);
                                            string imagenBedata = ctrl.ImagenABase64(re);
                                            re.Dispose();
                                            imageDataChild.Dispose();

                                            data.InnerText = imagenBedata;
                                            data.InnerXml = imagenBedata;

                                            //hemos borrado el node y ahora le crearemnos el data para aadirselo
                                            campoNode.ReplaceChild(data, node);
                                        }
                                        catch { node.InnerXml = string.Empty; }
                                    }
                                }
                            }
                        }
                    }
                }

                // The attribute holds the file name inside C:/BRIRITOR/FORMAT/, with its .ubf
                // extension.
                System.Xml.XmlAttribute at = doc.CreateAttribute("Name");
                at.Value = Path.GetFileName(ficheroUBF);
                doc.FirstChild.Attributes.Append(at);

                // Line breaks are not stripped here, unlike the text sent over TCP.
                resul = doc.InnerXml;
            }
            catch (System.Exception)
            {
                // Any exception, including one from GetConfig or from image handling outside its
                // own catch, becomes "ERROR".
                resul = "ERROR";
            }

            return resul;
        }

        #region ConvertirMRXV2_a_FicheroUBF
        /// <summary>
        /// Accepts either XML text beginning with "&lt;FORMAT" or a file path. It saves each
        /// embedded picture under C:/BRIRITOR/IMAGES/, points the field at that file, empties
        /// CONFIGURATION, saves the layout in C:/BRIRITOR/FORMAT/, regenerates its .ubc, and returns
        /// the saved path. When the first node is not FORMAT, for example an XML declaration, no
        /// field or CONFIGURATION is rewritten.
        /// </summary>
        public string ConvertirMRXV2_a_FicheroUBF(string ficheroUBFMRXV2, string name = "")
        {
            // i is the numeric suffix, used only when the existing file cannot be deleted.
            int i = 0;
            bool error = false;

            // fLength starts at 200 and takes the text of the last LENGTH element found as a
            // grandchild of FORMAT, including one inside CONFIGURATION. That text is later passed
            // to SaveUbc_ver.
            string fLength = "200";
            ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.XmlResolver = null;
            // The check is exact and case-sensitive, so XML text starting with a declaration or
            // whitespace is treated as a path and passed to Load.
            if (ficheroUBFMRXV2.StartsWith("<FORMAT"))// es un string de xml
            {
                doc.LoadXml(ficheroUBFMRXV2);
            }
            else
            {
                doc.Load(ficheroUBFMRXV2);
            }
            string name_image = string.Empty;

            // Pictures are handled only when the first node is FORMAT. Declarations are not
            // stripped here, so input starting with one skips both passes.
            if (doc.FirstChild.Name.ToUpper() == "FORMAT")
            {
                foreach (System.Xml.XmlNode nd in doc.FirstChild.ChildNodes)
                {
                    System.Xml.XmlNode name_node = null;
                    System.Xml.XmlNode texto_fijo_node = null;
                    // NOMBRE_GRAFICO and TEXTO_FIJO are remembered as the loop goes, so they are
                    // pointed at the saved file only if they come before DATOS_GRAFICO among the
                    // field's children.
                    foreach (System.Xml.XmlNode node in nd.ChildNodes)
                    {
                        if (node.Name.ToUpper() == "LENGTH")
                        {
                            fLength = node.InnerText;
                        }
                        if (node.Name.ToUpper() == "NOMBRE_GRAFICO")
                        {
                            name_node = node;
                        }
                        if (node.Name.ToUpper() == "TEXTO_FIJO")
                        {
                            texto_fijo_node = node;
                        }

                        if (node.Name.ToUpper() == "DATOS_GRAFICO")
                        {
                            // Any exception in this block is swallowed, so node updates made
                            // before it stay in place and the loop moves on to the next child.
                            try
                            {
                                // setImage writes the picture and returns its file name. The bytes
                                // are then decoded again and saved once more over the same path
                                // through Bitmap.Save.
                                name_image = setImage((node.InnerXml));

                                byte[] imageBytes = Convert.FromBase64String(node.InnerXml.Replace("[DATA]", ""));

                                // DATOS_GRAFICO now holds the path instead of base64, so the saved
                                // layout refers to the picture on disk.
                                node.InnerText = "C:/BRIRITOR/IMAGES/" + name_image;
                                if (texto_fijo_node != null)
                                {
                                    texto_fijo_node.InnerText = "C:/BRIRITOR/IMAGES/" + name_image;
                                }
                                if (name_node != null)
                                {
                                    name_node.InnerText = "C:/BRIRITOR/IMAGES/" + name_image;
                                }
                                // The stream and bitmap are disposed once Save has written to the
                                // path just placed in node.InnerText.
                                using (var ms = new System.IO.MemoryStream(imageBytes))
                                {
                                    using (Bitmap image = new Bitmap(ms))
                                    {
                                        image.Save(node.InnerText);
                                    }
                                }

                            }
                            catch { }
                        }
                    }
                }
            }
            if (doc.FirstChild.Name.ToUpper() == "FORMAT")
            {
                foreach (System.Xml.XmlNode nd in doc.FirstChild.ChildNodes)
                {
                    if (nd.Name.ToUpper() == "CONFIGURATION")//este IF encuentra el nodo CONFIGURATION y lo borra
                    {
                        // RemoveAll empties CONFIGURATION, including its attributes, but leaves
                        // the element in place.
                        nd.RemoveAll();
                    }
                }
            }

            string nameFich = "";
            string nameAndPath = "";

            //cambiar el nombre fichero
            if (!string.IsNullOrEmpty(name))
            {
                // With a name given, only its file part is used for the target. Otherwise the
                // input's file name is used, so "D:/x/etiq.ubf" is saved as
                // "C:/BRIRITOR/FORMAT/etiq.ubf".
                nameFich = "C:/BRIRITOR/FORMAT/" + Path.GetFileName(name);
                nameAndPath = name;
            }
            else
            {
                nameFich = "C:/BRIRITOR/FORMAT/" + Path.GetFileName(ficheroUBFMRXV2);
                nameAndPath = ficheroUBFMRXV2;
            }


            // An existing file of that name is deleted first. If deletion fails, the error is
            // logged and a free numbered name is searched for instead.
            if (File.Exists(nameFich))
            {

                try
                {
                    File.Delete("C:/BRIRITOR/FORMAT/" + Path.GetFileName(nameAndPath));
                }
                catch (Exception ex)
                {
                    Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    error = true;
                    bool encontrado = false;
                    while (!encontrado)
                    {
                        // Finds the first suffix with no file: if etiq0.ubf exists but etiq1.ubf
                        // does not, i ends at 1. The numbered name always ends in .ubf, whatever
                        // the input's extension.
                        if (File.Exists("C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(nameAndPath) + i.ToString() + ".ubf"))
                        {
                            i++;
                        }
                        else
                        {
                            encontrado = true;
                        }
                    }
                }
            }
            if (error)
            {
                // Saves under the numbered name and removes any stale .ubc beside it. It then
                // obtains an ILecturaEscrituraAplinkUBF from FachadaAplink for the version
                // reported by ctrl.ComprobarVersionDeUnFormato, and that object writes the .ubc
                // with fLength as a double.
                doc.Save("C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(nameAndPath) + i.ToString() + ".ubf");
                string fich = "C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(nameAndPath) + i.ToString() + ".ubc";
                if (File.Exists(fich))
                {
                    File.Delete(fich);
                }
                ILecturaEscrituraAplinkUBF c = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato("C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(nameAndPath) + i.ToString() + ".ubf", ctrl.machine));
                c.ctrl = ctrl;
                c.SaveUbc_ver("C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(nameAndPath) + i.ToString() + ".ubf", ctrl.machine, Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(fLength.ToString())));
                return "C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(nameAndPath) + i.ToString() + ".ubf";
            }
            else
            {

                // Usual path: saved under the original file name, followed by the same .ubc steps.
                doc.Save("C:/BRIRITOR/FORMAT/" + Path.GetFileName(nameAndPath));
                string fich = "C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(nameAndPath) + ".ubc";
                if (File.Exists(fich))
                {
                    File.Delete(fich);
                }
                ILecturaEscrituraAplinkUBF c = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato("C:/BRIRITOR/FORMAT/" + Path.GetFileName(nameAndPath), ctrl.machine));
                c.ctrl = ctrl;
                c.SaveUbc_ver("C:/BRIRITOR/FORMAT/" + Path.GetFileName(nameAndPath), ctrl.machine, Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(fLength.ToString())));
                return "C:/BRIRITOR/FORMAT/" + Path.GetFileName(nameAndPath);
            }
        }


        #endregion
        #region Getters y Setters

        //---------------------------------------------------CONFIGURACION---------------------------------------------------

        /// <summary>
        /// antes de mandar el xml a la impresora mira la configuracion que hay dentro del propio formato
        /// </summary>
        /// <param name="formatFile"></param>
        /// <param name="fLength">(ref) pondra o cambiara la x que hay en el formato</param>
        /// <param name="fHeight">(ref) pondra o cambiara la y que hay en el formato</param>
        private void GetConfig(string formatFile, ref int fLength, ref float fHeight)
        {
            // Looks for <name>.ubc in a CONFIGURATION folder beside the format's folder, e.g.
            // "C:/BRIRITOR/FORMAT/etiq.ubf" gives "C:/BRIRITOR/CONFIGURATION/etiq.ubc". When that
            // file does not exist, both ref values are left unchanged.
            string ruta = Path.GetDirectoryName(formatFile);
            // GetDirectoryName returns an empty string for a bare file name. The file name itself
            // is then used, and GetParent resolves it against the current directory, so "etiq.ubf"
            // is looked up in CONFIGURATION under the working directory.
            if (ruta == string.Empty)
            {
                ruta = formatFile;
            }

            string filename = System.IO.Path.GetFileNameWithoutExtension(formatFile) + ".ubc";

            // The parent of the format's folder is taken, so the CONFIGURATION folder is a sibling
            // of that folder.
            ruta = Path.Combine(Directory.GetParent(ruta).FullName, "CONFIGURATION");
            ruta = Path.Combine(ruta, filename);
            // Nothing is read or changed when the .ubc is absent.
            if (System.IO.File.Exists(ruta))
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                // Load errors from a malformed .ubc are not caught here and reach the caller.
                doc.Load(ruta);

                System.Xml.XmlNode node = doc.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD");
                // int.Parse accepts only whole numbers, so a LONGITUD such as 180.5 throws and the
                // exception reaches the caller.
                if (node != null)
                    fLength = int.Parse(node.InnerText);

                node = doc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL");
                // A missing ALTURATOTAL resets fHeight to 71.8, even when the caller passed
                // another value.
                if (node != null)
                    fHeight = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerText));                
                else
                    fHeight = 71.8f;

            }
        }
        //---------------------------------------------------CONFIGURACION---------------------------------------------------

        #region GetImage
        /// <summary>
        /// obtiene la imagen con todos los cambios que hay que hacer en el formato
        /// Colocandola nueva en la ventana
        /// </summary>
        /// <param name="path"></param>
        /// <returns>saca la imagen del path y manipula la informacion necesaria para llegar a la impresora cambiando los colores si tiene que cambiar los colores</returns>
        private string getImage(string path, bool cambiarDeColor, System.Drawing.Color color)
        {
            // Loads the image at path and converts its detected colour to black if it is not
            // already black. It then dithers with Floyd–Steinberg and returns the base64 of a
            // temporary .bmp written to C:/BRIRITOR/IMAGES/ and then deleted.
            string xmlGraphicData = string.Empty;
            if (cambiarDeColor)
            {
                // The temporary name comes from the current time down to milliseconds; in this
                // format string mm means minutes and hh the 12-hour clock.
                string name = DateTime.Now.ToString("ddmmyyhhmmssfff");
                // new Bitmap(path) throws if the file is missing or is not an image, and the
                // exception reaches the caller, whose catch leaves DATOS_GRAFICO empty.
                Bitmap data = new Bitmap(path);
                Color detectedBitmapColor = BitmapConverter.QueColorEs(data);

                if (detectedBitmapColor != Color.Black)
                {
                    Bitmap original = data;
                    data = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, data, 1, detectedBitmapColor, Color.Black, true);
                    // The recoloured bitmap replaces data, so the original is disposed here and
                    // the later Dispose acts on the new one.
                    original.Dispose();
                }

                //****** nueva version optima de la creacin de guardado de la imagen
                var ms = BitmapConverter.ConvertBitmap(data, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                string route = "C:/BRIRITOR/IMAGES/" + name + ".bmp";
                ms.Save(route);
                // The dithered result is saved to disk and read back as bytes, so the base64
                // encodes the saved file rather than raw pixels.
                xmlGraphicData = System.Convert.ToBase64String(File.ReadAllBytes(route));
                //****** fin nueva version

                data.Dispose();
                ms.Dispose();

                try
                {
                    // Deletion failures are ignored, and the temporary .bmp is then left behind.
                    File.Delete(route);
                }
                catch { }
            }
            else
            {
                string name = DateTime.Now.ToString("ddmmyyhhmmssfff");
                string route = "C:/BRIRITOR/IMAGES/" + name + ".bmp";
                // The same load, recolour and dither steps as the branch above.
                Bitmap data = new Bitmap(path);
                Color detectedBitmapColor = BitmapConverter.QueColorEs(data);

                if (detectedBitmapColor != Color.Black)
                {
                    Bitmap original = data;
                    data = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, data, 1, detectedBitmapColor, Color.Black, true);
                    original.Dispose();
                }
                //****** nueva version optima de la creacin de guardado de la imagen
                var ms = BitmapConverter.ConvertBitmap(data, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                // The temporary file is written to C:/BRIRITOR/IMAGES/, which must exist for Save
                // to succeed.
                ms.Save(route);
                xmlGraphicData = System.Convert.ToBase64String(File.ReadAllBytes(route));
                //****** fin nueva version

                data.Dispose();
                ms.Dispose();

                try
                {
                    File.Delete(route);
                }
                catch { }
            }

            return xmlGraphicData;

        }
        #endregion
        #region SetImage


        /// <summary>
        /// Del una imagen pasada como bytes guarda una imagen en disco duro en la maquina y devuelve "AAmmddHHmmssffff.bmp"
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public string setImage(string bytes)
        {
            string s = string.Empty;
            try
            {
                // Strips the [DATA] marker before decoding.
                bytes = bytes.Replace("[DATA]", "");

                Byte[] byteArrayIn = Convert.FromBase64String(bytes);

                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(byteArrayIn, 0, byteArrayIn.Length))
                {
                    ms.Write(byteArrayIn, 0, byteArrayIn.Length);
                    using (System.Drawing.Image image = System.Drawing.Image.FromStream(ms, true, true))
                    {
                        // If a file with the timestamp name exists, the time is moved forward 1000
                        // ticks (0.1 ms, one step of the ffff digits) until a free name is found.
                        DateTime hora = DateTime.Now;
                        while (File.Exists("C:/BRIRITOR/IMAGES/" + hora.ToString("yyMMddHHmmssffff") + ".bmp")) hora = hora.AddTicks(1000);
                        s = hora.ToString("yyMMddHHmmssffff") + ".bmp";
                        image.Save("C:/BRIRITOR/IMAGES/" + s);
                    }
                }


            }
            catch
            {
                // On any failure the input with [DATA] removed is returned instead of a file name.
                s = bytes;
            }

            return s;

        }
        #endregion

        #endregion
    } // EOC
}

/*
 * Turns a stored label format (an XML document whose root element is FORMAT) into the form a
 * network printer accepts, and turns such a document back into files on disk. The send path loads
 * the format and drops whatever precedes the FORMAT element. It then appends a CONFIGURATION
 * element built from the printer's machine settings, from sizes read by GetConfig and, when
 * sending, from a modal printer model. It embeds each referenced graphic as base64 from getImage,
 * tags the root with the file name, posts the result over TCP and judges the reply with
 * Cast_Get_Impr. ConvertirFichero runs the same preparation and returns the XML text instead,
 * while ConvertirMRXV2_a_FicheroUBF writes embedded images out through setImage, empties
 * CONFIGURATION, saves the format and rebuilds its .ubc companion. All methods share the ctrl and
 * printer held by the one cached object that Instance hands out.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain.Base_Objects;
using BRIRITOR.Editor.Control;
using System.Xml;
using System.Timers;
using BRIRITOR.Aplink.API;


namespace BRIRITOR.Editor.Persistance
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// Miembros para la clase EscrituraConvertirUbYEnviarMRX (singleton)
    /// </summary>
    public class EscrituraConvertirUbYEnviarMRXCE : IEscrituraConvertirUbYEnviarMRXCE
    {
        /// <summary>
        /// Supplies the decimal-separator conversion applied to numeric text before parsing, the
        /// base64 and bitmap helpers, the send encoding, and the machine used when rebuilding .ubc
        /// files.
        /// </summary>
        private ctrlPrincipal ctrl;
        /// <summary>
        /// Printer whose IP and port receive the data and whose PMAQUINA settings fill
        /// CONFIGURATION; its PRINTER_IP is also what Instance compares to decide whether the
        /// cached object can be reused.
        /// </summary>
        private Printer p;

        /// <summary>
        /// Process-wide cache holding a single object; Instance replaces it whenever a different
        /// printer IP is requested, so only the most recently chosen printer is cached.
        /// </summary>
        private static EscrituraConvertirUbYEnviarMRXCE _instance = null;

        /// <summary>
        /// Returns the cached object unless none exists or its printer IP differs from p's. On a
        /// match the ctrl and p passed in are ignored: after Instance(c1, A) and then Instance(c2,
        /// B), with A and B sharing an IP, the second call returns the object still holding c1 and
        /// A. A different IP builds a new object, but callers that kept the previous one go on
        /// using its printer.
        /// </summary>
        public static EscrituraConvertirUbYEnviarMRXCE Instance(ctrlPrincipal ctrl, Printer p)
        {
            if (_instance == null || (_instance != null && _instance.p.PRINTER_IP != p.PRINTER_IP))
            {
                _instance = new EscrituraConvertirUbYEnviarMRXCE(ctrl, p);
                return _instance;
            }
            else return _instance;
        }

        //Constructor
        private EscrituraConvertirUbYEnviarMRXCE(ctrlPrincipal ctrl, Printer p)
        {
            // The constructor is private, so every object comes from Instance and keeps the ctrl
            // and printer given at that moment.
            this.ctrl = ctrl;
            this.p = p;
        }

        /// <summary>
        /// Prepares the file at ficheroUBF, sends it to the printer and returns whether the printer
        /// reported success. Any failure while loading or preparing the XML yields false without
        /// logging, while network and reply failures are logged first. A modalprinter of 0 or above
        /// on a modal printer picks the height by model, and vieneDeExportacion switches graphic
        /// handling from embedding files to rescaling data that is already embedded.
        /// </summary>
        public bool ConvertirYENviarFichero(string ficheroUBF, object configuracion, out bool enviado, bool pro, int modalprinter = -1, bool vieneDeExportacion=false)
        {
            bool enviarImagenInvertidaYBarra;
            // The extra settings are on for anything whose text is not "off" or "false" in any
            // case: a boxed true gives "True" and turns them on, a boxed false gives "False" and
            // turns them off, and null turns them off.
            if (configuracion == null) enviarImagenInvertidaYBarra = false;
            else if (configuracion.ToString().ToLower().Equals("off") || configuracion.ToString().ToLower().Equals("false")) enviarImagenInvertidaYBarra = false;
            else enviarImagenInvertidaYBarra = true;

            bool exito = false;

            try
            {
                //nos abrimos el ubf
                XmlDocument XD = new XmlDocument();
                // With no resolver, external DTDs or entities named in the file are not fetched
                // while loading.
                XD.XmlResolver = null;
                XD.Load(ficheroUBF);

                // Removes leading nodes such as the XML declaration, comments or whitespace until
                // the first child is an element named FORMAT in any case. In a file with no FORMAT
                // element, FirstChild ends up null, the Name access throws and the method returns
                // false.
                while (XD.FirstChild.Name.ToUpper() != "FORMAT" || XD.FirstChild.GetType() != typeof(XmlElement))
                {
                    XD.RemoveChild(XD.FirstChild);//nos quitamos el primero que es el prolog de xml.
                }

                if (XD.FirstChild.Name.ToUpper() == "FORMAT")
                {
                    int iditem = 180;
                    // The machine width goes through the separator conversion and must parse as a
                    // 16-bit integer: "180" gives 180, while a fractional or out-of-range value
                    // throws and makes the whole call return false.
                    iditem = Convert.ToInt16(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.WIDTH));
                    string height = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.HEIGHT);
                    // Starts from the machine height; GetConfig below may replace both numbers
                    // with values from the format's .ubc file. iditem is later written as LENGTH
                    // and length as HEIGHT.
                    float length = Convert.ToSingle(height);

                    GetConfig(ficheroUBF, ref iditem, ref length);

                    //añadimos la configuracion de impresion
                    if (modalprinter > -1 && p.IsModalPrinter)
                    {
                        // Uses the first modal printer whose id equals modalprinter: model MRX140
                        // gives 143.6, LCX17 gives 17 and any other model 71.8. When no id
                        // matches, height still holds the machine height string read above, and
                        // the assignment after the loop replaces any height GetConfig produced
                        // with it.
                        for (int i = 0; i < p.modalsPrinters.Count; i++)
                        {
                            if (p.modalsPrinters[i].id == modalprinter)
                            {
                                string modelo = p.modalsPrinters[i].modelo;
                                if (modelo.Equals("MRX140"))
                                {
                                    // The literal passes through the same separator conversion as
                                    // the machine values before Convert.ToSingle after the loop
                                    // parses it.
                                    height = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6");
                                    break;
                                }
                                else if (modelo.Equals("LCX17"))
                                {
                                    height = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("17");
                                    break;
                                }
                                else
                                {
                                    height = ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");
                                    break;
                                }
                            }
                        }
                        length = Convert.ToSingle(height);
                    }

                    // Children are addressed by a fixed index right after each append, so the
                    // append order is a rule: LENGTH 0, HEIGHT 1, SPEED 2, DIRECTION 3, DELAY 4,
                    // IMAGEN_INVERTIDA 5, ENCODER 6, IMPRESION_CONTINUO 7, and PHOTOCELL_TYPE or
                    // TIEMPO_ESPERA_CONTINUO 8. Moving or skipping an append would write text into
                    // the wrong element or throw on a missing index.
                    XmlNode configuracioNewInformation = XD.CreateElement("CONFIGURATION");

                    configuracioNewInformation.AppendChild(XD.CreateElement("LENGTH"));
                    configuracioNewInformation.ChildNodes[0].InnerText = iditem.ToString();

                    configuracioNewInformation.AppendChild(XD.CreateElement("HEIGHT"));
                    // float.ToString uses the current culture, so 71.8 is written as "71,8" where
                    // the comma is the decimal separator.
                    configuracioNewInformation.ChildNodes[1].InnerText = length.ToString();

                    // When the configuracion argument turned the settings off, only LENGTH and
                    // HEIGHT are sent.
                    if (enviarImagenInvertidaYBarra)
                    {
                        configuracioNewInformation.AppendChild(XD.CreateElement("SPEED"));
                        configuracioNewInformation.ChildNodes[2].InnerText = p.PMAQUINA.PRINT_SPEED.ToString();

                        configuracioNewInformation.AppendChild(XD.CreateElement("DIRECTION"));
                        // ToString is called on PRINT_DIRECTION directly, so a null direction
                        // throws here and the call returns false; ConvertirFichero replaces null
                        // with an empty string first.
                        configuracioNewInformation.ChildNodes[3].InnerText = p.PMAQUINA.PRINT_DIRECTION.ToString();

                        configuracioNewInformation.AppendChild(XD.CreateElement("DELAY"));
                        configuracioNewInformation.ChildNodes[4].InnerText = p.PMAQUINA.CELL_DELAY.ToString();

                        if (p.PMAQUINA.ROTATE_180)
                        {
                            configuracioNewInformation.AppendChild(XD.CreateElement("IMAGEN_INVERTIDA"));
                            configuracioNewInformation.ChildNodes[5].InnerText = "Yes";
                        }
                        else
                        {
                            configuracioNewInformation.AppendChild(XD.CreateElement("IMAGEN_INVERTIDA"));
                            configuracioNewInformation.ChildNodes[5].InnerText = "No";
                        }

                        if (p.PMAQUINA.ENCODER)
                        {
                            configuracioNewInformation.AppendChild(XD.CreateElement("ENCODER"));
                            configuracioNewInformation.ChildNodes[6].InnerText = "Yes";
                        }
                        else
                        {
                            configuracioNewInformation.AppendChild(XD.CreateElement("ENCODER"));
                            configuracioNewInformation.ChildNodes[6].InnerText = "No";
                        }

                        // A MODE of "0", any unlisted value, or null (which the switch sends to
                        // default) means non-continuous printing, with a photocell type that falls
                        // back to PNP when MODECELLLCX is null or empty. "1" means continuous
                        // printing with TIME_PERIOD as the wait, and "2" writes "Dist" with
                        // DISTANCE in the same wait element.
                        switch (p.PMAQUINA.MODE)
                        {
                            case "0":
                                configuracioNewInformation.AppendChild(XD.CreateElement("IMPRESION_CONTINUO"));
                                configuracioNewInformation.ChildNodes[7].InnerText = "No";
                                if (p.PMAQUINA.MODECELLLCX == null || p.PMAQUINA.MODECELLLCX == string.Empty)
                                {
                                    configuracioNewInformation.AppendChild(XD.CreateElement("PHOTOCELL_TYPE"));
                                    configuracioNewInformation.ChildNodes[8].InnerText = "PNP";
                                }
                                else
                                {
                                    configuracioNewInformation.AppendChild(XD.CreateElement("PHOTOCELL_TYPE"));
                                    configuracioNewInformation.ChildNodes[8].InnerText = p.PMAQUINA.MODECELLLCX.ToString();
                                }
                                break;
                            case "1":
                                configuracioNewInformation.AppendChild(XD.CreateElement("IMPRESION_CONTINUO"));
                                configuracioNewInformation.ChildNodes[7].InnerText = "Yes";

                                configuracioNewInformation.AppendChild(XD.CreateElement("TIEMPO_ESPERA_CONTINUO"));
                                configuracioNewInformation.ChildNodes[8].InnerText = p.PMAQUINA.TIME_PERIOD.ToString();
                                break;
                            case "2":
                                configuracioNewInformation.AppendChild(XD.CreateElement("IMPRESION_CONTINUO"));
                                configuracioNewInformation.ChildNodes[7].InnerText = "Dist";

                                configuracioNewInformation.AppendChild(XD.CreateElement("TIEMPO_ESPERA_CONTINUO"));
                                configuracioNewInformation.ChildNodes[8].InnerText = p.PMAQUINA.DISTANCE.ToString();
                                break;
                            default:
                                configuracioNewInformation.AppendChild(XD.CreateElement("IMPRESION_CONTINUO"));
                                configuracioNewInformation.ChildNodes[7].InnerText = "No";
                                if (p.PMAQUINA.MODECELLLCX == null || p.PMAQUINA.MODECELLLCX == string.Empty)
                                {
                                    configuracioNewInformation.AppendChild(XD.CreateElement("PHOTOCELL_TYPE"));
                                    configuracioNewInformation.ChildNodes[8].InnerText = "PNP";
                                }
                                else
                                {
                                    configuracioNewInformation.AppendChild(XD.CreateElement("PHOTOCELL_TYPE"));
                                    configuracioNewInformation.ChildNodes[8].InnerText = p.PMAQUINA.MODECELLLCX.ToString();
                                }
                                break;
                        }
                    }

                    // CONFIGURATION joins FORMAT before the loop below, which therefore visits it
                    // too; none of its children has a name the loop acts on, so it passes through
                    // unchanged.
                    XD.FirstChild.AppendChild(configuracioNewInformation);

                    //Por cada objeto que haya de texto
                    foreach (XmlNode objeto in XD.FirstChild.ChildNodes)
                    {
                        // Colour and pictogram state start over for every child of FORMAT, so a
                        // setting on one object never carries into the next.
                        Color color = Color.Black;
                        bool cambiarDeColor = false;
                        bool espictograma = false;
                        // Normal formats get graphic files read from disk and embedded; exported
                        // formats already carry the data, and only their NUMERO_CAMPO objects have
                        // it rescaled.
                        if (!vieneDeExportacion)
                        {
                            // This pass ends before graphics are handled, so COLOR and
                            // ESPICTOGRAMA apply wherever they sit among the object's children.
                            // With several COLOR nodes the last one sets the colour, while the
                            // flag stays set once any of them was green, red or blue.
                            foreach (XmlNode nodoo in objeto.ChildNodes)
                            {
                                if (nodoo.Name.ToUpper().Equals("COLOR"))
                                {
                                    color = colorObjeto(nodoo.InnerXml);

                                    if (color != Color.Black) cambiarDeColor = true;
                                }

                                if (nodoo.Name.ToUpper().Equals("ESPICTOGRAMA"))
                                {
                                    // Only the text YES in any case marks a pictogram; any other
                                    // text, including empty, clears the mark, and a later
                                    // ESPICTOGRAMA overrides an earlier one.
                                    if (nodoo.InnerXml.ToString().ToUpper().Equals("YES")) espictograma = true;
                                    else espictograma = false;
                                }
                            }

                            //Si el objeto es un grafico
                            foreach (XmlNode nodo in objeto.ChildNodes)
                            {
                                // The NOMBRE_GRAFICO text is used as the path of the image file
                                // that getImage loads.
                                if (nodo.Name.ToUpper() == "NOMBRE_GRAFICO")
                                {
                                    //creamos un nuevo nodo con los datos del objeto imagen
                                    XmlNode datosGrafico = XD.CreateElement("DATOS_GRAFICO");
                                    try
                                    {
                                        // The colour flag survives only for pictograms; a green
                                        // graphic that is not a pictogram reaches getImage with
                                        // the flag cleared.
                                        if (!espictograma) cambiarDeColor = false;
                                        // Base64 output holds only letters, digits, '+', '/' and
                                        // '=', so assigning it as InnerXml yields a plain text
                                        // node.
                                        datosGrafico.InnerXml = getImage(nodo.InnerXml, cambiarDeColor, color);
                                    }
                                    catch
                                    {
                                        // A missing or unreadable image leaves an empty
                                        // DATOS_GRAFICO that is still appended, so the format is
                                        // sent without that picture rather than failing.
                                        datosGrafico.InnerXml = string.Empty;
                                    }

                                    // The new node is not named NOMBRE_GRAFICO, so this loop does
                                    // not act on it.
                                    objeto.AppendChild(datosGrafico);
                                }
                            }
                        }

                        if (vieneDeExportacion)
                        {
                            // The name test here is exact and case-sensitive, unlike the
                            // upper-cased child-name checks elsewhere; objects named any other way
                            // are sent as they are.
                            if (objeto.Name.Equals("NUMERO_CAMPO"))
                            {
                                foreach (XmlNode nodoo in objeto.ChildNodes)
                                {
                                    if (nodoo.Name.ToUpper().Equals("COLOR"))
                                    {
                                        color = colorObjeto(nodoo.InnerXml);

                                        if (color != Color.Black) cambiarDeColor = true;
                                    }

                                    if (nodoo.Name.ToUpper().Equals("ESPICTOGRAMA"))
                                    {
                                        if (nodoo.InnerXml.ToString().ToUpper().Equals("YES")) espictograma = true;
                                        else espictograma = false;
                                    }
                                    //Si el objeto es un grafico
                                    if (nodoo.Name.ToUpper() == "DATOS_GRAFICO")
                                    {
                                        //creamos un nuevo nodo con los datos del objeto imagen
                                        XmlNode datosGrafico = XD.CreateElement("DATOS_GRAFICO");
                                        try
                                        {
                                            if (!espictograma) cambiarDeColor = false;
                                            Bitmap bt1 = ctrl.Base64ABitmap(nodoo.InnerXml);
                                            // Both sides scale by 102.25/180, and Convert.ToInt32
                                            // rounds halves to even: a 360-pixel side gives 204.5
                                            // and becomes 204, and a 180-pixel side gives 102.25
                                            // and becomes 102. ConvertirFichero uses 61.12/180
                                            // instead.
                                            int width = Convert.ToInt32((bt1.Width * 102.25) / 180d);
                                            int altoImagen = Convert.ToInt32((bt1.Height * 102.25) / 180d);

                                            // Bitmap(image, width, height) draws the source at the
                                            // new size; the copy is encoded through ctrl, and both
                                            // bitmaps are then disposed.
                                            Bitmap bt = new Bitmap(bt1, width, altoImagen);
                                            string datasitos = ctrl.ImagenABase64(bt);
                                            bt.Dispose();
                                            bt1.Dispose();

                                            //decimos que el innerText
                                            datosGrafico.InnerText = datasitos;
                                            datosGrafico.InnerXml = datasitos;
                                            // The new node takes the old one's place, so the
                                            // object keeps its child order.
                                            objeto.ReplaceChild(datosGrafico, nodoo);
                                        }
                                        catch
                                        {
                                            // If decoding or scaling fails, the original
                                            // DATOS_GRAFICO is emptied in place and the object is
                                            // sent with no image data.
                                            nodoo.InnerXml = string.Empty;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
                // The FORMAT root gets a Name attribute holding the file name without its folder,
                // for example label.ubf for C:/BRIRITOR/FORMAT/label.ubf.
                XmlAttribute nameEtiqueta = XD.CreateAttribute("Name");

                //Y le asociamos un valor
                nameEtiqueta.Value = Path.GetFileName(ficheroUBF);

                //asociamos el atributo al nodo
                XD.FirstChild.Attributes.Append(nameEtiqueta);

                //conexion a la impresora para enviarle el xml
                TcpClient tcpClient;
                // Network work has its own try, so connection, send and reply errors are logged
                // before the method returns false, while errors in the preparation above reach the
                // outer catch unlogged.
                tcpClient = new TcpClient();
                try
                {
                    // Sends give up after 20000 ms; the Connect call is not bounded by this value.
                    tcpClient.SendTimeout = 20000;
                    tcpClient.Connect(p.PRINTER_IP.ToString(), p.PRINTER_PORT);
                    // Environment.NewLine sequences are removed and the document is wrapped in a
                    // PROTOCOL element, then encoded with the encoding from ctrl.configuracion.
                    string message = XD.InnerXml.Replace(Environment.NewLine, "");
                    string msg = string.Format("<PROTOCOL>{0}</PROTOCOL>", message);
                    byte[] mensaje = ctrl.configuracion.getEncoding().GetBytes(msg);

                    tcpClient.Client.Send(mensaje, mensaje.Length, SocketFlags.None);

                    //esperamosa la respuesta
                    int c = 0;
                    // The loop sleeps 200 ms while no reply bytes are available, and c is tested
                    // before it is incremented: c runs from 0 to 99 for 100 sleeps, about 20 s,
                    // and the loop stops at 100 * 200 = 20000. It also stops as soon as any byte
                    // is available.
                    int condicionSaltar = 20000;

                    while (tcpClient.Client.Available == 0 && (c++ * 200) < condicionSaltar) System.Threading.Thread.Sleep(200);

                    // One Receive into 32768 bytes reads the reply, and nothing beyond that is
                    // read. If nothing arrives within the 5 s receive timeout, Receive throws and
                    // the call returns false after logging.
                    Byte[] bResponse = new Byte[32768];

                    tcpClient.Client.ReceiveTimeout = 5000;

                    tcpClient.Client.Receive(bResponse, 32768, SocketFlags.None);
                    // The reply is decoded as UTF-16 whatever encoding was used to send; the
                    // buffer starts zeroed, so unused byte pairs decode to '\0' and are trimmed
                    // off the end.
                    string ret = System.Text.Encoding.Unicode.GetString(bResponse).Trim('\0');

                    // Cast_Get_Impr turns the reply text into the success flag.
                    exito = Cast_Get_Impr(ret);
                }
                catch (Exception exp)
                {
                    // Logs the declaring type and method name with the full exception text to the
                    // DesignerLog logger.
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + exp.ToString());
                    exito = false;
                }
                finally
                {
                    // Shutdown sits in its own try so that Close runs even when Shutdown throws,
                    // as it does on a socket that never connected; that exception then leaves this
                    // finally and reaches the outer catch, which still yields false.
                    if (tcpClient != null && tcpClient.Client != null)
                    {
                        try
                        {
                            tcpClient.Client.Shutdown(SocketShutdown.Both);
                        }
                        finally
                        {
                            tcpClient.Close();
                        }
                        tcpClient = null;
                    }
                }
            }
            catch (Exception)
            {
                // Preparation failures, such as a missing file, bad XML, no FORMAT element or an
                // unparsable width, end here with false and no log entry.
                exito = false;
            }
            // enviado and the return value are always the same.
            enviado = exito;
            return exito;
        }

        /// <summary>
        /// Maps the exact uppercase hex texts 00FF00, FF0000 and 0000FF to green, red and blue. Any
        /// other text, including lowercase forms such as 00ff00, gives black, which the callers
        /// treat as no colour.
        /// </summary>
        private Color colorObjeto(string texto)
        {
            Color ret = Color.Black;

            switch (texto)
            {
                case "00FF00":
                    ret = Color.Green;
                    break;
                case "FF0000":
                    ret = Color.Red;
                    break;
                case "0000FF":
                    ret = Color.Blue;
                    break;
                default:
                    ret = Color.Black;
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Reads the printer reply as XML. If PROTOCOL/ANSWER/STATUS has a Value attribute that
        /// Convert.ToBoolean accepts, that value decides the result. If that node or attribute is
        /// missing, or its text is not a boolean, a Value of ok in any case on PROTOCOL/ANSWER
        /// means success, so an ANSWER with Value OK and no STATUS child gives true. Text that is
        /// not XML, including an empty reply, gives false.
        /// </summary>
        private bool Cast_Get_Impr(string answer)
        {
            bool exito = false;
            //Ahora he de desencapsular el dato obtenido de la printer
            try
            {
                XmlDocument XD = new XmlDocument();
                XD.XmlResolver = null;
                XD.LoadXml(answer);

                // The path is absolute, so the reply's root element must be PROTOCOL.
                string campo = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "STATUS");
                //busco en las Options.
                XmlNode nodo = XD.SelectSingleNode(campo);

                try
                {
                    // Accepts True or false in any case, with surrounding spaces. A missing node
                    // throws a NullReferenceException and "1" throws a FormatException, and both
                    // fall through to the ANSWER check.
                    exito = Convert.ToBoolean(nodo.Attributes["Value"].Value);
                }
                catch
                {
                    try
                    {
                        campo = string.Format("/{0}/{1}", "PROTOCOL", "ANSWER");
                        //busco en las Options.
                        nodo = XD.SelectSingleNode(campo);
                        if (nodo.Attributes["Value"].Value.ToString().ToLower().Equals("ok"))
                        {
                            exito = true;
                        }
                        else
                        {
                            exito = false;
                        }
                    }
                    catch
                    {
                        exito = false;
                    }
                }

                return exito;
            }
            catch (Exception)
            {
                return exito;
            }
        }

        /// <summary>
        /// Returns the prepared FORMAT XML as a string, or "ERROR" if any step throws. The file is
        /// always read from C:/BRIRITOR/FORMAT/, and any directory in ficheroUBF is dropped.
        /// </summary>
        public string ConvertirFichero(string ficheroUBF, bool enviarConfiguracion, string altura = "", bool vieneDeExportacion=false)
        {
            string ret = "ok";
            try
            {
                //nos abrimos el ubf
                XmlDocument XD = new XmlDocument();
                XD.XmlResolver = null;
                // "label" and "label.ubf" both resolve to C:/BRIRITOR/FORMAT/label.ubf. EndsWith is
                // case-sensitive, so "label.UBF" becomes "label.UBF.ubf".
                if (!ficheroUBF.EndsWith(".ubf"))
                {
                    ficheroUBF += ".ubf";
                }

                // The rebuilt path also decides where GetConfig looks, so every format read here
                // takes its sizes from C:/BRIRITOR/CONFIGURATION/name.ubc when that file exists.
                ficheroUBF = Path.Combine("C:/BRIRITOR/FORMAT/", Path.GetFileName(ficheroUBF));

                XD.Load(ficheroUBF);

                // Same stripping of leading nodes as in the send path; a file with no FORMAT
                // element throws here and the method returns "ERROR".
                while (XD.FirstChild.Name.ToUpper() != "FORMAT" || XD.FirstChild.GetType() != typeof(XmlElement))
                {
                    XD.RemoveChild(XD.FirstChild);//nos quitamos el primero que es el prolog de xml.
                }

                if (XD.FirstChild.Name.ToUpper() == "FORMAT")
                {
                    string stringWidth = ctrl.CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.WIDTH);
                    float height = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(p.PMAQUINA.HEIGHT));
                    // Here the width must parse as a 32-bit integer after the separator
                    // conversion; a fractional value throws and gives "ERROR".
                    int width = Convert.ToInt32(stringWidth);

                    GetConfig(ficheroUBF, ref width, ref height);

                    // A LONGITUD of zero or less in the .ubc falls back to the machine width, so
                    // "0" gives back the PMAQUINA width; the height has no such guard.
                    if (width <= 0) width = Convert.ToInt32(stringWidth);

                    //añadimos la configuracion de impresion
                    XmlNode configuracioNewInformation = XD.CreateElement("CONFIGURATION");

                    //LENGTH
                    configuracioNewInformation.AppendChild(XD.CreateElement("LENGTH"));
                    configuracioNewInformation.ChildNodes[0].InnerText = width.ToString();

                    //HEIGHT
                    configuracioNewInformation.AppendChild(XD.CreateElement("HEIGHT"));
                    // A non-empty altura is written as given, without separator conversion or
                    // parsing, so "71.8" stays "71.8" under any culture. A null altura does not
                    // equal the empty string, and its ToString call throws, giving "ERROR".
                    if (altura == string.Empty) configuracioNewInformation.ChildNodes[1].InnerText = height.ToString();
                    else configuracioNewInformation.ChildNodes[1].InnerText = altura.ToString();

                    // CONFIGURATION is attached before its optional children are added; the later
                    // appends still land in the document because it is the same node object.
                    XD.FirstChild.AppendChild(configuracioNewInformation);

                    // There is no modal printer lookup here, so HEIGHT comes only from altura,
                    // GetConfig or the machine, and the extra settings depend on this plain bool.
                    if (enviarConfiguracion)
                    {
                        //SPEED
                        configuracioNewInformation.AppendChild(XD.CreateElement("SPEED"));
                        configuracioNewInformation.ChildNodes[2].InnerText = p.PMAQUINA.PRINT_SPEED.ToString();

                        //DIRECTION
                        configuracioNewInformation.AppendChild(XD.CreateElement("DIRECTION"));
                        // A null direction is replaced with an empty string on the shared printer
                        // settings themselves, so the change persists for later calls, including
                        // sends through ConvertirYENviarFichero.
                        if (p.PMAQUINA.PRINT_DIRECTION == null) p.PMAQUINA.PRINT_DIRECTION = "";
                        configuracioNewInformation.ChildNodes[3].InnerText = p.PMAQUINA.PRINT_DIRECTION.ToString();

                        //DELAY
                        configuracioNewInformation.AppendChild(XD.CreateElement("DELAY"));
                        configuracioNewInformation.ChildNodes[4].InnerText = p.PMAQUINA.CELL_DELAY.ToString();

                        if (p.PMAQUINA.ROTATE_180)
                        {
                            configuracioNewInformation.AppendChild(XD.CreateElement("IMAGEN_INVERTIDA"));
                            configuracioNewInformation.ChildNodes[5].InnerText = "Yes";
                        }
                        else
                        {
                            configuracioNewInformation.AppendChild(XD.CreateElement("IMAGEN_INVERTIDA"));
                            configuracioNewInformation.ChildNodes[5].InnerText = "No";
                        }

                        if (p.PMAQUINA.ENCODER)
                        {
                            configuracioNewInformation.AppendChild(XD.CreateElement("ENCODER"));
                            configuracioNewInformation.ChildNodes[6].InnerText = "Yes";
                        }
                        else
                        {
                            configuracioNewInformation.AppendChild(XD.CreateElement("ENCODER"));
                            configuracioNewInformation.ChildNodes[6].InnerText = "No";
                        }

                        // Same MODE mapping as in the send path: "0", null or an unlisted value
                        // give non-continuous printing with a PNP fallback photocell type, "1"
                        // continuous printing with TIME_PERIOD, and "2" Dist with DISTANCE.
                        string chivato = p.PMAQUINA.MODE;

                        switch (chivato)
                        {
                            case "0":
                                configuracioNewInformation.AppendChild(XD.CreateElement("IMPRESION_CONTINUO"));
                                configuracioNewInformation.ChildNodes[7].InnerText = "No";
                                if (p.PMAQUINA.MODECELLLCX == null || p.PMAQUINA.MODECELLLCX == string.Empty)
                                {
                                    configuracioNewInformation.AppendChild(XD.CreateElement("PHOTOCELL_TYPE"));
                                    configuracioNewInformation.ChildNodes[8].InnerText = "PNP";
                                }
                                else
                                {
                                    configuracioNewInformation.AppendChild(XD.CreateElement("PHOTOCELL_TYPE"));
                                    configuracioNewInformation.ChildNodes[8].InnerText = p.PMAQUINA.MODECELLLCX.ToString();
                                }
                                break;
                            case "1":
                                configuracioNewInformation.AppendChild(XD.CreateElement("IMPRESION_CONTINUO"));
                                configuracioNewInformation.ChildNodes[7].InnerText = "Yes";

                                configuracioNewInformation.AppendChild(XD.CreateElement("TIEMPO_ESPERA_CONTINUO"));
                                configuracioNewInformation.ChildNodes[8].InnerText = p.PMAQUINA.TIME_PERIOD.ToString();
                                break;
                            case "2":
                                configuracioNewInformation.AppendChild(XD.CreateElement("IMPRESION_CONTINUO"));
                                configuracioNewInformation.ChildNodes[7].InnerText = "Dist";

                                configuracioNewInformation.AppendChild(XD.CreateElement("TIEMPO_ESPERA_CONTINUO"));
                                configuracioNewInformation.ChildNodes[8].InnerText = p.PMAQUINA.DISTANCE.ToString();
                                break;
                            default:
                                configuracioNewInformation.AppendChild(XD.CreateElement("IMPRESION_CONTINUO"));
                                configuracioNewInformation.ChildNodes[7].InnerText = "No";
                                if (p.PMAQUINA.MODECELLLCX == null || p.PMAQUINA.MODECELLLCX == string.Empty)
                                {
                                    configuracioNewInformation.AppendChild(XD.CreateElement("PHOTOCELL_TYPE"));
                                    configuracioNewInformation.ChildNodes[8].InnerText = "PNP";
                                }
                                else
                                {
                                    configuracioNewInformation.AppendChild(XD.CreateElement("PHOTOCELL_TYPE"));
                                    configuracioNewInformation.ChildNodes[8].InnerText = p.PMAQUINA.MODECELLLCX.ToString();
                                }
                                break;
                        }
                    }

                    //Por cada objeto que haya de texto
                    foreach (XmlNode objeto in XD.FirstChild.ChildNodes)
                    {
                        #region comprobacion del color verde, texto a imágen
                        // Per-object state is reset exactly as in the send path.
                        Color color = Color.Black;
                        bool cambiarDeColor = false;
                        bool espictograma = false;
                        // Normal formats embed the files named by NOMBRE_GRAFICO through getImage;
                        // exported formats only rescale existing DATOS_GRAFICO data in
                        // NUMERO_CAMPO objects.
                        if (!vieneDeExportacion)
                        {
                            foreach (XmlNode nodoo in objeto.ChildNodes)
                            {
                                if (nodoo.Name.ToUpper().Equals("COLOR"))
                                {
                                    color = colorObjeto(nodoo.InnerXml);

                                    if (color != Color.Black) cambiarDeColor = true;
                                }

                                if (nodoo.Name.ToUpper().Equals("ESPICTOGRAMA"))
                                {
                                    if (nodoo.InnerXml.ToString().ToUpper().Equals("YES")) espictograma = true;
                                    else espictograma = false;
                                }
                            }
                        
                            #endregion
                        //Si el objeto es un grafico
                        foreach (XmlNode nodo in objeto.ChildNodes)
                        {
                            // Each NOMBRE_GRAFICO gets a sibling DATOS_GRAFICO holding getImage's
                            // base64, or empty text when the image cannot be read.
                            if (nodo.Name.ToUpper() == "NOMBRE_GRAFICO")
                            {
                                //creamos un nuevo nodo con los datos del objeto imagen
                                XmlNode datosGrafico = XD.CreateElement("DATOS_GRAFICO");
                                try
                                {
                                    // As in the send path, only pictograms keep the colour flag.
                                    if (!espictograma) cambiarDeColor = false;
                                    datosGrafico.InnerXml = getImage(nodo.InnerXml, cambiarDeColor, color);
                                }
                                catch
                                {
                                    datosGrafico.InnerXml = string.Empty;
                                }

                                objeto.AppendChild(datosGrafico);
                            }
                        }
                        }
                        if (vieneDeExportacion)
                        {
                            // Same exact, case-sensitive NUMERO_CAMPO test as in the send path.
                            if (objeto.Name.Equals("NUMERO_CAMPO"))
                            {
                                foreach (XmlNode nodoo in objeto.ChildNodes)
                                {
                                    if (nodoo.Name.ToUpper().Equals("COLOR"))
                                    {
                                        color = colorObjeto(nodoo.InnerXml);

                                        if (color != Color.Black) cambiarDeColor = true;
                                    }

                                    if (nodoo.Name.ToUpper().Equals("ESPICTOGRAMA"))
                                    {
                                        if (nodoo.InnerXml.ToString().ToUpper().Equals("YES")) espictograma = true;
                                        else espictograma = false;
                                    }
                                    //Si el objeto es un grafico
                                    if (nodoo.Name.ToUpper() == "DATOS_GRAFICO")
                                    {
                                        //creamos un nuevo nodo con los datos del objeto imagen
                                        XmlNode datosGrafico = XD.CreateElement("DATOS_GRAFICO");
                                        try
                                        {
                                            if (!espictograma) cambiarDeColor = false;
                                            Bitmap bt1 = ctrl.Base64ABitmap(nodoo.InnerXml);

                                            // Scales by 61.12/180 here, against 102.25/180 in the
                                            // send path: a 360-pixel side gives 122.24 and becomes
                                            // 122, and a 180-pixel side gives 61.12 and becomes
                                            // 61.
                                            int anchoImagen = Convert.ToInt32((bt1.Width * 61.12) / 180d);
                                            int altoImagen = Convert.ToInt32((bt1.Height * 61.12) / 180d);

                                            Bitmap bt = new Bitmap(bt1, anchoImagen, altoImagen);
                                            string datasitos = ctrl.ImagenABase64(bt);
                                            bt.Dispose();
                                            bt1.Dispose();

                                            //decimos que el innerText
                                            datosGrafico.InnerText = datasitos;
                                            datosGrafico.InnerXml = datasitos;
                                            // The rescaled data replaces the old node in place; on
                                            // failure the catch below empties the old node
                                            // instead.
                                            objeto.ReplaceChild(datosGrafico, nodoo);
                                        }
                                        catch
                                        {
                                            nodoo.InnerXml = string.Empty;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }

            // As in the send path, the root gets a Name attribute with the bare file name, taken
            // from the rebuilt path.
            XmlAttribute nameEtiqueta = XD.CreateAttribute("Name");

            //Y le asociamos un valor
            nameEtiqueta.Value = Path.GetFileName(ficheroUBF);

            //asociamos el atributo al nodo
            XD.FirstChild.Attributes.Append(nameEtiqueta);

             // The result is the compact document text without the declaration removed above;
             // unlike the send path, line breaks are kept and no PROTOCOL wrapper is added.
             ret = XD.InnerXml;

            }
            catch (Exception)
            {
                // A prepared document always starts with the FORMAT element, so callers can detect
                // a failure by comparing the result with "ERROR".
                ret = "ERROR";
            }

            return ret;
        }

        /// <summary>
        /// Imports a layout given either as XML text starting with "&lt;FORMAT" or as a file path.
        /// Its embedded images are written to C:/BRIRITOR/IMAGES/. The layout is saved under
        /// C:/BRIRITOR/FORMAT/ with a fresh .ubc, and the saved path is returned.
        /// </summary>
        public string ConvertirMRXV2_a_FicheroUBF(string ficheroUBFMRXV2, string name = "")
        {
            // Suffix counter, used only when an existing target file cannot be deleted.
            int i = 0;
            bool existeFicheroEnCarpeta = false;
            // Default used for the .ubc when no child of FORMAT carries a LENGTH element;
            // otherwise the last LENGTH text found wins.
            string length = "200";

            ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8");

            XmlDocument XD = new XmlDocument();
            XD.XmlResolver = null;

            // Text that starts exactly with a less-than sign followed by FORMAT is parsed as XML.
            // Anything else, including XML that opens with a declaration or whitespace, is taken
            // as a file path. Loading errors are not caught in this method and reach the caller.
            if (ficheroUBFMRXV2.StartsWith("<FORMAT"))
            {
                XD.LoadXml(ficheroUBFMRXV2);//me lo pasan como string        
            }
            else
            {
                XD.Load(ficheroUBFMRXV2);//me lo pasan como ruta a un fichero
            }

            string nombreImagen = string.Empty;

            // No leading nodes are stripped here, so in a document whose first child is an XML
            // declaration both FORMAT blocks are skipped: no images are extracted and
            // CONFIGURATION is kept, though the document is still saved.
            if (XD.FirstChild.Name.ToUpper() == "FORMAT")
            {
                // Each child of FORMAT is scanned on its own; NOMBRE_GRAFICO and TEXTO_FIJO are
                // redirected only when they appear before that element's DATOS_GRAFICO, because
                // they are captured in the same pass.
                foreach (XmlNode etiqueta in XD.FirstChild.ChildNodes)
                {
                    XmlNode nombreNodo = null;
                    XmlNode ficheroTexto = null;

                    //buscar en la etiqueta
                    foreach (XmlNode nodoDat in etiqueta.ChildNodes)
                    {
                        if (nodoDat.Name.ToUpper() == "LENGTH")
                        {
                            length = nodoDat.InnerText;
                        }

                        if (nodoDat.Name.ToUpper() == "NOMBRE_GRAFICO")
                        {
                            nombreNodo = nodoDat;
                        }

                        if (nodoDat.Name.ToUpper() == "TEXTO_FIJO")
                        {
                            ficheroTexto = nodoDat;
                        }



                        // Embedded data is written out as an image file, and the DATOS_GRAFICO
                        // text becomes that file's full path under C:/BRIRITOR/IMAGES/.
                        if (nodoDat.Name.ToUpper() == "DATOS_GRAFICO")
                        {
                            // Any failure in this block is swallowed and the scan moves on;
                            // changes already made to the node texts stay.
                            try
                            {
                                // setImage writes the file and returns its generated name. If the
                                // text is not valid base64, setImage returns the text itself, the
                                // decode on the next line throws, and the node stays unchanged.
                                nombreImagen = setImage(nodoDat.InnerXml);
                                byte[] imageBytes = Convert.FromBase64String(nodoDat.InnerXml.Replace("[DATA]", ""));
                                //decimos que el interiorXML es una ruta fisica

                                nodoDat.InnerText = "C:/BRIRITOR/IMAGES/" + nombreImagen;

                                // A TEXTO_FIJO or NOMBRE_GRAFICO seen earlier in the same element
                                // is pointed at the same file.
                                if (ficheroTexto != null)
                                {
                                    ficheroTexto.InnerText = "C:/BRIRITOR/IMAGES/" + nombreImagen;
                                }

                                if (nombreNodo != null)
                                {
                                    nombreNodo.InnerText = "C:/BRIRITOR/IMAGES/" + nombreImagen;
                                }

                                // The decoded bytes are loaded again and saved to the path now
                                // held by DATOS_GRAFICO, the same path setImage used.
                                using (MemoryStream memoryStream = new MemoryStream(imageBytes))
                                {
                                    using (Bitmap bm = new Bitmap(memoryStream))
                                    {
                                        bm.Save(nodoDat.InnerText);
                                    }
                                }
                            }catch
                            { }
                        }
                    }
                }
            }

            // RemoveAll drops the children and attributes of CONFIGURATION but leaves the element,
            // so the saved file keeps an empty CONFIGURATION.
            if (XD.FirstChild.Name.ToUpper() == "FORMAT")
            {
                foreach (XmlNode hijo in XD.FirstChild.ChildNodes)
                {
                    if (hijo.Name.ToUpper() == "CONFIGURATION")
                    {
                        hijo.RemoveAll();
                    }
                }
            }

            string path = string.Empty;
            string newName = string.Empty;

            // Without name, the input string supplies the target file name; for XML text input,
            // that string is the XML text itself.
            if (!string.IsNullOrEmpty(name))
            {
                path = "C:/BRIRITOR/FORMAT/" + Path.GetFileName(name);
                newName = name;
            }
            else
            {
                path = "C:/BRIRITOR/FORMAT/" + Path.GetFileName(ficheroUBFMRXV2); 
                newName = ficheroUBFMRXV2;
            }

            // When the target exists it is deleted; if deletion fails, the error is logged and the
            // first free numbered name is chosen. For example, if label.ubf is locked and
            // label0.ubf exists but label1.ubf does not, i becomes 1 and the format is saved as
            // label1.ubf.
            if (File.Exists(path))
            {
                try
                {
                    File.Delete("C:/BRIRITOR/FORMAT/" + Path.GetFileName(newName));
                }
                catch (Exception ex)
                {
                    Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                    existeFicheroEnCarpeta = true;
                    bool end = false;
                    do
                    {
                        // The numbered name always ends in .ubf, whatever extension newName had.
                        if (File.Exists("C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(newName) + i.ToString() + ".ubf"))
                            i++;
                        else
                            end = true;
                    }
                    while (!end);
                }
            }

            // The numbered branch saves the format, deletes any .ubc that already has the same
            // numbered name, and has the Aplink handler chosen for the format's version write a
            // new .ubc.
            if (existeFicheroEnCarpeta)
            {
                XD.Save("C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(newName) + i.ToString() + ".ubf");
                string rutaUBC = "C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(newName) + i.ToString() + ".ubc";

                if (File.Exists(rutaUBC))
                {
                    File.Delete(rutaUBC);
                }
                ILecturaEscrituraAplinkUBF l;
                // ComprobarVersionDeUnFormato receives the path of the file just saved; the
                // handler it selects gets ctrl before SaveUbc_ver is called.
                l = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato("C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(newName) + i.ToString() + ".ubf", null));
                l.ctrl = ctrl;
                // The .ubc gets ctrl.machine and the LENGTH text converted to a double, "200" by
                // default; a LENGTH that does not parse throws after the format has already been
                // saved.
                l.SaveUbc_ver("C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(newName) + i.ToString() + ".ubf", ctrl.machine, Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(length.ToString())));
                return "C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(newName) + i.ToString() + ".ubf";
            }
            else
            {
                // This branch keeps newName's full file name and extension, while the .ubc uses
                // the name without its extension: name label.ubf gives label.ubf and label.ubc,
                // and name label gives a file called label with no extension next to label.ubc.
                XD.Save("C:/BRIRITOR/FORMAT/" + Path.GetFileName(newName));
                string rutaUBC = "C:/BRIRITOR/FORMAT/" + Path.GetFileNameWithoutExtension(newName) + ".ubc";
                if (File.Exists(rutaUBC))
                {
                    File.Delete(rutaUBC);
                }
                ILecturaEscrituraAplinkUBF l;
                l = FachadaAplink.getControlLecturaEscritura(ctrl.ComprobarVersionDeUnFormato("C:/BRIRITOR/FORMAT/" + Path.GetFileName(newName), null));
                l.ctrl = ctrl;
                // Same .ubc rebuild as in the numbered branch, for the unnumbered path.
                l.SaveUbc_ver("C:/BRIRITOR/FORMAT/" + Path.GetFileName(newName), ctrl.machine, Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(length.ToString())));
                return "C:/BRIRITOR/FORMAT/" + Path.GetFileName(newName);
            }
        }

        /// <summary>
        /// Looks for CONFIGURATION/&lt;name&gt;.ubc next to the format's folder, so
        /// C:/BRIRITOR/FORMAT/label.ubf maps to C:/BRIRITOR/CONFIGURATION/label.ubc. A bare file name
        /// resolves against the current directory. Without that file, both values stay as passed
        /// in.
        /// </summary>
        private void GetConfig(string formatFile, ref int fLength, ref float fHeight)
        {
            // A format sitting directly at a drive root has no parent directory, so GetParent
            // returns null and the lookup throws, which the callers turn into false or "ERROR".
            string strDirName = Path.GetDirectoryName(formatFile);

            if (strDirName == string.Empty)
            {
                strDirName = formatFile;
            }
            //Check for config file and read ir.
            string strFileName = Path.GetFileNameWithoutExtension(formatFile) + ".ubc";
            strDirName = Path.Combine(Directory.GetParent(strDirName).FullName, "CONFIGURATION");
            strDirName = Path.Combine(strDirName, strFileName);

            if (File.Exists(strDirName))
            {
                //tenemos el fichero de configuración
                XmlDocument XD = new XmlDocument() { XmlResolver = null };

                //nos abrimos el fichero de configuración
                XD.Load(strDirName);
                //Obtenemos la información que necesitamos del formato de impresion
                XmlNode nodo = XD.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD");
                // LONGITUD is parsed with int.Parse and no separator conversion, so only a whole
                // number is accepted; anything else throws to the caller.
                if (nodo != null)
                    fLength = int.Parse(nodo.InnerText);
                // When the file exists but lacks ALTURATOTAL, the height becomes 71.8 rather than
                // keeping the value passed in, while the length is left alone when LONGITUD is
                // missing.
                nodo = XD.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL");
                if (nodo != null)
                {
                    fHeight = Convert.ToSingle(ctrl.CambiarElSeparadorDeDecimalesPorElCulture((nodo.InnerText)));
                }
                else fHeight = 71.8f;

            }
        }

        /// <summary>
        /// Loads the image at path, recolours it to black when BitmapConverter.QueColorEs finds
        /// another colour, and reduces it with Floyd-Steinberg dithering through
        /// BitmapConverter.ConvertBitmap. It then saves the result to a temporary file and returns
        /// that file's bytes as base64. Errors while loading the image propagate to the caller,
        /// which stores empty data.
        /// </summary>
        private string getImage(string path, bool cambiarDeColor, Color color)
        {
            string ret = string.Empty;

            if (cambiarDeColor)
            {
                // The temporary file goes in C:/BRIRITOR/IMAGES/ under a name built from the
                // current time, and a failed delete afterwards is ignored.
                string ahora = DateTime.Now.ToString("ddmmyyhhmmssfff");
                Bitmap bmp = new Bitmap(path);
                // original keeps the loaded bitmap so the finally block can dispose it even after
                // bmp has been replaced by the recoloured copy.
                Bitmap original = bmp;
                Bitmap refractado = null;
                try
                {
                    //Introducimos el color
                    Color colorDetectado = BitmapConverter.QueColorEs(bmp);

                    // Only a non-black image is recoloured; a black one goes straight to
                    // dithering.
                    if (colorDetectado != Color.Black)
                    {
                        bmp = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bmp, 1, colorDetectado, Color.Black, true);
                    }

                    //A partir de aquí sigo igual
                    refractado = BitmapConverter.ConvertBitmap(bmp, BitmapConverter.ConversionAlgorithm.FloydSteinberg);

                    string newPath = "C:/BRIRITOR/IMAGES/" + ahora + ".bmp";
                    refractado.Save(newPath);
                    // The saved file is read back, so the base64 holds the encoded file bytes,
                    // headers included, rather than raw pixels.
                    ret = Convert.ToBase64String(System.IO.File.ReadAllBytes(newPath));

                    // Disposed here and again in the finally block, which also covers the case
                    // where a step above throws.
                    bmp.Dispose();
                    refractado.Dispose();

                    try
                    {
                        System.IO.File.Delete(newPath);
                    }
                    catch
                    { }
                }
                finally
                {
                    original.Dispose();
                    bmp.Dispose();
                    if (refractado != null) refractado.Dispose();
                }
            }
            else
            {
                // This branch builds the same kind of time-based temporary path before loading the
                // image.
                string ahora = DateTime.Now.ToString("ddmmyyhhmmssfff");
                string newPath = "C:/BRIRITOR/IMAGES/" + ahora + ".bmp";
                Bitmap bmp = new Bitmap(path);
                Bitmap original = bmp;
                Bitmap refractado = null;
                try
                {
                    //Introducimos el color
                    Color colorDetectado = BitmapConverter.QueColorEs(bmp);

                    if (colorDetectado != Color.Black)
                    {
                        bmp = BitmapConverter.ConvertirDeUnColorAOtro(ctrl, bmp, 1, colorDetectado, Color.Black, true);
                    }
                    //A partir de aquí sigo igual
                    refractado = BitmapConverter.ConvertBitmap(bmp, BitmapConverter.ConversionAlgorithm.FloydSteinberg);
                    refractado.Save(newPath);

                    // As in the other branch, the encoded file bytes are returned and the
                    // temporary file is then deleted, with errors ignored.
                    ret = Convert.ToBase64String(File.ReadAllBytes(newPath));

                    bmp.Dispose();
                    refractado.Dispose();
                    try
                    {
                        File.Delete(newPath);
                    }
                    catch
                    { }
                }
                finally
                {
                    // Releases the loaded image, any recoloured copy and the dithered result even
                    // when a step throws.
                    original.Dispose();
                    bmp.Dispose();
                    if (refractado != null) refractado.Dispose();
                }
            }

            return ret;
        }

        /// <summary>
        /// Saves base64 image data, after removing any "[DATA]" marker, as a new BMP named from the
        /// current time in the form yyMMddHHmmssffff, moved on while an image of that name exists, and returns that name. Input that cannot be
        /// decoded or read as an image is returned without the marker and treated as an existing
        /// file name.
        /// </summary>
        public string setImage(string bytes)
        {
            string nombreImagen = string.Empty;

            try
            {
                bytes = bytes.Replace("[DATA]", "");
                //cambiamos la Base64 a un fichero fisico
                byte[] imageBytes = Convert.FromBase64String(bytes);
                // The image is created from this stream and saved while the stream is still open,
                // since an image read with Image.FromStream depends on its stream staying alive.
                using (MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                {
                    ms.Write(imageBytes, 0, imageBytes.Length);
                    // With validateImageData set to true, bytes that are not a readable image
                    // throw here, which sends the call to the catch that returns the text.
                    using (Image returnImage = System.Drawing.Image.FromStream(ms, true, true))
                    {
                        // Each retry adds 1000 ticks, that is 0.1 ms, which moves the last ffff
                        // digit by one, so if the name ending in 1234.bmp is taken the next try
                        // ends in 1235.bmp.
                        DateTime hora = System.DateTime.Now;
                        while (File.Exists("C:/BRIRITOR/IMAGES/" + hora.ToString("yyMMddHHmmssffff") + ".bmp")) hora = hora.AddTicks(1000);
                        nombreImagen = hora.ToString("yyMMddHHmmssffff") + ".bmp";
                        returnImage.Save("C:/BRIRITOR/IMAGES/" + nombreImagen);
                    }
                }
            }
            catch
            {
                //si no es una base 64 es un nombre al que habrá que sumarle la ruta.
                nombreImagen = bytes;
            }

            // Either the new file name without its folder, or the input with the marker removed.
            return nombreImagen;
        }
        //Log
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
    }
}

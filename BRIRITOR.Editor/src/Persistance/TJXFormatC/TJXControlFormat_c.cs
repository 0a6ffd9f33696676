using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Net.NetworkInformation;
using System.IO;
using System.Threading;
using System.Xml;
using log4net;
using System.Reflection;
using BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc;

namespace BRIRITOR.Editor.Persistance.TJXFormatC
{
    /// <summary>
    /// Picks the ITJX_ControlFormatc implementation once, in the constructor, from the controller's
    /// reported version or from the connected control.
    /// </summary>
    public class TJXControlFormat_c
    {
        public TJX_Versiones_Formatc.ITJX_ControlFormatc instancia;
        
        #region Atributos

        private string IpAddress = string.Empty;
        private int TcpPort = 9900;

        #endregion Atributos
        
        /// <summary>
        /// Precedence: forzarUltimaVersion gives "3.0". A given control gives "3.0" for TJX_UBT20
        /// and "2.5" otherwise. Only a null control queries the network, and only that path sets
        /// IpAddress and TcpPort.
        /// </summary>
        public TJXControlFormat_c(string ip, BRIRITOR.TJX.Control.TJXControl control = null,int tcpport = 9900, bool forzarUltimaVersion = false)
        {
            if (forzarUltimaVersion == true)
            {
                instancia = BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc.FachadaFormatC.getControl("3.0");
            }
            else
            {
                //Si el control que me llega es null, usa las versiones de formato C. Por ejemplo cuando intenta enviar a TJX de designer sin haber establecido la conexion. 
                if (control == null)
                {
                    IpAddress = ip;
                    TcpPort = tcpport;

                    //Creamos una variable donde se guarda la version del control, la cual se obtiene con un metodo creado mas abajo. 
                    string version = string.Empty;

                    //Metodo que devuelve la version del control. 
                    if (TestConnection(ref version))
                    {
                        //obtengo la version.
                        string respuestarecortada = CastVersion(version);

                        //El metodo de la fachada devuelve la instancia interfaz del control correspondiente a la version. 
                        instancia = BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc.FachadaFormatC.getControl(respuestarecortada);

                    }
                    else
                        instancia = BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc.FachadaFormatC.getControl("2.5");
                }
               
                //En caso de que el control sea el ultimo, devuelte la version 3.0 de C++, en caso de no ser el ultimo usa todas las demas. 
                else if (control.instancia is BRIRITOR.TJX.Control.Funciones_Versiones_TJX.TJX_UBT20)
                    instancia = BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc.FachadaFormatC.getControl("3.0");
                else
                    instancia = BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc.FachadaFormatC.getControl("2.5");
            }
        }

        /// <summary>
        /// Chooses "2.5" without any network access. IpAddress stays empty.
        /// </summary>
        public TJXControlFormat_c()
        {
            instancia = BRIRITOR.Editor.Persistance.TJXFormatC.TJX_Versiones_Formatc.FachadaFormatC.getControl("2.5");;
        }

        //Recibe la respuesta que viene del control y la castea en string pero solo coonsiderando el número de version del mismo. 
        internal string  CastVersion(string answer)
        {
            // Any parse error, a missing ANSWER node, a Value other than OK, or a count of
            // APPLICATION nodes other than two all end with an empty string.
            string aux = string.Empty;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null; // Protección contra ataques basados en archivos XML manipulados 
                doc.LoadXml(answer);

                char cm = '"';
                // Builds /PROTOCOL/ANSWER[@Command="VERSION"]. cm supplies the double quotes
                // around VERSION.
                string query = string.Format("/{0}/{1}[@{2}={3}{4}{3}]",
                        "PROTOCOL",
                        "ANSWER",
                        "Command",
                        cm,
                        "VERSION"
                            );

                #region validaciones   

                //Termino de validar si hay respuesta del servidor y si no hubo errores devuelvo true.             
                if (doc.SelectSingleNode(query).Attributes["Value"].Value == "OK")
                {
                    //Guardo la respuesta del server en un nodo. Le doy un formato que me permita obtener los valores que me devuelve. 
                    string query2 = string.Format("/{0}/{1}/{2}",
                        "PROTOCOL",
                        "ANSWER",
                        "APPLICATION"
                            );

                    XmlNodeList xmlNodo = doc.SelectNodes(query2);

                    string version = string.Empty;
                    string release = string.Empty;

                    //Cuando me devuelve es un nodo con dos atributos, el reléase y la versión
                    if(xmlNodo.Count == 2)
                    {
                         //Le aplico un valor a cada variable
                        version = xmlNodo[0].Attributes["Value"].Value;
                        // The first APPLICATION is the version and the second the release.
                        // Example: "3" and "1" give "3.1", while a first value of "3.1" is used as
                        // it is.
                        release = xmlNodo[1].Attributes["Value"].Value;

                        //Evaluo si ya me devuelve la version con el punto separador de decimales correspondiente. En versiones más vieja no lo hacia
                        if(version.Contains("."))
                            aux = version;
                        else
                            aux = version +"."+release;

                        return aux;
                    }
                    else
                        return aux;

                    #endregion 
                }
                else
                    return aux;
            }
            catch (Exception ex)
            {
                return aux;
            } 
        }
        
        #region Conexion
        //Metodo que intenta conectarse al server y envía un comando en XML.
        public bool TestConnection( ref string version)
        {
            try
            {
                // The host is pinged here and again inside SendData, each time with up to 3000 ms.
                using (Ping network = new Ping())

                //Si puedo hacer ping al control de TJX, intento enviar un XML
                if (network.Send(IpAddress, 3000).Status == IPStatus.Success)
                {
                    bool tOut = false;

                    //Creo un XML con una orden para que el control me devuelva las versiones.
                    string xmlGetVersion = VersionGetXML();

                    //Envio el XML y me guardo la respuesta. 
                    string res = SendData(xmlGetVersion, 3000, ref tOut);

                    //Si todo sale bien el control me tiene que devolver la versión actual del control. 
                    if (!tOut)
                    {
                        // A false tOut does not guarantee data, because SendData also returns an
                        // empty string on errors. Hence the empty check.
                        version = res; 

                        if (version == null ||  version == string.Empty)                        
                              return false;
                        else                        
                            return true;
                    }
                    else                    
                        //En versiones mayores o iguales a la 3.0, la version de C++ no tiene como comando VERSION_GET, por ende no devuelve respuesta.
                        return false;
                }
                else
                    //Si no hace ping, no se conecta correctamente al control de TJX.
                    return false;
            }
            catch (Exception ex)
            {
                Log.Error(System.Reflection.MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return false;
            }
        }

        //Metodo que devuelve un XML donde la BRIRITOR envia un comando al control de TJX solicitando la version. 
        internal string VersionGetXML()
        {
            // Produces an XML declaration with standalone="no", followed by PROTOCOL wrapping an
            // empty VERSION element, indented six spaces.
            StringWriter strwriter = new System.IO.StringWriter();

            XmlTextWriter writer = new XmlTextWriter(strwriter);
            writer.Formatting = System.Xml.Formatting.Indented;
            writer.Indentation = 6;
            writer.IndentChar = ' ';

            writer.WriteStartDocument(false);

            //inicio protocolo.
            writer.WriteStartElement("PROTOCOL");

            //Inicio comando
            writer.WriteStartElement("VERSION");
            writer.WriteEndElement();

            //fin protocolo
            writer.WriteEndElement();
            writer.WriteEndDocument();

            string resultado = strwriter.GetStringBuilder().ToString();

            return resultado;
        }

        //creo el socket y me conecto. 
        public System.Net.Sockets.Socket Conectar()
        {
            // IPv4 only. IPAddress.Parse is outside the try, so an empty or host-name IpAddress
            // throws to the caller.
            Socket levelSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(this.IpAddress), this.TcpPort);

            //Settings de timeouts
            levelSocket.ReceiveTimeout = 500;
            // These 500 ms limits apply to the connect and the send. SendData replaces the receive
            // limit with its own timeout.
            levelSocket.SendTimeout = 500;

            try
            {
                //Trato de establecer una nueva conexion con el servidor
                levelSocket.Connect(remoteEP);
                return levelSocket;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                Console.WriteLine("Error: {0}", ex.ToString());
                levelSocket.Close();
                return null;
            }
        }

        //Metodo en donde se envian los datos al server.
        internal string SendData(string data, int timeout, ref bool tout)
        {
            // Any exception makes this return an empty string. The socket is disconnected in
            // finally on every path where it was created.
            tout = false;
            byte[] dataBytes;
            string response = string.Empty;
            Socket clientSocket = null;
            try
            {
                //Hago un ping 
                using (Ping network = new Ping())

                //Si no me devuelve un succes en el ping, hay un detalle en la red.
                if (network.Send(this.IpAddress, timeout).Status != IPStatus.Success)
                    throw new Exception("Could not reach network destination");

                //Conecto con el Server
                clientSocket = Conectar();

                //Convierto el mensaje a bytes
                dataBytes = Encoding.UTF8.GetBytes(data);

                if (clientSocket != null && clientSocket.Connected)
                {
                    //Envio los datos
                    clientSocket.Send(dataBytes, dataBytes.Length, SocketFlags.None);

                    //Espero que los datos se envien por la red, antes de recibir la respuesta
                    int threadwaiting = 0;
                    // Polls every 50 ms. With a timeout of 3000 that is at most 60 waits before
                    // giving up.
                    while (clientSocket.Available == 0 && threadwaiting * 50 < timeout)
                    {
                        Thread.Sleep(50);
                        threadwaiting++;
                    }

                    //Si retrasan la respuesta, informar el timeout
                    if (clientSocket.Available == 0 && (threadwaiting * 50) >= timeout)
                        tout = true;

                    //Si existe respuesta, obtenerla
                    if (clientSocket.Available > 0)
                    {
                        response = string.Empty;
                        string aux;
                        // Keeps reading while bytes are buffered. The 25 ms sleep lets later
                        // segments arrive, and a longer pause ends the reply.
                        while (clientSocket.Available > 0)
                        {
                            //Seteo un tiempo de espera maximo para recibir la respuesta del server. 
                            clientSocket.ReceiveTimeout = timeout;

                            //Guardo la respuesta del server en la variable aux.
                            var buffer = new byte[32768];
                            int bytesReceived = clientSocket.Receive(buffer, 32768, SocketFlags.None);

                            //Al buffer le aplico formato utf8 y se lo asigno a aux.
                            aux = Encoding.UTF8.GetString(buffer);

                            //Guardo en respuesta todo el contenido de aux. 
                            response += aux.Trim('\0');

                            //Y le doy unos milisegundos de timeout
                            Thread.Sleep(25);
                        }
                    }
                }
                return response.Trim('\0');
            }
            catch
            {
                return string.Empty;
            }
            finally
            {//Me desconecto una vez que recibo la respuesta
                if (clientSocket != null && clientSocket.IsBound)
                    clientSocket.Disconnect(false);
                if (clientSocket != null)
                    clientSocket.Close();
            }
        }

        #endregion Conexion
              
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog"); 
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace BRIRITOR.HR.Control
{
    /// <summary>
    /// Cliente del servicio local de render HR (127.0.0.1:9901) y envío de formatos a las
    /// impresoras HR.
    ///
    /// Protocolo con el render (una conexión, muchas peticiones): cada petición es una línea de
    /// texto UTF-8 acabada en "\n", la orden y su argumento; la respuesta llega sin cabecera y se
    /// da por completa cuando dejan de llegar bytes. Órdenes:
    ///   CLEAR                 limpia la memoria del render
    ///   OBJECT &lt;json&gt;         carga un objeto (JSON)
    ///   FORMAT '&lt;fichero&gt;'    carga el formato completo (JSON en data\jsons)
    ///   WAVES '&lt;fichero&gt;'     carga el fichero de formato de ondas
    ///   RENDER / RENDER_ALL   renderiza el objeto / el formato completo
    ///   QUERY                 datos del último renderizado
    ///   STATUS                40 bytes: 7..10 Int32 0 = renderizado acabado, 25..32 picolitros
    ///   IMAGE / IMAGE_ALL / IMAGE_WAVES   imagen (PNG) del objeto / del formato / con las ondas
    /// </summary>
    public static class HRControl
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        private static readonly object bloqueo = new object();
        private static TcpClient cliente;
        private static string ipRender;
        private static int puertoRender;
        private const int C_TIMEOUT_MS = 20000;
        private const int C_PAUSA_MS = 300;

        #region Conexión
        /// <summary>Abre la conexión con el render. True si queda conectada.</summary>
        public static bool Conectar(string ip, int puerto)
        {
            lock (bloqueo)
            {
                ipRender = ip;
                puertoRender = puerto;
                return AbrirConexion();
            }
        }

        private static bool AbrirConexion()
        {
            Cerrar();
            try
            {
                TcpClient nuevo = new TcpClient();
                IAsyncResult intento = nuevo.BeginConnect(ipRender, puertoRender, null, null);
                if (!intento.AsyncWaitHandle.WaitOne(2000) || !nuevo.Connected)
                {
                    nuevo.Close();
                    return false;
                }
                nuevo.EndConnect(intento);
                nuevo.ReceiveTimeout = C_TIMEOUT_MS;
                nuevo.SendTimeout = C_TIMEOUT_MS;
                cliente = nuevo;
                return true;
            }
            catch (Exception e)
            {
                Log.Error("HRControl.Conectar " + ipRender + ":" + puertoRender + " " + e.Message);
                return false;
            }
        }

        private static void Cerrar()
        {
            if (cliente != null)
            {
                try { cliente.Close(); } catch { }
                cliente = null;
            }
        }

        /// <summary>
        /// Envía una orden al render y devuelve su respuesta, o null si no hay conexión o falla.
        /// Si la conexión se cerró, se vuelve a abrir una vez.
        /// </summary>
        public static byte[] EnviarTCPARender(byte[] orden)
        {
            if (orden == null) return null;
            lock (bloqueo)
            {
                for (int intento = 0; intento < 2; intento++)
                {
                    if ((cliente == null || !cliente.Connected) && (ipRender == null || !AbrirConexion()))
                    {
                        return null;
                    }
                    try
                    {
                        NetworkStream stream = cliente.GetStream();
                        stream.Write(orden, 0, orden.Length);
                        stream.Flush();
                        return LeerRespuesta(cliente.Client);
                    }
                    catch (Exception e)
                    {
                        Log.Error("HRControl.EnviarTCPARender " + e.Message);
                        Cerrar();
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Lee la respuesta: espera el primer byte hasta C_TIMEOUT_MS y sigue leyendo mientras
        /// lleguen bytes con pausas de menos de C_PAUSA_MS.
        /// </summary>
        private static byte[] LeerRespuesta(Socket socket)
        {
            MemoryStream respuesta = new MemoryStream();
            byte[] buffer = new byte[65536];
            int espera = C_TIMEOUT_MS;
            while (socket.Poll(espera * 1000, SelectMode.SelectRead))
            {
                int n = socket.Receive(buffer);
                if (n <= 0)
                {
                    Cerrar();
                    break;
                }
                respuesta.Write(buffer, 0, n);
                espera = C_PAUSA_MS;
            }
            if (respuesta.Length == 0) throw new IOException("El render no responde");
            return respuesta.ToArray();
        }

        private static byte[] Orden(string orden, string argumento = null)
        {
            return Encoding.UTF8.GetBytes((argumento == null ? orden : orden + " " + argumento) + "\n");
        }
        #endregion

        #region Órdenes del render
        public static byte[] LimpiarMemoriaRender() { return Orden("CLEAR"); }
        public static byte[] EnviarJsonObjetoConcreto(string json) { return Orden("OBJECT", json); }
        public static byte[] EnviarJsonCompleto(string fichero) { return Orden("FORMAT", fichero); }
        public static byte[] Renderizar() { return Orden("RENDER"); }
        public static byte[] RenderizarCompleto() { return Orden("RENDER_ALL"); }
        public static byte[] Renderizando() { return Orden("STATUS"); }
        public static byte[] ConsultarRenderizado() { return Orden("QUERY"); }
        public static byte[] RecuperarImagen() { return Orden("IMAGE"); }
        public static byte[] RecuperarImagenCompleta() { return Orden("IMAGE_ALL"); }
        public static byte[] CargarFormatoDeOndas(string fichero) { return Orden("WAVES", fichero); }
        public static byte[] GetImagePasadaPorElFicheroDeFormatoDeOndas() { return Orden("IMAGE_WAVES"); }
        #endregion

        #region Impresora HR
        /// <summary>Versiones de la aplicación de la impresora HR.</summary>
        public static BRIRITOR.Printer.API.BRIRITORVersion HR_Version(string ip, int puerto)
        {
            return new BRIRITOR.Printer.API.Printers.AplinkHRX508(ip, puerto).Version();
        }

        /// <summary>
        /// Envía a la impresora HR el formato (zip de JSON) con su nombre y, si imprimir, lo pone a
        /// imprimir. True si la impresora lo acepta.
        /// </summary>
        public static bool EnviarAImpresoraLaColeccion(string nombreImpresora, string nombreFormato, byte[] zip, string ip, int puerto, bool imprimir)
        {
            try
            {
                BRIRITOR.Printer.API.Printers.AplinkHRX508 impresora = new BRIRITOR.Printer.API.Printers.AplinkHRX508(ip, puerto);
                BRIRITOR.Printer.API.Format envio = impresora.Format(nombreFormato, zip);
                if (envio == null || !envio.Success)
                {
                    Log.Error("HR " + nombreImpresora + ": formato " + nombreFormato + " no aceptado");
                    return false;
                }
                if (imprimir)
                {
                    BRIRITOR.Printer.API.Impr impr = impresora.Impr(nombreFormato, 1, new List<BRIRITOR.Printer.API.Variable>());
                    return impr != null && impr.Success;
                }
                return true;
            }
            catch (Exception e)
            {
                Log.Error("HR " + nombreImpresora + ": " + e.Message);
                return false;
            }
        }
        #endregion
    }
}

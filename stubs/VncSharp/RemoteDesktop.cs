// Stand-in for VncSharp.RemoteDesktop, the remote screen control of the VncSharp VNC viewer
// library, which no registry serves. It is not a VNC client: Connect opens a TCP connection to
// the VNC port (5900) of the host, reads the server's "RFB xxx.yyy" greeting and keeps the
// connection open until Disconnect; the control then shows the host and the protocol version
// it announced, not the remote screen. When nothing listens, or the answer is not a VNC
// greeting, Connect throws VncProtocolException with the reason.
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;

namespace VncSharp
{
    public class RemoteDesktop : Panel
    {
        private const int PuertoVnc = 5900;
        private const int EsperaMs = 5000;

        private TcpClient conexion;
        private string textoEstado = "";
        private bool escalado;

        public RemoteDesktop()
        {
            BackColor = Color.Black;
            ForeColor = Color.White;
            DoubleBuffered = true;
        }

        public bool IsConnected
        {
            get { return conexion != null && conexion.Connected; }
        }

        public void SetScalingMode(bool scaled)
        {
            escalado = scaled;
            Invalidate();
        }

        public void Connect(string host, bool viewOnly, bool scaled)
        {
            if (IsConnected)
                throw new InvalidOperationException("Already connected to a VNC host; call Disconnect first.");
            escalado = scaled;
            TcpClient cliente = new TcpClient();
            try
            {
                IAsyncResult intento = cliente.BeginConnect(host, PuertoVnc, null, null);
                if (!intento.AsyncWaitHandle.WaitOne(EsperaMs))
                    throw new VncProtocolException("No answer from " + host + ":" + PuertoVnc + " within " + EsperaMs / 1000 + " s.");
                cliente.EndConnect(intento);

                // The server speaks first: 12 bytes, "RFB 003.008\n".
                NetworkStream flujo = cliente.GetStream();
                flujo.ReadTimeout = EsperaMs;
                byte[] saludo = new byte[12];
                int leidos = 0;
                while (leidos < saludo.Length)
                {
                    int n = flujo.Read(saludo, leidos, saludo.Length - leidos);
                    if (n == 0)
                        break;
                    leidos += n;
                }
                string version = Encoding.ASCII.GetString(saludo, 0, leidos).TrimEnd('\n');
                if (!version.StartsWith("RFB "))
                    throw new VncProtocolException("The host " + host + " did not answer as a VNC server.");

                conexion = cliente;
                textoEstado = host + " - " + version + (viewOnly ? " (view only)" : "") + "\nConnected; this build does not show the remote screen.";
                Invalidate();
            }
            catch (VncProtocolException)
            {
                cliente.Close();
                throw;
            }
            catch (Exception ex) when (ex is SocketException || ex is System.IO.IOException)
            {
                cliente.Close();
                throw new VncProtocolException("Unable to connect to " + host + ":" + PuertoVnc + ": " + ex.Message, ex);
            }
        }

        public void Disconnect()
        {
            if (conexion != null)
            {
                conexion.Close();
                conexion = null;
            }
            textoEstado = "";
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (textoEstado.Length > 0)
                TextRenderer.DrawText(e.Graphics, textoEstado, Font, ClientRectangle, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Disconnect();
            base.Dispose(disposing);
        }
    }
}

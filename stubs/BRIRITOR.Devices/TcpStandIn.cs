// TCP plumbing shared by the printer, repository and render stand-ins: listens on 127.0.0.1 (or --host),
// serves each connection on its own thread, collects the bytes of a request until the
// stand-in finds it complete (the clients send no terminator) and sends each answer in one write.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace BRIRITOR.Devices
{
    abstract class TcpStandIn
    {
        protected static readonly byte[] FrameStart = { 0x27, 0x01, 0x27, 0x02 };
        protected static readonly byte[] FrameEnd = { 0x27, 0x03, 0x27, 0x04 };

        protected readonly string Folder;
        protected readonly object Sync = new object();

        protected TcpStandIn(string folder)
        {
            Folder = folder;
        }

        public int Run(int port, string host = "127.0.0.1")
        {
            TcpListener listener = new TcpListener(IPAddress.Parse(host), port);
            listener.Start();
            Console.WriteLine("{0} listening on {1}, folder {2}", GetType().Name, listener.LocalEndpoint, Folder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Called after each chunk and after each quiet spell. Returns null while the request is
        /// not complete; otherwise the bytes to send (an empty array sends nothing).
        /// </summary>
        protected abstract byte[] Answer(Connection con, byte[] request, int quietMillis);

        protected class Connection
        {
            public bool ExpectingBinary;
            public string BinaryName, BinaryType;
            public Encoding Encoding;
        }

        void Serve(TcpClient client)
        {
            Connection con = new Connection();
            MemoryStream pending = new MemoryStream();
            byte[] chunk = new byte[65536];
            int quiet = 0;
            try
            {
                using (client)
                {
                    Socket s = client.Client;
                    while (quiet < 300000)
                    {
                        bool data = s.Poll(100000, SelectMode.SelectRead);
                        if (data)
                        {
                            int n = s.Receive(chunk);
                            if (n == 0)
                                break;
                            pending.Write(chunk, 0, n);
                            quiet = 0;
                        }
                        else
                        {
                            quiet += 100;
                        }
                        if (pending.Length == 0 || (!data && quiet > 2000))
                            continue;
                        byte[] reply;
                        lock (Sync)
                            reply = Answer(con, pending.ToArray(), quiet);
                        if (reply == null)
                            continue;
                        pending.SetLength(0);
                        if (reply.Length > 0)
                            s.Send(reply);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(GetType().Name + ": " + ex.Message);
            }
        }

        #region helpers

        protected static bool StartsWith(byte[] data, byte[] head)
        {
            if (data.Length < head.Length) return false;
            for (int i = 0; i < head.Length; i++)
                if (data[i] != head[i]) return false;
            return true;
        }

        protected static bool EndsWith(byte[] data, byte[] tail)
        {
            if (data.Length < tail.Length) return false;
            for (int i = 0; i < tail.Length; i++)
                if (data[data.Length - tail.Length + i] != tail[i]) return false;
            return true;
        }

        /// <summary>
        /// The clients write the XML in the encoding the program is set to, whatever the XML
        /// declaration says; the first bytes of "&lt;" tell which.
        /// </summary>
        protected static Encoding DetectEncoding(byte[] b, int start)
        {
            int n = b.Length - start;
            if (n >= 4 && b[start] != 0 && b[start + 1] == 0 && b[start + 2] == 0 && b[start + 3] == 0) return new UTF32Encoding(false, false);
            if (n >= 2 && b[start] != 0 && b[start + 1] == 0) return new UnicodeEncoding(false, false);
            if (n >= 2 && b[start] == 0 && b[start + 1] != 0) return new UnicodeEncoding(true, false);
            return new UTF8Encoding(false);
        }

        /// <summary>
        /// The request is complete once its text is one whole PROTOCOL document.
        /// </summary>
        protected static XmlDocument ParseComplete(string text)
        {
            string t = text.Trim('\0', ' ', '\r', '\n', '\t', '\uFEFF');
            if (!t.EndsWith("</PROTOCOL>", StringComparison.OrdinalIgnoreCase) && !t.EndsWith("/>"))
                return null;
            try
            {
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(t);
                return doc;
            }
            catch (XmlException)
            {
                return null;
            }
        }

        protected static string Attr(XmlNode node, string name)
        {
            if (node == null || node.Attributes == null) return null;
            foreach (XmlAttribute a in node.Attributes)
                if (string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase))
                    return a.Value;
            return null;
        }

        protected static string Child(XmlNode node, string name)
        {
            foreach (XmlNode c in node.ChildNodes)
                if (string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
                    return c.InnerText;
            return null;
        }

        protected static string Esc(string s)
        {
            return System.Security.SecurityElement.Escape(s ?? "");
        }

        /// <summary>
        /// A name sent by the client, kept inside the stand-in's folder.
        /// </summary>
        protected static string SafeName(string name)
        {
            string n = (name ?? "").Replace('\\', '/');
            n = n.Substring(n.LastIndexOf('/') + 1);
            foreach (char c in Path.GetInvalidFileNameChars())
                n = n.Replace(c, '_');
            return n == "." || n == ".." ? "_" : n;
        }

        #endregion
    }
}

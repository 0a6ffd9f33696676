// Stand-in for Rebex.Net.Ftp, the FTP client of the paid Rebex FTP library, which no registry
// serves. It keeps the members the program calls (Connect, Login, PutFile, GetList, ...) and
// hands the work on to the FluentFTP package. FluentFTP connects and signs in in one step, so
// Connect checks that the server answers on port 21 (it throws when nothing listens) and Login
// opens the FluentFTP session with the credentials: a refused Login throws, so the callers can
// try other credentials on a new Ftp.
// Remote paths: the callers write printer paths with '\' ("\FONTS\" + name); the printer's FTP
// server takes either separator, a Unix one takes '/', so every '\' is sent as '/'.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using FluentFTP;

namespace Rebex.Net
{
    public class Ftp : IDisposable
    {
        private FtpClient cliente;
        private Encoding encoding = Encoding.UTF8;

        /// <summary>Encoding of file names and paths on the control connection.</summary>
        public Encoding Encoding
        {
            get { return encoding; }
            set
            {
                encoding = value;
                if (cliente != null)
                    cliente.Encoding = value;
            }
        }

        /// <summary>Checks that the FTP server answers on port 21 of serverName.</summary>
        public void Connect(string serverName)
        {
            Dispose();
            using (TcpClient prueba = new TcpClient())
            {
                prueba.Connect(serverName, 21);
            }
            cliente = new FtpClient(serverName, 21);
            cliente.Encoding = encoding;
        }

        /// <summary>Signs in on the server given to Connect; throws when the server refuses.</summary>
        public void Login(string userName, string password)
        {
            FtpClient c = Conectado();
            c.Credentials = new NetworkCredential(userName, password);
            c.Connect();
        }

        /// <summary>Uploads a local file; returns the number of bytes sent.</summary>
        public long PutFile(string localPath, string remotePath)
        {
            FtpStatus estado = Conectado().UploadFile(localPath, RutaRemota(remotePath), FtpRemoteExists.Overwrite);
            if (estado == FtpStatus.Failed)
                throw new IOException("Upload of " + localPath + " to " + remotePath + " failed.");
            return new FileInfo(localPath).Length;
        }

        public void DeleteFile(string remotePath)
        {
            Conectado().DeleteFile(RutaRemota(remotePath));
        }

        public bool FileExists(string remotePath)
        {
            return Conectado().FileExists(RutaRemota(remotePath));
        }

        public bool DirectoryExists(string remotePath)
        {
            return Conectado().DirectoryExists(RutaRemota(remotePath));
        }

        public void ChangeDirectory(string remotePath)
        {
            Conectado().SetWorkingDirectory(RutaRemota(remotePath));
        }

        public string GetCurrentDirectory()
        {
            return Conectado().GetWorkingDirectory();
        }

        /// <summary>Lists the items of the current directory.</summary>
        public FtpList GetList()
        {
            FtpList lista = new FtpList();
            foreach (FtpListItem item in Conectado().GetListing())
                lista.Add(new FtpItem(item.Name));
            return lista;
        }

        public void Dispose()
        {
            if (cliente != null)
            {
                cliente.Dispose();
                cliente = null;
            }
        }

        private FtpClient Conectado()
        {
            if (cliente == null)
                throw new InvalidOperationException("Not connected.");
            return cliente;
        }

        private static string RutaRemota(string ruta)
        {
            return ruta.Replace('\\', '/');
        }
    }
}

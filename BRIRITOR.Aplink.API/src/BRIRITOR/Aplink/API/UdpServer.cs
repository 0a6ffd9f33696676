using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace BRIRITOR.Aplink.API
{
    internal class UdpServer : IDisposable
    {
        private IPAddress localIP;
        private int port;
        private Encoding encoding;
        private IPEndPoint remoteEndPoint = new IPEndPoint(IPAddress.Any, 0);
        private bool exit;
        private string loggingEvent;

        /// <summary>
        /// Partial constructor. Sets the member localIP, port and encoding method
        /// </summary>
        /// <param name="address">IP address of the host device (local IP)</param>
        /// <param name="port">Assigned communications port number for UDP communication</param>
        public UdpServer(string address, int port, Encoding encoding)
        {
            if (IPAddress.TryParse(address, out localIP) && port > 0 && port < 65535)
            {
                this.port = port;
                this.encoding = encoding;

                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                bw.WorkerReportsProgress = true;
                bw.RunWorkerAsync();
            }
        }

        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //
            //  invoke listener callback
            //

            if (this.ReceivedUdpData != null)
                this.ReceivedUdpData(loggingEvent);
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            UdpClient client = null;

            try
            {
                //
                //  create UdpClient instance and listen on local host at previously assigned port
                //
                if(localIP != null)
                    client = new UdpClient(new IPEndPoint(localIP, this.port));
                else
                    client = new UdpClient(this.port);

                while (!exit)
                {
                    //  
                    //  just do the job if there is any data to be read
                    //
                    if (client.Available > 0)
                    {
                        //
                        //  read bytes
                        //
                        byte[] data = client.Receive(ref remoteEndPoint);

                        //  convert bytes to string
                        loggingEvent = encoding.GetString(data);

                        (sender as BackgroundWorker).ReportProgress(0);
                    }
                    else
                        //
                        //  reduce CPU overhead
                        //
                        Thread.Sleep(10);
                }

                client.Close();
                client = null;
            }
            catch
            {
                if (client != null)
                {
                    client.Close();
                    client = null;
                }
            }
        }

        public delegate void ReceivedData(string data);
        public event ReceivedData ReceivedUdpData;

        internal void Stop()
        {
            exit = true;
        }

        public void Dispose()
        {
            Stop();
        }
    }
}

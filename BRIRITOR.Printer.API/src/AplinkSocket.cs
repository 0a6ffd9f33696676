using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace BRIRITOR.Printer.API
{
    class AplinkSocket
    {
        #region Variables

        private Socket socket;

        private string ipAddress;
        private int tcpPort;
        private int timeout;
        private Encoding encoder;

        #endregion
        #region Properties

        public string IpAddress
        {
            get
            {
                return ipAddress;
            }
            set
            {
                ipAddress = value;
            }
        }

        public int TcpPort
        {
            get { return tcpPort; }
            set { tcpPort = value; }
        }

        public int Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                timeout = value;
            }
        }

        public Encoding Encoding
        {
            get
            {
                return encoder;
            }
            set
            {
                encoder = value;
            }
        }
        #endregion

        #region Public Methods

        public AplinkSocket(string IpAddress, int TcpPort)
        {
            ipAddress = IpAddress;
            tcpPort = TcpPort;
        }

        public bool TestConnection()
        {
            try
            {
                PingReply r;
                using (Ping p = new Ping())
                    r = p.Send(ipAddress, timeout);
                if (r.Status != IPStatus.Success)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        internal string SendData(string data, int timeout, ref bool tout, bool useHeaders)
        {
            byte[] dataToSend = Encoding.GetBytes(data);
            return SendData(dataToSend, timeout, ref tout, useHeaders);
        }

        internal string SendData(byte[] data, int timeout, ref bool tout, bool useHeaders)
        {
            tout = false;
            byte[] dataToSend;
            string receivedData = string.Empty;
            try
            {
                PingReply r;
                using (Ping p = new Ping())
                    r = p.Send(ipAddress, timeout);

                if (r.Status != IPStatus.Success)
                {
                    throw new System.Exception("Could not reach network destination");
                }

                if (socket == null)
                {
                    socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                }
                if (!socket.Connected)
                {
                    socket.Connect(ipAddress, tcpPort);
                }
                dataToSend = data;
                if ((socket != null) && (socket.Connected))
                {
                    if (useHeaders)
                        socket.Send(new byte[] { 0x27, 0x01, 0x27, 0x02 }, 4, SocketFlags.None);
                    socket.Send(dataToSend, dataToSend.Length, SocketFlags.None);
                    if (useHeaders)
                        socket.Send(new byte[] { 0x27, 0x03, 0x27, 0x04 }, 4, SocketFlags.None);

                    int count = 0;
                    while ((socket.Available == 0) && (count * 50 < timeout))
                    {
                        Thread.Sleep(50);
                        count += 1;
                    }
                    tout = socket.Available == 0 && count * 50 >= timeout;

                    while (socket.Available > 0)
                    {
                        string queryString;
                        byte[] buff = new byte[32768];
                        socket.ReceiveTimeout = timeout;
                        socket.Receive(buff, 32768, SocketFlags.None);
                        queryString = Encoding.GetString(buff);
                        receivedData += queryString.Trim('\0');

                        Thread.Sleep(25);
                    }
                }
                return receivedData.Trim('\0');
            }
            catch (System.Exception ex)
            {
                return ex.Message;
            }
        }

        public void Close()
        {
            if (socket != null)
            {
                if (socket.IsBound)
                {
                    socket.Disconnect(false);
                }

                socket.Dispose();
            }
        }
        #endregion
    }
}

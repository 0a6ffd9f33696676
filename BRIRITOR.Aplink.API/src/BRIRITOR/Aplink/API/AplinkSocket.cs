using System;
using System.Text;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;

namespace BRIRITOR.Aplink.API
{
    internal class AplinkSocket
    {

        public string IpAddress { get; set; }
        public int TcpPort { get; set; }
        public int Timeout { get; set; }
        public Encoding Encoding { get; set; }

        public AplinkSocket(string IpAddress, int TcpPort, Encoding encoding)
        {
            this.IpAddress = IpAddress;
            this.TcpPort = TcpPort;
            this.Encoding = encoding;
        }

        public bool TestConnection()
        {
            try
            {
                PingReply resp;
                using (Ping p = new Ping())
                    resp = p.Send(IpAddress, this.Timeout);
                if(resp.Status == IPStatus.Success)
                    return true;
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        internal string SendData(string data, int timeout, ref bool tout)
        {
            Socket sck = null;
            tout = false;
            byte[] msg;
            string resp = string.Empty;
            try
            {
                PingReply pr;
                using (Ping p = new Ping())
                    pr = p.Send(this.IpAddress, timeout);
                if (pr.Status != IPStatus.Success)
                {
                    throw new Exception("Could not reach network destination");
                }

                sck = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                sck.Connect(this.IpAddress, this.TcpPort);

                // Prepare data.
                msg = Encoding.GetBytes(data);
                
                // if socket is connected then send data.
                if (sck != null && sck.Connected)
                {
                    sck.Send(msg, msg.Length, SocketFlags.None);

                    int count = 0;
                    while (sck.Available == 0 && (count * 50) < timeout)
                    {
                        Thread.Sleep(50);
                        count++;
                    }

                    if (sck.Available == 0 && count * 50 >= timeout)
                    {
                        tout = true;
                    }

                    while (sck.Available > 0)
                    {
                        byte[] buff = new byte[32768];
                        sck.ReceiveTimeout = timeout;
                        sck.Receive(buff, 32768, SocketFlags.None);
                        string sbuff = Encoding.GetString(buff);
                        resp += sbuff.Trim('\0');
                        Thread.Sleep(25);
                    }
                }

                sck.Disconnect(false);

                return resp.Trim('\0');
            }
            catch
            {
                return string.Empty;
            }
            finally
            {
                if (sck != null && sck.IsBound)
                    sck.Disconnect(false);
                if (sck != null)
                    sck.Close();
            }
        }

    }
}

/*
 * Sends a UTF-8 text message over a new TCP connection and returns the reply decoded as a string.
 * SendToHost connects, sends, then starts an asynchronous receive and blocks on a ManualResetEvent
 * until ReceiveCallback signals it. The callback appends each chunk to the instance field buffer
 * and keeps reading while the socket reports more bytes available. It then decodes everything into
 * the response field. The event, buffer and response fields are shared by every call on the same
 * instance.
 */
using log4net;
using System;
using System.Reflection;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BRIRITOR.Editor.Interface.Desktop.Repositorio
{
    public class RepositoryClientSocket
    {
        /// <summary>
        /// Set by ReceiveCallback both when the reply is complete and when receiving fails, so
        /// WaitOne in SendToHost returns in either case.
        /// </summary>
        private readonly ManualResetEvent receiveDone = new ManualResetEvent(false);
        private static readonly ILog Log = LogManager.GetLogger("DesignerLog");
        private string response = string.Empty;

        public string SendToHost(string host, int port, string protocol)
        {
            
            Log.Debug("INI: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);
            Socket sender = null;
            string response = string.Empty;
            try
            {                
                // IPAddress.Parse accepts only a literal address, not a host name; a parse or
                // connect failure is caught below and the method returns an empty string.
                IPEndPoint remoteEP = new IPEndPoint(IPAddress.Parse(host), port);                                
                sender = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                sender.Connect(remoteEP);                
                    
                    // Send the protocol data to the remote device.
                    byte[] msg = Encoding.UTF8.GetBytes(protocol);
                    sender.Send(msg, msg.Length, SocketFlags.None);

                    // Receive the response from the remote device.
                    this.response = string.Empty;
                    // Resetting before each receive keeps a Set left over from an earlier call
                    // from releasing WaitOne before this reply arrives.
                    receiveDone.Reset();
                    Receive(sender);
                    receiveDone.WaitOne();

                    // The callback stores the decoded reply in the field, which the local variable
                    // of the same name hides, so this.response is read here.
                    if (!string.IsNullOrEmpty(this.response))
                    {
                        response = this.response;
                    }
            }
            catch (Exception e)
            {
                // The local response is only assigned after the wait, so any exception makes the
                // method return an empty string.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + e.ToString() + "enviado:\n" + protocol + "recibido:\n" + this.response);
            }
            finally
            {
                // Runs on success and failure, so the socket is closed whichever way the try block
                // ends.
                if (sender != null)
                    sender.Close();
                sender = null;
            }

            Log.Debug("FIN: " + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name);            

            return response;

        }

        private void Receive(Socket client)
        {


            StateObject state = new StateObject();
            state.workSocket = client;

            // Begin receiving the data from the remote device.
            client.BeginReceive(state.buffer, 0, StateObject.BufferSize, SocketFlags.None,
                new AsyncCallback(ReceiveCallback), state);
        }

        private byte[] buffer;

        /// <summary>
        /// Each completed read either schedules the next read with the same state object or
        /// finishes the reply and signals the waiting caller.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                // retrieve the state object and the client socket 
                // from the asynchronous state object
                StateObject state = (StateObject)ar.AsyncState;
                Socket client = state.workSocket;

                // read data from the remote device.
                int bytesRead = client.EndReceive(ar);

                // The 100 ms pause lets more data arrive before Available is checked below.
                Thread.Sleep(100);

                // A read of zero or one byte adds nothing to buffer.
                if (bytesRead > 1)
                {

                    // Both first-read branches copy only the bytes actually read. For example, a
                    // first read of 300 bytes gives a 300-byte buffer.
                    if (buffer == null && bytesRead == state.buffer.Length)
                    {
                        buffer = new byte[bytesRead];
                        Array.Copy(state.buffer, buffer, bytesRead);
                    }
                    else if (buffer == null && state.buffer.Length > bytesRead)
                    {
                        buffer = new byte[bytesRead];
                        Array.Copy(state.buffer, buffer, bytesRead);
                    }
                    else
                    {
                        // Later reads are appended. For example, a 200-byte read after the 300
                        // above gives 500 bytes.
                        this.buffer = AddToBuffer(this.buffer, state.buffer, bytesRead);
                    }
                }

                if (client.Available > 0)
                {
                    client.BeginReceive(state.buffer, 0, StateObject.BufferSize, SocketFlags.None,
                                   new AsyncCallback(ReceiveCallback), state);
                }
                else
                {
                    // Clearing buffer after decoding lets the next call on this instance start
                    // from empty.
                    response = this.buffer != null ? Encoding.UTF8.GetString(this.buffer, 0, this.buffer.Length) : string.Empty;
                    this.buffer = null;
                    receiveDone.Set();
                }


            }            
            catch
            {
                // The event is still set so SendToHost does not wait forever. The response field
                // stays as SendToHost reset it.
                this.buffer = null;
                receiveDone.Set();
                                       
            }

        }

        /// <summary>
        /// Returns a new array of buffer.Length plus newDataLength bytes: the old contents, then
        /// the first newDataLength bytes of newData. For example, 300 + 200 gives 500.
        /// </summary>
        private byte[] AddToBuffer(byte[] buffer, byte[] newData, int newDataLength)
        {
            byte[] temp = new byte[buffer.Length + newDataLength];
            Array.Copy(buffer, temp, buffer.Length);
            Array.Copy(newData, 0, temp, buffer.Length, newDataLength);
            return temp;
        }
        
    }

    // State object for receiving data from remote device.
    class StateObject
    {
        // Client socket.
        public Socket workSocket = null;
        // Size of receive buffer.
        public const int BufferSize = 65536;
        // Receive buffer.
        public byte[] buffer = new byte[BufferSize];
        // Received data string.
        public StringBuilder sb = new StringBuilder();
    }
}

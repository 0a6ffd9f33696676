using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    /// <summary>
    /// Facilitates access to the printer's status.
    /// </summary>
    public class PrintStatus
    {
        private readonly bool pause;
        private readonly int boardId;

        /// <summary>
        /// Sets the printing status of the specified board (front, rear) in pause or active.
        /// </summary>
        /// <param name="boardId">The board identifier.</param>
        /// <param name="pause">if set to <c>true</c> [pause].</param>
        public PrintStatus(int boardId, bool pause)
        {
            this.pause = pause;
            this.boardId = boardId;
        }

        /// <summary>
        /// Sends the the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        /// <returns></returns>
        public PrintStatusAnswer Send(Printer printer)
        {
            AplinkSocket aplinkSocket = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);

            PrintStatusCommand command = new PrintStatusCommand(boardId, pause); //command sent to the printer

            bool connectionError = false; //if we had a connection error
            String answer = aplinkSocket.SendData(command.GetXML(), printer.Timeout, ref connectionError);

            if (!connectionError)
            {
                return new PrintStatusAnswer(answer);
            }//if

            return null;
        }//Send
    }//PrintStatus

    /// <summary>
    /// This class helps the Application knowing how to handle the Printer's answer
    /// </summary>
    public class PrintStatusAnswer
    {
        private bool success;

        /// <summary>
        /// Successful execution of the command
        /// </summary>
        public bool CommandSuccessful { get { return success; } }

        /// <summary>
        /// Builds an answer object from the command answer.
        /// </summary>
        /// <param name="answer">The answer.</param>
        internal PrintStatusAnswer(String answer)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(answer);

                //See if we get the print status answer back
                String nodeName = String.Format("/{0}/{1}[@{2}=\"{3}\"]", new object[] { 
                    "PROTOCOL", "ANSWER", 
                    "Command",  "PRINT_STATUS" });
                XmlNode node = xmlDoc.SelectSingleNode(nodeName);

                if (node != null)
                {
                    //See what happened on the printer
                    if (node.Attributes["Value"].Value == "OK")
                    {
                        success = true;
                    }
                    else
                    {
                        success = false;
                    }


                }
                else
                {
                    this.SetNullAnswer();
                }
            }
            catch
            {
                this.SetNullAnswer();
            }
        }//Constructor

        /// <summary>
        /// Sets to its 'NULL' value all the public fields.
        /// </summary>
        private void SetNullAnswer()
        {
            this.success = false;
        }//SetNullAnswer
    }//PrintStatusAnswer

    /// <summary>
    /// This class builds the command to be sent to the printer.
    /// </summary>
    internal class PrintStatusCommand : BaseCommand
    {
        internal readonly bool pause;
        internal readonly int boardId;

        internal PrintStatusCommand(int boardId, bool pause)
        {
            this.pause = pause;
            this.boardId = boardId;
        }

        internal override string GetXML()
        {
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter) {
                Formatting = Formatting.Indented,
                Indentation = 6,
                IndentChar = ' '
            };
            xmlWriter.WriteStartDocument(false);
            xmlWriter.WriteStartElement("PROTOCOL");
            xmlWriter.WriteStartElement("PRINT_STATUS");
            xmlWriter.WriteAttributeString("Value", pause ? "No" : "Yes");
            xmlWriter.WriteAttributeString("BoardId", boardId.ToString());
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();

            return stringWriter.GetStringBuilder().ToString();
        }
    }//PrintStatusCommand
}

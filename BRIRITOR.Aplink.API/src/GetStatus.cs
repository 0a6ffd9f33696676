using System;
using System.IO;
using System.Net.Sockets;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    /// <summary>
    /// Retrieves the information about the pause status of the selected board.
    /// </summary>
    public class GetStatus
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetStatus"/> class.
        /// </summary>
        public GetStatus()
        {
        }//Constructor

        /// <summary>
        /// Sends the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        public GetStatusAnswer Send(Printer printer)
        {
            return this.Send(printer, -1);
        }

        /// <summary>
        /// Sends the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        /// <param name="boardId">1 for Front, 2 for Rear</param>
        /// <returns></returns>
        public GetStatusAnswer Send(Printer printer, Int32 boardId)
        {
            AplinkSocket aplinkSocket = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);

            GetStatusCommand command = new GetStatusCommand(boardId); //command sent to the printer

            bool connectionError = false;
            String answer = aplinkSocket.SendData(command.GetXML(), printer.Timeout, ref connectionError);

            if (!connectionError)
            {
                return new GetStatusAnswer(answer);
            }//if

            return null;

        }//Send
    }//GetStatus

    /// <summary>
    /// This class helps the Application knowing how to handle the Printer's answer
    /// </summary>
    public class GetStatusAnswer
    {
        private bool success;
        /// <summary>
        /// Successful execution of the command
        /// </summary>
        public bool CommandSuccessful { get { return success; } }

        /// <summary>
        /// Printer status (printing/paused).
        /// </summary>
        public PrinterStatus Status { get { return this.status; } }

        private PrinterStatus status;

        /// <summary>
        /// Builds an answer object from the command answer.
        /// </summary>
        /// <param name="answer">The answer.</param>
        internal GetStatusAnswer(String answer)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(answer);

                //See if we get the status answer back
                String nodeName = String.Format("/{0}/{1}[@{2}=\"{3}\"]", new object[] { 
                    "PROTOCOL", 
                    "ANSWER", 
                    "Command", 
                    "GET_STATUS"
                });
                XmlNode node = xmlDoc.SelectSingleNode(nodeName);


                //See what happened on the printer
                if (node.Attributes["Value"].Value == "OK")
                {
                    success = true;

                    //Get the status
                    String xPath = String.Format("/{0}/{1}/{2}",
                        "PROTOCOL",
                        "ANSWER",
                        "STATUS");
                    XmlNode formatNode = xmlDoc.SelectSingleNode(xPath);

                    if (formatNode != null)
                    {
                        success = true;
                        if (formatNode.Attributes["Value"].Value == "True")
                        {
                            this.status = PrinterStatus.Printing;
                        }
                        else if (formatNode.Attributes["Value"].Value == "False")
                        {
                            this.status = PrinterStatus.Paused;
                        }
                        else
                        {
                            this.SetNullAnswer();
                        }
                    }
                    else
                    {
                        this.SetNullAnswer();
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
            this.status = PrinterStatus.Unknown;
        }//SetNullAnswer

        /// <summary>
        /// Enumerator to represent the printer status.
        /// </summary>
        public enum PrinterStatus
        {
            /// <summary>
            /// Printing
            /// </summary>
            Printing,

            /// <summary>
            /// Paused
            /// </summary>
            Paused,

            /// <summary>
            /// Unknown
            /// </summary>
            Unknown
        }//PrinterStatus
    }//GetStatusAnswer

    /// <summary>
    /// This class builds the command to be sent to the printer.
    /// </summary>
    internal class GetStatusCommand : BaseCommand
    {
        private Int32 boardId;

        internal GetStatusCommand(Int32 BoardId)
        {
            boardId = BoardId;
        }

        internal override String GetXML()
        {
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);

            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.Indentation = 6;
            xmlWriter.IndentChar = ' ';

            xmlWriter.WriteStartDocument(false);

            xmlWriter.WriteStartElement("PROTOCOL");
            xmlWriter.WriteStartElement("GET_STATUS");

            if(boardId >= 0)
            {
                xmlWriter.WriteAttributeString("BoardId", boardId.ToString());
            }

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();

            return stringWriter.GetStringBuilder().ToString();
        }
    }//GetStatusCommand
}

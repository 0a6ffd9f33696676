using System;
using System.IO;
using System.Net.Sockets;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    /// <summary>
    /// Retrieves the name of the current format in the printer's memory.
    /// </summary>
    public class PrintingFormat
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintingFormat"/> class.
        /// </summary>
        public PrintingFormat()
        {
        }//Constructor

        /// <summary>
        /// Sends the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        /// <param name="BoardId">1 for Front, 2 for Rear </param>
        /// <returns></returns>
        public PrintingFormatAnswer Send(Printer printer, int BoardId)
        {
            AplinkSocket aplinkSocket = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);

            PrintingFormatCommand command = new PrintingFormatCommand(BoardId); //command sent to the printer

            bool connectionError = false;
            String answer = aplinkSocket.SendData(command.GetXML(), printer.Timeout, ref connectionError);

            if (!connectionError)
            {
                return new PrintingFormatAnswer(answer);
            }//if

            return null;

        }//Send

        public PrintingFormatAnswer Send(Printer printer)
        {
            return this.Send(printer, 0);
        }//Send
    }//PrintingFormat

    /// <summary>
    /// This class helps the Application knowing how to handle the Printer's answer
    /// </summary>
    public class PrintingFormatAnswer
    {
        private bool success;
        /// <summary>
        /// Successful execution of the command
        /// </summary>
        public bool CommandSuccessful { get { return success; } }

        private String format;
        /// <summary>
        /// Gets the format file name currently loaded in the memory of the printer.
        /// </summary>
        /// <value>The format.</value>
        public String Format { get { return format; } }

        private Int32 boardId = -1;
        public Int32 BoardId { get { return boardId; } }

        /// <summary>
        /// Builds an answer object from the command answer.
        /// </summary>
        /// <param name="answer">The answer.</param>
        internal PrintingFormatAnswer(String answer)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(answer);

                //See if we get the printing format answer back
                String nodeName = String.Format("/{0}/{1}[@{2}=\"{3}\"]", new object[] { 
                    "PROTOCOL", 
                    "ANSWER", 
                    "Command", 
                    "PRINTING_FORMAT"
                });
                XmlNode node = xmlDoc.SelectSingleNode(nodeName);

                //See what happened on the printer
                if (node.Attributes["Value"].Value == "OK")
                {
                    success = true;

                    //Get the format name
                    String xPath = String.Format("/{0}/{1}/{2}",
                        "PROTOCOL",
                        "ANSWER",
                        "FORMAT");
                    XmlNode formatNode = xmlDoc.SelectSingleNode(xPath);

                    if (formatNode != null)
                    {
                        this.format = formatNode.Attributes["Value"].Value;
                        if (formatNode.Attributes["BoardId"] != null)
                        {
                            this.boardId = Int32.Parse(formatNode.Attributes["BoardId"].Value);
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
            this.format = String.Empty;
        }//SetNullAnswer
    }//PrintingFormatAnswer

    /// <summary>
    /// This class builds the command to be sent to the printer.
    /// </summary>
    internal class PrintingFormatCommand : BaseCommand
    {
        internal Int32 boardId;

        internal PrintingFormatCommand()
        {
            boardId = -1;
        }

        internal PrintingFormatCommand(Int32 BoardId)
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
            xmlWriter.WriteStartElement("PRINTING_FORMAT");

            if (boardId >= 0)
            {
                xmlWriter.WriteAttributeString("BoardId", boardId.ToString());
            }

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();

            return stringWriter.GetStringBuilder().ToString();
        }
    }//PrintingFormatCommand
}

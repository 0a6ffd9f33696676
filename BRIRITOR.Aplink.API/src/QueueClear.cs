using System;
using System.IO;
using System.Net.Sockets;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    /// <summary>
    /// Clears the content of the printer's printing queue and format file list, and deletes 
    /// all images created with the "IMAGE_DATA_ADD" command.
    /// </summary>
    public class QueueClear
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QueueClear"/> class.
        /// </summary>
		public QueueClear()
        {
        }//Constructor

        /// <summary>
        /// Sends the the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        public QueueClearAnswer Send(Printer printer)
        {
            AplinkSocket aplinkSocket = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);

            QueueClearCommand command = new QueueClearCommand(); //command sent to the printer

            bool connectionError = false; //if we had a connection error
            String answer = aplinkSocket.SendData(command.GetXML(), printer.Timeout, ref connectionError);

            if (!connectionError)
            {
                return new QueueClearAnswer(answer);
            }//if

            return null;
        }//Send
    }//QueueClear

    /// <summary>
    /// This class helps the Application knowing how to handle the Printer's answer
    /// </summary>
    public class QueueClearAnswer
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
        internal QueueClearAnswer(String answer)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(answer);

                //See if we get the queue clear answer back
                String nodeName = String.Format("/{0}/{1}[@{2}=\"{3}\"]", new object[] { 
                    "PROTOCOL", 
                    "ANSWER", 
                    "Command",
                    "QUEUE_CLEAR"
                });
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
    }//QueueClearAnswer

    internal class QueueClearCommand : BaseCommand
    {

        internal QueueClearCommand()
        {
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
            xmlWriter.WriteStartElement("QUEUE_CLEAR");

            xmlWriter.WriteAttributeString("Value", "Yes");

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();

            return stringWriter.GetStringBuilder().ToString();
        }
    }//QueueClearCommand
}

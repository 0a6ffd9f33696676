using System;
using System.IO;
using System.Net.Sockets;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    /// <summary>
    /// Starts or stops the printing.
    /// </summary>
    public class QueueEnable
    {
        private bool enable;

        /// <summary>
        /// Initializes a new instance of the <see cref="QueueEnable"/> class.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        public QueueEnable(bool enable)
        {
            this.enable = enable;
        }//Constructor

        /// <summary>
        /// Sends the the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        public QueueEnableAnswer Send(Printer printer)
        {
            AplinkSocket aplinkSocket = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);

            QueueEnableCommand command = new QueueEnableCommand(enable); //command sent to the printer

            bool connectionError = false; //if we had a connection error
            String answer = aplinkSocket.SendData(command.GetXML(), printer.Timeout, ref connectionError);

            if (!connectionError)
            {
                return new QueueEnableAnswer(answer);
            }//if

            return null;
        }//Send
    }//QueueEnable

    /// <summary>
    /// This class helps the Application knowing how to handle the Printer's answer
    /// </summary>
    public class QueueEnableAnswer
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
        internal QueueEnableAnswer(String answer)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(answer);

                //See if we get the queue enable answer back
                String nodeName = String.Format("/{0}/{1}[@{2}=\"{3}\"]", new object[] { 
                    "PROTOCOL", 
                    "ANSWER", 
                    "Command", 
                    "QUEUE_ENABLE"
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
    }//QueueEnableAnswer

    /// <summary>
    /// Builds the command to be sent to the printer.
    /// </summary>
    internal class QueueEnableCommand : BaseCommand
    {
        internal bool enable;

        internal QueueEnableCommand(bool enable)
        {
            this.enable = enable;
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
            xmlWriter.WriteStartElement("QUEUE_ENABLE");

            xmlWriter.WriteAttributeString("Value", enable ? "Yes" : "No" );

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();

            return stringWriter.GetStringBuilder().ToString();
        }
    }//QueueEnableCommand
}

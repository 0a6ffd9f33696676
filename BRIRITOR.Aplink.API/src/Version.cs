using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    /// <summary>
    /// Retrieves version information of all the libraries included in the application.
    /// </summary>
    public class Version
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Version"/> class.
        /// </summary>
        public Version()
        {
        }//Constructor

        /// <summary>
        /// Sends the the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        public VersionAnswer Send(Printer printer)
        {
            AplinkSocket aplinkSocket = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);

            VersionCommand command = new VersionCommand(); //command sent to the printer

            bool connectionError = false; //if we had a connection error
            String answer = aplinkSocket.SendData(command.GetXML(), printer.Timeout, ref connectionError);

            if (!connectionError)
            {
                return new VersionAnswer(answer);
            }//if

            return null;
        }//Send
    }//Version

    /// <summary>
    /// This class helps the Application knowing how to handle the Printer's answer
    /// </summary>
    public class VersionAnswer
    {
        private bool success;
        /// <summary>
        /// Successful execution of the command
        /// </summary>
        public bool CommandSuccessful { get { return success; } }

        private List<VersionItem> items;
        /// <summary>
        /// List of Libraries with their corresponding version number
        /// </summary>
        public List<VersionItem> Versions { get { return items; } }

        /// <summary>
        /// Builds an answer object from the command answer.
        /// </summary>
        /// <param name="answer">The answer.</param>
        internal VersionAnswer(String answer)
        {
            try
            {

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(answer);

                //See if we get the version answer back
                String nodeName = String.Format("/{0}/{1}[@{2}=\"{3}\"]", new object[] { 
                    "PROTOCOL", 
                    "ANSWER", 
                    "Command", 
                    "VERSION"
                });
                XmlNode node = xmlDoc.SelectSingleNode(nodeName);

                //See what happened on the printer
                if (node.Attributes["Value"].Value == "OK")
                {
                    success = true;

                    items = new List<VersionItem>();

                    //Get the list of versions
                    String xPath = String.Format("/{0}/{1}/{2}",
                        "PROTOCOL",
                        "ANSWER",
                        "APPLICATION");
                    XmlNodeList nodeList = xmlDoc.SelectNodes(xPath);
                    foreach (XmlNode node2 in nodeList)
                    {
                        VersionItem Item = new VersionItem();
                        Item.Library = node2.Attributes["Name"].Value;
                        Item.Version = node2.Attributes["Value"].Value;
                        items.Add(Item);
                    }//foreach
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
        }//VersionAnswer

        /// <summary>
        /// Sets to its 'NULL' value all the public fields.
        /// </summary>
        private void SetNullAnswer()
        {
            this.success = false;
            this.items = null;
        }//SetNullAnswer

        /// <summary>
        /// Represents the version of a single library
        /// </summary>
        public class VersionItem
        {
            /// <summary>
            /// Gets or sets the library.
            /// </summary>
            /// <value>The library.</value>
            public String Library { get; set; }

            /// <summary>
            /// Gets or sets the version.
            /// </summary>
            /// <value>The version.</value>
            public String Version { get; set; }
        }//VersionItem
    }//VersionAnswer

    /// <summary>
    /// This class builds the command to be sent to the printer.
    /// </summary>
    internal class VersionCommand : BaseCommand
    {
        internal VersionCommand()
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
            xmlWriter.WriteStartElement("VERSION");

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();

            return stringWriter.GetStringBuilder().ToString();
        }
    }//VersionCommand
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    /// <summary>
    /// Retrieves a list of all formats available in the printer's memory.
    /// </summary>
    public class GetFormatsAnswer
    {
        private bool success;
        /// <summary>
        /// Successful execution of the command
        /// </summary>
        public bool CommandSuccessful { get { return success; } }

        /// <summary>
        /// List of available formats
        /// </summary>
        public List<String> Formats { get; set; }

        /// <summary>
        /// Builds an answer object from the command answer.
        /// </summary>
        /// <param name="answer">The answer.</param>
        internal GetFormatsAnswer(String answer)
        {
            try
            {

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(answer);

                //See if we get the format list answer back
                String nodeName = String.Format("/{0}/{1}[@{2}=\"{3}\"]", new object[] { 
                    "PROTOCOL", 
                    "ANSWER", 
                    "Command",
                    "FORMAT_LIST"});
                XmlNode node = xmlDoc.SelectSingleNode(nodeName);

                if (node != null)
                {
                    Formats = new List<String>();

                    //See what happened on the printer
                    if (node.Attributes["Value"].Value == "OK")
                    {
                        success = true;

                        XmlNodeList formatNodeList = node.SelectNodes("FORMAT");

                        foreach (XmlNode formatNode in formatNodeList)
                        {
                            if (formatNode != null && formatNode.Attributes["Value"] != null)
                            {
                                Formats.Add(formatNode.Attributes["Value"].Value);
                            }
                        }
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
            Formats = new List<String>();
        }//SetNullAnswer
    }//GetFormatsAnswer

    /// <summary>
    /// This class builds the command to be sent to the printer.
    /// </summary>
    internal class GetFormatsCommand : BaseCommand
    {
        private Int32 boardId;

        internal GetFormatsCommand(int BoardId)
        {
            this.boardId = BoardId;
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
            xmlWriter.WriteStartElement("FORMAT_LIST");
            if (this.boardId >= 0)
            {
                xmlWriter.WriteAttributeString("BoardId", this.boardId.ToString());
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();

            return stringWriter.GetStringBuilder().ToString();

        }
    }//GetFormatsCommand
}

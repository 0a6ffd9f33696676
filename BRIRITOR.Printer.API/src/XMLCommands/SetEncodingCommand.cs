/*
 * Converts a set-encoding command between XML and a SetEncoding object carrying one Encoding
 * string. The value is stored as the Encoding attribute of SET_ENCODING directly under the root.
 * FromXML reports a missing element with its own message and any other failure with a generic one.
 * Unlike several sibling writers, ToXML emits no BoardId.
 */
using System;
using System.IO;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class SetEncodingCommand : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(String XML)
        {
            SetEncoding command = new SetEncoding();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(XML);

                string commandString = String.Format("/{0}/{1}", PROTOCOL, "SET_ENCODING");
                XmlNode node = doc.SelectSingleNode(commandString);

                if (node == null)
                {
                    command.ErrorMessage = "Missing COMMAND-SET_ENCODING tag";
                    command.Success = false;
                    return command;
                }
                // A missing Encoding attribute makes the indexer return null, so this line throws
                // and the catch turns it into the generic error.
                command.Encoding = node.Attributes["Encoding"].Value;
                
                command.Success = true;

            }
            catch
            {
                command.Success = false;
                command.ErrorMessage = "Error reading XML command";
            }
            return command;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            SetEncoding setEncoding = (SetEncoding)command;
            StringWriter s = new StringWriter();
            XmlTextWriter x = iniXmlTextWriter(s);
            x.WriteStartDocument(false);
            x.WriteStartElement(PROTOCOL);
            x.WriteStartElement("SET_ENCODING");
            x.WriteAttributeString("Encoding", setEncoding.Encoding);
            x.WriteEndElement();
            x.WriteEndElement();
            x.WriteEndDocument();
            String answer = s.GetStringBuilder().ToString();
            x.Close();
            return answer;
        }

        #endregion
    }
}

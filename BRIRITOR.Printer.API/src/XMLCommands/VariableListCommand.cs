/*
 * Converts a variable-list request between XML and a VariableList object, carrying the requested
 * Format and, when writing, an optional board number. FromXML expects a VARIABLE_LIST element
 * directly under the protocol root. ToXML writes that same element shape, so its output is
 * readable by FromXML.
 */
using System;
using System.IO;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class VariableListCommand : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(string XML)
        {
            VariableList command = new VariableList();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(XML);
                string commandString = String.Format("/{0}/{1}", PROTOCOL, "VARIABLE_LIST");
                XmlNode node = doc.SelectSingleNode(commandString);

                if (node == null)
                {
                    command.ErrorMessage = "Missing COMMAND-VARIABLE_LIST tag";
                    command.Success = false;
                    return command;
                }
                // A missing Format attribute makes the indexer return null, so Value throws and
                // the catch reports the generic read error.
                command.Format = node.Attributes["Format"].Value;
                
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
            // Passing any other command type throws InvalidCastException, which is not caught
            // here.
            VariableList variableList = (VariableList)command;
            StringWriter s = new StringWriter();
            XmlTextWriter x = iniXmlTextWriter(s);
            // Passing false writes the XML declaration with standalone="no".
            x.WriteStartDocument(false);
            x.WriteStartElement(PROTOCOL);
            x.WriteStartElement("VARIABLE_LIST");
            x.WriteAttributeString("Format", variableList.Format);
            // BoardId is written only for Printhead 0 or above: Printhead 2 writes BoardId="2",
            // while -1 omits the attribute. FromXML does not read BoardId back.
            if (command.Printhead > -1)
            {
                x.WriteAttributeString("BoardId", command.Printhead.ToString());
            }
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

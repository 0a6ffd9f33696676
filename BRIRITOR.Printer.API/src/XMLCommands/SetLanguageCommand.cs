/*
 * Converts a set-language command between XML and a SetLanguage object holding one Value string.
 * FromXML takes the node from GetFirstCommandNode and reads its Value attribute. ToXML writes that
 * attribute together with BoardId on SET_LANGUAGE under the root.
 */
using System;
using System.IO;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class SetLanguageCommand : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(string XML)
        {
            SetLanguage command = new SetLanguage();

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(XML);

                XmlNode node = GetFirstCommandNode(doc, command, "SET_LANGUAGE");
                
                // A null node returns the command as the helper left it, without Success being set
                // here.
                if(node == null)
                    return command;

                command.Value = node.Attributes["Value"].Value;

                command.Success = true;

            }
            catch
            {
                command.Success = false;
                if (string.IsNullOrEmpty(command.ErrorMessage))
                    command.ErrorMessage = "Error reading XML command";
            }
            return command;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            SetLanguage setLanguage = (SetLanguage)command;
            StringWriter s = new StringWriter();
            XmlTextWriter x = iniXmlTextWriter(s);
            x.WriteStartDocument(false);
            x.WriteStartElement(PROTOCOL);
            x.WriteStartElement("SET_LANGUAGE");
            // Unlike the sibling writers, this one always writes BoardId, so a Printhead of -1
            // appears as "-1".
            x.WriteAttributeString("BoardId", setLanguage.Printhead.ToString());
            x.WriteAttributeString("Value", setLanguage.Value);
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

/*
 * Converts a print status command between XML and a PrintStatus object holding one boolean. The
 * status travels as the Value attribute of PRINT_STATUS under the root. ToXML writes "Yes" or
 * "No", and FromXML reads those back as well as true/false text. Any parse failure gives Success
 * false with a generic message.
 */
using System;
using System.IO;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class PrintStatusCommand : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(string XML)
        {
            
            PrintStatus command = new PrintStatus();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(XML);

                string commandString = String.Format("/{0}/{1}", PROTOCOL, "PRINT_STATUS");
                XmlNode node = doc.SelectSingleNode(commandString);

                // Without this element the method returns early with its own message instead of
                // the generic one.
                if (node == null)
                {
                    command.ErrorMessage = "Missing COMMAND-PRINT_STATUS tag";
                    command.Success = false;
                    return command;
                }

                string status = node.Attributes["Value"].Value;
                // "Yes" gives true, and "No" gives false without calling Convert. Text such as
                // "true" or "False" goes through Convert.ToBoolean, and anything else, such as
                // "1", throws and lands in the catch.
                command.Status = status == "Yes" || (status != "No" && Convert.ToBoolean(status));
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
            PrintStatus print_Status = (PrintStatus)command;
            StringWriter s = new StringWriter();
            XmlTextWriter x = iniXmlTextWriter(s);
            x.WriteStartDocument(false);
            x.WriteStartElement(PROTOCOL);
            x.WriteStartElement("PRINT_STATUS");
            x.WriteAttributeString("Value", print_Status.Status ? "Yes" : "No");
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

/*
 * Translates a Format command between a CMD_DOWNLOAD_FILE element wrapped in PROTOCOL and a raw
 * byte payload. On the XML side only the Name attribute is read back into Value, although writing
 * also emits Type, Group and SubGroup. On the binary side ValueBytes is passed through as it is.
 * Both readers return a command with Success false on failure instead of throwing.
 */
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.CommandImplementation.HRSeries
{
    /// <summary>
    /// Listing IXMLProtocol and IBinaryProtocol on this class makes these explicit implementations
    /// the ones reached through those interfaces, instead of any that the base class provides.
    /// </summary>
    [HRX508, HRX1024, HRI1024, HRI1536, HRICF1]
    class FormatCommand : BRIRITOR.Printer.API.XMLCommands.FormatCommand, IBinaryProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            Format command = new Format();
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.LoadXml(XML);

                // A null node ends reading early, and this method never sets Success to true.
                XmlNode node = GetFirstCommandNode(xml, command, "CMD_DOWNLOAD_FILE");
                if (node == null)
                    return command;

                // A missing Name attribute makes the indexer return null, so reading Value throws
                // and the catch reports failure.
                command.Value = node.Attributes["Name"].Value;
                command.Success = true;
            }
            catch
            {
                command.Success = false;
                // A message already placed on the command is kept; the generic text only fills an
                // empty one.
                if (string.IsNullOrEmpty(command.ErrorMessage))
                    command.ErrorMessage = "Error reading XML command";
            }
            return command;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            Format cmd = (Format)command;

            System.IO.StringWriter sw = new System.IO.StringWriter();
            XmlTextWriter wxml = iniXmlTextWriter(sw);

            wxml.WriteStartDocument(false);
            wxml.WriteStartElement("PROTOCOL");
            wxml.WriteStartElement("CMD_DOWNLOAD_FILE");
            wxml.WriteAttributeString("Name", cmd.Value);
            wxml.WriteAttributeString("Type", "Format");
            wxml.WriteAttributeString("Group", cmd.GroupName);
            wxml.WriteAttributeString("SubGroup", cmd.SubGroupName);
            wxml.WriteEndElement();

            wxml.WriteEndElement();
            wxml.WriteEndDocument();
            string src = sw.GetStringBuilder().ToString();
            wxml.Close();

            return src;
        }

        ICommand IBinaryProtocol.FromBytes(byte[] content)
        {
            Format command = new Format();
            try
            {
                // Null content returns a command whose Success this method never set to true.
                if (content == null)
                    return command;

                command.ValueBytes = content;
                command.Success = true;
            }
            catch
            {
                command.Success = false;
                command.ErrorMessage = "Error reading content command";
            }
            return command;
        }

        byte[] IBinaryProtocol.ToBytes(ICommand command)
        {
            // The cast throws InvalidCastException for any other command type, and the stored
            // bytes are returned with no framing added.
            Format cmd = (Format)command;

            return cmd.ValueBytes;
        }
    }
}

/*
 * Translates a SendBinFile command between a CMD_DOWNLOAD_FILE element in PROTOCOL and a raw byte
 * payload. The XML carries the file name in Name and the file kind in Type. The two switch
 * statements map five Type strings one to one onto five FileTypes values, so a known kind survives
 * a round trip unchanged. The binary side passes Content through as it is. Reading never throws;
 * parse errors come back as a command with Success false.
 */
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.CommandImplementation.HRSeries
{
    /// <summary>
    /// Re-listing IXMLProtocol here makes these explicit implementations the ones used through the
    /// interface. Reading therefore builds a SendBinFile rather than the Format that the base class
    /// builds.
    /// </summary>
    [HRX508, HRX1024, HRI1024, HRI1536, HRICF1]
    class SendBinFileCommand : BRIRITOR.Printer.API.XMLCommands.SendBinFileCommand, IBinaryProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            SendBinFile command = new SendBinFile();
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.LoadXml(XML);

                XmlNode node = GetFirstCommandNode(xml, command, "CMD_DOWNLOAD_FILE");
                if (node == null)
                    return command;

                // Name is optional: when it is absent, FileName keeps whatever value the new
                // command was created with.
                XmlAttribute nameAttr = node.Attributes["Name"];
                if (nameAttr != null)
                    command.FileName = nameAttr.Value;
                XmlAttribute typeAttr = node.Attributes["Type"];
                // A missing Type is matched as an empty string. That and any unrecognised text
                // match no case, so FileType stays at its initial value while Success is still set
                // to true. For example, Type="FONT" gives FileTypes.Font.
                switch (typeAttr != null ? typeAttr.Value : "")
                {
                    case "HMI_UPGRADE":
                        command.FileType = SendBinFile.FileTypes.HMI_Upgrade;
                        break;
                    case "FONT":
                        command.FileType = SendBinFile.FileTypes.Font;
                        break;
                    case "IMAGE":
                        command.FileType = SendBinFile.FileTypes.Image;
                        break;
                    case "PE_UPGRADE":
                        command.FileType = SendBinFile.FileTypes.PE_Upgrade;
                        break;
                    case "CLDN":
                        command.FileType = SendBinFile.FileTypes.CLDN;
                        break;
                }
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
            SendBinFile cmd = (SendBinFile)command;

            System.IO.StringWriter sw = new System.IO.StringWriter();
            XmlTextWriter wxml = iniXmlTextWriter(sw);

            // An enum value not listed below is written as Type="", which reading would leave at
            // the initial file type.
            string FileType = "";
            switch (cmd.FileType)
            {
                case SendBinFile.FileTypes.HMI_Upgrade:
                    FileType = "HMI_UPGRADE";
                    break;
                case SendBinFile.FileTypes.Font:
                    FileType = "FONT";
                    break;
                case SendBinFile.FileTypes.Image:
                    FileType = "IMAGE";
                    break;
                case SendBinFile.FileTypes.PE_Upgrade:
                    FileType = "PE_UPGRADE";
                    break;
                case SendBinFile.FileTypes.CLDN:
                    FileType = "CLDN";
                    break;
            }

            wxml.WriteStartDocument(false);
            wxml.WriteStartElement("PROTOCOL");
            wxml.WriteStartElement("CMD_DOWNLOAD_FILE");
            wxml.WriteAttributeString("Name", cmd.FileName);
            wxml.WriteAttributeString("Type", FileType);
            wxml.WriteEndElement();

            wxml.WriteEndElement();
            wxml.WriteEndDocument();
            string src = sw.GetStringBuilder().ToString();
            wxml.Close();

            return src;
        }

        ICommand IBinaryProtocol.FromBytes(byte[] content)
        {
            SendBinFile command = new SendBinFile();
            try
            {
                if (content == null)
                    return command;

                command.Content = content;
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
            SendBinFile cmd = (SendBinFile)command;

            return cmd.Content;
        }
    }
}

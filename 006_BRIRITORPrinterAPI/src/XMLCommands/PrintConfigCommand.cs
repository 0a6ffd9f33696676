using System;
using System.IO;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class PrintConfigCommand : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(string XML)
        {
            PrintConfig command = new PrintConfig();

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(XML);

                XmlNode node = GetFirstCommandNode(doc, command, "PRINT_CONFIG");
                
                command.Speed = Convert.ToInt32( GetSecondCommandLevelNode(doc, command, "PRINT_CONFIG", "SPEED").InnerText );
                command.Delay = Convert.ToInt32(GetSecondCommandLevelNode(doc, command, "PRINT_CONFIG", "DELAY").InnerText);
                command.Resolution = Convert.ToInt32(GetSecondCommandLevelNode(doc, command, "PRINT_CONFIG", "RESOLUTION").InnerText);
                command.Encoder = Convert.ToBoolean(GetSecondCommandLevelNode(doc, command, "PRINT_CONFIG", "ENCODER").InnerText);
                command.Direction = Convert.ToBoolean(GetSecondCommandLevelNode(doc, command, "PRINT_CONFIG", "DIRECTION").InnerText);
                command.Rotation = Convert.ToBoolean(GetSecondCommandLevelNode(doc, command, "PRINT_CONFIG", "ROTATION").InnerText);
                command.Success = true;
            }
            catch
            {
                XMLException(command);
            }

            return (ICommand)command;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            PrintConfig printconfig = (PrintConfig)command;

            StringWriter s = new StringWriter();
            XmlTextWriter x = iniXmlTextWriter(s);
            x.WriteStartDocument(false);
            x.WriteStartElement("PROTOCOL");
            x.WriteStartElement("PRINT_CONFIG");
            if (command.Printhead > -1)
            {
                x.WriteAttributeString("BoardId", command.Printhead.ToString());
            }
            if (printconfig.Speed.HasValue)
            {
                x.WriteStartElement("SPEED");
                x.WriteString(printconfig.Speed.ToString());
                x.WriteEndElement();
            }
            if (printconfig.Delay.HasValue)
            {
                x.WriteStartElement("DELAY");
                x.WriteString(printconfig.Delay.ToString());
                x.WriteEndElement();
            }
            if (printconfig.Resolution.HasValue)
            {
                x.WriteStartElement("RESOLUTION");
                x.WriteString(printconfig.Resolution.ToString());
                x.WriteEndElement();
            }
            if (printconfig.Encoder.HasValue)
            {
                x.WriteStartElement("ENCODER");
                x.WriteString(printconfig.Encoder.ToString());
                x.WriteEndElement();
            }
            if (printconfig.Direction.HasValue)
            {
                x.WriteStartElement("DIRECTION");
                x.WriteString(printconfig.Direction.ToString());
                x.WriteEndElement();
            }
            if (printconfig.Rotation.HasValue)
            {
                x.WriteStartElement("ROTATION");
                x.WriteString(printconfig.Rotation.ToString());
                x.WriteEndElement();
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

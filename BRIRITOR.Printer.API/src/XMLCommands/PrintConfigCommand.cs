/*
 * Converts a print configuration command between XML and a PrintConfig object whose six settings
 * are optional. FromXML reads each child element of the PRINT_CONFIG node found by
 * GetFirstCommandNode and sets only the settings that are present. ToXML writes only the settings
 * that have a value, so a round trip keeps unset settings unset. Parse failures are handed to
 * XMLException.
 */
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
                
                XmlNode sub;
                // Each setting is looked up by its own child name; a missing element leaves that
                // property as it was.
                sub = node.SelectSingleNode("SPEED");
                // Integers go through Convert.ToInt32, so "120" gives 120, while "" or "12.5"
                // throws and the catch reports the failure. Settings assigned before the bad one
                // keep their values.
                if (sub != null) command.Speed = Convert.ToInt32(sub.InnerText);
                sub = node.SelectSingleNode("DELAY");
                if (sub != null) command.Delay = Convert.ToInt32(sub.InnerText);
                sub = node.SelectSingleNode("RESOLUTION");
                if (sub != null) command.Resolution = Convert.ToInt32(sub.InnerText);
                sub = node.SelectSingleNode("ENCODER");
                // Convert.ToBoolean accepts "True" or "false" in any letter case, which matches
                // the "True"/"False" text that ToXML writes; "1" or "yes" throws.
                if (sub != null) command.Encoder = Convert.ToBoolean(sub.InnerText);
                sub = node.SelectSingleNode("DIRECTION");
                if (sub != null) command.Direction = Convert.ToBoolean(sub.InnerText);
                sub = node.SelectSingleNode("ROTATION");
                if (sub != null) command.Rotation = Convert.ToBoolean(sub.InnerText);
                command.Success = true;
            }
            catch
            {
                XMLException(command);
            }

            return command;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            PrintConfig printconfig = (PrintConfig)command;

            StringWriter s = new StringWriter();
            XmlTextWriter x = iniXmlTextWriter(s);
            x.WriteStartDocument(false);
            x.WriteStartElement("PROTOCOL");
            x.WriteStartElement("PRINT_CONFIG");
            // A Printhead of -1 or lower leaves out the BoardId attribute. It has to be written
            // here, before the first child element opens, so that it lands on PRINT_CONFIG.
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
            // These close PRINT_CONFIG and then the root element, in that order.
            x.WriteEndElement();
            x.WriteEndElement();
            x.WriteEndDocument();
            // The text is taken from the StringWriter's builder once the document is ended, and
            // only then is the writer closed.
            String answer = s.GetStringBuilder().ToString();
            x.Close();
            return answer;
        }

        #endregion
    }
}

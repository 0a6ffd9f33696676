/*
 * Carries a download-file command as a Format whose Value holds the whole inner markup of the
 * CMD_DOWNLOAD_FILE element, rather than single attributes. Reading takes that markup as text and
 * writing puts it back unescaped, so the content round-trips as long as it is well-formed XML.
 */
using System.Xml;
using System.IO;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class SendBinFileCommand : XMLProtocol, IXMLProtocol
    {
        ICommand IXMLProtocol.FromXML(string XML)
        {
            Format command = new Format();
            try
            {
                XmlDocument xml = new XmlDocument();
                xml.XmlResolver = null;
                xml.LoadXml(XML);

                XmlNode node = GetFirstCommandNode(xml, command, "CMD_DOWNLOAD_FILE");
                if (node == null)
                    return command;

                // InnerXml keeps child elements and attributes as markup; for example, a child <A
                // x="1"/> becomes the string <A x="1"/>.
                command.Value = node.InnerXml;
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
            Format cmd = (Format)command;

            System.IO.StringWriter sw = new System.IO.StringWriter();
            XmlTextWriter wxml = iniXmlTextWriter(sw);

            wxml.WriteStartDocument(false);
            wxml.WriteStartElement("PROTOCOL");
            wxml.WriteStartElement("CMD_DOWNLOAD_FILE");
            // WriteRaw skips escaping, so a Value that is not well-formed produces a document that
            // later fails in LoadXml.
            wxml.WriteRaw(cmd.Value);
            wxml.WriteEndElement();
            wxml.WriteEndElement();

            wxml.WriteEndDocument();
            string src = sw.GetStringBuilder().ToString();
            wxml.Close();

            return src;
        }
    }
}

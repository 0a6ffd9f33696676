using System.IO;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    internal class ReloadFontsCommand : BaseCommand
    {
        internal ReloadFontsCommand()
        {}

        internal override string GetXML()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xml = new XmlTextWriter(sw);
            xml.Formatting = Formatting.Indented;
            xml.Indentation = 6;
            xml.IndentChar = ' ';
            xml.WriteStartDocument(false);
            xml.WriteStartElement(Tags.Protocol);
            xml.WriteStartElement("RELOAD_FONTS");
            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndDocument();

            return sw.GetStringBuilder().ToString();
        }
    }
}

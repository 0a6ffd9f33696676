using System.IO;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    internal class AddUdpEventsCommand : BaseCommand
    {
        private string address;
        private int port;

        internal AddUdpEventsCommand(string ipaddress, int port)
        {
            this.address = ipaddress;
            this.port = port;
        }

        internal override string GetXML()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xml = new XmlTextWriter(sw);
            xml.Formatting = Formatting.Indented;
            xml.Indentation = 6;
            xml.IndentChar = ' ';
            xml.WriteStartDocument(false);
            xml.WriteStartElement(Tags.Protocol);
            xml.WriteStartElement(Tags.AddUdpEvents);
            xml.WriteAttributeString(Tags.Atr_Address, this.address);
            xml.WriteAttributeString(Tags.Atr_Port, this.port.ToString());
            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndDocument();

            return sw.GetStringBuilder().ToString();
        }
    }
}

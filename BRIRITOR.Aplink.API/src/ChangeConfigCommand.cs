using System.IO;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    internal class ChangeConfigCommand : BaseCommand
    {
        private string file;
        private string direction;
        private string delay;
        private string speed;
        private int boardId;

        internal ChangeConfigCommand(string ubc_file, string speed, string delay, string direction, int boardId)
        {
            this.file = ubc_file;
            this.direction = direction;
            this.delay = delay;
            this.speed = speed;
            this.boardId = boardId;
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
            xml.WriteStartElement(Tags.ChangeConfiguration);
            xml.WriteAttributeString(Tags.Atr_Name, file);
            if (boardId >= 0)
                xml.WriteAttributeString(Tags.Atr_Board, boardId.ToString());

            if (speed != string.Empty)
            {
                xml.WriteStartElement(Tags.Speed);
                xml.WriteStartAttribute("Value");
                xml.WriteString(speed);
                xml.WriteEndAttribute();
                xml.WriteEndElement();
            }
            if (delay != string.Empty)
            {
                xml.WriteStartElement(Tags.Delay);
                xml.WriteStartAttribute("Value");
                xml.WriteString(delay);
                xml.WriteEndAttribute();
                xml.WriteEndElement();
            }
            if (direction != string.Empty)
            {
                xml.WriteStartElement(Tags.Direction);
                xml.WriteStartAttribute("Value");
                xml.WriteString(direction);
                xml.WriteEndAttribute();
                xml.WriteEndElement();
            }
            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndDocument();

            return sw.GetStringBuilder().ToString();
        }
    }
}

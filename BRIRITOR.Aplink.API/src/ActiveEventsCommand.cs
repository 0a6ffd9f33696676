using System.IO;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    internal class ActiveEventsCommand : BaseCommand
    {
        internal bool enable;
        internal int boardId;

        internal ActiveEventsCommand(bool enable) : this(enable, -1){}

        internal ActiveEventsCommand(bool enable, int BoardId)
        {
            this.enable = enable;
            boardId = BoardId;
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
            xml.WriteStartElement(Tags.ActiveEvents);
            xml.WriteAttributeString(Tags.Atr_Value, this.enable ? Tags.YES : Tags.NO);
            if (boardId >= 0)
                xml.WriteAttributeString(Tags.Atr_Board, boardId.ToString());

            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndDocument();

            return sw.GetStringBuilder().ToString();
        }
    }
}

using System.IO;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    internal class ActiveBCDCommand : BaseCommand
    {
        private uint format;
        private int quantity;
        private int boardId;

        internal ActiveBCDCommand(uint format, int quantity)
            : this(format, quantity, -1)
        { }

        internal ActiveBCDCommand(uint format, int quantity, int BoardId)
        {
            this.format = format;
            this.quantity = quantity;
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
            xml.WriteStartElement(Tags.ActiveBCD);
            xml.WriteAttributeString(Tags.Atr_Value, format.ToString());
            if (boardId > -1)
                xml.WriteAttributeString(Tags.Atr_Board, boardId.ToString());
            xml.WriteAttributeString(Tags.Atr_Quantity, quantity.ToString());
            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndDocument();

            return sw.GetStringBuilder().ToString();
        }
    }
}

using System.IO;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    internal class ActiveConfigurationCommand : BaseCommand
    {
        internal string configFile;
        internal bool fpga;
        internal int boardId;

        internal ActiveConfigurationCommand(string configFile, bool fpga)
        {
            this.configFile = configFile;
            this.fpga = fpga;
            this.boardId = -1;
        }

        internal ActiveConfigurationCommand(string configFile, bool fpga, int BoardId)
        {
            this.configFile = configFile;
            this.fpga = fpga;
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
            xml.WriteStartElement(Tags.ActiveConfiguration);
            xml.WriteAttributeString(Tags.Atr_Value, configFile);
            xml.WriteAttributeString(Tags.Atr_Fpga, this.fpga ? Tags.YES : Tags.KO);

            if (boardId >= 0)
                xml.WriteAttributeString(Tags.Atr_Board, boardId.ToString());

            xml.WriteEndElement();
            xml.WriteEndElement();
            xml.WriteEndDocument();

            return sw.GetStringBuilder().ToString();
        }
    }
}

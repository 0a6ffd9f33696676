using System.Xml;
using System.Xml.XPath;

namespace BRIRITOR.Aplink.API.Commands
{
    public class SendFormatAnswer
    {
        private bool success;
        public bool CommandSuccessful { get { return success; } }

        internal SendFormatAnswer(string answer)
        {
            try
            {
                XmlDocument doc = new XmlDocument() { XmlResolver = null };
                doc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]"
                    , BaseCommand.Tags.Protocol
                    , BaseCommand.Tags.Answer
                    , BaseCommand.Tags.Atr_Command
                    , BaseCommand.Tags.Format);

                XmlNode node = doc.SelectSingleNode(xpath);

                string val = node.Attributes[BaseCommand.Tags.Atr_Value].Value;
                if (val == BaseCommand.Tags.OK || val ==  BaseCommand.Tags.YES)
                {
                    success = true;
                }
                else
                {
                    SetNullAnswer();
                }
            }
            catch
            {
                SetNullAnswer();
            }
        }

        private void SetNullAnswer()
        {
            this.success = false;
        }
    }
}

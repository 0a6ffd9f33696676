using System.Xml;
using System.Xml.XPath;

namespace BRIRITOR.Aplink.API.Commands
{
    public class ActiveBCDAnswer
    {
        private bool success;
        public bool CommandSuccessful { get { return success; } }

        internal ActiveBCDAnswer(string answer)
        {
            try
            {
                XmlDocument doc = new XmlDocument() { XmlResolver = null };
                doc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]"
                    , BaseCommand.Tags.Protocol
                    , BaseCommand.Tags.Answer
                    , BaseCommand.Tags.Atr_Command
                    , BaseCommand.Tags.ActiveBCD);

                XmlNode node = doc.SelectSingleNode(xpath);

                if (node.Attributes[BaseCommand.Tags.Atr_Value].Value == BaseCommand.Tags.OK)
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

using System.Xml.XPath;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    public class ActiveEventsAnswer
    {
        private bool success;
        public bool CommandSuccessful { get { return success; } }

        internal ActiveEventsAnswer(string answer)
        {
            try
            {
                XmlDocument doc = new XmlDocument() { XmlResolver = null };
                doc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]"
                    , BaseCommand.Tags.Protocol
                    , BaseCommand.Tags.Answer
                    , BaseCommand.Tags.Atr_Command
                    , BaseCommand.Tags.ActiveEvents);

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

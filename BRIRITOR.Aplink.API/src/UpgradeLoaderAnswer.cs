using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    public class UpgradeLoaderAnswer
    {
        private bool success;
        public bool CommandSuccessful { get { return success; } }

        private string errMsg = string.Empty;
        public string ErrorMessage { get { return errMsg; } }

        internal UpgradeLoaderAnswer(string answer)
        {
            try
            {
                XmlDocument doc = new XmlDocument() { XmlResolver = null };
                doc.LoadXml(answer);

                string xpath = string.Format("/{0}/{1}[@{2}=\"{3}\"]"
                    , BaseCommand.Tags.Protocol
                    , BaseCommand.Tags.Answer
                    , BaseCommand.Tags.Atr_Command
                    , "UPGRADE_LOADER");

                XmlNode node = doc.SelectSingleNode(xpath);
                if (node != null)
                {
                    if (node.Attributes[BaseCommand.Tags.Atr_Value].Value == BaseCommand.Tags.OK)
                    {
                        success = true;
                    }
                    else
                    {
                        success = false;
                        if (node.Attributes[BaseCommand.Tags.Atr_Message] != null)
                            errMsg = node.Attributes[BaseCommand.Tags.Atr_Message].Value;
                    }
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

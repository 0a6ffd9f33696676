using System.Xml;
using System.Xml.XPath;

namespace BRIRITOR.Aplink.API.Commands
{
    public class ReloadFontsAnswer
    {
        private bool success;
        public bool CommandSuccessful { get { return success; } }

        internal ReloadFontsAnswer(string answer)
        {
            try
            {
                XmlDocument doc = new XmlDocument() { XmlResolver = null };
                doc.LoadXml(answer);

                success = true;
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

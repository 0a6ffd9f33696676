/*
 * Converts a variable-list answer between XML text and a VariableListDRASANEX. Reading collects
 * the Value attribute of each VARIABLE element under PROTOCOL/ANSWER into Variables. Writing emits
 * one value node per entry inside a VARIABLE_LIST answer tag.
 */
using System.IO;
using System.Xml;

namespace BRIRITOR.Printer.API.TJXSeries
{
    [TJX]
    class VariableListAnswer : XMLCommands.VariableListAnswer, IXMLProtocol
    {
        #region IXMLProtocol Members

        ICommand IXMLProtocol.FromXML(string XML)
        {
            VariableListDRASANEX variableList = new VariableListDRASANEX();
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external entities or DTDs named in the incoming text are not
                // fetched while loading.
                doc.XmlResolver = null;
                doc.LoadXml(XML);
                XmlNode node = this.GetAnswerNode(variableList, doc, "VARIABLE_LIST");
                // When no VARIABLE_LIST answer node is found, the list is returned as
                // GetAnswerNode left it, and Success is not set here.
                if (node == null)
                    return variableList;
                string searchString = string.Format("/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "VARIABLE");
                foreach (XmlNode item in doc.SelectNodes(searchString))
                {
                    // A VARIABLE element without a Value attribute throws here, so the catch marks
                    // the whole answer failed even though earlier values stay in the list.
                    variableList.Variables.Add(item.Attributes["Value"].Value);
                }
                variableList.Success = true;
            }
            catch
            {
                variableList.Success = false;
                variableList.ErrorMessage = "Error reading XML answer";
            }
            return variableList;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            VariableListDRASANEX variableList = (VariableListDRASANEX)command;
            StringWriter writer = new StringWriter();
            XmlTextWriter xml = this.WriteAnswerTag(writer, variableList, "VARIABLE_LIST");
            foreach (string variable in variableList.Variables)
            {
                this.WriteValueNode(xml, "Value", variable);
            }
            return this.CloseAnswerXML(xml, writer);
        }

        #endregion
    }
}

/*
 * Converts a variable-list answer between XML and a VariableList object holding name/value pairs.
 * FromXML first asks GetAnswerNode to check the answer for VARIABLE_LIST, then collects every
 * VARIABLE element under ANSWER. ToXML opens the answer with WriteAnswerTag and appends one
 * VARIABLE element per entry. It then passes the writer and its buffer to CloseAnswerXML, which
 * produces the final text.
 */
using System;
using System.IO;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class VariableListAnswer : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(string XML)
        {
            VariableList command = new VariableList();
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(XML);

                // When GetAnswerNode returns null, this method sets neither Success nor
                // ErrorMessage itself, so the result keeps whatever those fields hold after that
                // call.
                if (GetAnswerNode(command, doc, "VARIABLE_LIST") != null)
                {

                    string answerString = String.Format("/{0}/{1}/{2}", PROTOCOL, "ANSWER", "VARIABLE");
                    
                    // If no VARIABLE elements match, this still counts as success and returns an
                    // empty Variables list.
                    foreach (XmlNode node in doc.SelectNodes(answerString))
                    {

                        Variable variable = new Variable();
                        // A VARIABLE missing Name or Value throws, and the catch marks the whole
                        // answer failed, though variables added before it remain in the list.
                        variable.Name = node.Attributes["Name"].Value;
                        variable.Value = node.Attributes["Value"].Value;
                        command.Variables.Add(variable);
                    }

                    command.Success = true;
                }

            }
            catch
            {
                command.Success = false;
                command.ErrorMessage = "Error reading XML answer";
            }
            return command;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            VariableList variableList = (VariableList)command;

            StringWriter s = new StringWriter();
            XmlTextWriter x = WriteAnswerTag(s, variableList, "VARIABLE_LIST");
            
            // Entries are written in list order, so FromXML reads them back in the same order.
            foreach (Variable var in variableList.Variables)
            {
                x.WriteStartElement("VARIABLE");
                x.WriteAttributeString("Name", var.Name);
                x.WriteAttributeString("Value", var.Value);
                x.WriteEndElement();
            }

            return CloseAnswerXML(x, s);

        }

        #endregion
    }
}

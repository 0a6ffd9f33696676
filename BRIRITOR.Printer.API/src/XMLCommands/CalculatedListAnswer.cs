/*
 * Converts a calculated-list answer between XML and a CalculatedList command object. FromXML
 * parses the text and lets GetAnswerNode check the answer tag, then turns each VARIABLE element
 * under ANSWER into a Variable with a Name and a Value. ToXML writes the same shape, opened by
 * WriteAnswerTag and finished by CloseAnswerXML.
 */
using System;
using System.IO;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class CalculatedListAnswer : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(string XML)
        {
            CalculatedList command = new CalculatedList();
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external resources referenced by the text are not fetched
                // while the document loads.
                doc.XmlResolver = null;
                doc.LoadXml(XML);

                // The variables are read only when this helper returns a node; otherwise the
                // command is returned as the helper and the constructor left it.
                if (GetAnswerNode(command, doc, "CALCULATED_LIST") != null)
                {

                    string answerString = String.Format("/{0}/{1}/{2}", PROTOCOL, "ANSWER", "VARIABLE");
                    
                    // An answer with no VARIABLE elements still gives Success true with an empty
                    // list. A VARIABLE without Name or Value makes the indexer return null, so the
                    // access throws and the catch marks the failure; variables added before that
                    // stay in the list.
                    foreach (XmlNode node in doc.SelectNodes(answerString))
                    {

                        Variable variable = new Variable();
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
            CalculatedList variableList = (CalculatedList)command;

            StringWriter s = new StringWriter();
            XmlTextWriter x = WriteAnswerTag(s, variableList, "CALCULATED_LIST");
            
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

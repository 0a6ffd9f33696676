/*
 * Converts a set-format-counter command between XML and a SetFormatCounter object holding a Format
 * name and an integer counter Name and Value. The Format attribute sits on SET_FORMAT_COUNTER and
 * the counter on its COUNTER child; ToXML writes that shape and FromXML reads it back. FromXML
 * fails if either element is absent, and its catch keeps any message already set.
 */
using System;
using System.IO;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
    abstract class SetFormatCounterCommand : XMLProtocol, IXMLProtocol
    {
        #region IXMLProtocol implementation

        ICommand IXMLProtocol.FromXML(string XML)
        {
            SetFormatCounter command = new SetFormatCounter();

            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(XML);

                XmlNode node = GetFirstCommandNode(doc, command, "SET_FORMAT_COUNTER");
                
                // A null node means the helper rejected the text, and the command is returned as
                // that helper left it.
                if(node == null)
                    return command;
                    
                command.Format = node.Attributes["Format"].Value;

                // The path is absolute from the root, so the first COUNTER under any matching
                // SET_FORMAT_COUNTER element is taken.
                string commandString = String.Format("/{0}/{1}/{2}", PROTOCOL, "SET_FORMAT_COUNTER", "COUNTER");
                node = doc.SelectSingleNode(commandString);
                
                if(node != null)
                {
                    // Both attributes must be integer text: "3" gives 3, while "A" or a missing
                    // attribute throws into the catch.
                    command.Name = Convert.ToInt32(node.Attributes["Name"].Value);
                    command.Value = Convert.ToInt32(node.Attributes["Value"].Value);
                }
                else 
                {
                    command.Success = false;
                    command.ErrorMessage = "Missing COMMAND-COUNTER tag";
                    return command;
                }

                command.Success = true;

            }
            catch
            {
                command.Success = false;
                // An error message already on the command is kept; only an empty one is replaced.
                if (string.IsNullOrEmpty(command.ErrorMessage))
                    command.ErrorMessage = "Error reading XML command";
            }
            return command;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            SetFormatCounter setFormatCounter = (SetFormatCounter)command;
            StringWriter s = new StringWriter();
            XmlTextWriter x = iniXmlTextWriter(s);
            x.WriteStartDocument(false);
            x.WriteStartElement(PROTOCOL);
            x.WriteStartElement("SET_FORMAT_COUNTER");
            x.WriteAttributeString("Format", setFormatCounter.Format);
            
            // BoardId is written before COUNTER opens so that it stays on SET_FORMAT_COUNTER;
            // written after that point, it would attach to COUNTER instead.
            if (command.Printhead > -1)
            {
                x.WriteAttributeString("BoardId", command.Printhead.ToString());
            }
            
            x.WriteStartElement("COUNTER");
            x.WriteAttributeString("Name", setFormatCounter.Name.ToString());
            x.WriteAttributeString("Value", setFormatCounter.Value.ToString());
            x.WriteEndElement();
            x.WriteEndElement();
            x.WriteEndElement();
            x.WriteEndDocument();
            String answer = s.GetStringBuilder().ToString();
            x.Close();
            return answer;
        }

        #endregion
    }
}

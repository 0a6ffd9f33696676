/*
 * Converts between SetCounter commands and their XML form: a SET_COUNTER element under PROTOCOL
 * whose COUNTER child holds the counter's numeric Name and the Value to set. FromXML confirms the
 * command through GetFirstCommandNode and then reads the first COUNTER under
 * /PROTOCOL/SET_COUNTER. ToXML writes an optional BoardId on SET_COUNTER and then the COUNTER
 * element.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using System.Reflection;
    using System.Xml;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class SetCounterCommand : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the SetCounter Command data to a SetCounter object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> SetCounter ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            SetCounter counter = new SetCounter();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                // A null node means the command was not found, and the object returns as
                // GetFirstCommandNode left it.
                XmlNode xmlNode = GetFirstCommandNode(xmlDoc, counter, "SET_COUNTER");
                if (xmlNode == null)
                {
                    return counter;
                }

                string xPath = string.Format(@"/{0}/{1}/{2}", "PROTOCOL", "SET_COUNTER", "COUNTER");
                // The same variable is reused for the COUNTER child, and only the first COUNTER is
                // read.
                xmlNode = xmlDoc.SelectSingleNode(xPath);

                if (xmlNode != null)
                {
                    // Both attributes are parsed as Int32, so Name is a number, not text: "3" and
                    // "150" give Name 3 and Value 150, while "abc" or a number beyond the Int32
                    // range throws and ends in the catch.
                    counter.Name = Convert.ToInt32(xmlNode.Attributes["Name"].Value);

                    counter.Value = Convert.ToInt32(xmlNode.Attributes["Value"].Value);
                }
                else
                {
                    // A missing COUNTER element gets its own message and returns before Success is
                    // set true.
                    counter.Success = false;
                    counter.ErrorMessage = "Missing COMMAND-COUNTER tag";
                    return counter;
                }
                counter.Success = true;
            }
            catch
            {
                counter.Success = false;
                // A message already on the object is kept; the generic text is used only when
                // there is none.
                if (string.IsNullOrEmpty(counter.ErrorMessage))
                    counter.ErrorMessage = "Error reading XML command";
            }

            return counter;
        }

        //<summary>
        //Convert a SetCounter object to a XML String. 
        //</summary>
        //<param name="command"> Object SetCounter.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            SetCounter counter = (SetCounter)command;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            XmlTextWriter xw = iniXmlTextWriter(sw);

            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("SET_COUNTER");
            // BoardId is added only for a Printhead of 0 or above, and it is written before
            // COUNTER starts because attributes must precede child elements.
            if (counter.Printhead > -1)
            {
                xw.WriteAttributeString("BoardId", counter.Printhead.ToString());
            }
            xw.WriteStartElement("COUNTER");
            xw.WriteAttributeString("Name", counter.Name.ToString());
            xw.WriteAttributeString("Value", counter.Value.ToString());
            xw.WriteEndElement();
            // After COUNTER is closed above, these two calls close SET_COUNTER and then PROTOCOL.
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            string XML = sw.GetStringBuilder().ToString();
            xw.Close();
            return XML;
        }
    }
}

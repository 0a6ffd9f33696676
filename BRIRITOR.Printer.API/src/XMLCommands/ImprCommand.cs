/*
 * Converts between Impr print commands and their XML form: an IMPR element under PROTOCOL holding
 * the format name, a copy count and one VARIABLE child per name/value pair. FromXML reads the
 * command straight from /PROTOCOL/IMPR and appends the variables to the Variables list the new
 * Impr already holds. ToXML writes the optional configure and BoardId attributes before the
 * variables, because XmlTextWriter can add attributes to IMPR only until its first child element
 * starts.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using BRIRITOR.Printer.API.PrinterCommands;

    /// <summary>
    /// Class that controls the serialization/deserialization of Impr.
    /// </summary>
    internal abstract class ImprCommand : XMLProtocol, IXMLProtocol
    {
        /// <summary>
        /// Convert a XML string with the Impr data to a Impr object.
        /// </summary>
        /// <param name="XML">String with XML data.</param>
        /// <returns> Impr ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            Impr impr = new Impr();
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                // The absolute path matches only an IMPR that is a direct child of the root
                // PROTOCOL element, and the first such element is used.
                string xPath = string.Format(@"/{0}/{1}", "PROTOCOL", "IMPR");
                System.Xml.XmlNode xmlNode = xmlDoc.SelectSingleNode(xPath);
                if (xmlNode == null)
                {
                    impr.ErrorMessage = "Missing COMMAND-IMPR tag";
                    impr.Success = false;
                    return impr;
                }

                // Format and Quantity are required: a missing attribute, or a Quantity that is not
                // an integer, throws and is reported as a generic read error.
                impr.Format = xmlNode.Attributes["Format"].Value;

                impr.Quantity = Convert.ToInt32(xmlNode.Attributes["Quantity"].Value);

                xPath = string.Format(@"/{0}/{1}/{2}", "PROTOCOL", "IMPR", "VARIABLE");
                System.Xml.XmlNodeList xmlNodeList = xmlDoc.SelectNodes(xPath);
                // Each VARIABLE is appended to impr.Variables, so that list must exist once the
                // object is constructed; when there are no VARIABLE elements the list stays as
                // constructed.
                foreach (System.Xml.XmlNode node in xmlNodeList)
                {
                    Variable variable = new Variable();
                    variable.Name = node.Attributes["Name"].Value;
                    variable.Value = node.Attributes["Value"].Value;
                    impr.Variables.Add(variable);
                }
                impr.Success = true;
                return impr;
            }
            catch
            {
                impr.Success = false;
                impr.ErrorMessage = "Error reading XML command";
                return impr;
            }
        }

        /// <summary>
        /// Convert a Impr object to a XML String. 
        /// </summary>
        /// <param name="command"> Object Impr.</param>
        /// <returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            Impr impr = (Impr)command;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xw = iniXmlTextWriter(sw);
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("IMPR");
            xw.WriteAttributeString("Format", impr.Format);
            xw.WriteAttributeString("Quantity", impr.Quantity.ToString());
            // configure is written only when set, using its ToString text.
            if (impr.Configure != null)
            {
                xw.WriteAttributeString("configure", impr.Configure.ToString());
            }

            // Printhead values below 0 leave BoardId out; 0 and above are written, so a Printhead
            // of 2 gives BoardId="2".
            if (command.Printhead > -1)
            {
                xw.WriteAttributeString("BoardId", command.Printhead.ToString());
            }
            foreach (Variable variable in impr.Variables)
            {
                xw.WriteStartElement("VARIABLE");
                xw.WriteAttributeString("Name", variable.Name);
                xw.WriteAttributeString("Value", variable.Value);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            // The string is read from the StringWriter buffer after WriteEndDocument has closed
            // both elements, and the writer is closed afterwards.
            string XML = sw.GetStringBuilder().ToString();
            xw.Close();
            return XML;
        }
    }
}

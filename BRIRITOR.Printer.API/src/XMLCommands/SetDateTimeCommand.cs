namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using System.Xml;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class SetDateTimeCommand : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the SetDateTime Command data to a SetDateTime object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> SetDateTime ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            SetDateTime setDateTime = new SetDateTime();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                XmlNode xmlNode = GetFirstCommandNode(xmlDoc, setDateTime, "SET_DATETIME");
                if (xmlNode == null)
                {
                    return setDateTime;
                }

                setDateTime = new SetDateTime(xmlNode.Attributes["Date"].Value, xmlNode.Attributes["Time"].Value);
                setDateTime.Success = true;
            }
            catch
            {
                setDateTime.Success = false;
                if (string.IsNullOrEmpty(setDateTime.ErrorMessage))
                    setDateTime.ErrorMessage = "Error reading XML command";
            }
            return setDateTime;
        }

        /// <summary>
        /// Convert a SetDateTime object to a XML String. 
        /// </summary>
        /// <param name="command"> Object SetDateTime.</param>
        /// <returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            SetDateTime setDateTime = (SetDateTime)command;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            XmlTextWriter xw = iniXmlTextWriter(sw);
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("SET_DATETIME");
            xw.WriteAttributeString("Date", setDateTime.GetDate());
            xw.WriteAttributeString("Time", setDateTime.GetTime());
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            string XML = sw.GetStringBuilder().ToString();
            xw.Close();
            return XML;
        }       
    }
}

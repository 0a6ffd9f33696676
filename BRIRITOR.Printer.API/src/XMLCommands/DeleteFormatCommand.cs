namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using System.Xml;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class DeleteFormatCommand : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the DeleteFormat data to a DeleteFormat object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> DeleteFormat ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            DeleteFormat deleteFormat = new DeleteFormat();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                XmlNode xmlNode = GetFirstCommandNode(xmlDoc, deleteFormat, "DELETE_FORMAT");
                if (xmlNode == null)
                {
                    return deleteFormat;
                }

                deleteFormat.Name = xmlNode.Attributes["Name"].Value;
                deleteFormat.Success = true;
            }
            catch
            {
                deleteFormat.Success = false;
                if (string.IsNullOrEmpty(deleteFormat.ErrorMessage))
                    deleteFormat.ErrorMessage = "Error reading XML command";
            }
            return deleteFormat;
        }

        //<summary>
        //Convert a DeleteFormat object to a XML String. 
        //</summary>
        //<param name="command"> Object DeleteFormat.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            DeleteFormat deleteFormat = (DeleteFormat)command;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            XmlTextWriter xw = iniXmlTextWriter(sw);
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("DELETE_FORMAT");
            xw.WriteAttributeString("Name", deleteFormat.Name);
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            string XML = sw.GetStringBuilder().ToString();
            xw.Close();
            return XML;
        }
    }
}

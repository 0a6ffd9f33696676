/*
 * Converts between GetStatus objects and the GET_STATUS answer XML, whose only data is a boolean
 * in the Value attribute of /PROTOCOL/ANSWER/STATUS. FromXML requires GetAnswerNode to accept the
 * answer and the STATUS element to exist. ToXML writes that element with bool.ToString between
 * WriteAnswerTag and CloseAnswerXML, so the text it writes is the text FromXML parses.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using System.Reflection;
    using System.Xml;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class GetStatusAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the GetStatus data to a GetStatus object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> GetStatus ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            GetStatus status = new GetStatus();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                if (GetAnswerNode(status, xmlDoc, "GET_STATUS") != null)
                {
                    string xPath = string.Format(@"/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "STATUS");
                    XmlNode xmlNode = xmlDoc.SelectSingleNode(xPath);
                    if (xmlNode != null)
                    {
                        // Convert.ToBoolean parses "True" or "false" in any letter case; "1",
                        // "yes" or an empty value throw and are reported through the catch.
                        status.Status = Convert.ToBoolean(xmlNode.Attributes["Value"].Value);
                    }
                    else
                    {
                        // A missing STATUS element gets its own message and returns early, so
                        // Success is never set true without a Status value.
                        status.Success = false;
                        status.ErrorMessage = "Missing ANSWER-STATUS tag.";
                        return status;
                    }
                    status.Success = true;
                }
            }
            catch
            {
                status.Success = false;
                status.ErrorMessage = "Error reading XML answer";
            }
            return status;
        }

        //<summary>
        //Convert a GetStatus object to a XML String. 
        //</summary>
        //<param name="command"> Object GetStatus.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            GetStatus status = (GetStatus)command;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xw = WriteAnswerTag(sw, status, "GET_STATUS");
            xw.WriteStartElement("STATUS");
            // Writes "True" or "False", the form FromXML reads back.
            xw.WriteAttributeString("Value", status.Status.ToString());
            xw.WriteEndElement();
            return CloseAnswerXML(xw, sw);
        }
    }
}

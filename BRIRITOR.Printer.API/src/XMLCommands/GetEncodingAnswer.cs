/*
 * Converts between GetEncoding objects and the GET_ENCODING answer XML, which carries the encoding
 * name in the Value attribute of /PROTOCOL/ANSWER/ENCODING. FromXML reports success only when
 * GetAnswerNode accepts the answer and the ENCODING element exists. ToXML writes that one element
 * between WriteAnswerTag and CloseAnswerXML.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class GetEncodingAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the GetEncoding data to a GetEncoding object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> GetEncoding ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            GetEncoding getEncoding = new GetEncoding();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                if (GetAnswerNode(getEncoding, xmlDoc, "GET_ENCODING") != null)
                {
                    string xPath = string.Format(@"/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "ENCODING");
                    // SelectSingleNode takes the first ENCODING in document order and ignores any
                    // others.
                    XmlNode xmlNode = xmlDoc.SelectSingleNode(xPath);
                    if (xmlNode != null)
                    {
                        // The encoding is stored as plain text and is not checked against any list
                        // of known encodings here.
                        getEncoding.Encoding = xmlNode.Attributes["Value"].Value;
                    }
                    else
                    {
                         // A missing ENCODING element gets its own message and returns before
                         // Success is set true, which lets a caller tell it apart from malformed
                         // XML.
                         getEncoding.Success = false;
                            getEncoding.ErrorMessage = "Missing ANSWER-ENCODING tag.";
                                return getEncoding;
                    }
                    getEncoding.Success = true;
                }
            }
            catch
            {
                getEncoding.Success = false;
                // Malformed XML and an ENCODING without a Value attribute both end here, and this
                // replaces any earlier message.
                getEncoding.ErrorMessage = "Error reading XML answer";
            }
            return getEncoding;
        }

        //<summary>
        //Convert a GetEncoding object to a XML String. 
        //</summary>
        //<param name="command"> Object GetEncoding.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            GetEncoding getEncoding = (GetEncoding)command;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xw = WriteAnswerTag(sw, getEncoding, "GET_ENCODING");
            xw.WriteStartElement("ENCODING");
            // The ENCODING element is always written, so the Encoding value goes out even when it
            // is empty.
            xw.WriteAttributeString("Value", getEncoding.Encoding);
            xw.WriteEndElement();
            return CloseAnswerXML(xw, sw);
        }

    }
}

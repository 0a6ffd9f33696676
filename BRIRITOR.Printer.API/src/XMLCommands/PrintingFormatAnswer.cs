/*
 * Converts between PrintingFormat objects and the PRINTING_FORMAT answer XML, which names a format
 * in the Value attribute of /PROTOCOL/ANSWER/FORMAT. FromXML reports success only when
 * GetAnswerNode accepts the answer and the FORMAT element exists. ToXML writes that one element
 * between WriteAnswerTag and CloseAnswerXML.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using System.Reflection;
    using System.Xml;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class PrintingFormatAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the PrintingFormat data to a PrintingFormat object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> PrintingFormat ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            PrintingFormat print = new PrintingFormat();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                if (GetAnswerNode(print, xmlDoc, "PRINTING_FORMAT") != null)
                {
                    string xPath = string.Format(@"/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "FORMAT");
                    // Only the first FORMAT element is read; any others are ignored.
                    XmlNode xmlNode = xmlDoc.SelectSingleNode(xPath);
                    if (xmlNode != null)
                    {
                        // A FORMAT element without a Value attribute throws here and is reported
                        // as a generic read error, not as a missing tag.
                        print.Format = xmlNode.Attributes["Value"].Value;
                    }
                    else
                    {
                        // A missing FORMAT element gets its own message and returns before Success
                        // is set true.
                        print.Success = false;
                        print.ErrorMessage = "Missing ANSWER-FORMAT tag.";
                        return print;
                    }
                    print.Success = true;
                }
            }
            catch
            {
                print.Success = false;
                print.ErrorMessage = "Error reading XML answer";
            }
            return print;
        }

        //<summary>
        //Convert a PrintingFormat object to a XML String. 
        //</summary>
        //<param name="command"> Object PrintingFormat.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            PrintingFormat print = (PrintingFormat)command;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xw = WriteAnswerTag(sw, print, "PRINTING_FORMAT");
            xw.WriteStartElement("FORMAT");
            // Format is written as given, and FromXML stores the same text back into Format.
            xw.WriteAttributeString("Value", print.Format);
            xw.WriteEndElement();
            return CloseAnswerXML(xw, sw);
        }
    }
}

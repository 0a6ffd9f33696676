/*
 * Converts between FormatList objects and the FORMAT_LIST answer XML, where each format name is
 * the Value attribute of a FORMAT element under /PROTOCOL/ANSWER. FromXML rebuilds FormatItems
 * from those elements after GetAnswerNode accepts the answer. ToXML writes them back in list order
 * between WriteAnswerTag and CloseAnswerXML, so names and their order survive a round trip.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class FormatListAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the FormatList data to a FormatList object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> FormatList ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            FormatList formatList = new FormatList();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                if (GetAnswerNode(formatList, xmlDoc, "FORMAT_LIST") != null)
                {
                    // The list is replaced only after the answer node is found; an answer with no
                    // FORMAT elements still succeeds with an empty list.
                    formatList.FormatItems = new List<FormatItem>();
                    string xPath = string.Format(@"/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "FORMAT");
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes(xPath);
                    foreach (XmlNode xmlNode in xmlNodeList)
                    {
                        FormatItem formatItem = new FormatItem();
                        // The name comes from the Value attribute, not Name; a FORMAT element
                        // without Value throws and fails the whole parse.
                        formatItem.Name = xmlNode.Attributes["Value"].Value;
                        formatList.FormatItems.Add(formatItem);
                    }
                    formatList.Success = true;
                }
            }
            catch (Exception )
            {
                // Only Success is cleared here; ErrorMessage keeps whatever it held before.
                formatList.Success = false;
            }
            return formatList;
        }

        //<summary>
        //Convert a FormatList object to a XML String. 
        //</summary>
        //<param name="command"> Object FormatList.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            FormatList formatList = (FormatList)command;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xw = WriteAnswerTag(sw, formatList, "FORMAT_LIST");
            // foreach needs FormatItems to be non-null; an empty list yields an answer with no
            // FORMAT elements.
            foreach (FormatItem formatItem in formatList.FormatItems)
            {
                xw.WriteStartElement("FORMAT");
                xw.WriteAttributeString("Value", formatItem.Name);
                xw.WriteEndElement();
            }
            return CloseAnswerXML(xw, sw);
        }

    }
}

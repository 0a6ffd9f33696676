/*
 * Converts between ErrorList objects and the ERROR_LIST answer XML, in which each error flag is an
 * ERRFLAG element with a Name and a True/False Value. FromXML parses the whole string and lets
 * GetAnswerNode check the answer, then rebuilds ErrorItems from the ERRFLAG elements. ToXML opens
 * the answer with WriteAnswerTag, writes one ERRFLAG per item and passes the writer and its buffer
 * to CloseAnswerXML for the final string.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class ErrorListAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the ErrorList data to a ErrorList object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> ErrorList ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            ErrorList eList = new ErrorList();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Clearing the resolver keeps LoadXml from fetching external DTDs or entities that
                // the incoming text refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                if (GetAnswerNode(eList, xmlDoc, "ERROR_LIST") != null)
                {
                    // The list is replaced only once the answer node is found, so an answer
                    // GetAnswerNode rejects leaves ErrorItems as construction left it.
                    eList.ErrorItems = new List<ErrorItem>();
                    string xPath = string.Format(@"/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "ERRFLAG");
                    XmlNodeList xmlNodeList = xmlDoc.SelectNodes(xPath);
                    foreach (XmlNode xmlNode in xmlNodeList)
                    {
                        ErrorItem item = new ErrorItem();
                        item.Error = xmlNode.Attributes["Name"].Value;
                        // Convert.ToBoolean accepts "True" or "false" in any letter case; other
                        // text or a missing attribute throws, and the catch marks the whole answer
                        // failed even though earlier flags were already added.
                        item.Active = Convert.ToBoolean(xmlNode.Attributes["Value"].Value);
                        eList.ErrorItems.Add(item);
                    }
                    eList.Success = true;
                }
            }
            catch
            {
                eList.Success = false;
                // Unlike several sibling parsers, this replaces any message already on eList
                // instead of keeping it.
                eList.ErrorMessage = "Error reading XML answer";
            }
            return eList;
        }

        //<summary>
        //Convert a ErrorList object to a XML String. 
        //</summary>
        //<param name="command"> Object ErrorList.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            ErrorList eList = (ErrorList)command;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            System.Xml.XmlTextWriter xw = WriteAnswerTag(sw, eList, "ERROR_LIST");
            foreach (ErrorItem item in eList.ErrorItems)
            {
                xw.WriteStartElement("ERRFLAG");
                xw.WriteAttributeString("Name", item.Error);
                // bool.ToString writes "True" or "False", which Convert.ToBoolean in FromXML reads
                // back.
                xw.WriteAttributeString("Value", item.Active.ToString());
                xw.WriteEndElement();
            }
            return CloseAnswerXML(xw, sw);
        }

    }
}

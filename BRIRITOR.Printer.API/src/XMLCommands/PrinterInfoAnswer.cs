/*
 * Converts between PrinterInfo objects and the PRINTER_INFO answer XML, which carries a VERSION
 * plus SERIE, MODEL and SERIALNUMBER data for one or more printheads. FromXML accepts two layouts:
 * values placed directly under ANSWER, read as a single printhead, or one PRINTHEAD element per
 * head with those values as children. ToXML chooses the layout from the printhead count, writing
 * the flat form for a single head and PRINTHEAD wrappers only when there are more.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using System.IO;
    using System.Xml;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class PrinterInfoAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the PrinterInfo data to a PrinterInfo object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> PrinterInfo ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            PrinterInfo info = new PrinterInfo();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                if (GetAnswerNode(info, xmlDoc, "PRINTER_INFO") != null)
                {
                    // An empty or absent VERSION returns without setting Success, and no printhead
                    // data is read.
                    String version = GetAnswerNodeAttributeValue(xmlDoc, "VERSION", info);
                    if (String.IsNullOrEmpty(version))
                    {
                        return info;
                    }
                    info.Version = version;
                }
                else
                {
                    // Returns when GetAnswerNode rejects the answer, leaving the printhead list
                    // untouched.
                    return info;
                }

                string xPath = string.Format(@"/{0}/{1}/{2}", "PROTOCOL", "ANSWER", "PRINTHEAD");
                XmlNodeList printheadNodeList = xmlDoc.SelectNodes(xPath);

                // With no PRINTHEAD elements the answer uses the flat layout: one PrintheadInfo is
                // built from the values directly under the answer and added as the only head.
                if (printheadNodeList.Count == 0) // una encuesta antigua  
                {
                    PrintheadInfo ph = new PrintheadInfo();

                    // An empty or absent SERIE or MODEL leaves the PrintheadInfo default; text
                    // that is not an integer makes Convert.ToInt32 throw and fails the whole
                    // answer.
                    String serie = GetAnswerNodeAttributeValue(xmlDoc, "SERIE", info);
                    if (!String.IsNullOrEmpty(serie))
                    {
                        ph.Serie = Convert.ToInt32(serie);
                    }

                    String model = GetAnswerNodeAttributeValue(xmlDoc, "MODEL", info);
                    if (!String.IsNullOrEmpty(model))
                    {
                        ph.Model = Convert.ToInt32(model);
                    }

                    String serialNumber = GetAnswerNodeAttributeValue(xmlDoc, "SERIALNUMBER", info);
                    // SerialNumber is stored exactly as GetAnswerNodeAttributeValue returned it,
                    // with no emptiness check.
                    ph.SerialNumber = serialNumber;

                    info.printheads.Add(ph);
                }
                else
                {
                    // Each PRINTHEAD becomes one entry in document order; two heads numbered 1 and
                    // 2 give two items whose Number values are 1 and 2.
                    foreach (XmlNode node in printheadNodeList)
                    {
                        PrintheadInfo phInfo = new PrintheadInfo();

                        // The Number attribute is required: a PRINTHEAD without it throws on
                        // .Value and fails the parse, while an empty value leaves Number at its
                        // default.
                        String number = node.Attributes["Number"].Value;
                        if (!String.IsNullOrEmpty(number))
                        {
                            phInfo.Number = Convert.ToInt32(number);
                        }

                        // SERIE, MODEL and SERIALNUMBER are optional children looked up relative
                        // to this PRINTHEAD, which keeps each head's values separate.
                        XmlNode serieNode = node.SelectSingleNode("SERIE");
                        if (serieNode != null)
                        {
                            number = serieNode.Attributes["Value"].Value;
                            if (!String.IsNullOrEmpty(number))
                            {
                                phInfo.Serie = Convert.ToInt32(number);
                            }
                        }

                        XmlNode modelNode = node.SelectSingleNode("MODEL");
                        if (modelNode != null)
                        {
                            number = modelNode.Attributes["Value"].Value;
                            if (!String.IsNullOrEmpty(number))
                            {
                                phInfo.Model = Convert.ToInt32(number);
                            }
                        }

                        XmlNode serialNode = node.SelectSingleNode("SERIALNUMBER");
                        if (serialNode != null)
                        {
                            phInfo.SerialNumber = serialNode.Attributes["Value"].Value;
                        }

                        info.printheads.Add(phInfo);
                    }
                }

                // Success is set only after every printhead has parsed; if a later head throws,
                // the heads added before it stay in the list.
                info.Success = true;
            }
            catch
            {
                info.Success = false;
                info.ErrorMessage = "Error reading XML answer";
            }

            return info;
        }

        //<summary>
        //Convert a PrinterInfo object to a XML String. 
        //</summary>
        //<param name="command"> Object PrinterInfo.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            PrinterInfo info = (PrinterInfo)command;
            StringWriter sw = new StringWriter();
            XmlTextWriter xw = WriteAnswerTag(sw, info, "PRINTER_INFO");

            xw.WriteStartElement("VERSION");
            xw.WriteAttributeString("Value", info.Version);
            xw.WriteEndElement();

            // With zero printheads only VERSION is written.
            foreach (PrintheadInfo p in info.printheads)
            {
                // A single head is written flat, with no PRINTHEAD wrapper or Number, matching the
                // FromXML branch for answers without PRINTHEAD elements; two or more heads are
                // each wrapped and carry their Number.
                if (info.printheads.Count > 1)
                {
                    xw.WriteStartElement("PRINTHEAD");
                    xw.WriteAttributeString("Number", p.Number.ToString());
                }
                xw.WriteStartElement("SERIE");
                xw.WriteAttributeString("Value", p.Serie.ToString());
                xw.WriteEndElement();

                xw.WriteStartElement("MODEL");
                xw.WriteAttributeString("Value", p.Model.ToString());
                xw.WriteEndElement();

                xw.WriteStartElement("SERIALNUMBER");
                // ToString is called on SerialNumber, so it must be non-null here.
                xw.WriteAttributeString("Value", p.SerialNumber.ToString());
                xw.WriteEndElement();

                // Closes the PRINTHEAD opened above; repeating the same count check keeps opens
                // and closes paired.
                if (info.printheads.Count > 1)
                {
                    xw.WriteEndElement();
                }
            }
            return CloseAnswerXML(xw, sw);
        }
    }
}

/*
 * Converts between SetBCDMessages commands and their XML form: a SET_BCD_MESSAGES element under
 * PROTOCOL with one MESSAGE child per numbered message and its format name. FromXML lets
 * GetFirstCommandNode confirm the command, then reads every MESSAGE under
 * /PROTOCOL/SET_BCD_MESSAGES into a new list. ToXML writes an optional BoardId attribute followed
 * by the messages in list order, and closes the document before taking the text from the
 * StringWriter.
 */
namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using System.Collections.Generic;
    using System.Xml;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class SetBCDMessagesCommand : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the SetBCDMessages data to a SetBCDMessages object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> SetBCDMessages ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            SetBCDMessages setBCDMessages = new SetBCDMessages();
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                // When the command element is not found, the object returns as GetFirstCommandNode
                // left it, and Messages is not replaced.
                if (GetFirstCommandNode(xmlDoc, setBCDMessages, "SET_BCD_MESSAGES") == null)
                {
                    return setBCDMessages;
                }

                string xPath = string.Format(@"/{0}/{1}/{2}", "PROTOCOL", "SET_BCD_MESSAGES", "MESSAGE");
                XmlNodeList xmlNodeList = xmlDoc.SelectNodes(xPath);
                // The new list is created only after the check, so a command with no MESSAGE
                // elements succeeds with an empty list.
                setBCDMessages.Messages = new List<BCDSetMessage>();
                foreach (XmlNode xmlNode in xmlNodeList)
                {
                    BCDSetMessage setMessage = new BCDSetMessage();

                    // Number must parse as an integer and Format must be present; if either fails,
                    // the exception leaves the messages already read in the list and Success
                    // false.
                    setMessage.Number = Convert.ToInt32(xmlNode.Attributes["Number"].Value);
                    setMessage.Format = xmlNode.Attributes["Format"].Value;
                    setBCDMessages.Messages.Add(setMessage);
                }
                setBCDMessages.Success = true;
            }
            catch
            {
                setBCDMessages.Success = false;
                // A message already on the object is kept, and the generic text is used only when
                // there is none.
                if (string.IsNullOrEmpty(setBCDMessages.ErrorMessage))
                    setBCDMessages.ErrorMessage = "Error reading XML command";
            }
            return setBCDMessages;
        }

        //<summary>
        //Convert a SetBCDMessages object to a XML String. 
        //</summary>
        //<param name="command"> Object SetBCDMessages.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            SetBCDMessages setBCDMessages = (SetBCDMessages)command;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            XmlTextWriter xw = iniXmlTextWriter(sw);
            xw.WriteStartDocument(false);
            xw.WriteStartElement("PROTOCOL");
            xw.WriteStartElement("SET_BCD_MESSAGES");
            // BoardId is written only for a Printhead of 0 or more, and it must come before the
            // first MESSAGE child because attributes cannot follow child elements.
            if (command.Printhead > -1)
            {
                xw.WriteAttributeString("BoardId", setBCDMessages.Printhead.ToString());
            }
            // foreach needs Messages to be non-null; messages (1, "A") and (2, "B") become two
            // MESSAGE elements with Number "1" and "2", in that order.
            foreach (BCDSetMessage message in setBCDMessages.Messages)
            {
                xw.WriteStartElement("MESSAGE");
                xw.WriteAttributeString("Number", message.Number.ToString());
                xw.WriteAttributeString("Format", message.Format);
                xw.WriteEndElement();
            }
            xw.WriteEndElement();
            xw.WriteEndElement();
            xw.WriteEndDocument();
            string XML = sw.GetStringBuilder().ToString();
            xw.Close();
            return XML;
        }
    }
}

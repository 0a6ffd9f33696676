/*
 * Converts the answer to a BCD messages list request between XML and a BCDMessagesList.
 * GetAnswerNode locates the answer element. Each BCD_MESSAGE child under the ANSWER element
 * becomes a BCDMessage with a numeric Number and a text Name. ToXML writes the same children
 * between WriteAnswerTag and CloseAnswerXML, which open and close the answer envelope.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class BCDMessagesListAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			BCDMessagesList answer = new BCDMessagesList();
			try
			{				
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				// When the node is null, this method sets neither Success nor the list, and
				// returns the answer in the state GetAnswerNode left it.
				XmlNode xmlNode = base.GetAnswerNode(answer, xmlDocument, Protocol.BCD_MESSAGES_LIST);
				if (xmlNode != null)
				{
					answer.BCDMessages = new List<BCDMessage>();
					string xpath = string.Format(@"/{0}/{1}/{2}", 
						PROTOCOL, Protocol.ANSWER, Protocol.BCD_MESSAGE);
					XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
					foreach (XmlNode xNode in xmlNodeList)
					{
						BCDMessage bcdMessage = new BCDMessage();
						// A missing or non-numeric attribute throws into the catch. The answer is
						// then marked unreadable, even though earlier messages stay in the list.
						bcdMessage.Number = Convert.ToInt32(xNode.Attributes["Number"].Value);
						bcdMessage.Name = xNode.Attributes["Name"].Value;
						answer.BCDMessages.Add(bcdMessage);
					}
					answer.Success = true;
				}
			}
			catch
			{
				answer.Success = false;
				answer.ErrorMessage = "Error reading XML answer";		
			}

			return answer;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			BCDMessagesList cmd = (BCDMessagesList)command;
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = WriteAnswerTag(sw, cmd, Protocol.BCD_MESSAGES_LIST);
			foreach (BCDMessage bcdMessage in cmd.BCDMessages)
			{
				xtw.WriteStartElement(Protocol.BCD_MESSAGE);
				xtw.WriteAttributeString("Number", bcdMessage.Number.ToString());
				xtw.WriteAttributeString("Name", bcdMessage.Name);
				xtw.WriteEndElement();
			}
			return CloseAnswerXML(xtw, sw);	
		}
        #endregion

    }
}

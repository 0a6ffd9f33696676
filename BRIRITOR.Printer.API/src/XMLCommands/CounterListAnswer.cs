/*
 * Converts the answer to a counter list request between XML and a CounterList. Each COUNTER child
 * under the ANSWER element becomes a Variable built from its Name and Value attributes. ToXML
 * writes the counters back in list order inside the envelope opened by WriteAnswerTag and closed
 * by CloseAnswerXML.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class CounterListAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			CounterList answer = new CounterList();
			try
			{				
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				XmlNode xmlNode = base.GetAnswerNode(answer, xmlDocument, Protocol.COUNTER_LIST);
				if (xmlNode != null)
				{
					answer.Counters = new List<Variable>();
					string xpath = string.Format(@"/{0}/{1}/{2}", 
						PROTOCOL,Protocol.ANSWER, Protocol.COUNTER);
					XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
					foreach(XmlNode xNode in xmlNodeList)
					{
						// Both attributes are required and stay as text. A missing attribute
						// throws, and the catch marks the answer failed even though earlier
						// counters remain in the list.
						answer.Counters.Add(new Variable(xNode.Attributes["Name"].Value, xNode.Attributes["Value"].Value));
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
			CounterList cmd = (CounterList)command;
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = WriteAnswerTag(sw, cmd, Protocol.COUNTER_LIST);
			
			foreach(Variable counter in cmd.Counters)
			{
				xtw.WriteStartElement(Protocol.COUNTER);
				xtw.WriteAttributeString("Name", counter.Name);
				xtw.WriteAttributeString("Value", counter.Value);
				xtw.WriteEndElement();
			}
			return CloseAnswerXML(xtw, sw);	
		}
        #endregion

    }
}

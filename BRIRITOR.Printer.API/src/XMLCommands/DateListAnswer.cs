/*
 * Converts the answer to a date list request between XML and a DateList. Dates are read from
 * VARIABLE children under the ANSWER element, and each becomes a Variable of Name and Value. ToXML
 * writes them back as VARIABLE elements inside the answer envelope.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class DateListAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			DateList answer = new DateList();
			try
			{				
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				XmlNode xmlNode = base.GetAnswerNode(answer, xmlDocument, Protocol.DATE_LIST);
				if (xmlNode != null)
				{
					// The list is replaced only once GetAnswerNode finds the answer. Zero VARIABLE
					// children yield an empty list with Success true.
					answer.Dates = new List<Variable>();
					string xpath = string.Format(@"/{0}/{1}/{2}", 
						PROTOCOL,Protocol.ANSWER, Protocol.VARIABLE);
					XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
					foreach(XmlNode xNode in xmlNodeList)
					{
						// Values are kept as the raw text sent, with no date parsing.
						answer.Dates.Add(new Variable(xNode.Attributes["Name"].Value, xNode.Attributes["Value"].Value));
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
			DateList cmd = (DateList)command;
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = WriteAnswerTag(sw, cmd, Protocol.DATE_LIST);
			foreach(Variable var in cmd.Dates)
			{
				xtw.WriteStartElement(Protocol.VARIABLE);
				xtw.WriteAttributeString("Name", var.Name);
				xtw.WriteAttributeString("Value", var.Value);
				xtw.WriteEndElement();
			}
			return CloseAnswerXML(xtw, sw);	
		}
        #endregion

    }
}

/*
 * Converts the answer to an internal counters request between XML and an InternalCounters. FromXML
 * reads COUNTER children under the ANSWER element and picks the INTERNAL and MAINCT entries by
 * their Protocol.Name attribute. ToXML writes INTERNAL and MAINCT as elements of their own, each
 * with a Value attribute.
 */
using System;
using System.IO;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class InternalCountersAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			InternalCounters answer = new InternalCounters();
			try
			{				
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				
				XmlNode xmlNode = base.GetAnswerNode(answer, xmlDocument, Protocol.INTERNAL_COUNTERS);
				if (xmlNode != null)
				{
					string xpath = string.Format(@"/{0}/{1}/{2}", PROTOCOL, Protocol.ANSWER, Protocol.COUNTER);
					XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
					// Unlike the list answers, having no COUNTER children at all is an error
					// rather than an empty success.
					if (xmlNodeList.Count == 0)  
					{
						answer.Success = false;
						answer.ErrorMessage = string.Format(@"Missing ANSWER-{0} tag.", Protocol.COUNTER);
						return answer;
					}
					foreach(XmlNode xNode in xmlNodeList)
					{
						// Entries with other names are skipped. If a name repeats, the last entry
						// wins, and a name missing from the answer leaves its field at the
						// default.
						if(xNode.Attributes[Protocol.Name].Value == "INTERNAL")
						{
							// For example, a Value of "1500" sets Internal to 1500, while
							// non-numeric text throws into the catch.
							answer.Internal = Convert.ToInt32(xNode.Attributes[Protocol.Value].Value);
						}
						else if(xNode.Attributes[Protocol.Name].Value == "MAINCT")
						{
							answer.MainCT = Convert.ToInt32(xNode.Attributes[Protocol.Value].Value);
						}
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
			InternalCounters cmd = (InternalCounters)command;		
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = WriteAnswerTag(sw, cmd, Protocol.INTERNAL_COUNTERS);

			xtw.WriteStartElement("INTERNAL");
			xtw.WriteAttributeString("Value", cmd.Internal.ToString());
			xtw.WriteEndElement();

			xtw.WriteStartElement("MAINCT");
			xtw.WriteAttributeString("Value", cmd.MainCT.ToString());
			xtw.WriteEndElement();

			return CloseAnswerXML(xtw, sw);	
		}

		#endregion
	}
}

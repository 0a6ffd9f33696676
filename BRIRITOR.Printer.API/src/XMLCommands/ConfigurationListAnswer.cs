/*
 * Converts the answer listing configurations between XML and a ConfigurationList. Each
 * CONFIGURATIONS child under the ANSWER element contributes its Value attribute as one string.
 * ToXML writes the same children inside the envelope from WriteAnswerTag and CloseAnswerXML.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ConfigurationListAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			ConfigurationList answer = new ConfigurationList();
			try
			{				
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				XmlNode xmlNode = base.GetAnswerNode(answer, xmlDocument, Protocol.CONFIGURATION_LIST);
				// A fresh list is built only when GetAnswerNode returns a node. An answer with no
				// CONFIGURATIONS children still succeeds, with an empty list.
				if (xmlNode != null)
				{
					answer.Configurations = new List<String>();
					string xpath = string.Format(@"/{0}/{1}/{2}", 
						PROTOCOL, Protocol.ANSWER, Protocol.CONFIGURATIONS);
					XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
					foreach(XmlNode xNode in xmlNodeList)
					{
						// A child without a Value attribute throws, and the whole answer is
						// reported as unreadable.
						answer.Configurations.Add(xNode.Attributes["Value"].Value);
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
			ConfigurationList cmd = (ConfigurationList)command;
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = WriteAnswerTag(sw, cmd, Protocol.CONFIGURATION_LIST);

			foreach(string appConfig in cmd.Configurations)
			{
				xtw.WriteStartElement(Protocol.CONFIGURATIONS);
				xtw.WriteAttributeString("Value", appConfig);
				xtw.WriteEndElement();
			}
			return CloseAnswerXML(xtw, sw);	
		}

		#endregion
	}
}

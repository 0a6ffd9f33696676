/*
 * Converts the answer listing all variables between XML and a ListAllVariables. Each VARIABLE
 * child of the ANSWER element becomes a Variable of Name and Value. ToXML writes the variables in
 * list order inside the answer envelope, using the Protocol.Name and Protocol.Value attribute
 * names.
 */
using System.IO;
using System.Collections.Generic;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class ListAllVariablesAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			ListAllVariables answer = new ListAllVariables();
			try
			{				
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				XmlNode xmlNode = base.GetAnswerNode(answer, xmlDocument, Protocol.LIST_ALL_VARIABLES);
				if (xmlNode != null)
				{
					// The list is created only after GetAnswerNode returns the node, so for a
					// rejected answer Variables keeps its earlier value.
					answer.Variables = new List<Variable>();
					string xpath = string.Format(@"/{0}/{1}/{2}", 
						PROTOCOL,Protocol.ANSWER, Protocol.VARIABLE);
					XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
					foreach(XmlNode xNode in xmlNodeList)
					{
						// Both attributes are required. A missing one throws, and the catch marks
						// the answer unreadable while earlier variables stay in the list.
						answer.Variables.Add(new Variable(xNode.Attributes["Name"].Value,xNode.Attributes["Value"].Value));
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
			ListAllVariables cmd = (ListAllVariables)command;
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = WriteAnswerTag(sw, cmd, Protocol.LIST_ALL_VARIABLES);
			foreach(Variable variable in cmd.Variables)
			{
				xtw.WriteStartElement(Protocol.VARIABLE);
				xtw.WriteAttributeString(Protocol.Name, variable.Name);
				xtw.WriteAttributeString(Protocol.Value, variable.Value);
				xtw.WriteEndElement();
			}
			return CloseAnswerXML(xtw, sw);	
		}
        #endregion
 
     }
}

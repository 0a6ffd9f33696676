/*
 * Converts a batch-variable clear command between a VariableBatchClear object and XML. The command
 * element sits directly under the protocol root and carries the variable name as its only
 * attribute. FromXML reports a missing element with a specific message, and reports any other
 * failure with a generic one.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class VariableBatchClearCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			VariableBatchClear variableBatchClear = new VariableBatchClear();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				// The path selects only an element that is a direct child of the root, so a
				// command element nested any deeper counts as missing.
				string xpath = String.Format("/{0}/{1}",
					PROTOCOL_TAG_NAME,
					BatchCommandDictionary.VariableBatchClearTagName);
				XmlNode xmlNode = xmlDocument.SelectSingleNode(xpath);
				if (xmlNode == null)
				{
					// For example, a tag name of X yields "Missing COMMAND-X tag", and the method
					// returns without reading further.
					variableBatchClear.ErrorMessage = String.Format("Missing COMMAND-{0} tag",
						BatchCommandDictionary.VariableBatchClearTagName);
					variableBatchClear.Success = false;
					return variableBatchClear;
				}

				// If the attribute is missing, reading Value throws. The catch then sets the
				// generic message.
				variableBatchClear.VariableName = xmlNode.Attributes[VariableCommandDictionary.VariableBatchClearAttribute].Value;
				variableBatchClear.Success = true;
			}
			catch
			{
				variableBatchClear.Success = false;
				// This overwrites any message set earlier, unlike readers that keep an existing
				// one.
				variableBatchClear.ErrorMessage = "Error reading XML command";
			}

			return variableBatchClear;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			VariableBatchClear variableBatchClear = (VariableBatchClear)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = iniXmlTextWriter(stringWriter);
			writer.WriteStartDocument(false);

			writer.WriteStartElement(PROTOCOL_TAG_NAME);

			writer.WriteStartElement(BatchCommandDictionary.VariableBatchClearTagName);
			writer.WriteAttributeString(VariableCommandDictionary.VariableBatchClearAttribute, variableBatchClear.VariableName);
			writer.WriteEndElement();

			writer.WriteEndElement();

			writer.WriteEndDocument();

			string retString = stringWriter.GetStringBuilder().ToString();

			writer.Close();

			return retString;
		}

		#endregion
	}
}

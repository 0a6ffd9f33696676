/*
 * Converts a batch-variable count command between a VariableBatchCount object and XML. Under the
 * protocol root, the command element carries just the variable name attribute. A missing element
 * produces a message naming the tag, and any other failure produces a generic message.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class VariableBatchCountCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			VariableBatchCount variableBatchCount = new VariableBatchCount();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				// The path matches the command element only as a direct child of the root.
				string xpath = String.Format("/{0}/{1}",
					PROTOCOL_TAG_NAME,
					BatchCommandDictionary.VariableBatchCountTagName);
				XmlNode xmlNode = xmlDocument.SelectSingleNode(xpath);
				if (xmlNode == null)
				{
					// With a tag name of X, the message reads "Missing COMMAND-X tag", and the
					// method returns early.
					variableBatchCount.ErrorMessage = String.Format("Missing COMMAND-{0} tag",
						BatchCommandDictionary.VariableBatchCountTagName);
					variableBatchCount.Success = false;
					return variableBatchCount;
				}

				// A missing name attribute throws at Value, and the catch then records the generic
				// error.
				variableBatchCount.VariableName = xmlNode.Attributes[VariableCommandDictionary.VariableBatchCountAttribute].Value;
				variableBatchCount.Success = true;
			}
			catch
			{
				variableBatchCount.Success = false;
				// This replaces whatever message may already be present.
				variableBatchCount.ErrorMessage = "Error reading XML command";
			}

			return variableBatchCount;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			VariableBatchCount variableBatchCount = (VariableBatchCount)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = iniXmlTextWriter(stringWriter);
			writer.WriteStartDocument(false);

			writer.WriteStartElement(PROTOCOL_TAG_NAME);

			writer.WriteStartElement(BatchCommandDictionary.VariableBatchCountTagName);
			writer.WriteAttributeString(VariableCommandDictionary.VariableBatchCountAttribute, variableBatchCount.VariableName);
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

/*
 * Converts a batch-variable command between a VariableBatch object and XML. The command element
 * directly under the protocol root carries the variable name and all of the batch values, packed
 * into one attribute separated by '|'. FromXML splits that attribute back into an array.
 */
using System;
using System.IO;
using System.Xml.XPath;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class VariableBatchCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			VariableBatch variableBatch = new VariableBatch();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);
				string xpath = String.Format("/{0}/{1}",
				PROTOCOL_TAG_NAME,
				BatchCommandDictionary.VariableBatchTagName);
				XmlNode xmlNode = xmlDocument.SelectSingleNode(xpath);
				if (xmlNode == null)
				{
					variableBatch.ErrorMessage = String.Format("Missing COMMAND-{0} tag",
						BatchCommandDictionary.VariableBatchTagName);
					variableBatch.Success = false;
					return variableBatch;
				}

				variableBatch.VariableName = xmlNode.Attributes[VariableCommandDictionary.VariableBatchAttribute].Value;
				// The values are read from the attribute literally named "Values".
				string values = xmlNode.Attributes["Values"].Value;
				// "a|b|c" gives three values. An empty attribute gives one empty string, and
				// "a||b" keeps an empty middle entry.
				variableBatch.Values = values.Split('|');

				variableBatch.Success = true;
			}
			catch
			{
				variableBatch.Success = false;
				variableBatch.ErrorMessage = "Error reading XML command";
			}

			return variableBatch;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			VariableBatch variableBatch = (VariableBatch)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = iniXmlTextWriter(stringWriter);
			writer.WriteStartDocument(false);

			writer.WriteStartElement(PROTOCOL_TAG_NAME);

			writer.WriteStartElement(BatchCommandDictionary.VariableBatchTagName);
			writer.WriteAttributeString(VariableCommandDictionary.VariableBatchAttribute, variableBatch.VariableName);
			string tagValues = string.Empty;
			// The values are joined with '|' placed between entries, not after the last one, so
			// {"a","b"} gives "a|b". Values must be non-null here, and any '|' inside a value
			// would later split it into two.
			for (int i = 0; i < variableBatch.Values.Length; i++)
			{
				if (i > 0)
				{
					tagValues += "|";
				}
				tagValues += variableBatch.Values[i];
			}
			// The joined string is written under VariableBatchValuesAttribute after the name
			// attribute. An empty array gives "", which reads back as a single empty value.
			writer.WriteAttributeString(VariableCommandDictionary.VariableBatchValuesAttribute, tagValues);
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

/*
 * Converts a label-configuration command between a LabelConfig object and XML. Under the protocol
 * root, the command element holds an id, an offset, a vars flag, and a container of variable
 * elements. Each variable carries its name as an attribute and its value as text. FromXML reads
 * the three scalar children, then every variable, in document order. ToXML writes the same
 * structure, with vars as "1" or "0" so the reader's fast path accepts it.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class LabelConfigCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			LabelConfig labelConfig = new LabelConfig();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				XmlNode mainCommandNode = GetFirstCommandNode(xmlDocument, labelConfig, BatchCommandDictionary.LabelConfigTagName);
				// The id stays a string; it is not converted to a number.
				labelConfig.id = GetSecondCommandLevelNode(xmlDocument, labelConfig, BatchCommandDictionary.LabelConfigTagName, BatchCommandDictionary.LabelConfigIdTagName).InnerText;
				// The offset must be integer text. "5" gives 5, while "" or "abc" throws a
				// FormatException and a value beyond the int range throws an OverflowException,
				// and each ends in the catch.
				labelConfig.offset = Convert.ToInt32(GetSecondCommandLevelNode(xmlDocument, labelConfig, BatchCommandDictionary.LabelConfigTagName, BatchCommandDictionary.LabelConfigOffsetTagName).InnerText);
				string varsText = GetSecondCommandLevelNode(xmlDocument, labelConfig, BatchCommandDictionary.LabelConfigTagName, BatchCommandDictionary.LabelConfigVarsTagName).InnerText;
				// "1" gives true and "0" gives false without parsing. Any other text goes to
				// Convert.ToBoolean, which accepts "True" or "false" in any case and throws on
				// values such as "yes".
				labelConfig.vars = varsText == "1" || (varsText != "0" && Convert.ToBoolean(varsText));

				string xpath = string.Format("/{0}/{1}/{2}/{3}",
				 PROTOCOL_TAG_NAME,
				 BatchCommandDictionary.LabelConfigTagName,
				 BatchCommandDictionary.LabelConfigVariablesTagName,
				 BatchCommandDictionary.LabelConfigVariableTagName);
				// If no variable elements match, the loop does nothing and the list keeps whatever
				// it already held.
				foreach (XmlNode varNode in xmlDocument.SelectNodes(xpath))
				{
					Variable variable = new Variable();
					// A variable without the name attribute throws here, which abandons the rest
					// of the parse. Variables added before it stay in the list.
					variable.Name = varNode.Attributes[BatchCommandDictionary.LabelConfigVariableTagNameAttribute].Value;
					variable.Value = varNode.InnerText;
					labelConfig.variables.Add(variable);
				}

				// Success is set only after every field and variable has been read.
				labelConfig.Success = true;
			}
			catch
			{
				XMLException(labelConfig);
			}

			return labelConfig;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			LabelConfig labelConfig = (LabelConfig)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = iniXmlTextWriter(stringWriter);
			writer.WriteStartDocument(false);

			writer.WriteStartElement(PROTOCOL_TAG_NAME);

			writer.WriteStartElement(BatchCommandDictionary.LabelConfigTagName);
			WriteNode(writer, BatchCommandDictionary.LabelConfigIdTagName, labelConfig.id);
			WriteNode(writer, BatchCommandDictionary.LabelConfigOffsetTagName,
				labelConfig.offset.ToString());
			WriteNode(writer, BatchCommandDictionary.LabelConfigVarsTagName,
				labelConfig.vars ? "1" : "0");

			// The container element is always written, even when the list is empty, so the
			// reader's path always has a parent to look in.
			writer.WriteStartElement(BatchCommandDictionary.LabelConfigVariablesTagName);
			foreach (Variable variable in labelConfig.variables)
			{
				writer.WriteStartElement(BatchCommandDictionary.LabelConfigVariableTagName);
				writer.WriteAttributeString(BatchCommandDictionary.LabelConfigVariableTagNameAttribute, variable.Name);
				// WriteString escapes markup characters, so values containing '<' or '&' survive
				// the round trip.
				writer.WriteString(variable.Value);
				writer.WriteEndElement();
			}
			writer.WriteEndElement();

			// Three closes are needed here, in order: the variables container, the command
			// element, then the protocol root.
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

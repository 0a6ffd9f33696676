/*
 * Converts a default-label answer between a DefaultLabel object and XML. The label id travels as
 * an attribute-like value on the answer node, read with GetAnswerNodeAttributeValue and written
 * with WriteValueNode.
 */
using System;
using System.IO;
using System.Xml.XPath;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class DefaultLabelAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			DefaultLabel defaultLabel = new DefaultLabel();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				if (GetAnswerNode(defaultLabel, xmlDocument, BatchCommandDictionary.DefaultLabelTagName) != null)
				{
					// Convert.ToInt32 throws on non-numeric text such as "A1", which sends control
					// to the catch below.
					defaultLabel.id = Convert.ToInt32(GetAnswerNodeAttributeValue(xmlDocument,
						BatchCommandDictionary.DefaultLabelTagNameAttribute, defaultLabel));
					// Success is set only once the id has been converted.
					defaultLabel.Success = true;
				}
			}
			catch
			{
				// Unlike most readers here, this path sets no error message, only the failure
				// flag.
				defaultLabel.Success = false;
			}

			return defaultLabel;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			DefaultLabel defaultLabel = (DefaultLabel)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = WriteAnswerTag(stringWriter, defaultLabel, BatchCommandDictionary.DefaultLabelTagName);
			// The id is written as its decimal string, so 7 becomes "7".
			WriteValueNode(writer, BatchCommandDictionary.DefaultLabelTagNameAttribute, defaultLabel.id.ToString());
			return CloseAnswerXML(writer, stringWriter);
		}

		#endregion
	}
}

/*
 * Converts a password-change command between a PasswordConfig object and XML. The command element
 * under the protocol root holds an old child and a new child, whose tag names come from
 * PasswordCommandDictionary. Both values are copied as plain inner text in both directions.
 */
using System.Xml;
using System.IO;
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class PasswordConfigCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			PasswordConfig passwordConfig = new PasswordConfig();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				XmlNode mainCommandNode = GetFirstCommandNode(xmlDocument, passwordConfig, BatchCommandDictionary.PasswordConfigTagName);
				// The old value is read before the new one, so a failure on the first lookup
				// leaves both values unset.
				passwordConfig.Old = GetSecondCommandLevelNode(xmlDocument, passwordConfig, BatchCommandDictionary.PasswordConfigTagName, PasswordCommandDictionary.OldTag).InnerText;
				passwordConfig.New = GetSecondCommandLevelNode(xmlDocument, passwordConfig, BatchCommandDictionary.PasswordConfigTagName, PasswordCommandDictionary.NewTag).InnerText;
			}
			catch
			{
				// Any load or lookup exception is passed to XMLException, and the partly filled
				// object is returned.
				XMLException(passwordConfig);
			}

			return passwordConfig;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			PasswordConfig passwordConfig = (PasswordConfig)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = iniXmlTextWriter(stringWriter);
			writer.WriteStartDocument(false);

			writer.WriteStartElement(PROTOCOL_TAG_NAME);

			writer.WriteStartElement(BatchCommandDictionary.PasswordConfigTagName);
			// Both values are written as ordinary element text, and WriteNode emits them in the
			// same old-then-new order that FromXML reads.
			WriteNode(writer, PasswordCommandDictionary.OldTag, passwordConfig.Old);
			WriteNode(writer, PasswordCommandDictionary.NewTag, passwordConfig.New);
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

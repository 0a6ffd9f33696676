/*
 * Converts a BlueID command between object and XML. FromXML loads the text, finds the BlueID
 * command element and copies its New child's text into the object. ToXML writes the protocol root
 * with a BlueID element holding that one child. Both members are explicit IXMLProtocol
 * implementations, so they can only be called through that interface.
 */
using System.Xml;
using System.IO;
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class BlueIDConfigCommand : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			BlueID blueID = new BlueID();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver set, loading does not fetch external DTDs or entities named in
				// the incoming text.
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				XmlNode mainCommandNode = GetFirstCommandNode(xmlDocument, blueID, BatchCommandDictionary.BlueIDTagName);
				blueID.New = GetSecondCommandLevelNode(xmlDocument, blueID, BatchCommandDictionary.BlueIDTagName, PasswordCommandDictionary.NewTag).InnerText;
			}
			catch
			{
				// Any exception from loading or from the node lookups lands here, and the object
				// built so far is still returned.
				XMLException(blueID);
			}

			return blueID;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			BlueID blueID = (BlueID)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = iniXmlTextWriter(stringWriter);
			// WriteStartDocument(false) emits the XML declaration with standalone="no".
			writer.WriteStartDocument(false);

			writer.WriteStartElement(PROTOCOL_TAG_NAME);

			writer.WriteStartElement(BatchCommandDictionary.BlueIDTagName);
			WriteNode(writer, PasswordCommandDictionary.NewTag, blueID.New);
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

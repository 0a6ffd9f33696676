/*
 * Converts a receive-file answer whose only payload is the file content, held as the answer node's
 * value. FromXML reads it with GetAnswerNodeValue, and ToXML writes it with WriteAnswerTagValue
 * before CloseAnswerXML finishes the document.
 */
using System.IO;
using System.Xml.XPath;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class RecvFileAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			RecvFile recvFile = new RecvFile();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				// The content is stored exactly as returned, with no decoding.
				recvFile.FileContent = GetAnswerNodeValue(recvFile, xmlDocument, BatchCommandDictionary.RecvFileTagName);
			}
			catch
			{
				XMLException(recvFile);
			}

			return recvFile;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			RecvFile recvFile = (RecvFile)command;
			StringWriter stringWriter = new StringWriter();
			// The content is passed as the answer tag's value, so no extra child element is
			// written.
			XmlTextWriter writer = WriteAnswerTagValue(stringWriter, recvFile, BatchCommandDictionary.RecvFileTagName, recvFile.FileContent);
			return CloseAnswerXML(writer, stringWriter);
		}

		#endregion
	}
}

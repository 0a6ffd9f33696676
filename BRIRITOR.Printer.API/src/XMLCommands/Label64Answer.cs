/*
 * Reads and writes a Label64 answer whose payload is the text of one child element under the
 * protocol root's answer element. FromXML first confirms the answer node through GetAnswerNode,
 * then selects that child by an absolute path and stores its text as PNG.
 */
using System.IO;
using System.Xml.XPath;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class Label64Answer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			Label64 label64 = new Label64();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				XmlNode answerNode = GetAnswerNode(label64, xmlDocument, BatchCommandDictionary.Label64CommandTagName);
				// With no answer node, the method returns at once and leaves PNG unset.
				if (answerNode == null)
				{                    
                    return label64;
				}


				// The path is anchored at the document root and goes through root, answer element
				// and payload element, so a payload nested any deeper is not found.
				string xpath = string.Format("/{0}/{1}/{2}",
					PROTOCOL_TAG_NAME,
					AnswerDictionary.AnswerTagName,
					BatchCommandDictionary.Label64CommandAnswerTagName);

				answerNode = xmlDocument.SelectSingleNode(xpath);
				if (answerNode == null)
				{
					label64.Success = false;
					label64.ErrorMessage = "Missing ANSWER-LABELFLAG tag";
					return label64;
				}

				// The text is stored as-is; nothing is decoded here.
				label64.PNG = answerNode.InnerText;
                label64.Success = true;
			}
			catch
			{
				label64.Success = false;
				label64.ErrorMessage = "Error reading XML answer";
			}

            return label64;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			Label64 label64 = (Label64)command;
			StringWriter stringWriter = new StringWriter();
			// The payload is written between WriteAnswerTag and CloseAnswerXML so that it ends up
			// inside the answer element.
			XmlTextWriter writer = WriteAnswerTag(stringWriter, label64, "LABEL_INFO");
			WriteNode(writer, BatchCommandDictionary.Label64CommandAnswerTagName, label64.PNG);
			return CloseAnswerXML(writer, stringWriter);
		}

		#endregion
	}
}

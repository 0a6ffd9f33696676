/*
 * Converts a date-info answer between a DateInfo object and XML. FromXML reads the date and time
 * children only after the answer node has been found. ToXML opens the answer with WriteAnswerTag,
 * writes both children, then lets CloseAnswerXML finish the document and return its text.
 */
using System;
using System.IO;
using System.Xml.XPath;
using System.Xml;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class DateInfoAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			DateInfo dateInfo = new DateInfo();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				// When no answer node is returned, the date and time are left unset and the object
				// is returned without reading the children.
				if (GetAnswerNode(dateInfo, xmlDocument, BatchCommandDictionary.DateInfoAnswerTagName) != null)
				{
					XmlNode xmlNode;

					// <DATE>
					xmlNode = GetSecondAnswerLevelNode(
						xmlDocument, dateInfo, BatchCommandDictionary.DateInfoDateTagName);
					dateInfo.date = xmlNode.InnerText;

					// <TIME>
					xmlNode = GetSecondAnswerLevelNode(
						xmlDocument, dateInfo, BatchCommandDictionary.DateInfoTimeTagName);
					dateInfo.time = xmlNode.InnerText;
				}
			}
			catch
			{
				dateInfo.Success = false;
				// A message already set before the exception, for example by one of the helpers it
				// was passed to, is kept. The generic text is used only when none exists.
				if (String.IsNullOrEmpty(dateInfo.ErrorMessage))
				{
					dateInfo.ErrorMessage = "Error reading XML.";
				}
			}

			return dateInfo;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			DateInfo dateInfo = (DateInfo)command;
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter writer = WriteAnswerTag(stringWriter, dateInfo, BatchCommandDictionary.DateInfoAnswerTagName);

			// DATE
			WriteNode(writer, BatchCommandDictionary.DateInfoDateTagName,
				dateInfo.date);

			// TIME
			WriteNode(writer, BatchCommandDictionary.DateInfoTimeTagName,
				dateInfo.time);

			// The children must be written between WriteAnswerTag and CloseAnswerXML so that they
			// land inside the answer element.
			return CloseAnswerXML(writer, stringWriter);
		}

		#endregion
	}
}

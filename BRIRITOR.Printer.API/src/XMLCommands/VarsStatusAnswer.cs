/*
 * Converts a vars-status answer whose value is a single integer held as the answer node's value.
 * It is written with WriteAnswerTagValue and closed with CloseAnswerXML.
 */
using System;

namespace BRIRITOR.Printer.API.XMLCommands
{
	/// <summary>
	/// Unlike the other classes in this folder it is not abstract, so it can be instantiated
	/// directly.
	/// </summary>
	class VarsStatusAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			VarsStatus varsStatus = new VarsStatus();

			try
			{
				System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				// Convert.ToInt32 maps a null string to 0 and throws on text such as "on". The
				// exception is passed to XMLException.
				varsStatus.vars = Convert.ToInt32(GetAnswerNodeValue(varsStatus, xmlDocument, BatchCommandDictionary.VarsStatusTagName));
			}
			catch
			{
				XMLException(varsStatus);
			}

			return varsStatus;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			VarsStatus varsStatus = (VarsStatus)command;
			System.IO.StringWriter stringWriter = new System.IO.StringWriter();
			System.Xml.XmlTextWriter writer = WriteAnswerTagValue(stringWriter, varsStatus, BatchCommandDictionary.VarsStatusTagName, varsStatus.vars.ToString());
			return CloseAnswerXML(writer, stringWriter);
		}

		#endregion
	}
}

/*
 * Converts a print exception report between XML and a PrintException. The report is an ANSWER
 * element whose Command attribute equals NULL and whose Message attribute carries the text. Both
 * directions leave Success false.
 */
using System.IO;
using System.Xml;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API.XMLCommands
{
	internal abstract class PrintExceptionAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members
		
		ICommand IXMLProtocol.FromXML(string XML)
		{
			PrintException answer = new PrintException();
			// Success starts false, and no path in this method sets it true. A parsed report is
			// told apart by Message being filled.
			answer.Success = false;
			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.XmlResolver = null;
				xmlDocument.LoadXml(XML);

				//Check if Answer Node Exists				
				string xpath = string.Format(@"/{0}/{1}[@{2}=""{3}""]", 
					PROTOCOL, Protocol.ANSWER, Protocol.Command, "NULL");
				// An ANSWER element with Command="NULL" matches, while one with any other Command
				// gives null here.
				XmlNode xmlNode = xmlDocument.SelectSingleNode(xpath);
				if (xmlNode == null)
				{
					answer.ErrorMessage = "Missing ANSWER-ANSWER tag or invalid Command";
					answer.Success = false;
					return answer;
				}
				answer.Message = xmlNode.Attributes["Message"].Value;
			}
			catch
			{
				answer.Success = false;
				answer.ErrorMessage = "Error reading XML answer";		
			}

			return answer;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			PrintException cmd = (PrintException)command;
            cmd.Success = false;
			StringWriter sw = new StringWriter();
			XmlTextWriter xtw = WriteAnswerTag(sw, cmd, "NULL");
			xtw.WriteAttributeString("Message", cmd.Message);
			return CloseAnswerXML(xtw, sw);
		}

		#endregion
	}
}

/*
 * Converts a network-info answer. FromXML stores the list returned by VariablesListFromXMLAnswer
 * in NetValues. ToXML passes NetValues back to VariablesListToXMLAnswer, using the same answer tag
 * and values tag in both directions.
 */
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class NetInfoAnswer : XMLProtocol, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			NetInfo netInfo = new NetInfo();
			netInfo.NetValues = VariablesListFromXMLAnswer(XML, netInfo,
				BatchCommandDictionary.NetAnswerTagName, BatchCommandDictionary.NetAnswerValuesTagName);
			return netInfo;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			NetInfo netInfo = (NetInfo)command;
			return VariablesListToXMLAnswer(netInfo, netInfo.NetValues,
				BatchCommandDictionary.NetAnswerTagName, BatchCommandDictionary.NetAnswerValuesTagName);
		}

		#endregion
	}
}

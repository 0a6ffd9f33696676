/*
 * Converts label-counter answers by handing a LabelCounters object and its answer tag to the
 * inherited GetCounters and WriteCounters. FromXML returns the same object it passed to
 * GetCounters.
 */
using System.Xml.XPath;

namespace BRIRITOR.Printer.API.XMLCommands
{
	abstract class LabelCountersAnswer : CountersAnswer, IXMLProtocol
	{
		#region IXMLProtocol Members

		ICommand IXMLProtocol.FromXML(string XML)
		{
			LabelCounters counters = new LabelCounters();
			GetCounters(XML, counters, BatchCommandDictionary.LabelCountersAnswerTagName);
			return counters;
		}

		string IXMLProtocol.ToXML(ICommand command)
		{
			return WriteCounters(command, BatchCommandDictionary.LabelCountersAnswerTagName);
		}

		#endregion

	}
}

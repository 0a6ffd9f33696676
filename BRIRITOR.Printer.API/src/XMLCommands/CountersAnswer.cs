namespace BRIRITOR.Printer.API.XMLCommands
{
    using System;
    using System.Xml;
    using BRIRITOR.Printer.API.PrinterCommands;

    internal abstract class CountersAnswer : XMLProtocol, IXMLProtocol
    {
        //<summary>
        //Convert a XML string with the Counters data to a Counters object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<returns> Counters ICommand object </returns>
        ICommand IXMLProtocol.FromXML(string XML)
        {
            Counters info = new Counters();

            GetCounters(XML, info, "COUNTERS");
            return info;
        }

        //<summary>
        //Convert a Counters object to a XML String. 
        //</summary>
        //<param name="command"> Object Counters.</param>
        //<returns> XML String </returns>
        string IXMLProtocol.ToXML(ICommand command)
        {
            return WriteCounters(command, "COUNTERS");
        }

        //<summary>
        //Read the counter values of an answer into a Counters object.
        //</summary>
        //<param name="XML">String with XML data.</param>
        //<param name="counters">Object that receives the values.</param>
        //<param name="tagName">Command name of the answer.</param>
        protected void GetCounters(string XML, Counters counters, string tagName)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(XML);

                if (GetAnswerNode(counters, xmlDoc, tagName) != null)
                {
                    counters.Counter = Convert.ToInt32(GetAnswerNodeAttributeValue(xmlDoc, "COUNTER", counters));
                    counters.CustomCounter = Convert.ToInt32(GetAnswerNodeAttributeValue(xmlDoc, "CUSTOM_COUNTER", counters));
                    counters.Success = true;
                }
            }
            catch
            {
                counters.Success = false;
                if (String.IsNullOrEmpty(counters.ErrorMessage))
                {
                    counters.ErrorMessage = "Error reading XML answer";
                }
            }
        }

        //<summary>
        //Write the counter values of a Counters object as an answer.
        //</summary>
        //<param name="command"> Object Counters.</param>
        //<param name="tagName">Command name of the answer.</param>
        //<returns> XML String </returns>
        protected string WriteCounters(ICommand command, string tagName)
        {
            Counters counters = (Counters)command;
            System.IO.StringWriter sw = new System.IO.StringWriter();
            XmlTextWriter xw = WriteAnswerTag(sw, counters, tagName);
            WriteValueNode(xw, "COUNTER", counters.Counter.ToString());
            WriteValueNode(xw, "CUSTOM_COUNTER", counters.CustomCounter.ToString());
            return CloseAnswerXML(xw, sw);
        }
    }
}

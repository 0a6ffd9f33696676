using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    /// <summary>
    /// Retrieves the counters of the selected board.
    /// </summary>
    public class Counters
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Counters"/> class.
        /// </summary>
        public Counters()
        {
        }//Constructor

        /// <summary>
        /// Sends the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        public CountersAnswer Send(Printer printer)
        {
            return this.Send(printer, -1);
        }

        /// <summary>
        /// Sends the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        /// <param name="boardId">The board to read the counters from.</param>
        public CountersAnswer Send(Printer printer, Int32 boardId)
        {
            AplinkSocket aplinkSocket = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);

            CountersCommand command = new CountersCommand(boardId); //command sent to the printer

            bool connectionError = false;
            String answer = aplinkSocket.SendData(command.GetXML(), printer.Timeout, ref connectionError);

            if (!connectionError)
            {
                return new CountersAnswer(answer);
            }//if

            return new CountersAnswer("");
        }//Send
    }//Counters

    /// <summary>
    /// This class helps the Application knowing how to handle the Printer's answer
    /// </summary>
    public class CountersAnswer
    {
        private bool success;
        /// <summary>
        /// Successful execution of the command
        /// </summary>
        public bool CommandSuccessful { get { return success; } }

        private List<CounterItem> items;
        /// <summary>
        /// Counters of the board, in the order the printer sends them
        /// </summary>
        public List<CounterItem> Counters { get { return items; } }

        /// <summary>
        /// Builds an answer object from the command answer.
        /// </summary>
        /// <param name="answer">The answer.</param>
        internal CountersAnswer(String answer)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(answer);

                //See if we get the counters answer back
                String nodeName = String.Format("/{0}/{1}[@{2}=\"{3}\"]", new object[] {
                    BaseCommand.Tags.Protocol,
                    BaseCommand.Tags.Answer,
                    BaseCommand.Tags.Atr_Command,
                    BaseCommand.Tags.Counters
                });
                XmlNode node = xmlDoc.SelectSingleNode(nodeName);

                //See what happened on the printer
                if (node.Attributes[BaseCommand.Tags.Atr_Value].Value == BaseCommand.Tags.OK)
                {
                    items = new List<CounterItem>();

                    //Get the list of counters
                    String xPath = String.Format("/{0}/{1}/{2}",
                        BaseCommand.Tags.Protocol,
                        BaseCommand.Tags.Answer,
                        BaseCommand.Tags.CounterItem);
                    foreach (XmlNode node2 in xmlDoc.SelectNodes(xPath))
                    {
                        CounterItem item = new CounterItem();
                        if (node2.Attributes[BaseCommand.Tags.Atr_Number] != null)
                        {
                            item.Number = Convert.ToInt32(node2.Attributes[BaseCommand.Tags.Atr_Number].Value);
                        }
                        item.Value = Convert.ToInt64(node2.Attributes[BaseCommand.Tags.Atr_Value].Value);
                        items.Add(item);
                    }//foreach
                    success = true;
                }
                else
                {
                    this.SetNullAnswer();
                }
            }
            catch
            {
                this.SetNullAnswer();
            }
        }//Constructor

        /// <summary>
        /// Sets to its 'NULL' value all the public fields.
        /// </summary>
        private void SetNullAnswer()
        {
            this.success = false;
            this.items = null;
        }//SetNullAnswer

        /// <summary>
        /// Represents a single counter
        /// </summary>
        public class CounterItem
        {
            /// <summary>
            /// Number of the counter.
            /// </summary>
            public Int32 Number { get; set; }

            /// <summary>
            /// Value of the counter.
            /// </summary>
            public Int64 Value { get; set; }
        }//CounterItem
    }//CountersAnswer

    /// <summary>
    /// This class builds the command to be sent to the printer.
    /// </summary>
    internal class CountersCommand : BaseCommand
    {
        private Int32 boardId;

        internal CountersCommand(Int32 BoardId)
        {
            boardId = BoardId;
        }

        internal override String GetXML()
        {
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);

            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.Indentation = 6;
            xmlWriter.IndentChar = ' ';

            xmlWriter.WriteStartDocument(false);

            xmlWriter.WriteStartElement(Tags.Protocol);
            xmlWriter.WriteStartElement(Tags.Counters);

            if (boardId >= 0)
            {
                xmlWriter.WriteAttributeString(Tags.Atr_Board, boardId.ToString());
            }

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();

            return stringWriter.GetStringBuilder().ToString();
        }
    }//CountersCommand
}

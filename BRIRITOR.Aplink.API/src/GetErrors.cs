using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    /// <summary>
    /// Retrieves the error flags of the selected board.
    /// </summary>
    public class GetErrors
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetErrors"/> class.
        /// </summary>
        public GetErrors()
        {
        }//Constructor

        /// <summary>
        /// Sends the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        public GetErrorsAnswer Send(Printer printer)
        {
            return this.Send(printer, -1);
        }

        /// <summary>
        /// Sends the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        /// <param name="boardId">The board to read the errors from.</param>
        public GetErrorsAnswer Send(Printer printer, Int32 boardId)
        {
            AplinkSocket aplinkSocket = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);

            GetErrorsCommand command = new GetErrorsCommand(boardId); //command sent to the printer

            bool connectionError = false;
            String answer = aplinkSocket.SendData(command.GetXML(), printer.Timeout, ref connectionError);

            if (!connectionError)
            {
                return new GetErrorsAnswer(answer);
            }//if

            return new GetErrorsAnswer("");
        }//Send
    }//GetErrors

    /// <summary>
    /// This class helps the Application knowing how to handle the Printer's answer
    /// </summary>
    public class GetErrorsAnswer
    {
        private bool success;
        /// <summary>
        /// Successful execution of the command
        /// </summary>
        public bool CommandSuccessful { get { return success; } }

        private List<ErrorItem> items = new List<ErrorItem>();
        /// <summary>
        /// Error flags of the board; empty when the command failed
        /// </summary>
        public List<ErrorItem> Errors { get { return items; } }

        /// <summary>
        /// Builds an answer object from the command answer.
        /// </summary>
        /// <param name="answer">The answer.</param>
        internal GetErrorsAnswer(String answer)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(answer);

                //See if we get the error list answer back
                String nodeName = String.Format("/{0}/{1}[@{2}=\"{3}\"]", new object[] {
                    BaseCommand.Tags.Protocol,
                    BaseCommand.Tags.Answer,
                    BaseCommand.Tags.Atr_Command,
                    BaseCommand.Tags.GetErrors
                });
                XmlNode node = xmlDoc.SelectSingleNode(nodeName);

                //See what happened on the printer
                if (node.Attributes[BaseCommand.Tags.Atr_Value].Value == BaseCommand.Tags.OK)
                {
                    //Get the list of error flags
                    String xPath = String.Format("/{0}/{1}/{2}",
                        BaseCommand.Tags.Protocol,
                        BaseCommand.Tags.Answer,
                        BaseCommand.Tags.ErrorItem);
                    foreach (XmlNode node2 in xmlDoc.SelectNodes(xPath))
                    {
                        ErrorItem item = new ErrorItem();
                        item.Error = node2.Attributes[BaseCommand.Tags.Atr_Name].Value;
                        item.Active = Convert.ToBoolean(node2.Attributes[BaseCommand.Tags.Atr_Value].Value);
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
            this.items.Clear();
        }//SetNullAnswer

        /// <summary>
        /// Represents a single error flag
        /// </summary>
        public class ErrorItem
        {
            /// <summary>
            /// Error code (E1, E2...).
            /// </summary>
            public String Error { get; set; }

            /// <summary>
            /// Whether the error is active.
            /// </summary>
            public Boolean Active { get; set; }
        }//ErrorItem
    }//GetErrorsAnswer

    /// <summary>
    /// This class builds the command to be sent to the printer.
    /// </summary>
    internal class GetErrorsCommand : BaseCommand
    {
        private Int32 boardId;

        internal GetErrorsCommand(Int32 BoardId)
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
            xmlWriter.WriteStartElement(Tags.GetErrors);

            if (boardId >= 0)
            {
                xmlWriter.WriteAttributeString(Tags.Atr_Board, boardId.ToString());
            }

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();

            return stringWriter.GetStringBuilder().ToString();
        }
    }//GetErrorsCommand
}

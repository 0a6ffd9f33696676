using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Security;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    /// <summary>
    /// Sends a sequence of formats to the printer to be printed.
    /// Allows the needed variable changing for the related format.
    /// </summary>
    public class Impr
    {
        private String format;
        private Int32 quantity;
        private VariableCollection variables;

        /// <summary>
        /// Prints a sequence of formats to the printer. Allows the needed variable
        /// changing for the related format.
        /// </summary>
        /// <param name="format">The format file that sould be printed. This format <strong>must</strong> have been sent to the printer in a previous command.</param>
        /// <param name="quantity">The printing quantity (default 1)</param>
        /// <param name="variables">The variables that should be modified in the format.</param>
        public Impr(String format, Int32 quantity, VariableCollection variables)
        {
            this.format = format;
            this.quantity = quantity;
            this.variables = variables;
        }

        /// <summary>
        /// Sends the the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        /// <returns></returns>
        public ImprAnswer Send(Printer printer)
        {
            return Send(printer, -1, false);
        }//Send

        /// <summary>
        /// Sends the the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        /// <param name="boardId">1 for Front, 2 for Rear</param>
        /// <returns></returns>
        public ImprAnswer Send(Printer printer, Int32 boardId)
        {
            return Send(printer, boardId, false);
        }//Send

        /// <summary>
        /// Sends the the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        /// <param name="configureLCX">configures a LCX (test) board for impr command</param>
        /// <returns></returns>
        public ImprAnswer Send(Printer printer, Boolean configureLCX)
        {
            return this.Send(printer, -1, configureLCX);
        }

        /// <summary>
        /// Sends the the command to the printer.
        /// </summary>
        /// <param name="printer">The printer to receive this command.</param>
        /// <param name="boardId">1 for Front, 2 for Rear</param>
        /// <param name="configureLCX">configures a LCX (test) board for impr command</param>
        /// <returns></returns>
        public ImprAnswer Send(Printer printer, Int32 boardId, Boolean configureLCX)
        {
            AplinkSocket aplinkSocket = new AplinkSocket(printer.IpAddress, printer.TcpPort, printer.Encoding);

            ImprCommand command = new ImprCommand(this.format, this.quantity, this.variables.variables, boardId, configureLCX); //command sent to the printer

            bool connectionError = false;
            String answer = aplinkSocket.SendData(command.GetXML(), printer.Timeout, ref connectionError);

            if (!connectionError)
            {
                return new ImprAnswer(answer);
            }//if

            return new ImprAnswer("");
        }//Send

        /// <summary>
        /// This class holds the list of variables to be replaced on the format with their values.
        /// </summary>
        public class VariableCollection
        {
            internal Dictionary<String, String> variables;

            /// <summary>
            /// Initializes a new instance of the <see cref="VariableCollection"/> class.
            /// </summary>
            public VariableCollection()
            {
                this.variables = new Dictionary<String, String>();
            }//Constructor

            /// <summary>
            /// Adds the specified variable.
            /// </summary>
            /// <param name="name">The variable name.</param>
            /// <param name="value">The variable value.</param>
            public void Add(String name, String value)
            {
                //Escape the value, to get it valid as XML
                String escapedValue = System.Security.SecurityElement.Escape(value);

                this.variables.Add(name, escapedValue);
            }//Add

            /// <summary>
            /// Clears this instance.
            /// </summary>
            public void Clear()
            {
                this.variables.Clear();
            }//Clear

            /// <summary>
            /// Answers if this collection contains a variable named 'name'
            /// </summary>
            /// <param name="name">Variable name</param>
            /// <returns>True if it contains a variable with such name, false if not.</returns>
            public bool ContainsVariable(String name)
            {
                return this.variables.ContainsKey(name);
            }//Contains

            /// <summary>
            /// Gets the count.
            /// </summary>
            /// <value>The count.</value>
            public Int32 Count
            {
                get
                {
                    return this.variables.Count;
                }
            }

            /// <summary>
            /// Removes the variable with the specified name.
            /// </summary>
            /// <param name="name">The variable name.</param>
            /// <returns></returns>
            public bool Remove(String name)
            {
                return this.variables.Remove(name);
            }//Remove

            /// <summary>
            /// Internal recommended enumerator to iterate over this collection.
            /// </summary>
            /// <returns></returns>
            public Dictionary<String, String>.Enumerator GetEnumerator()
            {
                return this.variables.GetEnumerator();
            }//GetEnumerator
        }//VariableCollection
    }//Impr

    /// <summary>
    /// This class helps the Application knowing how to handle the Printer's answer
    /// </summary>
    public class ImprAnswer
    {
        private bool success;

        /// <summary>
        /// Successful execution of the command
        /// </summary>
        public bool CommandSuccessful { get { return success; } }

        /// <summary>
        /// Builds an answer object from the command answer.
        /// </summary>
        /// <param name="answer">The answer.</param>
        internal ImprAnswer(String answer)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(answer);

                //See if we get the impr answer back
                String nodeName = String.Format("/{0}/{1}[@{2}=\"{3}\"]", new object[] { 
                    "PROTOCOL", 
                    "ANSWER", 
                    "Command", 
                    "IMPR"
                });
                XmlNode node = xmlDoc.SelectSingleNode(nodeName);

                //See what happened on the printer
                if (node.Attributes["Value"].Value == "OK")
                {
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
        }//SetNullAnswer
    }//ImprAnswer

    /// <summary>
    /// This class builds the command to be sent to the printer.
    /// </summary>
    internal class ImprCommand : BaseCommand
    {
        private String format;
        private Int32 quantity;
        private Dictionary<String, String> variables;
        private Int32 boardId;
        private Boolean configureLCX;

        internal ImprCommand(String format, Int32 quantity, Dictionary<String, String> variables)
            : this(format, quantity, variables, -1)
        {
        }

        internal ImprCommand(String format, Int32 quantity, Dictionary<String, String> variables, Int32 BoardId)
            : this(format, quantity, variables, BoardId, false)
        {
        }

        internal ImprCommand(String format, Int32 quantity, Dictionary<String, String> variables, Int32 BoardId, bool configureLCX)
        {
            this.format = format;
            this.quantity = quantity;
            this.variables = variables;
            this.boardId = BoardId;
            this.configureLCX = configureLCX;
        }

        internal override String GetXML()
        {
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(stringWriter);

            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.Indentation = 6;
            xmlWriter.IndentChar = ' ';

            xmlWriter.WriteStartDocument(false);

            xmlWriter.WriteStartElement("PROTOCOL");
            xmlWriter.WriteStartElement("IMPR");
            xmlWriter.WriteAttributeString("Format", this.format);
            xmlWriter.WriteAttributeString("Quantity", this.quantity.ToString());
            if (this.boardId > -1)
            {
                xmlWriter.WriteAttributeString("BoardId", this.boardId.ToString());
            }
            xmlWriter.WriteAttributeString("configure", this.configureLCX.ToString());


            foreach (String varName in this.variables.Keys)
            {
                xmlWriter.WriteStartElement("VARIABLE");
                xmlWriter.WriteAttributeString("Name", varName);

                xmlWriter.WriteStartAttribute("Value");
                xmlWriter.WriteRaw(this.variables[varName]);
                xmlWriter.WriteEndAttribute();

                xmlWriter.WriteEndElement();
            }//foreach
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();

            return stringWriter.GetStringBuilder().ToString();
        }

    }//ImprCommand
}

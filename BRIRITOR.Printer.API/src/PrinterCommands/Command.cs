/*
 * Command holds the outcome of a printer exchange (Success, ErrorMessage and Printhead) and sends
 * itself to a printer. A subclass picks the request and answer IXMLProtocol objects for the given
 * printer. sendXML then serializes the request, rewrites its XML encoding declaration to match the
 * printer's encoding, and exchanges it over a new AplinkSocket. It returns whatever answer.FromXML
 * builds from the reply. On a timeout it returns this instance with Success false and ErrorMessage
 * "Timeout".
 */
using System;
using System.Text;


namespace BRIRITOR.Printer.API.PrinterCommands
{
    /// <summary>
    /// Represents a command (like READ CONFIG and READ STATUS) of a printer.
    /// </summary>
    public abstract class Command : ICommand
    {
        private string errorMsg = string.Empty;
        /// <summary>
        /// -1 stays until the two-argument Send sets it. The one-argument Send never resets it, so
        /// a value from an earlier send on the same instance carries over.
        /// </summary>
        private int printhead = -1;
        private bool success = false;
        /// <summary>
        /// Tell if the command was executed without error.
        /// </summary>
        public bool Success
        {
            get
            {
                return this.success;
            }
            // Only code in this assembly, such as sendXML or the answer parsers, can record the
            // outcome.
            internal set
            {
                this.success = value;
            }
        }
        /// <summary>
        /// If the command was not successful (see the Success parameter) its try to tell the reason.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return this.errorMsg;
            }
            internal set
            {
                this.errorMsg = value;
            }
        }

        public int Printhead
        {
            get
            {
                return this.printhead;
            }
            internal set
            {
                this.printhead = value;
            }
        }

        /// <summary>
        /// Both request and answer objects are chosen per printer, so one Command type can use
        /// different XML formats on different printer series.
        /// </summary>
        internal abstract IXMLProtocol getRequestClass(Printers.IPrinter printer);
        internal abstract IXMLProtocol getAnswerClass(Printers.IPrinter printer);

        /// <summary>
        /// These internal wrappers exist because explicit interface members can only be called
        /// through an ICommand reference.
        /// </summary>
        internal ICommand Send(Printers.IPrinter printer)
        {
            return ((ICommand)this).Send(printer);
        }

        internal ICommand Send(Printers.IPrinter printer, int printhead)
        {
            return ((ICommand)this).Send(printer, printhead);
        }

        ICommand ICommand.Send(Printers.IPrinter printer)
        {
            // The result can be a different object from this one, since it is whatever
            // answer.FromXML returns.
            return this.sendXML(getRequestClass(printer), getAnswerClass(printer), printer);
        }

        ICommand ICommand.Send(Printers.IPrinter printer, int printhead)
        {
            // Printhead is set before sendXML, so it is already on this instance when
            // request.ToXML(this) runs.
            Printhead = printhead;
            return this.sendXML(getRequestClass(printer), getAnswerClass(printer), printer);
        }

        internal ICommand sendXML(IXMLProtocol request, IXMLProtocol answer, Printers.IPrinter printer)
        {
            if (!(request is IBinaryProtocol))
            {
                var xml_request = request.ToXML(this);
                // Encoding is compared by reference against the static ASCII and UTF8 instances. A
                // separately constructed UTF8Encoding, or the default Unicode, leaves the
                // declaration as utf-16.
                if (printer.Encoding == System.Text.Encoding.ASCII)
                    xml_request = xml_request.Replace("encoding=\"utf-16\"", "encoding =\"ascii\"");
                else if (printer.Encoding == System.Text.Encoding.UTF8)
                    xml_request = xml_request.Replace("encoding=\"utf-16\"", "encoding =\"utf-8\"");

                // The flag starts true, so the exchange counts as timed out unless SendData sets
                // it to false.
                bool timeout = true;
                var xml_socket = new AplinkSocket(printer.IP, printer.Port)
                {
                    Encoding = printer.Encoding
                };
                var xml_answer = xml_socket.SendData(xml_request, printer.Timeout, ref timeout, printer.UseHeaders);
                xml_socket.Close();
                if (timeout == true)
                {
                    Success = false;
                    ErrorMessage = "Timeout";
                    return this;
                }
                return answer.FromXML(xml_answer);
            }
            else
            {
                var xml_request = request.ToXML(this);
                if (printer.Encoding == System.Text.Encoding.ASCII)
                    xml_request = xml_request.Replace("encoding=\"utf-16\"", "encoding =\"ascii\"");
                else if (printer.Encoding == System.Text.Encoding.UTF8)
                    xml_request = xml_request.Replace("encoding=\"utf-16\"", "encoding =\"utf-8\"");

                bool timeout = true;
                AplinkSocket ask = new AplinkSocket(printer.IP, printer.Port);
                // This sets UseHeaders on the printer object itself, so it stays true for later
                // sends to that printer, including XML-only ones.
                printer.UseHeaders = true;
                ask.Encoding = printer.Encoding;
                // The XML part is sent first, and its reply must arrive before the binary payload
                // is sent on the same socket.
                var xml_answer = ask.SendData(xml_request, printer.Timeout, ref timeout, printer.UseHeaders);

                if (timeout == true)
                {
                    Success = false;
                    ErrorMessage = "Timeout";
                    ask.Close();
                    return this;
                }

                byte[] bytes = (request as IBinaryProtocol).ToBytes(this);

                // This reply overwrites the first one, so only the reply to the byte payload is
                // parsed.
                xml_answer = ask.SendData(bytes, printer.Timeout, ref timeout, printer.UseHeaders);

                if (timeout == true)
                {
                    Success = false;
                    ErrorMessage = "Timeout";
                    // Every exit path closes the socket, including both timeout returns.
                    ask.Close();
                    return this;
                }
                ask.Close();

                return answer.FromXML(xml_answer);
            }
        }
    }
}

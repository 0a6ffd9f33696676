using System;
using System.IO;
using System.Net.Sockets;
using System.Collections.Generic;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;
using BRIRITOR.Printer.API.PrinterCommands;

namespace BRIRITOR.Printer.API
{
    /// <summary>Variable class.</summary>
	public class Variable
	{
        private string  name;
        /// <summary>Gets or sets the name.</summary>
		/// <value>The name.</value>
        public string   Name { get { return name; } internal set { name = value; } }
        private string  value;
        /// <summary>Gets or sets the value.</summary>
		/// <value>The value.</value>
        public string   Value { get { return value; } internal set { this.value = value; } }

        /// <summary>Initializes a new instance of the <see cref="BRIRITOR.Printer.API.Variable"/> class.</summary>
        public Variable() { }

        /// <summary>Initializes a new instance of the <see cref="BRIRITOR.Printer.API.Variable"/> class.</summary>
        /// <param name="name">Variable name.</param>
        /// <param name="value">Variable value.</param>
        public Variable(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
	}

    /// <summary>Command Variable List class.</summary>
    public class VariableListDRASANEX : Command, ICommand
    {
        /// <summary>Gets the identifier.</summary>
        /// <value>The identifier.</value>
        public string id { get; internal set; }

        /// <summary>Gets the variables.</summary>
        /// <value>The variables.</value>
        public List<string> Variables { get; internal set; }

        public VariableListDRASANEX()
        {
            Variables = new List<string>();
        }

        internal override IXMLProtocol getRequestClass(IPrinter printer)
        {
            return Factory.Create<VariableListCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(IPrinter printer)
        {
            return Factory.Create<VariableListAnswer>(printer.Type);
        }
    }
    /// <summary>Command Variable List class.</summary>
	public class VariableList : Command, ICommand
	{
        /// <summary>Gets or sets the format.</summary>
		/// <value>The format.</value>
        public string Format { get; set; }
        /// <summary>Gets the variables.</summary>
		/// <value>The variables.</value>
        public List<Variable> Variables { get; internal set; }

        /// <summary>Initializes a new instance of the <see cref="BRIRITOR.Printer.API.VariableList"/> class.</summary>
        public VariableList()
        {
            Variables = new List<Variable>();
        }

		internal override IXMLProtocol getRequestClass(IPrinter printer)
		{
            return Factory.Create<VariableListCommand>(printer.Type);
		}

		internal override IXMLProtocol getAnswerClass(IPrinter printer)
		{
            return Factory.Create<VariableListAnswer>(printer.Type);
		}
	}
}

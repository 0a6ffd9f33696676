using System;
using System.Collections.Generic;

using BRIRITOR.Printer.API.XMLCommands;
using BRIRITOR.Printer.API.Printers;

namespace BRIRITOR.Printer.API
{
    /// <summary>
    /// Replaced --deprecated-- Var command
    /// Use instead the SetVariables method"
    /// </summary>
    public class SetVariables : PrinterCommands.Command, ICommand
    {
        #region Properties

        /// <summary>
        /// List of <see cref="Variable"/>
        /// </summary>
        public List<Variable> Variables 
        { 
            get;
            set; 
        }

        /// <summary>
        /// Name of the printing format to update with the specified variables (do not use special strings 
        /// like PERM: or CACHE: in front of the name).
        ///[Optional]
        /// </summary>
        public string Format
        {
            get;
            set;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// SetVariables constructor
        /// </summary>
        public SetVariables()
        {
            Variables = new List<Variable>();
        }

        /// <summary>
        /// Add a new variable to the variables list
        /// </summary>
        /// <param name="name">Name of variable</param>
        /// <param name="value">Value of variable</param>
        public void AddVariable(string name, string value)
        {
            Variables.Add(new Variable(name,value));
        }
        #endregion

        #region Internal Methods

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<SetVariablesCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<SetVariablesAnswer>(printer.Type);
        }
        #endregion
    }
}

/*
 * Converts a variable-list request between XML and a VariableListDRASANEX, carrying only its id as
 * the Value attribute of a VARIABLE_LIST command.
 */
namespace BRIRITOR.Printer.API.TJXSeries
{
    [TJX]
    class VariableListCommand : XMLCommands.VariableListCommand, IXMLProtocol
    {
        #region IXMLProtocol Members

        ICommand IXMLProtocol.FromXML(string XML)
        {
            VariableListDRASANEX variableList = new VariableListDRASANEX();
            // The helper's result becomes the id, so reading and writing use the same Value
            // attribute.
            variableList.id = this.SimpleFromXMLAttrCommand(XML, variableList, "VARIABLE_LIST", "Value");
            return variableList;
        }

        string IXMLProtocol.ToXML(ICommand command)
        {
            VariableListDRASANEX variableList = (VariableListDRASANEX)command;
            return this.SimpleToXMLCommand(variableList, "VARIABLE_LIST", "Value", variableList.id, false);
        }

        #endregion
    }
}

/*
 * Declares internal classes that each derive from the XMLCommands type of the same name, tag it
 * with the P.MRX735 and P.MRX1435 attributes, and list P.IXMLProtocol again. None of them declares
 * a member, so all XML writing and parsing comes from the XMLCommands base types. The attributes
 * and the namespace are the only things that set these types apart from their bases. A member
 * added to one of these bodies changes only that derived type and never its base.
 */
using P = BRIRITOR.Printer.API;
namespace BRIRITOR.Printer.API.OldAplinkSeries
{
    /// <summary>
    /// Like every class in this file, it has no access modifier, so it is internal to the assembly,
    /// and it carries both model attributes.
    /// </summary>
    [P.MRX735]
    [P.MRX1435]
    class ActiveConfigurationCommand : XMLCommands.ActiveConfigurationCommand, P.IXMLProtocol
    {
    }
    [P.MRX735]
    [P.MRX1435]
    class ActiveConfigurationAnswer : XMLCommands.ActiveConfigurationAnswer, P.IXMLProtocol
    {
    }
    [P.MRX735]
    [P.MRX1435]
    class ActiveEventsAnswer : XMLCommands.ActiveEventsAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ActiveEventsCommand : XMLCommands.ActiveEventsCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ActiveMessageAnswer : XMLCommands.ActiveMessageAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ActiveMessageCommand : XMLCommands.ActiveMessageCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class BCDMessagesListAnswer : XMLCommands.BCDMessagesListAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class BCDMessagesListCommand : XMLCommands.BCDMessagesListCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class CalculatedListAnswer : XMLCommands.CalculatedListAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class CalculatedListCommand : XMLCommands.CalculatedListCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ConfigurationAnswer : XMLCommands.ConfigurationAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ConfigurationChangeAnswer : XMLCommands.ConfigurationChangeAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ConfigurationChangeCommand : XMLCommands.ConfigurationChangeCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ConfigurationCommand : XMLCommands.ConfigurationCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ConfigurationListAnswer : XMLCommands.ConfigurationListAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ConfigurationListCommand : XMLCommands.ConfigurationListCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class CounterListAnswer : XMLCommands.CounterListAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class CounterListCommand : XMLCommands.CounterListCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class DateListAnswer : XMLCommands.DateListAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class DateListCommand : XMLCommands.DateListCommand, P.IXMLProtocol
    {

    }
    /// <summary>
    /// No constructor is declared, so the compiler supplies a parameterless one that calls the
    /// base's. The XMLCommands base must therefore offer an accessible parameterless constructor,
    /// and the same holds for every class here.
    /// </summary>
    [P.MRX735]
    [P.MRX1435]
    class EventAnswer : XMLCommands.EventAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class FormatAnswer : XMLCommands.FormatAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class FormatCommand : XMLCommands.FormatCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ImageListAnswer : XMLCommands.ImageListAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ImageListCommand : XMLCommands.ImageListCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class InternalCountersAnswer : XMLCommands.InternalCountersAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class InternalCountersCommand : XMLCommands.InternalCountersCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ListAllVariablesAnswer : XMLCommands.ListAllVariablesAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ListAllVariablesCommand : XMLCommands.ListAllVariablesCommand, P.IXMLProtocol
    {

    }
    /// <summary>
    /// Here the Command type comes before its Answer, unlike most pairs in this file. Declaration
    /// order has no effect in C#, so types can be regrouped freely.
    /// </summary>
    [P.MRX735]
    [P.MRX1435]
    class PrinterInfoCommand : XMLCommands.PrinterInfoCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class PrinterInfoAnswer : XMLCommands.PrinterInfoAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class PrintExceptionAnswer : XMLCommands.PrintExceptionAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class SetBCDMessagesAnswer : XMLCommands.SetBCDMessagesAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class SetBCDMessagesCommand : XMLCommands.SetBCDMessagesCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class SetCounterAnswer : XMLCommands.SetCounterAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class SetCounterCommand : XMLCommands.SetCounterCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class SetDateTimeAnswer : XMLCommands.SetDateTimeAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class SetDateTimeCommand : XMLCommands.SetDateTimeCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class SetFormatCounterAnswer : XMLCommands.SetFormatCounterAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class SetFormatCounterCommand : XMLCommands.SetFormatCounterCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class SetLanguageAnswer : XMLCommands.SetLanguageAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class SetLanguageCommand : XMLCommands.SetLanguageCommand, P.IXMLProtocol
    {

    }
    /// <summary>
    /// Each class carries its own copy of the attribute list, so tagging the series with another
    /// model means editing every declaration one by one.
    /// </summary>
    [P.MRX735]
    [P.MRX1435]
    class CountersAnswer : XMLCommands.CountersAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class CountersCommand : XMLCommands.CountersCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class FormatListAnswer : XMLCommands.FormatListAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class FormatListCommand : XMLCommands.FormatListCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class GetStatusAnswer : XMLCommands.GetStatusAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class GetStatusCommand : XMLCommands.GetStatusCommand, P.IXMLProtocol
    {

    }
    /// <summary>
    /// TJXSeries declares a class with this same name that replaces FromXML and ToXML. The separate
    /// namespaces keep the two apart, and this one keeps the XMLCommands behavior.
    /// </summary>
    [P.MRX735]
    [P.MRX1435]
    class ImprAnswer : XMLCommands.ImprAnswer, P.IXMLProtocol
    {

    }
    /// <summary>
    /// Deriving here requires XMLCommands.ImprCommand to stay unsealed and accessible from this
    /// namespace, which holds for every base in the file.
    /// </summary>
    [P.MRX735]
    [P.MRX1435]
    class ImprCommand : XMLCommands.ImprCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class PrintConfigAnswer : XMLCommands.PrintConfigAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class PrintConfigCommand : XMLCommands.PrintConfigCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class PrintingFormatAnswer : XMLCommands.PrintingFormatAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class PrintingFormatCommand : XMLCommands.PrintingFormatCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class PrintStatusCommand : XMLCommands.PrintStatusCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class PrintStatusAnswer : XMLCommands.PrintStatusAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class VariableListAnswer : XMLCommands.VariableListAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class VariableListCommand : XMLCommands.VariableListCommand, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ErrorListAnswer : XMLCommands.ErrorListAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class ErrorListCommand : XMLCommands.ErrorListCommand, P.IXMLProtocol
    {

    }
    /// <summary>
    /// Renaming or removing an XMLCommands type breaks the class here that derives from it. No
    /// other class in this file depends on that base.
    /// </summary>
    [P.MRX735]
    [P.MRX1435]
    class VersionAnswer : XMLCommands.VersionAnswer, P.IXMLProtocol
    {

    }
    [P.MRX735]
    [P.MRX1435]
    class VersionCommand : XMLCommands.VersionCommand, P.IXMLProtocol
    {

    }
}

using System;
using System.Collections.Generic;
using System.Text;

namespace BRIRITOR.Printer.API
{
    #region Commands

    /// <summary>Label Configuration Command.</summary>
    public class LabelConfig : PrinterCommands.Command, ICommand
    {
        /// <summary>Id of the label that will be configured.</summary>
        public string id { get; internal set; }
        /// <summary>Label offset.</summary>
        public int offset { get; internal set; }
        /// <summary>Flag indicating if the label was configured with variables or not.</summary>
        public bool vars { get; internal set; }
        /// <summary>Collection of variables that were configured.</summary>
        public List<Variable> variables { get; internal set; }
        /// <summary>Label Configuration class constructor.</summary>
        public LabelConfig() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.LabelConfigCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.LabelConfigAnswer>(printer.Type);
        }
    }

    /// <summary>Format List TJ Command.</summary>
    public class FormatListTJX : PrinterCommands.Command, ICommand
    {
        /// <summary>List of format names.</summary>
        public List<string> Formats { get; internal set; }
        /// <summary>FormatList class constructor.</summary>
        public FormatListTJX()
        {
            this.Formats = new List<string>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.FormatListCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.FormatListAnswer>(printer.Type);
        }
    }

    /// <summary>Default Label command.</summary>
    public class DefaultLabel : PrinterCommands.Command, ICommand
    {
        /// <summary>Id of the default Label.</summary>
        public int id { get; internal set; }
        /// <summary>DefaultLabel class constructor.</summary>
        public DefaultLabel() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.DefaultLabelCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.DefaultLabelAnswer>(printer.Type);
        }
    }

    /// <summary>Label Counter Command.</summary>
    public class LabelCounters : Counters, ICommand
    {
        /// <summary>Id of the label whose counters were returned.</summary>
        public int id { get; internal set; }
        /// <summary>LabelCounters class constructor.</summary>
        public LabelCounters() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.LabelCountersCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.LabelCountersAnswer>(printer.Type);
        }
    }

    /// <summary>Label 64 Command.</summary>
    public class Label64 : PrinterCommands.Command, ICommand
    {
        /// <summary>Id of the label returned.</summary>
        public int id { get; internal set; }
        /// <summary>Label in bitmap format.</summary>
        public string PNG { get; internal set; }
        /// <summary>Label64 class constructor.</summary>
        public Label64() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.Label64Command>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.Label64Answer>(printer.Type);
        }
    }

    /// <summary>Label information command.</summary>
    public class LabelInfo : PrinterCommands.Command, ICommand
    {
        /// <summary>Id of the label.</summary>
        public int id { get; internal set; }
        /// <summary>Name of the format of the label.</summary>
        public string FormatName { get; internal set; }
        /// <summary>Resolution of the label.</summary>
        public string Resolution { get; internal set; }
        /// <summary>Offset of the label.</summary>
        public int Offset { get; internal set; }
        /// <summary>Size of the label.</summary>
        public string Size { get; internal set; }
        /// <summary>LabelInfo class constructor.</summary>
        public LabelInfo() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.LabelInfoCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.LabelInfoAnswer>(printer.Type);
        }
    }

    /// <summary>Settings c# class as boilerplate for commands SettingsInfo and SettingsConfig</summary>
    public abstract class SettingsTJX : PrinterCommands.Command
    {
        /// <summary>Reverse print flag.</summary>
        public int RevPrint { get; internal set; }
        /// <summary>Mirroring flag.</summary>
        public int Mirroring { get; internal set; }
        /// <summary>Reverse flag.</summary>
        public int Reverse { get; internal set; }
        /// <summary>Speed flag.</summary>
        public int Speed { get; internal set; }
        /// <summary>Speed value.</summary>
        public int SpeedValue { get; internal set; }
        /// <summary>Dual/Single Channel flag.</summary>
        public int ChannelMode { get; internal set; }
        /// <summary>Print Mode flag.</summary>
        public int PrintType { get; internal set; }
        /// <summary>Print Mode value.</summary>
        public int PrintTypeValue { get; internal set; }
        /// <summary>Settings class constructor.</summary>
        public SettingsTJX() { }
    }

    /// <summary>Settings Configuration Command.</summary>
    public class SettingsConfig : SettingsTJX, ICommand
    {
        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.SettingsConfigCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.SettingsConfigAnswer>(printer.Type);
        }
    }

    /// <summary>Cartridge Configuration Command.</summary>
    public class CartridgeConfig : PrinterCommands.Command, ICommand
    {
        /// <summary>Cartridge level lowlevel warning value.</summary>
        public int InkLevelWarning { get; internal set; }
        /// <summary>Cartridge error level value.</summary>
        public int InkLevelError { get; internal set; }

        /// <summary>CartridgeConfig class constructor.</summary>
        public CartridgeConfig() { }
        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.CartridgeConfigCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.CartridgeConfigAnswer>(printer.Type);
        }
    }

    /// <summary>UVLamp c# class as boilerplate for commands UVLampConfig and UVLampInfo.</summary>
    public abstract class UVLampTJX : PrinterCommands.Command, ICommand
    {
        /// <summary>Lamp status.</summary>
        public bool On { get; internal set; }
        /// <summary>Lamp offset.</summary>
        public int Offset { get; internal set; }
        /// <summary>Lamp distance.</summary>
        public int Distance { get; internal set; }
        /// <summary>Voltage mode - True indicates that PWM voltage mode was configured.</summary>
        public bool PWM { get; internal set; }
        /// <summary>UVLampTJX class constructor.</summary>
        public UVLampTJX() { }
    }

    /// <summary>UVLamp Configuration Command.</summary>
    public class UVLampConfig : UVLampTJX, ICommand
    {
        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.UVLampConfigCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.UVLampConfigAnswer>(printer.Type);
        }
    }

    /// <summary>UVLamp Information Command.</summary>
    public class UVLampInfo : UVLampTJX, ICommand
    {
        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.UVLampInfoCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.UVLampInfoAnswer>(printer.Type);
        }
    }

    /// <summary>Settings Information Command.</summary>
    public class SettingsInfo : SettingsTJX, ICommand
    {
        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.SettingsInfoCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.SettingsInfoAnswer>(printer.Type);
        }
    }

    /// <summary>Cartridge Information Command.</summary>
    public class CartridgeInfo : PrinterCommands.Command, ICommand
    {
        /// <summary>Flags associated with the cartridge.</summary>
        public List<Variable> CartridgeFlags { get; internal set; }
        /// <summary>CartridgeInfo class constructor.</summary>
        public CartridgeInfo()
        {
            this.CartridgeFlags = new List<Variable>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.CartridgeInfoCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.CartridgeInfoAnswer>(printer.Type);
        }
    }

    /// <summary>Ink Information Command.</summary>
    public class InkInfo : PrinterCommands.Command, ICommand
    {
        /// <summary>Flags associated with the ink.</summary>
        public List<Variable> InkFlags { get; internal set; }

        /// <summary>InkInfo class constructor.</summary>
        public InkInfo()
        {
            this.InkFlags = new List<Variable>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.InkInfoCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.InkInfoAnswer>(printer.Type);
        }
    }


    /// <summary>ActiveConfiguration command class.</summary>
    public class ActiveConfiguration : PrinterCommands.Command, ICommand
    {
        /// <summary>Name of the active configuration.</summary>
        public String Value { get; set; }
        /// <summary>Flag indicating if the active configuration is in the FPGA memory or not.</summary>
        public Boolean FPGA { get; set; }
        /// <summary>ActiveConfiguration class constructor.</summary>
        public ActiveConfiguration() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ActiveConfigurationCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ActiveConfigurationAnswer>(printer.Type);
        }
    }

    /// <summary>Active Events command.</summary>
    public class ActiveEvents : PrinterCommands.Command, ICommand
    {
        /// <summary>Flag that indicates whether reporting events are enabled.</summary>
        public Boolean Value { get; set; }
        /// <summary>ActiveEvents class constructor.</summary>
        public ActiveEvents() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ActiveEventsCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ActiveEventsAnswer>(printer.Type);
        }
    }

    /// <summary>Active Message BCD command.</summary>
    public class ActiveMessage : PrinterCommands.Command, ICommand
    {
        /// <summary>BCD message.</summary>
        public int Value { get; set; }
        /// <summary>ActiveMessage class constructor.</summary>
        public ActiveMessage() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ActiveMessageCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ActiveMessageAnswer>(printer.Type);
        }
    }

    /// <summary>BCD message class structure to hold message data containing the Number and the Name of the message.</summary>
    public class BCDMessage
    {
        private string name;
        private int number;

        /// <summary>Name of the message.</summary>
        public string Name { get { return this.name; } internal set { this.name = value; } }
        /// <summary>Number of the message.</summary>
        public int Number { get { return this.number; } internal set { this.number = value; } }

        /// <summary>BCDMessage class constructor.</summary>
        public BCDMessage() { }
        /// <summary>BCDMessage class constructor.</summary>
        /// <param name="number">Number of the message.</param>
        /// <param name="name">Name of the message.</param>
        public BCDMessage(int number, string name)
        {
            this.Number = number;
            this.Name = name;
        }
    }

    /// <summary>BCD Messages list command.</summary>
    public class BCDMessagesList : PrinterCommands.Command, ICommand
    {
        /// <summary>List of BCD messages</summary>
        public List<BCDMessage> BCDMessages { get; internal set; }
        /// <summary>BCDMessagesList class constructor.</summary>
        public BCDMessagesList()
        {
            this.BCDMessages = new List<BCDMessage>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.BCDMessagesListCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.BCDMessagesListAnswer>(printer.Type);
        }
    }

    /// <summary>Calculates the next values of a list of Counters or Dates based on a format.</summary>
    public class CalculatedList : PrinterCommands.Command, ICommand
    {
        /// <summary>Format which the Counters or Dates values will be calculated based upon.</summary>
        public string Format { get; set; }
        /// <summary>List of calculated variables.</summary>
        public List<Variable> Variables { get; internal set; }
        /// <summary>CalculatedList class constructor.</summary>
        public CalculatedList()
        {
            this.Variables = new List<Variable>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.CalculatedListCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.CalculatedListAnswer>(printer.Type);
        }
    }

    /// <summary>Configuration command.</summary>
    public class Configuration : PrinterCommands.Command, ICommand
    {
        /// <summary>Configuration name.</summary>
        public String Value { get; set; }
        /// <summary>Configuration class constructor.</summary>
        public Configuration() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ConfigurationCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ConfigurationAnswer>(printer.Type);
        }
    }

    /// <summary>ConfigurationChange command.</summary>
    public class ConfigurationChange : PrinterCommands.Command, ICommand
    {
        /// <summary>Def id constant represents the Direction in xml configuration file to change.</summary>
        public const string DI = "DI";
        /// <summary>Def id constant represents the FlashingTime in xml configuration file to change.</summary>
        public const string ID = "ID";
        /// <summary>Configuration name.</summary>
        public string Name { get; set; }
        /// <summary>Speed.</summary>
        public int Speed { get; set; }
        /// <summary>Print delay.</summary>
        public int Delay { get; set; }
        /// <summary>Printing direction.</summary>
        public string Direction { get; set; }
        /// <summary>ConfigurationChange class constructor.</summary>
        public ConfigurationChange() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ConfigurationChangeCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ConfigurationChangeAnswer>(printer.Type);
        }
    }

    /// <summary>Configuration list command.</summary>
    public class ConfigurationList : PrinterCommands.Command, ICommand
    {
        /// <summary>List of the configuration names.</summary>
        public List<String> Configurations { get; internal set; }
        /// <summary>ConfigurationList class constructor.</summary>
        public ConfigurationList()
        {
            this.Configurations = new List<string>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ConfigurationListCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ConfigurationListAnswer>(printer.Type);
        }
    }

    /// <summary>Counters c# class as boilerplate for commands Counters and LabelCounters</summary>
    public class Counters : PrinterCommands.Command, ICommand
    {
        /// <summary>Counter.</summary>
        public int Counter { get; internal set; }
        /// <summary>Custom counter.</summary>
        public int CustomCounter { get; internal set; }
        /// <summary>Counters class constructor.</summary>
        public Counters() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.CountersCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.CountersAnswer>(printer.Type);
        }
    }

    /// <summary>List Counters command.</summary>
    public class CounterList : PrinterCommands.Command, ICommand
    {
        /// <summary>Format which the Counters or Dates values will be searched based upon.</summary>
        public string Format { get; set; }
        /// <summary>List of identifiers and values of the counters within the specified format.</summary>
        public List<Variable> Counters { get; internal set; }
        /// <summary>CounterList class constructor.</summary>
        public CounterList()
        {
            this.Counters = new List<Variable>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.CounterListCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.CounterListAnswer>(printer.Type);
        }
    }

    /// <summary>List Dates command.</summary>
    public class DateList : PrinterCommands.Command, ICommand
    {
        /// <summary>Format which the Counters or Dates values will be searched based upon.</summary>
        public string Format { get; set; }
        /// <summary>List of identifiers and values of the dates within the specified format.</summary>
        public List<Variable> Dates { get; internal set; }
        /// <summary>DateList class constructor.</summary>
        public DateList()
        {
            this.Dates = new List<Variable>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.DateListCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.DateListAnswer>(printer.Type);
        }
    }

    /// <summary>Event command.</summary>
    public class Event : PrinterCommands.Command, ICommand
    {
        string command;
        string value;

        /// <summary>Command that triggered the event.</summary>
        public String Command { get { return this.command; } internal set { this.command = value; } }
        /// <summary>Value associated with the command within the triggered event.</summary>
        public String Value { get { return this.value; } internal set { this.value = value; } }
        /// <summary>Event class constructor.</summary>
        public Event() { }

        /// <summary>The printer sends it unasked: there is no request.</summary>
        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return null;
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.EventAnswer>(printer.Type);
        }
    }

    /// <summary>GetFormat command class.</summary>
    public class GetFormat : PrinterCommands.Command, ICommand
    {
        /// <summary>Xml document content that describes the format data.</summary>
        public string XmlContent { get; internal set; }
        /// <summary>Name of the format.</summary>
        public string Name { get; internal set; }
        /// <summary>GetFormat class constructor.</summary>
        public GetFormat() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.GetFormatCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.GetFormatAnswer>(printer.Type);
        }
    }

    /// <summary>Gets all the Keyboards from the current configuration.</summary>
    public class GetKeyboards : PrinterCommands.Command, ICommand
    {
        public List<string> Formats { get; internal set; }
        /// <summary>GetKeyboards class constructor.</summary>
        public GetKeyboards()
        {
            this.Formats = new List<string>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.GetKeyboardsCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.GetKeyboardsAnswer>(printer.Type);
        }
    }

    /// <summary>Get Information command.</summary>
    public class GetInfo : PrinterCommands.Command, ICommand
    {
        /// <summary>List of all variables in the current configuration.</summary>
        public List<Variable> Variables { get; internal set; }
        /// <summary>GetInfo class constructor.</summary>
        public GetInfo() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.GetInfoCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.GetInfoAnswer>(printer.Type);
        }
    }

    public class GetStatusTJX : PrinterCommands.Command, ICommand
    {
        public string Status { get; internal set; }

        /// <summary>GetStatus class constructor.</summary>
        public GetStatusTJX() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.GetStatusCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.GetStatusAnswer>(printer.Type);
        }
    }

    /// <summary>Print Exception command.</summary>
    public class PrintException : PrinterCommands.Command, ICommand
    {
        /// <summary>Exception message.</summary>
        public String Message { get; internal set; }
        /// <summary>PrintException class constructor.</summary>
        public PrintException() { }

        /// <summary>The printer sends it unasked: there is no request.</summary>
        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return null;
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.PrintExceptionAnswer>(printer.Type);
        }
    }

    /// <summary>Format command class.</summary>
    public class Format : PrinterCommands.Command, ICommand
    {
        /// <summary>Current name of the format.</summary>
        public String Value { get; set; }
        /// <summary>ZPL image used by the format.</summary>
        public byte[] ValueBytes { get; set; }
        /// <summary>Name of the format's group.</summary>
        public string GroupName { get; set; }
        /// <summary>Name of the format's sub-group.</summary>
        public string SubGroupName { get; set; }
        /// <summary>Format class constructor.</summary>
        public Format() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.FormatCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.FormatAnswer>(printer.Type);
        }
    }

    /// <summary>FormatList command.</summary>
    public class FormatList : PrinterCommands.Command, ICommand
    {
        /// <summary>Format items including name, group, sub-group.</summary>
        public List<FormatItem> FormatItems { get; internal set; }
        /// <summary>FormatList class constructor.</summary>
        public FormatList()
        {
            this.FormatItems = new List<FormatItem>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.FormatListCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.FormatListAnswer>(printer.Type);
        }
    }

    /// <summary>Error entry in the ErrorList command.</summary>
    public class ErrorItem
    {
        private string error;
        private bool active;

        /// <summary>Printer error.</summary>
        public string Error { get { return error; } internal set { error = value; } }
        /// <summary>Flag that indicates whether the error is active or not.</summary>
        public bool Active { get { return active; } internal set { active = value; } }
        public ErrorItem() { }
        public ErrorItem(string error, bool active)
        {
            this.Error = error;
            this.Active = active;
        }
    }

    /// <summary>ErrorList command class.</summary>
    public class ErrorList : PrinterCommands.Command, ICommand
    {
        /// <summary>List of printer errors.</summary>
        public List<ErrorItem> ErrorItems { get; internal set; }
        /// <summary>ErrorList class constructor.</summary>
        public ErrorList() { this.ErrorItems = new List<ErrorItem>(); }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ErrorListCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ErrorListAnswer>(printer.Type);
        }
    }

    /// <summary>GetEncoding command.</summary>
    public class GetEncoding : PrinterCommands.Command, ICommand
    {
        /// <summary>Xml encoding.</summary>
        public string Encoding { get; internal set; }
        /// <summary>GetEncoding class constructor.</summary>
        public GetEncoding() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.GetEncodingCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.GetEncodingAnswer>(printer.Type);
        }
    }

    /// <summary>Get Status command.</summary>
    public class GetStatus : PrinterCommands.Command, ICommand
    {
        /// <summary>Printer status can be true or false.</summary>
        public bool Status { get; internal set; }
        /// <summary>GetStatus class constructor.</summary>
        public GetStatus() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.GetStatusCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.GetStatusAnswer>(printer.Type);
        }
    }

    /// <summary>ImageList command.</summary>
    public class ImageList : PrinterCommands.Command, ICommand
    {
        /// <summary>List of image names.</summary>
        public List<String> Images { get; internal set; }
        /// <summary>ImageList class constructor.</summary>
        public ImageList()
        {
            this.Images = new List<string>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ImageListCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ImageListAnswer>(printer.Type);
        }
    }

    /// <summary>Impression command class.</summary>
    public class Impr : PrinterCommands.Command, ICommand
    {
        /// <summary>Collection of variables.</summary>
        public List<Variable> Variables { get; set; }
        /// <summary>Format name.</summary>
        public String Format { get; set; }
        /// <summary>Number of labels to print.</summary>
        public int Quantity { get; set; }
        /// <summary>Configure printer before printing.</summary>
        public bool? Configure { get; set; }
        /// <summary>Impr class constructor.</summary>
        public Impr()
        {
            this.Variables = new List<Variable>();
            this.Configure = null;
        }

        /// <summary>Add variable.</summary>
        /// <param name="name">Name of the new variable.</param>
        /// <param name="value">Value of the new variable.</param>
        public void AddVariable(String name, String value)
        {
            this.Variables.Add(new Variable(name, value));
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ImprCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ImprAnswer>(printer.Type);
        }
    }

    /// <summary>InternalCounters command.</summary>
    public class InternalCounters : PrinterCommands.Command, ICommand
    {
        /// <summary>Auxiliar counter.</summary>
        public int Internal { get; internal set; }
        /// <summary>Main counter.</summary>
        public int MainCT { get; internal set; }
        /// <summary>InternalCounters class constructor.</summary>
        public InternalCounters() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.InternalCountersCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.InternalCountersAnswer>(printer.Type);
        }
    }

    /// <summary>ListAllVariables command.</summary>
    public class ListAllVariables : PrinterCommands.Command, ICommand
    {
        /// <summary> Format which the Counters or Dates values will be searched based upon.</summary>
        public string Format { get; set; }
        /// <summary>List of all variables in the specified format.</summary>
        public List<Variable> Variables { get; internal set; }
        /// <summary>ListAllVariables class constructor.</summary>
        public ListAllVariables()
        {
            this.Variables = new List<Variable>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ListAllVariablesCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.ListAllVariablesAnswer>(printer.Type);
        }
    }

    /// <summary>PrintConfig command.</summary>
    public class PrintConfig : PrinterCommands.Command, ICommand
    {
        /// <summary>Speed in units per second.</summary>
        public Nullable<int> Speed { get; set; }
        /// <summary>Time elapsed between power on and label starts at print head.</summary>
        public Nullable<int> Delay { get; set; }
        /// <summary>Print resolution in dpi.</summary>
        public Nullable<int> Resolution { get; set; }
        /// <summary>Encoder settings.</summary>
        public Nullable<bool> Encoder { get; set; }
        /// <summary>Scanning direction.</summary>
        public Nullable<bool> Direction { get; set; }
        /// <summary>Bi-Directional feature indicates that the label rotation will be done by automatically changing between positive and negative directions, keeping its head in the "SOH" position.</summary>
        public Nullable<bool> Rotation { get; set; }
        /// <summary>PrintConfig class constructor.</summary>
        public PrintConfig() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.PrintConfigCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.PrintConfigAnswer>(printer.Type);
        }
    }

    /// <summary>Information about the printhead.</summary>
    public class PrintheadInfo
    {
        /// <summary>Number of the printhead.</summary>
        public int Number { get; internal set; }
        /// <summary>Serie number of the printhead.</summary>
        public int Serie { get; internal set; }
        /// <summary>Model number of the printhead.</summary>
        public int Model { get; internal set; }
        /// <summary>Serial Number of the printhead.</summary>
        public string SerialNumber { get; internal set; }
        /// <summary>Gets the serie name based on the serie number.</summary>
        /// <returns>LC for 1, MR for 2, UV for 3.</returns>
        public String GetSerieDescription()
        {
            switch (this.Serie)
            {
                case 1: return "LC";
                case 2: return "MR";
                case 3: return "UV";
                default: return "";
            }
        }
        /// <summary>Gets the model description based on the model number.</summary>
        /// <returns>170 for 1, 335 for 2, 735 for 3, 780 for 4.</returns>
        public String GetModelDescription()
        {
            switch (this.Model)
            {
                case 1: return "170";
                case 2: return "335";
                case 3: return "735";
                case 4: return "780";
                default: return "";
            }
        }
    }

    /// <summary>Printer information command.</summary>
    public class PrinterInfo : PrinterCommands.Command, ICommand
    {
        /// <summary>List of printheads.</summary>
        public List<PrintheadInfo> printheads;
        /// <summary>Version of the currently running firmware.</summary>
        public string Version { get; internal set; }
        /// <summary>PrinterInfo class constructor.</summary>
        public PrinterInfo()
        {
            printheads = new List<PrintheadInfo>();
        }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.PrinterInfoCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.PrinterInfoAnswer>(printer.Type);
        }
    }

    /// <summary>Printing Format command.</summary>
    public class PrintingFormat : PrinterCommands.Command, ICommand
    {
        /// <summary>Name of the printing format currently active in the current configuration.</summary>
        public String Format { get; internal set; }
        /// <summary>PrintingFormat class constructor.</summary>
        public PrintingFormat() { }

        internal override IXMLProtocol getRequestClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.PrintingFormatCommand>(printer.Type);
        }

        internal override IXMLProtocol getAnswerClass(Printers.IPrinter printer)
        {
            return Factory.Create<XMLCommands.PrintingFormatAnswer>(printer.Type);
        }
    }
    #endregion

}

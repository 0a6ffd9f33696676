/*
 * Gives one printer, reached at a network address and port, one method per command. Each method
 * creates the matching command object, copies its arguments into it, and calls Send on that object
 * with this printer, adding a printhead argument for most per-head commands. The reply is cast
 * back to the command's own type with as, so a reply of any other type reaches the caller as null
 * rather than raising an exception. Every member is virtual, so a subclass can change the reported
 * Type or any single command without touching the others. The class keeps no fields of its own.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRIRITOR.Printer.API.Printers
{
    /// <summary>
    /// Client for this model. Type is virtual so subclasses such as AplinkMRX72UV may replace it.
    /// Without an override they report typeof(MRX72).
    /// </summary>
    public class AplinkMRX72 : Printer, IPrinter
    {
        /// <summary>
        /// The address and port are handed unchanged to the base Printer constructor, and nothing
        /// else happens at construction.
        /// </summary>
        public AplinkMRX72(string ip, int port) : base(ip, port) { }

        #region Printer Creator

        public virtual System.Type Type
        {
            get
            {
                return typeof(MRX72);
            }
        }
        #endregion

        #region (Printheads)

        /// <summary>
        /// Per-head queries like this one build an empty command and pass the printhead to Send as
        /// an argument rather than storing it on the command.
        /// </summary>
        public virtual Counters Counters(int printhead)
        {
            Counters item = new Counters();
            return item.Send(this, printhead) as Counters;
        }
        public virtual ErrorList ErrorList(int printhead)
        {
            ErrorList item = new ErrorList();
            return item.Send(this, printhead) as ErrorList;
        }
        public virtual GetStatus GetStatus(int printhead)
        {
            GetStatus item = new GetStatus();
            return item.Send(this, printhead) as GetStatus;
        }
        /// <summary>
        /// Forwards with printhead -1, which is stored in the command's Printhead field.
        /// </summary>
        public virtual Impr Impr(string format, int quantity, List<Variable> variables)
        {
            Impr item = new Impr();
            item.Format = format;
            item.Quantity = quantity;
            item.Variables = variables;
            return Impr(format, quantity, variables, -1);
        }
        public virtual Impr Impr(string format, int quantity, List<Variable> variables, int printHead)
        {
            // Unlike the other per-head commands, the printhead here rides on the command's
            // Printhead property, and Send is called with only the printer.
            Impr item = new Impr() { Format = format, Quantity = quantity, Variables = variables, Printhead = printHead };
            return item.Send(this) as Impr;
        }
        public virtual PrintConfig PrintConfig(PrintConfig config, int printhead)
        {
            // The caller's own PrintConfig instance is sent, so whatever values it already holds
            // go out as they are and no new command is built.
            return config.Send(this, printhead) as PrintConfig;
        }
        /// <summary>
        /// Every setting is nullable, so a caller can leave any of the six null on the command.
        /// </summary>
        public virtual PrintConfig PrintConfig(int? speed, int? delay, int? resolution, bool? encoder, bool? direction, bool? rotation, int printhead)
        {
            // For example, PrintConfig(300, null, null, true, null, null, 1) sets Speed to 300 and
            // Encoder to true, leaves the other four properties null, and sends to printhead 1.
            PrintConfig item = new PrintConfig() { Speed = speed, Delay = delay, Resolution = resolution, Encoder = encoder, Direction = direction, Rotation = rotation };
            return item.Send(this, printhead) as PrintConfig;
        }
        public virtual PrintStatus PrintStatus(bool status, int printhead)
        {
            // Status is a plain bool, so the command always carries an explicit true or false.
            PrintStatus item = new PrintStatus() { Status = status };
            return item.Send(this, printhead) as PrintStatus;
        }
        public virtual PrintingFormat PrintingFormat(int printhead)
        {
            PrintingFormat item = new PrintingFormat();
            return item.Send(this, printhead) as PrintingFormat;
        }
        #endregion (Printheads)

        #region (Printer)
        /// <summary>
        /// The layout, encoding, font and loader commands below are printer-wide and take no
        /// printhead.
        /// </summary>
        public virtual Format Format(string xmlContent)
        {
            // The XML text goes into the command's Value property untouched, and this method does
            // no parsing or checking.
            var item = new Format() { Value = xmlContent };
            return item.Send(this) as Format;
        }
        public virtual FormatList FormatList()
        {
            var item = new FormatList();
            return item.Send(this) as FormatList;
        }
        public virtual GetEncoding GetEncoding()
        {
            var item = new GetEncoding();
            return item.Send(this) as GetEncoding;
        }
        public virtual ReloadFonts ReloadFonts()
        {
            var item = new ReloadFonts();
            return item.Send(this) as ReloadFonts;
        }
        public virtual SetEncoding SetEncoding(string encoding)
        {
            var item = new SetEncoding { Encoding = encoding };
            return item.Send(this) as SetEncoding;
        }
        public virtual UpgradeLoader UpgradeLoader(string path)
        {
            var item = new UpgradeLoader { Path = path };
            return item.Send(this) as UpgradeLoader;
        }
        public virtual VariableList VariableList(string format)
        {
            var item = new VariableList { Format = format };
            return item.Send(this) as VariableList;
        }
        /// <summary>
        /// The method is named Version but builds and returns the BRIRITORVersion command type.
        /// </summary>
        public virtual BRIRITORVersion Version()
        {
            var item = new BRIRITORVersion();
            return item.Send(this) as BRIRITORVersion;
        }

        public virtual DeleteFormat DeleteFormat(string format)
        {
            // DeleteFormat and GetFormat put the format name in the command's Name property,
            // whereas VariableList puts it in Format.
            var item = new DeleteFormat() { Name = format };
            return item.Send(this) as DeleteFormat;
        }
        public virtual GetFormat GetFormat(string format)
        {
            var item = new GetFormat() { Name = format };
            return item.Send(this) as GetFormat;
        }
        public virtual VariableBatch VariableBatch(int printhead, string variable_name, IEnumerable<string> variable_values)
        {
            // ToArray enumerates the values once, before sending, so a lazy sequence is
            // materialised here. A null sequence throws ArgumentNullException before anything is
            // sent. For example, passing the list A, B sends an array of two values for that
            // variable.
            return new VariableBatch() { VariableName = variable_name, Values = variable_values.ToArray() }.Send(this, printhead) as VariableBatch;
        }
        public virtual VariableBatchClear VariableBatchClear(int printhead, string variable_name)
        {
            // Clear and Count carry only the variable name and the printhead, with no values
            // attached.
            return new VariableBatchClear() { VariableName = variable_name }.Send(this, printhead) as VariableBatchClear;
        }
        public virtual VariableBatchCount VariableBatchCount(int printhead, string variable_name)
        {
            return new VariableBatchCount() { VariableName = variable_name }.Send(this, printhead) as VariableBatchCount;
        }
        /// <summary>
        /// The queue commands act on the given printhead, which is passed to Send.
        /// </summary>
        public virtual QueueEnable QueueEnable(int printhead)
        {
            return new QueueEnable().Send(this, printhead) as QueueEnable;
        }
        public virtual QueueDisable QueueDisable(int printhead)
        {
            return new QueueDisable().Send(this, printhead) as QueueDisable;
        }
        public virtual QueueClear QueueClear(int printhead)
        {
            return new QueueClear().Send(this, printhead) as QueueClear;
        }
        public virtual QueueStatus QueueStatus(int printhead)
        {
            return new QueueStatus().Send(this, printhead) as QueueStatus;
        }
        public virtual SetVariables SetVariables(int printhead)
        {
            // SetVariables sends an empty command for the printhead, and this method attaches no
            // variable names or values.
            return new SetVariables().Send(this, printhead) as SetVariables;
        }
        #endregion (Printer)
    }
}

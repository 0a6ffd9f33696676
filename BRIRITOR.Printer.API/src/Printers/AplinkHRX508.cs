using BRIRITOR.Printer.API.XMLCommands;
using System;
using System.Collections.Generic;

namespace BRIRITOR.Printer.API.Printers
{
    /// <summary> Aplink HRX508 class.</summary>
    /// <remarks>This class sets all commands allowed by the printer.</remarks>
    public class AplinkHRX508 : Printer, IPrinter
    {
        /// <summary>Gets the printer type.</summary>
        /// <value>The printer type.</value>
        public virtual Type Type
        {
            get { return typeof(HRX508); }
        }

        /// <summary>Initializes a new instance of the <see cref="BRIRITOR.Printer.API.Printers.AplinkHRX508"/> class.</summary>
        /// <param name="ip">IP address.</param>
        /// <param name="port">Port number.</param>
        public AplinkHRX508(string ip, int port) :
            base(ip, port)
        {
            this.UseHeaders = true;
        }

        /// <summary>Get counters.</summary>
        /// <param name="printhead">Printer head number.</param>
        /// <returns>HRX508 counters.</returns>
        /// <remarks>The printer returns the counters from a head specific.</remarks>
        public virtual Counters Counters(int printhead)
        {
            return ((Counters)(new Counters()).Send(this, printhead));
        }

        /// <summary>Get the error list.</summary>
        /// <param name="printhead">Printer head number.</param>
        /// <returns>HRX508 Error List.</returns>
        /// <remarks>The printer returns the filtered list with error messages from a head specific.</remarks>
        public virtual ErrorList ErrorList(int printhead)
        {
            return ((ErrorList)(new ErrorList()).Send(this, printhead));
        }

        /// <summary>To build or change a HRX508 format.</summary>
        /// <param name="fileName">File name.</param>
        /// <param name="Content">Format's structure.</param>
        /// <returns>HRX508 Format.</returns>
        /// <remarks>Obtains a successful Acknowledge in the answer command.
        /// <para>If the format already exists the printer will override it.</para></remarks>
        public virtual Format Format(string fileName, byte[] Content)
        {
            return Format(fileName, "Default", String.Empty, Content);
        }

        /// <summary>To build or change a HRX508 format.</summary>
        /// <param name="fileName">File name.</param>
        /// <param name="groupName">Group Name.</param>
        /// <param name="subGroupName">Subgroup Name.</param>
        /// <param name="Content">Format's structure.</param>
        /// <returns>HRX508 Format.</returns>
        /// <remarks>Obtains a successful Acknowledge in the answer command.
        /// <para>If the format already exists the printer will override it.</para></remarks>
        public virtual Format Format(string fileName, String groupName, String subGroupName, byte[] Content)
        {
            return ((Format)(new Format
            {
                Value = fileName,
                ValueBytes = Content,
                GroupName = groupName,
                SubGroupName = subGroupName
            }).Send(this));
        }

        /// <summary>To get the format list of HRX508.</summary>
        /// <returns>HRX508 Format list.</returns>
        /// <remarks>Obtains the active name format in printer.</remarks>
        public virtual FormatList FormatList()
        {
            return ((FormatList)(new FormatList()).Send(this));
        }

        /// <summary>Get status.</summary>
        /// <param name="printhead">Printer head number.</param>
        /// <returns>HRX508 Status.</returns>
        /// <remarks>The printer returns the status from a head specific.</remarks>
        public virtual GetStatus GetStatus(int printhead)
        {
            return ((GetStatus)(new GetStatus()).Send(this, printhead));
        }

        /// <summary>To print a HRX508 format without printer configuration.</summary>
        /// <param name="format">An existing format name in the printer.</param>
        /// <param name="quantity">Number of Labels to print.
        /// <para/><c>0</c> = Continuous Printer
        /// <para/>From <c>1</c> to <c>4,294,967,295</c> = Labels to print</param>
        /// <param name="variables">Variables to print.
        /// <para/>Instance to <see cref="BRIRITOR.Printer.API.Variable"/> class.</param>
        /// <returns>HRX508 Impr.</returns>
        /// <remarks>Obtains a successful Acknowledge in the answer command if printer print correctly.</remarks>
        public virtual Impr Impr(string format, int quantity, List<Variable> variables)
        {
            Impr aux = new Impr();
            aux.Format = format;
            aux.Quantity = quantity;
            aux.Variables = variables;
            return Impr(format, quantity, variables, -1);
        }

        /// <summary>To print a HRX508 format with printer configuration.</summary>
        /// <param name="format">An existing format name in the printer.</param>
        /// <param name="quantity">Number of Labels to print.
        /// <para/><c>0</c> = Continuous Printer
        /// <para/>From <c>1</c> to <c>4,294,967,295</c> = Labels to print</param>
        /// <param name="variables">Variables to print.
        /// <para/>Instance to <see cref="BRIRITOR.Printer.API.Variable"/> class.</param>
        /// <param name="printHead">Printhead configured</param>
        /// <returns>HRX508 Impr.</returns>
        /// <remarks>Obtains a successful Acknowledge in the answer command if printer print correctly.</remarks>
        public virtual Impr Impr(string format, int quantity, List<Variable> variables, int printHead)
        {
            return ((Impr)(new Impr
            {
                Format = format,
                Quantity = quantity,
                Variables = variables,
                Printhead = printHead,
            }).Send(this));
        }

        /// <summary>To print a HRX508 format with printer configuration.</summary>
        /// <param name="format">An existing format name in the printer.</param>
        /// <param name="quantity">Number of Labels to print.
        /// <para/><c>0</c> = Continuous Printer
        /// <para/>From <c>1</c> to <c>4,294,967,295</c> = Labels to print</param>
        /// <param name="variables">Variables to print.
        /// <para/>Instance to <see cref="BRIRITOR.Printer.API.Variable"/> class.</param>
        /// <param name="configure">If is <c>TRUE</c> the printer apply old configuration after printing.</param>
        /// <returns>HRX508 Impr.</returns>
        /// <remarks>Obtains a successful Acknowledge in the answer command if printer print correctly.</remarks>
        public virtual Impr Impr(string format, int quantity, List<Variable> variables, bool configure)
        {
            Impr aux = new Impr();
            aux.Format = format;
            aux.Quantity = quantity;
            aux.Variables = variables;
            return Impr(format, quantity, variables, -1, configure);
        }

        /// <summary>To print a HRX508 format with printer configuration.</summary>
        /// <param name="format">An existing format name in the printer.</param>
        /// <param name="quantity">Number of Labels to print.
        /// <para/><c>0</c> = Continuous Printer
        /// <para/>From <c>1</c> to <c>4,294,967,295</c> = Labels to print</param>
        /// <param name="variables">Variables to print.
        /// <para/>Instance to <see cref="BRIRITOR.Printer.API.Variable"/> class.</param>
        /// <param name="printHead">Printhead configured</param>
        /// <param name="configure">If is <c>TRUE</c> the printer apply old configuration after printing.</param>
        /// <returns>HRX508 Impr.</returns>
        /// <remarks>Obtains a successful Acknowledge in the answer command if printer print correctly.</remarks>
        public virtual Impr Impr(string format, int quantity, List<Variable> variables, int printHead, bool configure)
        {
            return ((Impr)(new Impr
            {
                Format = format,
                Quantity = quantity,
                Variables = variables,
                Printhead = printHead,
                Configure = configure
            }).Send(this));
        }

        /// <summary>To configure the printer before printing.</summary>
        /// <param name="config">Print configuration.</param>
        /// <param name="printhead">Printer head number.</param>
        /// <returns>HRX508 Print Configuration.</returns>
        /// <remarks>The printer changed in the moment that it receives the information.
        /// <para>Obtains a successful Acknowledge in the answer command.</para></remarks>
        public virtual PrintConfig PrintConfig(PrintConfig config, int printhead)
        {
            return ((PrintConfig)(config).Send(this, printhead));
        }

        /// <summary>To configure the printer before printing.</summary>
        /// <param name="speed">Speed value (10-200). </param>
        /// <param name="delay">Delay value (0-999999). </param>
        /// <param name="resolution">Resolution value. </param>
        /// <param name="encoder">Encoder mode state. </param>
        /// <param name="direction">Printing Direction. </param>
        /// <param name="rotation">Printing Rotation. </param>
        /// <param name="printhead">Printer head number.</param>
        /// <returns>HRX508 Print Configuration.</returns>
        /// <remarks>The printer changed in the moment that it receives the information.
        /// <para>Obtains a successful Acknowledge in the answer command.</para></remarks>
        public virtual PrintConfig PrintConfig(int speed, int delay, int resolution,
                                                        bool encoder, bool direction, bool rotation, int printhead)
        {
            return (PrintConfig)(new PrintConfig
            {
                Speed = speed,
                Delay = delay,
                Resolution = resolution,
                Encoder = encoder,
                Direction = direction,
                Rotation = rotation
            }).Send(this, printhead);
        }

        /// <summary>To activate or not the print reports.</summary>
        /// <param name="status">Printhead status. </param>
        /// <param name="printhead">Printer head number.</param>
        /// <returns>HRX508 Print Status.</returns>
        /// <remarks><c>True</c> = ON; <c>False</c> = OFF.</remarks>
        public virtual PrintStatus PrintStatus(bool status, int printhead)
        {
            return ((PrintStatus)(new PrintStatus
            {
                Status = status
            }).Send(this, printhead));
        }

        /// <summary>Send the printer format to a printhead.</summary>
        /// <param name="printhead">Printer head number.</param>
        /// <returns>HRX508 Printing Format.</returns>
        /// <remarks>Response command object.</remarks>
        public virtual PrintingFormat PrintingFormat(int printhead)
        {
            return ((PrintingFormat)(new PrintingFormat()).Send(this, printhead));
        }

        /// <summary>Send a bin file to printer.</summary>
        /// <param name="fileName">File name.</param>
        /// <param name="fileType">File Type</param>
        /// <param name="content">Bin file in bytes</param>
        /// <returns>HRX508 Send Bin File.</returns>
        /// <remarks>Response command.</remarks>
        public virtual SendBinFile SendFile(string fileName, SendBinFile.FileTypes fileType, byte[] content)
        {
            return (SendBinFile)(new SendBinFile
            {
                FileName = fileName,
                FileType = fileType,
                Content = content
            }).Send(this);
        }

        /// <summary>To get Format variables lists.</summary>
        /// <param name="format">Format name.</param>
        /// <returns>HRX508 Variable List.</returns>
        /// <remarks>The printer returns all variables in format, sorted by physic locations in Label.</remarks>
        public virtual VariableList VariableList(string format)
        {
            return ((VariableList)(new VariableList { Format = format }).Send(this));
        }

        /// <summary>Get Aplication Version's.</summary>
        /// <returns>HRX508 Version.</returns>
        /// <remarks>Response command class</remarks>
        public virtual BRIRITORVersion Version()
        {
            return ((BRIRITORVersion)new BRIRITORVersion().Send(this));
        }

        /// <summary>Delete a HRX508 format.</summary>
        /// <param name="format">An existing format name in the printer.</param>
        /// <returns>HRX508 Delete Format.</returns>
        /// <remarks>Response command class.</remarks>
        public virtual DeleteFormat DeleteFormat(string format)
        {
            return (DeleteFormat)new DeleteFormat { Name = format }.Send(this);
        }

        /// <summary>Get Format Data.</summary>
        /// <param name="format">An existing format name in the printer.</param>
        /// <returns>HRX508 Format.</returns>
        /// <remarks>Response command class.</remarks>
        public virtual GetFormat GetFormat(string format)
        {
            return (GetFormat)new GetFormat { Name = format }.Send(this);
        }
    }
}

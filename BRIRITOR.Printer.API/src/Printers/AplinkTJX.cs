/*
 * Exposes a printer reached by IP address and port as a set of typed commands. Each public method
 * creates a new command object, copies its arguments into that object's fields, calls Send with
 * this printer, and casts the returned object back to that command's type. No method keeps state
 * between calls. The only setting they all share is the text encoding chosen in the constructor.
 * Some read and write pairs use one command type and differ only in which fields are filled in.
 */
using System;
using System.IO;
using System.Collections.Generic;
    using System.IO.Ports;
    using System.Text;

namespace BRIRITOR.Printer.API.Printers
{
	public class AplinkTJX : Printer, IPrinter
	{
		/// <summary>
		/// Passes the address and port unchanged to the Printer base constructor, then sets
		/// Encoding to UTF-8, so every command later sent through this instance sees that encoding.
		/// </summary>
		public AplinkTJX(string ip, int port) : base(ip, port)
        {
            this.Encoding = System.Text.Encoding.UTF8;
		}
        /// <summary>
        /// Returns typeof(TJX) rather than the type of this class, so code that reads this property
        /// gets the TJX type.
        /// </summary>
        public Type Type
        {
            get { return typeof(TJX); }
        }
        /// <summary>
        /// Every method below follows this form: the command object is passed to Send with this
        /// printer and the result is cast back. If Send returns an object of another type, the cast
        /// throws InvalidCastException.
        /// </summary>
        public BlueID BlueIDConfig(string NewBluetoothID)
        {
            return (BlueID)new BlueID() { New = NewBluetoothID }.Send(this);
        }
        public CartridgeConfig CartridgeConfig(int InkLevelWarning, int InkLevelError)
        {
            return (CartridgeConfig)new CartridgeConfig() { InkLevelWarning = InkLevelWarning, InkLevelError = InkLevelError }.Send(this);
        }
        public CartridgeInfo CartridgeInfo()
        {
            return (CartridgeInfo)new CartridgeInfo().Send(this);
        }
        public ClearBuffer ClearBuffer()
        {
            return (ClearBuffer)new ClearBuffer().Send(this);
        }
        /// <summary>
        /// DateConfig and DateInfo both send a DateInfo command. They differ only in whether the
        /// date and time fields are set before sending.
        /// </summary>
        public DateInfo DateConfig(string Date, string Time)
        {
            return (DateInfo)new DateInfo() { date = Date, time = Time }.Send(this);
        }
        public DateInfo DateInfo()
        {
            return (DateInfo)new DateInfo().Send(this);
        }
        public DefaultLabel DefaultLabel()
        {
            return (DefaultLabel)new DefaultLabel().Send(this);
        }
        public DeleteFile DeleteFile(string Path)
        {
            return (DeleteFile)new DeleteFile() { path = Path }.Send(this);
        }
        public DeleteJob DeleteJob(int JobId)
        {
            return (DeleteJob)new DeleteJob() { id = JobId }.Send(this);
        }
        public ErrorList ErrorList()
        {
            return (ErrorList)new ErrorList().Send(this);
        }
        public FontInfo FontInfo(string FontName)
        {
            return (FontInfo)new FontInfo() { Name = FontName }.Send(this);
        }
        public FormatRefresh FormatRefresh()
        {
            return (FormatRefresh)new FormatRefresh().Send(this);
        }
        public FormatList FormatList()
        {
            return (FormatList)new FormatList().Send(this);
        }
        public GetID GetID()
        {
            return (GetID)new GetID().Send(this);
        }
        public GetInfo GetInfo()
        {
            return (GetInfo)new GetInfo().Send(this);
        }
        public GetPath GetPath(string Path)
        {
            return (GetPath)new GetPath() { path = Path }.Send(this);
        }
        public GetStatusTJX GetStatus()
        {
            return (GetStatusTJX)new GetStatusTJX().Send(this);
        }
        /// <summary>
        /// Impr and LabelConfig take the same four arguments and set the same four fields. They
        /// build different command types, ImprTJX and LabelConfig.
        /// </summary>
        public ImprTJX Impr(string Id, int Offset, bool Vars, List<Variable> Variables)
        {
            return (ImprTJX)new ImprTJX() { id = Id, offset = Offset, vars = Vars, variables = Variables }.Send(this);
        }
        /// <summary>
        /// The list passed in becomes InkFlags as it is. InkInfo below sends the same command type
        /// with InkFlags left unset.
        /// </summary>
        public InkInfo InkConfig(List<Variable> config)
        {
            return (InkInfo)new InkInfo() { InkFlags = config }.Send(this);
        }
        public InkInfo InkInfo()
        {
            return (InkInfo)new InkInfo().Send(this);
        }
        public Label64 Label64(int id)
        {
            return (Label64)new Label64() { id = id}.Send(this);
        }
        public LabelConfig LabelConfig(string Id, int Offset, bool Vars, List<Variable> Variables)
        {
            return (LabelConfig)new LabelConfig() { id = Id, offset = Offset, vars = Vars, variables = Variables}.Send(this);
        }
        public LabelCounters LabelCounters(int id)
        {
            return (LabelCounters)new LabelCounters() { id = id }.Send(this);
        }
        public LabelInfo LabelInfo(int id)
        {
            return (LabelInfo)new LabelInfo() { id = id }.Send(this);
        }
        public NetConfig NetConfig(string Net, string IP, string Gateway)
        {
            return (NetConfig)new NetConfig() { Net = Net, IP = IP, Gateway = Gateway }.Send(this);
        }
        public NetInfo NetInfo()
        {
            return (NetInfo)new NetInfo().Send(this);
        }
        public OffHall OffHall()
        {
            return (OffHall)new OffHall().Send(this);
        }
        public PasswordConfig PasswordConfig(string OldPassword, string NewPassword)
        {
            return (PasswordConfig)new PasswordConfig() { Old = OldPassword, New = NewPassword }.Send(this);
        }
        public PrintStatus PrintStatus(bool status)
        {
            return (PrintStatus)new PrintStatus() { Status = status }.Send(this);
        }
        public RecvFile RecvFile(int JobId, string Filename)
        {
            return (RecvFile)new RecvFile() { JobId = JobId, FileName = Filename }.Send(this);
        }
        /// <summary>
        /// SendFile carries the file content as a string together with the job id and file name.
        /// RecvFile above takes only the id and the name.
        /// </summary>
        public SendFile SendFile(int JobId, string Filename, string FileContent)
        {
            return (SendFile)new SendFile() { JobId = JobId, FileName = Filename, FileContent = FileContent }.Send(this);
        }
        public SetLabel SetLabel(int id)
        {
            return (SetLabel)new SetLabel() { id = id }.Send(this);
        }
        /// <summary>
        /// SpeedType is stored in the command's Speed field. The other six arguments go to fields
        /// of the same name.
        /// </summary>
        public SettingsConfig SettingsConfig(int RevPrint, int Mirroring, int Reverse, int SpeedType, int SpeedValue, int PrintType, int PrintTypeValue)
        {
            return (SettingsConfig)new SettingsConfig() { RevPrint = RevPrint, Mirroring = Mirroring, Reverse = Reverse, Speed = SpeedType, SpeedValue = SpeedValue, PrintType = PrintType, PrintTypeValue = PrintTypeValue }.Send(this);
        }
        public SettingsInfo SettingsInfo()
        {
            return (SettingsInfo)new SettingsInfo().Send(this);
        }

        public UVLampConfig UVLampConfig(bool On, int Offset, int Distance, bool PWM)
        {
            return (UVLampConfig)new UVLampConfig() { On = On, Offset = Offset, Distance = Distance, PWM = PWM }.Send(this);
        }
        public UVLampInfo UVLampInfo()
        {
            return (UVLampInfo)new UVLampInfo().Send(this);
        }
        /// <summary>
        /// The id here is a string, while the label commands above take an int id. The result is
        /// cast to VariableListDRASANEX.
        /// </summary>
        public VariableListDRASANEX VariableList(string id)
        {
            return (VariableListDRASANEX)new VariableListDRASANEX() { id = id }.Send(this);
        }
        public VarsStatus VarsStatus()
        {
            return (VarsStatus)new VarsStatus().Send(this);
        }
        /// <summary>
        /// The version comes back as a BRIRITORVersion command object, cast the same way as every
        /// other result.
        /// </summary>
        public BRIRITORVersion Version()
        {
            return (BRIRITORVersion)new BRIRITORVersion().Send(this);
        }
     
        }
}

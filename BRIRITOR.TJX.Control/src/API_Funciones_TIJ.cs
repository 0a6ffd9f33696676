/*
 * Declares the platform-invoke bindings through which managed code drives the native LMHRSPDLL.dll
 * library. Its exports cover the connection, a file system, bitmap banks, print start and stop,
 * head timing and ink cartridge fields. Every import uses the StdCall convention and, with no
 * CharSet given, the default ANSI marshalling for StringBuilder and string arguments. All imports
 * but Flush and Test return an int status. Data comes back through out parameters, through
 * StringBuilder buffers the caller sizes, or through IntPtr pointers to memory the caller
 * allocates and frees. Groups of UInt32 constants name mode, input, output and event values, and a
 * public enum exposes the two file-open modes outside the assembly.
 */
using System;
using System.Runtime.InteropServices;

namespace BRIRITOR.TJX.Control
{
    /// <summary>
    /// DLL Prototypes for custom functiones TIJ printing head
    /// </summary>
    static class API_Funciones_TIJ
    {

        #region LMHRSPDLL

        private const string DLLFileName = "LMHRSPDLL.dll";

        ////////////////////////////////////////////////////////////////////////////////
        //API dll functions
        ////////////////////////////////////////////////////////////////////////////////
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_ft_estimate_character_tracking_Local(System.Text.StringBuilder ttf, System.Text.StringBuilder text,
            int pt_x, int pt_y, int dpi_x, int dpi_y, int comp_length); 

        /// <summary>
        /// Open takes the address as an ANSI text buffer and a numeric port. No later call takes a
        /// connection handle, so the device those calls reach is decided by state held inside the
        /// library, not by any argument.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Open(System.Text.StringBuilder ipaddr, int port); //EXPORTEDFUNC

        /// <summary>
        /// Close takes no arguments to match Open, since no handle exists. Like most imports it
        /// reports only through its int return, not by an exception, so a failed close goes
        /// unnoticed unless the caller checks that value.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Close(); //EXPORTEDFUNC

        /// <summary>
        /// Parameterless, so whatever it initialises is chosen inside the library, and its outcome
        /// is visible only through the int returned.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Init(); //EXPORTEDFUNC

        /// <summary>
        /// The status word comes back through an out UInt32, which the marshaller passes as a
        /// pointer to a 4-byte slot that the native code fills. The int return is a separate result
        /// from that word.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_CPU_Status(out UInt32 status); //EXPORTEDFUNC

        /// <summary>
        /// One of only two imports not returning int. A C# bool return is marshalled by default as
        /// a 4-byte Win32 BOOL, so any nonzero value arrives as true and zero as false. The status
        /// word still arrives separately through the out parameter.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern bool LinkMasterHR_Test(out UInt32 status); //EXPORTEDFUNC

        /// <summary>
        /// Three single-byte version numbers come back through separate out bytes; turning them
        /// into text, for example 1, 4 and 2 as "1.4.2", is left to the caller.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Soft_Version(out byte sw, out byte hw, out byte fpga); //EXPORTEDFUNC

        /// <summary>
        /// Board_Read and Board_Write each move one raw 32-bit word, and both use UInt32, so a
        /// value read can be passed back unchanged.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Board_Read(out UInt32 value); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Board_Write(UInt32 value); //EXPORTEDFUNC

        #region FILESYSTEM

        /// <summary>
        /// FS_MODE_READ and FS_MODE_WRITE are the two numbers that both the FS enum and FileOpnType
        /// reuse, so changing one here changes all three views at once. FS_Open's mode parameter
        /// has the same UInt32 type.
        /// </summary>
        public const UInt32 FS_MODE_READ  = 1;
        public const UInt32 FS_MODE_WRITE = 2;

        /// <summary>
        /// Backed by uint, so (UInt32)FS.CREATE gives 2 and can go straight into FS_Open's mode
        /// argument; CREATE is simply another name for the write value.
        /// </summary>
        public enum FS : uint { READ = FS_MODE_READ, CREATE = FS_MODE_WRITE }

        /// <summary>
        /// The file name goes as an ANSI buffer and the mode as a plain UInt32, for example
        /// FS_MODE_READ = 1. No file handle comes back, and FS_Read, FS_Write and FS_Close take
        /// none, so they depend on being called in the order Open, then Read or Write, then Close.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_FS_Open(System.Text.StringBuilder filename, UInt32 mode); //EXPORTEDFUNC

        /// <summary>
        /// Takes nothing, because the open file is identified by library state rather than by a
        /// handle.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_FS_Close(); //EXPORTEDFUNC

        /// <summary>
        /// The caller owns the buffer: it must point to at least size bytes of unmanaged or pinned
        /// memory that stays valid for the whole call, for example from Marshal.AllocHGlobal(size),
        /// freed afterwards. The count in res is reported apart from the int return, so both need
        /// reading.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_FS_Read(UInt32 size, IntPtr buffer, out UInt32 res); //EXPORTEDFUNC

        /// <summary>
        /// Mirrors FS_Read: size bytes are taken from buffer, which the caller fills beforehand and
        /// keeps alive until the call returns. res is again reported apart from the int return.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_FS_Write(UInt32 size, IntPtr buffer, out UInt32 res); //EXPORTEDFUNC

        /// <summary>
        /// Mkdir and Rmdir take only the path. A StringBuilder is marshalled as a writable ANSI
        /// buffer, so the path is sent as its ANSI bytes.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_FS_Mkdir(System.Text.StringBuilder path); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_FS_Rmdir(System.Text.StringBuilder path); //EXPORTEDFUNC

        /// <summary>
        /// Opendir, Readdir and Closedir share no handle either, so a listing depends on calling
        /// them in the order Opendir, Readdir, Closedir.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_FS_Opendir(System.Text.StringBuilder path); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_FS_Closedir(); //EXPORTEDFUNC

        /// <summary>
        /// Readdir writes a name into the caller's StringBuilder, so its Capacity must be set large
        /// enough before the call, for example new StringBuilder(260). The native side receives a
        /// buffer of that capacity, and the text is copied back into the builder afterwards.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_FS_Readdir(System.Text.StringBuilder filename); //EXPORTEDFUNC

        #endregion //FILESYSTEM

        #region MODS

        /// <summary>
        /// The cell modes 0 to 5 and the trigger modes 0 to 2 below overlap in value
        /// (CELL_MODE_CELL_IN and CELL_MODE_ONESHOOT are both 0), so a raw number alone does not
        /// say which group it belongs to. These are UInt32, while Cell_Write takes mode and input
        /// as byte, so passing one there needs an explicit (byte) cast.
        /// </summary>
        public const UInt32 CELL_MODE_CELL_IN  = 0;
        public const UInt32 CELL_MODE_CELL_A   = 1;
        public const UInt32 CELL_MODE_CELL_B   = 2;
        public const UInt32 CELL_MODE_CELL_AB  = 3;
        public const UInt32 CELL_MODE_CELL_SYNC  = 4;
        public const UInt32 CELL_MODE_CELL_FORCE = 5;

        public const UInt32 CELL_MODE_ONESHOOT = 0;
        public const UInt32 CELL_MODE_TIMER    = 1;
        public const UInt32 CELL_MODE_DISTANCE = 2;

        /// <summary>
        /// BASETIME_MODE_TIMER is 0 and BASETIME_MODE_ENCODER is 1. Basetime_Write and
        /// Basetime_Read carry mode as a byte, so these need a (byte) cast going in, and the byte
        /// read back widens implicitly for comparison.
        /// </summary>
        public const UInt32 BASETIME_MODE_TIMER   = 0;
        public const UInt32 BASETIME_MODE_ENCODER = 1;

        /// <summary>
        /// Addresses one head by byte index and sends mode, input, period and distance together, so
        /// changing a single field still means sending all four.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cell_Write(byte head, byte mode, byte input, UInt32 period, UInt32 distance); //EXPORTEDFUNC

        /// <summary>
        /// Returns mode, period and distance but no input value, unlike Cell_Write, so a
        /// read-modify-write must supply input from elsewhere.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cell_Read(byte head, out byte mode, out UInt32 period, out UInt32 distance); //EXPORTEDFUNC

        /// <summary>
        /// wheel_pulses and wheel_length are UInt16, so each holds 0 to 65535. A larger int must be
        /// range-checked before the cast, because an unchecked cast wraps: for example, 70000
        /// becomes 4464.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Basetime_Write(byte head, byte mode, UInt32 speed, UInt16 wheel_pulses, UInt16 wheel_length); //EXPORTEDFUNC

        /// <summary>
        /// Returns the same four fields with the same types in the same order as Basetime_Write, so
        /// a value read can be written back unchanged.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Basetime_Read(byte head, out byte mode, out UInt32 speed, out UInt16 wheel_pulses, out UInt16 wheel_length); //EXPORTEDFUNC

        #endregion //MODS

        /// <summary>
        /// Takes width and height as UInt16, capping each at 65535, plus a byte bank index. The
        /// outcome comes back twice, through the int return and through res.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Bitmap_New(byte bank, UInt16 width, UInt16 height, out UInt32 res); //EXPORTEDFUNC

        /// <summary>
        /// Sends size bytes from a caller-owned buffer into the given bank. The memory must stay
        /// valid and unmoved until the call returns, so a managed array must first be pinned or
        /// copied to unmanaged memory.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Bitmap_Write(byte bank, UInt32 size, IntPtr buffer, out UInt32 res); //EXPORTEDFUNC

        /// <summary>
        /// Unlike Bitmap_Write, this takes a pos value alongside size, so the caller chooses a
        /// slice. The buffer must still hold at least size bytes.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Bitmap_Read(byte bank, UInt32 pos, UInt32 size, IntPtr buffer, out UInt32 res); //EXPORTEDFUNC

        /// <summary>
        /// Reports width, height and size as UInt32, although Bitmap_New takes width and height as
        /// UInt16. Values read here therefore need a range check before being passed back to
        /// Bitmap_New.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Bitmap_Size(byte bank, out UInt32 width, out UInt32 height, out UInt32 size, out UInt32 res); //EXPORTEDFUNC

        /// <summary>
        /// Names a dst bank and a src bank, a byte mode, and two corner points as UInt16
        /// coordinates; the result also comes back in res.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Bitmap_Transform(byte dst, byte src, byte mode, UInt16 x1, UInt16 y1, UInt16 x2, UInt16 y2, out UInt32 res); //EXPORTEDFUNC

        /// <summary>
        /// Ties a head to a bank by two byte indices and returns res as well as the int status;
        /// Print_Stop below takes only the head.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Print_Start(byte head, byte bank, out UInt32 res); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Print_Stop(byte head); //EXPORTEDFUNC

        /// <summary>
        /// Sends the two delays, the horizontal resolution and six byte flags for one head in a
        /// single call. Head_Read returns the same nine values with the same types in the same
        /// order, so a read-modify-write can copy every field across and change just one.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Head_Write(byte head, UInt32 delay_left, UInt32 delay_right,
            UInt32 horizres, byte mode100dpi, byte mode300dpi, byte revvert, byte revhoriz, byte revprint, byte hs); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Head_Read(byte head, out UInt32 delay_left, out UInt32 delay_right,
            out UInt32 horizres, out byte mode100dpi, out byte mode300dpi, out byte revvert, out byte revhoriz, out byte revprint, out byte hs); //EXPORTEDFUNC

        #region INK

        /// <summary>
        /// Each INPUT_ value is a distinct single bit (1, 2, 4, 8, 16, 32), so values can be
        /// combined with | and tested with &amp;. For example, INPUT_CELL_A | INPUT_IN_1 is 10, and
        /// 10 &amp; INPUT_IN_2 is 0.
        /// </summary>
        public const UInt32 INPUT_CELL_IN = 1;
        public const UInt32 INPUT_CELL_A  = 2;
        public const UInt32 INPUT_CELL_B  = 4;
        public const UInt32 INPUT_IN_1    = 8;
        public const UInt32 INPUT_IN_2    = 16;
        public const UInt32 INPUT_IN_3    = 32;

        /// <summary>
        /// The OUTPUT_ values are also single bits, 1, 2 and 4, so all three together make 7.
        /// </summary>
        public const UInt32 OUTPUT_OUT_1 = 1;
        public const UInt32 OUTPUT_OUT_2 = 2;
        public const UInt32 OUTPUT_OUT_3 = 4;

        #endregion //INK


        /// <summary>
        /// sn, customer and ink_type are raw pointers, so the caller prepares that memory itself,
        /// for example with Marshal.StringToHGlobalAnsi, and frees it after the call. volume and
        /// remaining go as plain UInt32 values.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Write(byte head, System.IntPtr sn, System.IntPtr customer, System.IntPtr ink_type, UInt32 volume, UInt32 remaining); //EXPORTEDFUNC

        /// <summary>
        /// Returns the batch as twelve separate out bytes, batch0 to batch11, rather than an array,
        /// so a caller wanting one sequence must assemble them in index order.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Read2(byte head, out byte batch0, out byte batch1, out byte batch2, out byte batch3,
            out byte batch4, out byte batch5, out byte batch6, out byte batch7,
         out byte batch8, out byte batch9, out byte batch10, out byte batch11, out UInt16 shelf_year, out byte shelf_month,
            out byte ink_type, out byte ink_color, out UInt16 ink_level, out UInt16 ink_volume, out UInt16 drop_volume,
            out UInt16 firing_voltage, out UInt16 pulse_width); //EXPORTEDFUNC

        /// <summary>
        /// Fills nineteen out values in one call, each passed as a pointer to its own slot. Every
        /// managed type here must match the width the native side writes into that slot.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Read(byte head, out byte product_batch, out byte manf_code, out UInt16 fill_year,
            out byte fill_month, out byte fill_day, out UInt16 shelf_year, out byte shelf_month, out UInt32 sn, out byte ink_type,
            out byte ink_color, out UInt16 ink_level, out UInt16 ink_volume, out UInt16 drop_volume, out UInt16 firing_voltage, out UInt16 pulse_width,
            out UInt16 firing_freq, out UInt16 toe, out UInt16 prewarming_pulse, out UInt16 volume_factor); //EXPORTEDFUNC

        /// <summary>
        /// Lamp_Write and Lamp_Read carry the same state, distance and offset fields in the same
        /// order and types.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Lamp_Write(byte head, byte state, UInt32 distance, UInt32 offset); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Lamp_Read(byte head, out byte state, out UInt32 distance, out UInt32 offset); //EXPORTEDFUNC

        /// <summary>
        /// Selects what to read by a byte index rather than a head parameter, and returns the
        /// reading as a UInt16.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Temp_Read(byte index, out UInt16 temp); //EXPORTEDFUNC

        /// <summary>
        /// Sets a byte state and reports through both the int return and res.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Remote_Write(byte state, out UInt32 res); //EXPORTEDFUNC

        /// <summary>
        /// Returns a UInt16, while Basetime_Write takes speed as UInt32, so a value read here
        /// widens without loss if passed there.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Speed_Read(out UInt16 speed); //EXPORTEDFUNC

        /// <summary>
        /// Returns every input at once in one UInt32 word.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Inputs_Read(out UInt32 inputs); //EXPORTEDFUNC

        /// <summary>
        /// Firing_Write and Firing_Read share five UInt32 fields, pulsewidth, prewarming, vwarming,
        /// volt and freq, in the same order.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Firing_Write(byte head, UInt32 pulsewidth, UInt32 prewarming,
            UInt32 vwarming, UInt32 volt, UInt32 freq); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Firing_Read(byte head, out UInt32 pulsewidth, out UInt32 prewarming,
            out UInt32 vwarming, out UInt32 volt, out UInt32 freq); //EXPORTEDFUNC

        /// <summary>
        /// Each part is a separate int in the order day, month, year, hour, minutes, seconds. From
        /// a DateTime d the call is DateTime_Write(d.Day, d.Month, d.Year, d.Hour, d.Minute,
        /// d.Second), which differs from the year-first order of the DateTime constructor.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_DateTime_Write(int day, int month, int year, int hour, int minutes, int seconds); //EXPORTEDFUNC

        /// <summary>
        /// Returns the same six ints in the same order. new DateTime(year, month, day, hour,
        /// minutes, seconds) rebuilds the value and throws ArgumentOutOfRangeException if any part
        /// is out of range.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_DateTime_Read(out int day, out int month, out int year, out int hour, out int minutes, out int seconds); //EXPORTEDFUNC

        /// <summary>
        /// Takes the source and target names as ANSI buffers, point sizes and dpi for both axes,
        /// int flags, and a first-to-last character range.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_ttf2fnt_Remote(System.Text.StringBuilder ttf, System.Text.StringBuilder fnt, int pt_x, int pt_y, int dpi_x, int dpi_y,
            int flags, int first, int last); //EXPORTEDFUNC

        /// <summary>
        /// Differs from the Remote variant in that flags is UInt32 rather than int. It also adds
        /// fmap as a plain string, marshalled as a read-only ANSI pointer, and an int char_track.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_ttf2fnt_Local(System.Text.StringBuilder ttf, System.Text.StringBuilder fnt, int pt_x, int pt_y, int dpi_x, int dpi_y,
            UInt32 flags, int first, int last, string fmap, int char_track); //EXPORTEDFUNC

        /// <summary>
        /// ConfigIni_Write and ConfigIni_Read take no arguments, so what they write and read is
        /// chosen inside the library.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_ConfigIni_Write(); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_ConfigIni_Read(); //EXPORTEDFUNC

        /// <summary>
        /// The only import declared void, so it returns no status and a failure cannot be seen from
        /// the managed side.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void LinkMasterHR_Flush(); //EXPORTEDFUNC

        /// <summary>
        /// Stores a UInt32 job value for one head; Print_Job_Get, at the end of the class, returns
        /// it through an out parameter of the same type.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Print_Job_Set(byte head, UInt32 job); //EXPORTEDFUNC

        /// <summary>
        /// Turns an int error code into text written into strerr, so the builder's Capacity must be
        /// set before the call.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_ft_error(int err, System.Text.StringBuilder strerr); //EXPORTEDFUNC

        /// <summary>
        /// strout needs capacity for growth, because UTF-8 can use several bytes for one character;
        /// for example, 'é' takes 2 bytes. With ANSI marshalling, the bytes written are read back
        /// through the system code page.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_utf8_encode(System.Text.StringBuilder strin, System.Text.StringBuilder strout); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Chip_Tag_Read(byte head, out byte c); //EXPORTEDFUNC

        /// <summary>
        /// Takes its event as UInt32, the same type as the TIJ_EV_ constants below, so they pass
        /// without a cast.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Print_Set(byte head, UInt32 ev); //EXPORTEDFUNC

        /// <summary>
        /// The TIJ_EV_ values run 0 to 4 without gaps. Print_State reports through an out UInt32,
        /// so its result compares directly with them.
        /// </summary>
        public const UInt32 TIJ_EV_TIMER   = 0;
        public const UInt32 TIJ_EV_INIT    = 1;
        public const UInt32 TIJ_EV_START   = 2;
        public const UInt32 TIJ_EV_STOP    = 3;
        public const UInt32 TIJ_EV_RESTART = 4;

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Print_State(byte head, out UInt32 ev); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_HP_Approve_Read(byte head, out byte tag); //EXPORTEDFUNC

        /// <summary>
        /// Returns a 4-byte single-precision float, so comparisons with the value must allow for
        /// rounding; 0.1f, for instance, is not exactly 0.1.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Max_Volume_Read(byte head, out float volume); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Fill_SN_Site_Id_Read(byte head, out byte tag); //EXPORTEDFUNC

        /// <summary>
        /// The fill date is split into per-part calls: the year is a ushort, while week and day are
        /// bytes. Each Read has a Write of the same type, so setting a full date takes three Write
        /// calls.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Fill_Year_Read(byte head, out ushort year); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Fill_Year_Write(byte head, ushort year); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Fill_Week_Read(byte head, out byte week); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Fill_Week_Write(byte head, byte week); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Fill_Day_Read(byte head, out byte day); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Fill_Day_Write(byte head, byte day); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_1rst_Year_Read(byte head, out ushort year); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_1rst_Year_Write(byte head, ushort year); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Mfg_Ink_Year_Read(byte head, out ushort year); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Formulator_Id_Read(byte head, out byte id); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Family_Read(byte head, out byte family); //EXPORTEDFUNC

        /// <summary>
        /// The colour code travels as one byte per head in both directions, so only values 0 to 255
        /// fit.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Color_Codes_Read(byte head, out byte color); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Color_Codes_Write(byte head, byte color); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Family_Member_Read(byte head, out byte family); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Family_Member_Write(byte head, byte family); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Id_Number_Read(byte head, out ushort year); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Id_Number_Write(byte head, ushort year); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Revision_Read(byte head, out byte revision); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Revision_Write(byte head, byte revision); //EXPORTEDFUNC

        /// <summary>
        /// Density, weight, frequency, pulse width, firing voltage, toe, maximum temperature and
        /// drop volume each travel as a uint through a Read and Write pair. Values up to 4294967295
        /// therefore pass without a cast.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Density_Read(byte head, out uint density); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Density_Write(byte head, uint density); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Weight_Read(byte head, out uint weight); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Weight_Write(byte head, uint weight); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Freq_Read(byte head, out uint freq); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ink_Freq_Write(byte head, uint freq); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Pulse_Width_Read(byte head, out uint pulse); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Pulse_Width_Write(byte head, uint pulse); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Firing_Voltage_Read(byte head, out uint voltage); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Firing_Voltage_Write(byte head, uint voltage); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Toe_Read(byte head, out uint toe); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Toe_Write(byte head, uint toe); //EXPORTEDFUNC

        /// <summary>
        /// The read and write for this value are exported under different names, Warming_Read and
        /// Pulse_Warming_Write, so searching for one name will not find the other.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Warming_Read(byte head, out uint warming); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Pulse_Warming_Write(byte head, uint warming); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Maximum_Temperature_Read(byte head, out uint temp); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Maximum_Temperature_Write(byte head, uint temp); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Drop_Volume_Read(byte head, out uint volume); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Drop_Volume_Write(byte head, uint volume); //EXPORTEDFUNC

        /// <summary>
        /// Wp_Fuse and Ud1_Fuse are single bytes, read and written per head.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Wp_Fuse_Read(byte head, out byte fuse); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Wp_Fuse_Write(byte head, byte fuse); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ud1_Fuse_Read(byte head, out byte fuse); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ud1_Fuse_Write(byte head, byte fuse); //EXPORTEDFUNC


        /// <summary>
        /// The four Ilg pairs, 1_25 through 76_100, each pass one uint per head, so setting all
        /// four takes four Write calls.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ilg_1_25_Read(byte head, out uint ilg); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ilg_1_25_Write(byte head, uint ilg); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ilg_26_50_Read(byte head, out uint ilg); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ilg_26_50_Write(byte head, uint ilg); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ilg_51_75_Read(byte head, out uint ilg); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ilg_51_75_Write(byte head, uint ilg); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ilg_76_100_Read(byte head, out uint ilg); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Ilg_76_100_Write(byte head, uint ilg); //EXPORTEDFUNC

        /// <summary>
        /// Pwd_Read, Pwd_Write, Counters_Read and Su_Pwd_Read pass bare pointers, and no length
        /// appears in any of these signatures. The caller allocates memory as large as the native
        /// side expects and frees it afterwards with the matching Marshal call.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Pwd_Read(byte head, System.IntPtr pwd); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Pwd_Write(byte head, System.IntPtr pwd); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Counters_Read(byte head, System.IntPtr counters); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Su_Pwd_Read(byte head, System.IntPtr pwd); //EXPORTEDFUNC

        /// <summary>
        /// Shelf life and acceptable installed life each come as separate weeks and days bytes, 0
        /// to 255 each, with one call per part.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Shelf_Life_Weeks_Read(byte head, out byte weeks); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Shelf_Life_Weeks_Write(byte head, byte weeks); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Shelf_Life_Days_Read(byte head, out byte days); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Shelf_Life_Days_Write(byte head, byte days); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Acceptable_Installed_Life_Weeks_Write(byte head, byte weeks); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Acceptable_Installed_Life_Weeks_Read(byte head, out byte weeks); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Acceptable_Installed_Life_Days_Write(byte head, byte days); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Acceptable_Installed_Life_Days_Read(byte head, out byte days); //EXPORTEDFUNC

        /// <summary>
        /// The Mru date follows the same split as the fill date: a ushort year and byte week and
        /// day, each with its own Read and Write.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Mru_Year_Read(byte head, out ushort years); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Mru_Year_Write(byte head, ushort years); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Mru_Week_Read(byte head, out byte week); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Mru_Week_Write(byte head, byte week); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Mru_Day_Read(byte head, out byte days); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Cartridge_Mru_Day_Write(byte head, byte days); //EXPORTEDFUNC


        /// <summary>
        /// Reads and writes one uint per head.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_OEM_Defined_Field2_Read(byte head, out uint value); //EXPORTEDFUNC

        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_OEM_Defined_Field2_Write(byte head, uint value); //EXPORTEDFUNC

        /// <summary>
        /// Takes a source path and a target as ANSI buffers and reports only through its int
        /// return.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Job_Compile(System.Text.StringBuilder fpath, System.Text.StringBuilder target); //EXPORTEDFUNC

        /// <summary>
        /// Takes no arguments; like Init and Close, it acts on state held inside the library.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Reset(); //EXPORTEDFUNC

        /// <summary>
        /// Returns, through an out UInt32, a job value of the same type that Print_Job_Set takes.
        /// </summary>
        [DllImport("LMHRSPDLL.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int LinkMasterHR_Print_Job_Get(byte head, out UInt32 job); //EXPORTEDFUNC



    }
        #endregion

    /// <summary>
    /// Modo de apertura de LinkMasterHR_FS_Open (OM -> Open Mode)
    /// </summary>
    public enum FileOpnType : uint
    {
        /// <summary>
        /// Equals FS_MODE_READ, 1, so (uint)FileOpnType.TJX_FS_OM_READ can go straight into
        /// FS_Open's mode.
        /// </summary>
        TJX_FS_OM_READ = API_Funciones_TIJ.FS_MODE_READ,
        /// <summary>
        /// Equals FS_MODE_WRITE, 2, the same number as FS.CREATE, so this enum and FS agree value
        /// for value and a cast between them keeps its meaning.
        /// </summary>
        TJX_FS_OM_WRITE = API_Funciones_TIJ.FS_MODE_WRITE,
    }
}

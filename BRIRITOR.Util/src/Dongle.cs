/*
 * Reads licence details from the first Unikey dongle found and can poll to check that it stays
 * plugged in. The constructor finds the keys, logs on to the first one, reads its software ID and
 * the first 512 bytes of user memory, logs off and fills Info. Watch then repeats the find every
 * five seconds through t_Elapsed, which raises DongleFound or DongleNotFound by comparing the
 * current first software ID with the one stored in Info.
 */
using System;
using System.Linq;
using System.Text;
using Unikey.Net.Apis;
using System.Timers;

namespace BRIRITOR.Util
{
    public class Dongle : IDisposable
    {
        public event EventHandler DongleNotFound;
        public event EventHandler DongleFound;
        public DongleInfo Info = null;

        private Timer t = null;

        public Dongle()
        {
            try
            {
                long ret;
                long[] HID = new long[32]; // HIDs for Unikeys found
                long[] SID = new long[16]; // Software IDs for Unikeys found
                long SIDcount = 0;
                long memSID = 0;
                byte[] buffer = new byte[512];

                // localitza les claus
                ret = UnikeyAppApis.UniKey_Find(out HID, out SID, ref SIDcount);
                // Current Unikey, HID[0], is deemed 'current'.
                // Logon with this DEVELOPEr PIN and Passphrases
                ret += UnikeyAppApis.UniKey_User_Logon(HID[0], (ushort)49020, (ushort)61360);
                /* You can now perform any function allowed for DEVELOPER and USER privileged access */
                // Read the software ID into 'memSID'
                ret += UnikeyAppApis.UniKey_Read_SoftID(HID[0], ref memSID);
                // Read data from Unikey user area
                ret += UnikeyAppApis.UniKey_Read_Memory(HID[0], 0, 512, buffer);
                // log off
                ret += UnikeyAppApis.UniKey_Logoff(ref HID[0]);
                // The return codes of all five calls are added together, so Info is filled from
                // the buffer only when the sum is zero; otherwise it holds HID 0 and empty
                // strings.
                if (ret != 0)
                {
                    Info = new DongleInfo(0, string.Empty, string.Empty, 0, string.Empty);
                }                
                else
                {
                    // User memory holds fixed-width ASCII fields padded with NUL: bytes 0–31 are
                    // the software, 32–63 the version, 64–67 the licence number as text, and 68–83
                    // the serial.
                    Info = new DongleInfo(
                        SID[0], 
                        Encoding.ASCII.GetString(buffer, 0, 32).Trim('\0'),
                        Encoding.ASCII.GetString(buffer, 32, 32).Trim('\0'),
                        int.Parse(Encoding.ASCII.GetString(buffer, 64, 4).Trim('\0')),
                        Encoding.ASCII.GetString(buffer, 68, 16).Trim('\0'));                    
                }
            }
            catch
            {
                // Any exception, including int.Parse failing on the licence field, leaves HID at
                // -1, which sets it apart from the 0 of a failed status.
                Info = new DongleInfo(-1, string.Empty, string.Empty, 0, string.Empty);
            }
        }

        internal bool TrobarUnikey()
        {
            long ret;
            long[] HID = new long[32]; // HIDs for Unikeys found
            long[] SID = new long[16]; // Software IDs for Unikeys found
            long SIDcount = 0;

            ret = UnikeyAppApis.UniKey_Find(out HID, out SID, ref SIDcount);

            // Returns true only when the first software ID found now equals the one stored in Info
            // and is non-zero; the value of ret is not checked.
            return ((Info.HID == SID[0]) && (SID[0] != 0));
        }



        public void Watch()
        {
            t = new Timer(5000);
            t.Elapsed += t_Elapsed;
            // The first check runs at once on the calling thread; the timer only starts when the
            // handler re-enables it at its end.
            t_Elapsed(null, null);
        }

        void t_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Disabling the timer during the check keeps a slow find from overlapping the next
            // tick.
            if (t != null) t.Enabled = false;

            if (TrobarUnikey())
            {
                // Informem que l'unikey és ben insertada.
                if (DongleFound != null) DongleFound(null, null);
            }
            else // Informem que NO és ben insertada.
            {
                // Once Info.HID is reset to 0, later checks on this object cannot match again, so
                // DongleNotFound is raised on every tick.
                Info = new DongleInfo(0, "", "", 0, string.Empty);
                if (DongleNotFound != null) DongleNotFound(null, null);
            }

            if (t != null) t.Enabled = true;
        }

        internal void Stop()
        {
            if (t != null) t.Enabled = false;
        }

        public void Dispose()
        {
            // Like Stop, this only stops polling; the timer itself is not released.
            if (t != null) t.Enabled = false;
        }


        public class DongleInfo
        {
            long _hid = 0L;

            public DongleInfo(long hid, string soft, string ver, int lic, string serial)
            {
                _hid = hid;
                _software = soft;
                _version = ver;
                _license = lic;
                _serialNumber = serial;
            }

            string _software;
            string _version;
            string _serialNumber;
            int _license;

            public long HID
            {
                get { return _hid; }
            }

            public string Software { get { return _software; } }
            public string Version { get { return _version; } }
            public string SerialNumber { get { return _serialNumber; } }
            public int License { get { return _license; } }

        }

    }

}

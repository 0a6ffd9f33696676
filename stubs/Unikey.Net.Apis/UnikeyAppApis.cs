// Stand-in for the UniKey USB dongle vendor library (Unikey.Net.Apis), which no registry serves.
// The dongle is a device this machine does not have: every call answers as the vendor's
// library does when no key is plugged in, so the program runs in Lite mode. No key is made.
namespace Unikey.Net.Apis
{
    public static class UnikeyAppApis
    {
        /// <summary>Return code of the vendor library when no key is found or opened.</summary>
        public const long ERROR_UNIKEY_NOT_FOUND = 200;

        public static long UniKey_Find(out long[] hids, out long[] softwareIds, ref long count)
        {
            hids = new long[32];
            softwareIds = new long[16];
            count = 0;
            return ERROR_UNIKEY_NOT_FOUND;
        }

        public static long UniKey_User_Logon(long hid, ushort p1, ushort p2)
        {
            return ERROR_UNIKEY_NOT_FOUND;
        }

        public static long UniKey_Read_SoftID(long hid, ref long softId)
        {
            softId = 0;
            return ERROR_UNIKEY_NOT_FOUND;
        }

        public static long UniKey_Read_Memory(long hid, int start, int length, byte[] buffer)
        {
            return ERROR_UNIKEY_NOT_FOUND;
        }

        public static long UniKey_Logoff(ref long hid)
        {
            return ERROR_UNIKEY_NOT_FOUND;
        }
    }
}

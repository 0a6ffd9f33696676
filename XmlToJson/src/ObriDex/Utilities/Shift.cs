/*
 * A plain holder pairing a Time string with a Text string.
 */
using System;

namespace ObriDex.Utilities
{
    public class Shift
    {
        public String Time {get;set;}
        public String Text {get;set;}

        public Shift()
        {
        }
    }
}

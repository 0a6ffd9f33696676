/*
 * Defines plain property holders for physical, alias, font, include and image node data; apart
 * from the include constructor they hold no logic, only get and set values.
 */
using System;
using XmlToJson.XMLClasses;

namespace XmlToJson.JSONNodeDefinition
{
    /// <summary>
    /// Every setting is a nullable int, so a value that was never assigned stays null instead of
    /// reading as zero.
    /// </summary>
    public class PhysicalNodeElement
    {
        public Nullable<int> macroOrientation { get; set; }
        public Nullable<int> macroDistPhotocell { get; set; }
        public Nullable<int> macroDist2Print { get; set; }
        public Nullable<int> macroEncoderSpeed { get; set; }
        public Nullable<int> macroPrnPhotocell { get; set; }
        public Nullable<int> macroPrnContinuousTime { get; set; }
        public Nullable<int> macroPrnContinuousDistance { get; set; }
    }
    
    /// <summary>
    /// Unlike the nullable settings above, these ints read 0 when never assigned, and name starts
    /// as null.
    /// </summary>
    public class AliasNodeElement
    {
        public string name { get; set; }
        public int row { get; set; }
        public int column { get; set; }
        public int value { get; set; }
    }
    /// <summary>
    /// pointsX, pointsY and numIdx are plain ints and read 0 until set.
    /// </summary>
    public class FontNodeElement
    {
        public int numIdx { get; set; }
        public string alias { get; set; }
        public string nameFile { get; set; }
        public string nameFileFactor { get; set; }
        public int pointsX { get; set; }
        public int pointsY { get; set; }
    }


	public class IncludeNodeElement
    {
        public string instance { get; set; }			    // Id of label
        public string nameJson { get; set; }			    // Json label name

        public Nullable<int> min { get; set; }        // Min - Max Range of iterations
        public Nullable<int> max { get; set; }

        public Nullable<int> inc { get; set; }           // Candidad que se incrementa cada vez
        public Nullable<int> repTotal { get; set; }       // Número de repeticiones    

		public Nullable<int> value { get; set; }

		public Nullable<int> simulSecsOffset { get; set; }
		public Nullable<int> simulMonthOffset { get; set; }

		public string shiftStr { get; set; }
	
		/// <summary>
		/// Sets each nullable number to null explicitly; shiftStr, instance and nameJson are not
		/// touched here and start as null.
		/// </summary>
		public IncludeNodeElement()
        {
			min = null;
			max = null;
			inc = null;
			repTotal = null;
			value = null;
			simulSecsOffset = null;
			simulMonthOffset = null;
	}
	}

    /// <summary>
    /// Both default values are plain ints and read 0 until assigned; both file name strings start
    /// as null.
    /// </summary>
    public class ImageNodeElement
    {
        public int numIdx { get; set; }
        public string alias { get; set; }
        public int valueFactorDefault { get; set; }
        public string nameFileFactor { get; set; }
        public int valueMaskDefault { get; set; }
        public string nameFileMask { get; set; }
    }
}

/*
 * Groups printer and format enumerations as nested types of one static class, so they are
 * referenced as Enumerations.X. Most take default numbering from 0. Inserting or reordering
 * members therefore changes the values of the later ones wherever these are stored or compared as
 * numbers.
 */
using System;
using System.Text;

namespace BRIRITOR.Editor.Core.Persistance.InterpretarZPL
{
    public static class Enumerations
    {

        public enum BackupAction
        {
            ImportAll,
            ExportAll
        }

        /// <summary>
        /// Members take values 0 upward in declaration order, so new names go at the end to keep
        /// existing numbers.
        /// </summary>
        public enum ConfigParameterNames
        {
            NumPrintsWithoutInk,
            SavePrintsEvery,
            HeaterThreshold,
            TankPumpTime,
            MinTempCheck,
            MaxTempCheck,
            ResetCounterOnFormatChange,
            RefreshBitmapSeconds,
            UVEnable,
            UVLampDistance,
            UVLampOffset,
            UVSplit,
            UVSplitDelay,
            UVSplitSeconds,
            UVSplitShot,
            Speed,
            Delay,
            Direction,
            Resolution,
            Encoder,
            Rotation180,
            InkColor,
            DoubleDrop,
            Trigger,
            CellType,
            ContinuousTimer,
            ContinuousDistance,
            SerialNumber,
            HeadVoltage,
            Waveform,
            Version,
            USBLinkBoardId,
            ForceFormatSettings
        }

        public enum DateTimeOffsetType
        {
            /// <summary>
            /// The values rank units from Minute=1 up to Year=5, so a larger number is a larger
            /// time unit; None=99 sits outside that range.
            /// </summary>
            Year=5,
            Month=4,
            Day=3,
            Hour=2,
            Minute=1,
            None=99
        }

        public enum EnumCellType
        {
            PNP,
            NPN
        }

        public enum EnumDirection
        {
            R2L,
            L2R
        }

        public enum EnumHeadTemp
        {
            Ok,
            High,
            Low
        }

        public enum InkType
        {
            Oil,
            UV
        }

        public enum MeasureSystems
        {
            Metric,
            American
        }

        public enum PrintTrigger
        {
            Cell,
            Timer,
            Distance
        }

        public enum PrinterType
        {
            MRX,
            LCX
        }

        public enum PrintheadType
        {
            Seiko735,
            Xaar170,
            /// <summary>
            /// Unknown=99 stays clear of the default 0 and 1, so heads added after Xaar170 do not
            /// collide with it.
            /// </summary>
            Unknown = 99
        }

        public enum RolloverTypes
        {
            Disabled,
            Increment,
            Decrement
        }

        public enum USBLinkAlarmBeacon
        {
            Off,
            Orange,
            Red
        }

        public enum VariableTypes
        {
            Variables,
            Dates,
            Counters
        }
    }
}

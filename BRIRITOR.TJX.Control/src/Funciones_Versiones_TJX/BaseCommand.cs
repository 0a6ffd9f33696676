using System;
using System.Collections.Generic;

namespace BRIRITOR.TJX.Control.Funciones_Versiones_TJX
{
    /// <remarks>
    /// Base class of commands
    /// </remarks>
    public static class BaseCommand
    {
        /// <summary>
        /// Xml tags representing commands.
        /// </summary>
        public static class Tags
        {
            /// <summary>
            /// Set BCD cartridge list
            /// </summary>
            internal const string SetBCD = "SET_BCD_MESSAGES";
            /// <summary>
            /// Set BCD cartridge active
            /// </summary>
            internal const string ActiveBCD = "ACTIVE_MESSAGE";
            /// <summary>
            /// Set active events
            /// </summary>
            internal const string ActiveEvents = "ACTIVE_EVENTS";
            /// <summary>
            /// Command Answer
            /// </summary>

            internal const string Answer = "ANSWER";
            /// <summary>
            /// List of counters
            /// </summary>
            internal const string Counters = "COUNTERS";

            internal const string InternalCounters = "INTERNAL_COUNTERS";
            /// <summary>
            /// One counter
            /// </summary>
            internal const string CounterItem = "COUNTER";
            /// <summary>
            /// Protocol version
            /// </summary>
            internal const string Protocol = "PROTOCOL";
            /// <summary>
            /// Firmware version
            /// </summary>
            internal const string Version = "VERSION";
            /// <summary>
            /// Print Bitmap
            /// </summary>
            internal const string Impr = "IMPR";
            /// <summary>
            /// List of Errors
            /// </summary>
            internal const string GetErrors = "ERROR_LIST";
            /// <summary>
            /// One Error status
            /// </summary>
            internal const string ErrorItem = "ERRFLAG";
            /// <summary>
            /// Application
            /// </summary>
            internal const string Application = "APPLICATION";
            /// <summary>
            /// Printer's status
            /// </summary>
            internal const string GetStatus = "GET_STATUS";
            /// <summary>
            /// Status
            /// </summary>
            internal const string Status = "STATUS";
            /// <summary>
            /// Enable printing
            /// </summary>
            internal const string PrintStatus = "PRINT_STATUS";
            /// <summary>
            /// Clear print queue
            /// </summary>
            internal const string QueueClear = "QUEUE_CLEAR";
            /// <summary>
            /// Queue status
            /// </summary>
            internal const string QueueEnable = "QUEUE_ENABLE";
            /// <summary>
            /// Print Bitmap
            /// </summary>
            internal const string PrintingFormat = "PRINTING_FORMAT";
            /// <summary>
            /// Format list
            /// </summary>
            internal const string FormatList = "FORMAT_LIST";
            /// <summary>
            /// List of configurations
            /// </summary>
            internal const string ConfigurationList = "CONFIGURATION_LIST";
            /// <summary>
            /// One format
            /// </summary>
            internal const string Format = "FORMAT";
            /// <summary>
            /// Variable
            /// </summary>
            internal const string Variable = "VARIABLE";
            /// <summary>
            /// Message
            /// </summary>
            internal const string Message = "MESSAGE";
            /// <summary>
            /// Speed
            /// </summary>
            internal const string Speed = "SPEED";
            /// <summary>
            /// Direction
            /// </summary>
            internal const string Direction = "DIRECTION";
            /// <summary>
            /// Time between lines
            /// </summary>
            internal const string Delay = "DELAY";
            /// <summary>
            /// Label configuration
            /// </summary>
            internal const string ActiveConfiguration = "ACTIVE_CONFIGURATION";
            /// <summary>
            /// Change Label Configuration
            /// </summary>
            internal const string ChangeConfiguration = "CONFIGURATION_CHANGE";
            /// <summary>
            /// Add UDP events
            /// </summary>
            internal const string AddUdpEvents = "ADD_UDP_EVENTS";
            /// <summary>
            /// Remove UDP events
            /// </summary>
            internal const string RemoveUdpEvents = "REMOVE_UDP_EVENTS";
            /// <summary>
            /// Download keyboard layout
            /// </summary>
            internal const string KeyboardDownload = "DOWNLOAD_KEYBOARD";
            /// <summary>
            /// Delete keyboard layout
            /// </summary>
            internal const string KeyboardDelete = "DELETE_KEYBOARD";
            /// <summary>
            /// Keyboard list
            /// </summary>
            internal const string KeyboardList = "KEYBOARD_LIST";
            /// <summary>
            /// Command Answer values
            /// </summary>
            internal const string OK = "OK";
            internal const string KO = "NO";
            internal const string YES = "Yes";
            internal const string NO = "No";
            internal const string TRUE = "True";
            internal const string FALSE = "False";
            /// <summary>
            /// Command Attribute names
            /// </summary>
            internal const string Atr_Command = "Command";
            internal const string Atr_Value = "Value";
            internal const string Atr_Name = "Name";
            internal const string Atr_Type = "Type";
            internal const string Atr_Number = "Number";
            internal const string Atr_Version = "Version";
            internal const string Atr_Format = "Format";
            internal const string Atr_Quantity = "Quantity";
            internal const string Atr_Fpga = "FPGA";
            internal const string Atr_Message = "Message";
            internal const string Atr_Board = "BoardId";
            internal const string Atr_Address = "Address";
            internal const string Atr_Port = "Port";
            internal const string Atr_ConfigureLCX = "configure";
            internal const string printer_info = "PRINTER_INFO";
        }
    }
}

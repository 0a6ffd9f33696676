using System;

namespace BRIRITOR.Aplink.API.Commands
{
    internal abstract class BaseCommand
    {

        protected BaseCommand()
        {

        }

        internal abstract string GetXML();

        internal static class Tags
        {
            internal const string SetBCD = "SET_BCD_MESSAGES";
            internal const string ActiveBCD = "ACTIVE_MESSAGE";
            internal const string ActiveEvents = "ACTIVE_EVENTS";
            internal const string Answer = "ANSWER";
            internal const string Counters = "COUNTERS";
            internal const string InternalCounters = "INTERNAL_COUNTERS";
            internal const string CounterItem = "COUNTER";
            internal const string Protocol = "PROTOCOL";
            internal const string Version = "VERSION";
            internal const string Impr = "IMPR";
            internal const string GetErrors = "ERROR_LIST";
            internal const string ErrorItem = "ERRFLAG";
            internal const string Application = "APPLICATION";
            internal const string GetStatus = "GET_STATUS";
            internal const string Status = "STATUS";
            internal const string PrintStatus = "PRINT_STATUS";
            internal const string QueueClear = "QUEUE_CLEAR";
            internal const string QueueEnable = "QUEUE_ENABLE";
            internal const string PrintingFormat = "PRINTING_FORMAT";
            internal const string FormatList = "FORMAT_LIST";
            internal const string ConfigurationList = "CONFIGURATION_LIST";
            internal const string Format = "FORMAT";
            internal const string Variable = "VARIABLE";
            internal const string Message = "MESSAGE";
            internal const string Speed = "SPEED";
            internal const string Direction = "DIRECTION";
            internal const string Delay = "DELAY";
            internal const string ActiveConfiguration = "ACTIVE_CONFIGURATION";
            internal const string ChangeConfiguration = "CONFIGURATION_CHANGE";
            internal const string AddUdpEvents = "ADD_UDP_EVENTS";
            internal const string RemoveUdpEvents = "REMOVE_UDP_EVENTS";
            internal const string KeyboardDownload = "DOWNLOAD_KEYBOARD";
            internal const string KeyboardDelete = "DELETE_KEYBOARD";
            internal const string KeyboardList = "KEYBOARD_LIST";

            internal const string OK = "OK";
            internal const string KO = "NO";
            internal const string YES = "Yes";
            internal const string NO = "No";
            internal const string TRUE = "True";
            internal const string FALSE = "False";

            ////////////////////////////////////////////////////////////////////////////
            //////////////ATTRIBUTES DECLARATION////////////////////////////////////////
            ////////////////////////////////////////////////////////////////////////////
            internal const string Atr_Command = "Command";
            internal const string Atr_Value = "Value";
            internal const string Atr_Name = "Name";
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

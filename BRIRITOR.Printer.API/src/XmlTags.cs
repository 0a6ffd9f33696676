using System;
using System.Text;

namespace BRIRITOR.Printer.API
{
    class XmlTags
    {
        internal const string COMMAND_ATTRIBUTE		            = "Command";
        internal const string DATE_ATTRIBUTE		            = "Date";
        internal const string ENCODING_ATTRIBUTE 	            = "Encoding";
        internal const string FORMAT_ATTRIBUTE		            = "Format";
        internal const string FPGA_ATTRIBUTE                    = "FPGA";
        internal const string ID_ATTRIBUTE                      = "id";
        internal const string MESSAGE_ATTRIBUTE 	            = "Message";
        internal const string NAME_ATTRIBUTE        	        = "Name";
        internal const string NO_VALUE						    = "No";
        internal const string NUMBER_ATTRIBUTE                  = "Number";
        internal const string QUANTITY_ATTRIBUTE                = "Quantity";
        internal const string PATH_ATTRIBUTE                    = "Path";
        internal const string PRINTHEAD_ATTRIBUTE               = "BoardId";
        internal const string TIME_ATTRIBUTE		            = "Time";
        internal const string TYPE_ATTRIBUTE 		            = "Type";
        internal const string VALUE_ATTRIBUTE		            = "Value";
        internal const string VALUES_ATTRIBUTE	                = "Values";
        internal const string CONFIGURE_ATTRIBUTE               = "configure";
        internal const string YES_VALUE						    = "Yes";

        internal const string ACTIVE_CONFIGURATION              = "ACTIVE_CONFIGURATION";
        internal const string ACTIVE_EVENTS		                = "ACTIVE_EVENTS";
        internal const string ACTIVE_MESSAGE	                = "ACTIVE_MESSAGE";
        internal const string ANSWER			                = "ANSWER";
        internal const string APPLICATION		                = "APPLICATION";
        internal const string BCD_MESSAGE		                = "BCD_MESSAGE";
        internal const string BCD_MESSAGES_LIST                 = "BCD_MESSAGES_LIST";
        internal const string BLUE_ID_CONFIG                    = "BLUE_ID_CONFIG";
        internal const string CALCULATED_LIST                   = "CALCULATED_LIST";
        internal const string CARTRIDGE_CONFIG                  = "CATRIDGE_CONFIG";
        internal const string CARTRIDGE_INFO                    = "CARTRIDGE_INFO";
        internal const string CARTRIDGEFLAG                     = "CARTRIDGEFLAG";
        internal const string CHANNEL_MODE                      = "CHANNEL_MODE";
        internal const string CLEAR_BUFFER                      = "CLEAR_BUFFER";
        internal const string CMD_DOWNLOAD_FILE                 = "CMD_DOWNLOAD_FILE";
        internal const string CONFIGURATION		                = "CONFIGURATION";
        internal const string CONFIGURATIONS		            = "CONFIGURATIONS";
        internal const string CONFIGURATION_CHANGE              = "CONFIGURATION_CHANGE";
        internal const string CONFIGURATION_LIST		        = "CONFIGURATION_LIST";
        internal const string COUNTER                           = "COUNTER";
        internal const string COUNTERS                          = "COUNTERS";
        internal const string COUNTER_LIST                      = "COUNTER_LIST";
        internal const string CUSTOM_COUNTER                    = "CUSTOM_COUNTER";
        internal const string DATE 				                = "DATE";
        internal const string DATE_CONFIG                       = "DATE_CONFIG";
        internal const string DATE_INFO			                = "DATE_INFO";
        internal const string DATE_LIST 		                = "DATE_LIST";
        internal const string DEFAULT_LABEL                     = "DEFAULT_LABEL";
        internal const string DELAY			                    = "DELAY";
        internal const string DELETE_FILE		                = "DELETE_FILE";
        internal const string DELETE_JOB 		                = "DELETE_JOB";
        internal const string DIRECTION			                = "DIRECTION";
        internal const string DISTANCE                          = "DISTANCE";
        internal const string ENABLED			                = "ENABLED";
        internal const string ENCODER			                = "ENCODER";
        internal const string ENCODING 		                    = "ENCODING";
        internal const string ERRFLAG                           = "ERRFLAG";
        internal const string ERROR_LIST                        = "ERROR_LIST";
        internal const string EVENT				                = "EVENT";
        internal const string EXCEPTION 		                = "EXCEPTION";
        internal const string FONT_INFO			                = "FONT_INFO";

        internal const string FORMAT			                = "FORMAT";
        internal const string FORMAT_RFRSH		                = "FORMAT_RFRSH";
        internal const string FORMAT_LIST		                = "FORMAT_LIST";

        internal const string GATEWAY			                = "GATEWAY";
        internal const string GET_ENCODING                      = "GET_ENCODING";
        internal const string GET_ID                            = "GET_ID";
        internal const string GET_INFO 		                    = "GET_INFO";
        internal const string GET_KEYBOARDS                     = "GET_KEYBOARDS";
        internal const string GET_PATH 		                    = "GET_PATH";
        internal const string GET_STATUS                        = "GET_STATUS";


        internal const string FILE 			                    = "FILE";
        internal const string ID 			                    = "ID";
        internal const string IMAGES                            = "IMAGES";
        internal const string IMAGE_LIST                        = "IMAGE_LIST";
        internal const string INK_CONFIG                        = "INK_CONFIG";
        internal const string INK_INFO                          = "INK_INFO";
        internal const string INK_LEVEL_ERROR                   = "INK_LEVEL_ERROR";
        internal const string INK_LEVEL_WARNING                 = "INK_LEVEL_WARNING";
        internal const string INKFLAG			                = "INKFLAG";
        internal const string INTERNAL                          = "INTERNAL";
        internal const string INTERNAL_COUNTERS                 = "INTERNAL_COUNTERS";
        internal const string IMPR				                = "IMPR";
        internal const string IP				                = "IP";
        internal const string ITEM_COUNT                        = "ITEM_COUNT";

        internal const string LABEL_64                          = "LABEL_64";
        internal const string LABEL_CONFIG                      = "LABEL_CONFIG";
        internal const string LABEL_COUNTERS                    = "LABEL_COUNTERS";
        internal const string LABEL_INFO                        = "LABEL_INFO";
        internal const string LABELFLAG			                = "LABELFLAG";
        internal const string LIST_ALL_VARIABLES                = "LIST_ALL_VARIABLES";

        internal const string MAINCT			                = "MAINCT";
        internal const string MESSAGE			                = "MESSAGE";
        internal const string MIRRORING                         = "MIRRORING";
        internal const string MODEL				                = "MODEL";

        internal const string NAME 			                    = "NAME";
        internal const string NET				                = "NET";
        internal const string NET_CONFIG                        = "NET_CONFIG";
        internal const string NET_INFO                          = "NET_INFO";
        internal const string NETVAL			                = "NETVAL";
        internal const string NEW 			                    = "NEW";
        internal const string NULL 			                    = "NULL";

        internal const string OFF_HALL                          = "OFF_HALL";
        internal const string OFFSET 			                = "OFFSET";
        internal const string OK  			                    = "OK";
        internal const string OLD  			                    = "OLD";
        internal const string ON   			                    = "ON";

        internal const string PASSWORD_CONFIG                   = "PASSWORD_CONFIG";
        internal const string PRINT_CONFIG                      = "PRINT_CONFIG";
        internal const string PRINT_STATUS                      = "PRINT_STATUS";
        internal const string PRINT_TYPE                        = "PRINT_TYPE";
        internal const string PRINTER_INFO                      = "PRINTER_INFO";
        internal const string PRINTHEAD			                = "PRINTHEAD";
        internal const string PRINTING_FORMAT                   = "PRINTING_FORMAT";
        internal const string PROTOCOL			                = "PROTOCOL";
        internal const string PWM				                = "PWM";
        
        internal const string RECV_FILE		                    = "RECV_FILE";
        internal const string RELOAD_FONTS                      = "RELOAD_FONTS";
        internal const string RESOLUTION		                = "RESOLUTION";
        internal const string REV_PRINT			                = "REV_PRINT";
        internal const string REVERSE 			                = "REVERSE";
        internal const string ROTATION 			                = "ROTATION";

        internal const string SEND_FILE		                    = "SEND_FILE";
        internal const string SERIALNUMBER                      = "SERIALNUMBER";
        internal const string SERIE 			                = "SERIE";
        internal const string SET_BCD_MESSAGES                  = "SET_BCD_MESSAGES";
        internal const string SET_COUNTER                       = "SET_COUNTER";
        internal const string SET_DATETIME		                = "SET_DATETIME";
        internal const string SET_ENCODING		                = "SET_ENCODING";
        internal const string SET_FORMAT_COUNTER                = "SET_FORMAT_COUNTER";
        internal const string SET_LABEL			                = "SET_LABEL";
        internal const string SET_LANGUAGE		                = "SET_LANGUAGE";
        internal const string SETTINGS_CONFIG                   = "SETTINGS_CONFIG";
        internal const string SETTINGS_INFO		                = "SETTINGS_INFO";
        internal const string SETTINGSFLAG		                = "SETTINGSFLAG";
        internal const string SPEED 			                = "SPEED";
        internal const string STATUS 			                = "STATUS";

        internal const string TIME 			                    = "TIME";

        internal const string UPGRADE_LOADER	                = "UPGRADE_LOADER";
        internal const string UVLAMP_CONFIG                     = "UVLAMP_CONFIG";
        internal const string UVLAMP_INFO			            = "UVLAMP_INFO";
        internal const string UVLAMPFLAG			            = "UVLAMPFLAG";

        internal const string VAR 			                    = "VAR";
        internal const string VARIABLE 			                = "VARIABLE";
        internal const string VARIABLE_LIST                     = "VARIABLE_LIST";
        internal const string VARIABLES 		                = "VARIABLES";
        internal const string VARS 			                    = "VARS";
        internal const string VARS_STATUS                       = "VARS_STATUS";
        internal const string VERSION 			                = "VERSION";

        internal const string DELETE_FORMAT                     = "DELETE_FORMAT";
        internal const string GET_FORMAT 	                    = "GET_FORMAT";

        internal const string VARIABLE_BATCH                    = "VARIABLE_BATCH";
        internal const string VARIABLE_BATCH_CLEAR              = "VARIABLE_BATCH_CLEAR";
        internal const string VARIABLE_BATCH_COUNT              = "VARIABLE_BATCH_COUNT";
        internal const string SET_VARIABLES                     = "SET_VARIABLES";

        internal const string QUEUE_ENABLE                      = "QUEUE_ENABLE";
        internal const string QUEUE_DISABLE                     = "QUEUE_DISABLE";
        internal const string QUEUE_CLEAR                       = "QUEUE_CLEAR";
        internal const string QUEUE_STATUS                      = "QUEUE_STATUS";
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using BRIRITOR.TJX.Control.Funciones_Versiones_TJX;

namespace BRIRITOR.TJX.Control.Funciones_Versiones_TJX
{
    public interface ITJX_Control
    {
        #region getter and setter

        /// <summary>
        /// Establece la Ip de la TJX
        /// </summary>
        /// <param name="ip">Ip Dirección</param>
        void setAdressIp(string ip);


        #endregion


        #region Success codes

        Dictionary<string, string> GET_INFO();

        /// <summary>
        /// Obtiene el estado general de la impresora
        /// </summary>
        string GET_STATUS();

        bool GET_PRINT_STATUS(bool print);

        Dictionary<string, string> ERROR_LIST();

        /// <summary>
        /// Obtiene los datos de la cabeza de inyección y los almacena en un diccionario
        /// </summary>
        /// <returns>Parámetros de la cabeza de inyección</returns>
        Dictionary<string, string> INK_INFO();

        /// <summary>
        /// Envia la configuración de la cabeza de inyección
        /// </summary>
        /// <param name="firing_pulse">Pulso Inyección</param>
        /// <param name="firing_voltage">Voltaje Inyección</param>
        /// <param name="prewarming_pulse">Pulso de Pre-calenatmiento: Encendido de los inyectores para calentar la tinta</param>
        /// <param name="warming_voltage">Voltaje del precalentamiento</param>
        /// <param name="spitting">Escupir, limpia los inyectores</param>
        /// <returns>Devuelve false si hubo un error al enviar los datos, true si se mandó correctamente</returns>
        bool INK_CONFIG(string firing_pulse, string firing_voltage, string prewarming_pulse, string warming_voltage, bool spitting);



        /// <summary>
        /// Obtiene los parámetros del cartucho y los almacena en un diccionario
        /// </summary>
        /// <returns>Parámetros del cartucho</returns>
        Dictionary<string, string> CARTRIDGE_INFO();


        /// <summary>
        /// Envia la configuración del cartucho
        /// </summary>
        /// <param name="level_error">Indica el nivel del cual dejará de imprimir. Valores: 0-100, 101=desactiva la alarma</param>
        /// <returns>Verdadero si se envío correctamente, falso si hubo un error</returns>

        bool CARTRIDGE_CONFIG(string level_warning, string level_error);

        /// <summary>
        /// Obtiene datos sobre la configuración física de la impresora
        /// </summary>
        /// <returns>Parámetros de configuración de ajustes de la impresora</returns>
        Dictionary<string, string> SETTINGS_INFO();


        /// <summary>
        /// Envía la configuración de la impresora
        /// </summary>
        /// <returns> Devuelve verdadero si la configuración fue enviada correctamente y falso si no</returns>
        bool SETTINGS_CONFIG(string rev_print, string mirroring, string reverse, string speed, string channel_mode, string print_type, string speed_time);


        /// <summary>
        /// Obtiene los datos sobre la configuración de la lámpara UV y los almacena en un diccionario
        /// </summary>
        /// <returns>Parámetros de configuración de la lámpara</returns>

        Dictionary<string, string> UVLAMP_INFO();


        /// <summary>
        /// Envía la configuración de la lámpara UV a la impresora
        /// </summary>
        /// <param name="LampYesNo">Indica si usar la lámpara o no</param>
        /// <param name="offset">Indica la distancia del desplazamiento</param>
        /// <param name="distance">Indica la distancia</param>
        /// <param name="pwmYesNo">Si es una configuración mediante PWM o no (On-Off)</param>
        /// <returns>Devuelve true si se ha enviado la información correctamente, falso en caso contrario.</returns>
        bool UVLAMP_CONFIG(string LampYesNo, string offset, string distance, string pwmYesNo);


        /// <summary>
        /// Obtiene los datos de la etiqueta actual y los almacena en un diccionario
        /// </summary>
        /// <param name="idJob">Id de la etiqueta</param>
        /// <returns>Datos de la etiqueta</returns>

        Dictionary<string, string> LABEL_INFO(string idJob);


        /// <summary>
        /// Obtiene una lista de las variables de una etiqueta
        /// </summary>
        /// <param name="idJob">El identificador de la etiqueta</param>
        /// <returns>La lista de variables de una etiqueta</returns>

        Dictionary<string, string> VARIABLE_LIST(string idJob);


        /// <summary>
        /// Obtiene la vista previa de la etiqueta a imprimir
        /// obtiene el bitmap en base 64 y lo convierte en un objeto Bitmap
        /// </summary>
        /// <param name="idJob">El identificdor de la etiqueta</param>
        /// <returns>La vista previa de la etiqueta</returns>

        Bitmap LABEL_64(string idJob);

        /// <summary>
        /// Obtiene los contadores de una etiqueta y los guarda en un diccionario
        /// </summary>
        /// <param name="idJob">El identificador de la etiqueta</param>
        /// <returns>Los contadores de la etiqueta</returns>

        Dictionary<string, string> LABEL_COUNTERS(string idJob);


        /// <summary>
        /// Obtiene la lista de etiquetas de la impresora
        /// </summary>
        Dictionary<string, string> FORMAT_LIST();


        /// <summary>
        /// Obtiene el número de la etiqueta guardada en la TJX
        /// </summary>
        string DEFAULT_LABEL();


        /// <summary>
        /// Envía la etiqueta a imprimir a la TJX
        /// </summary>
        /// <param name="idJob">Número de tabla</param>
        bool SET_LABEL(string idJob);




        /// <summary>
        /// Envía al sistema la configuración especificada por el usuario
        /// </summary>
        /// <param name="idJob">Número de la etiqueta</param>
        /// <param name="offset">El desplazamiento a realizar</param>
        /// <param name="vars">Las variables</param>
        /// <returns>Devuelve verdadero si el dato se recibió correctamente, falso si hubo un error</returns>
        bool LABEL_CONFIG(string idJob, string offset, string vars, Dictionary<string, string> dicVariables);


        /// <summary>
        /// Extrae los datos de fecha y hora de la impresora TJX y los alamcena en un diccionario
        /// </summary>
        /// <returns>Los datos de Fecha y Hora</returns>

        Dictionary<string, string> DATE_INFO();


        /// <summary>
        /// Envía a la impresora los datos para el sistema de fecha y hora
        /// </summary>
        /// <param name="date">Fecha</param>
        /// <param name="time">Hora</param>
        /// <returns>Devuelve verdadero si se envían correctamente, en caso contrario devuelve false</returns>

        bool DATE_CONFIG(string date, string time);

        /// <summary>
        /// Obtiene los datos sobre la configuración de red de la impresora Ip dirección, Máscara de red, Gateway, DNS, tipo de Ip, Puerto SSH, Nombre del equipo, Protocolo.
        /// </summary>
        /// <returns>Los datos de configuración de la red</returns>
        Dictionary<string, string> NET_INFO();


        bool NET_CONFIG(string type_STATIC_DHCP, string ip, string gateway);
        
        bool PASSWORD_CONFIG(string old_password, string new_password);
        /// <summary>
        /// Envía un nuevo número identificador a la impresora
        /// </summary>
        /// <param name="idBluetooth">Número del identificador Bluetooth</param>  
        /// <returns>Devuelve verdadero si el identificador se envion correctamente, falso en caso contrario</returns>

        bool BLUE_ID_CONFIG(string idBluetooth);

        /// <summary>
        /// Apaga la TJX
        /// </summary>
        bool OFF_HALL();
        /// <summary>
        /// Obtiene el estado del printer así como el mensaje.
        /// </summary>
        /// <returns>Devuelve el mensaje de estado</returns>

        string VARS_STATUS();

        /// <summary>
        /// Envía fichero ubf a la impresora
        /// </summary>
        bool SEND_FILE(string idJob0SiRoot, string fileNameWithExtension, string base64encodefiledata);

        string RECV_FILE(string idJob0SiRoot, string fileNameWithExtension);
        
        bool DELETE_JOB(string idJob);


        bool FONT_INFO(string fontName);


        bool FORMAT_RFRSH();


        int GET_ID();

        string VERSION();

        string[] VERSION_REVISION();

        bool IMPR(string idJob, string offset, string vars, Dictionary<string, string> dicVariables);

        string[] GET_PATH(string path);

        bool DELETE_FILE(string pathfile);





        #endregion


        #region Principal Protocol call
        Dictionary<string, int> protocol_Counters();

        Dictionary<string, string> protocol_Error_List();

        Dictionary<string, string> protocol_Format_List();

        string protocol_Get_Status();

        bool protocol_Impr(string idJob, string offset, string vars, Dictionary<string, string> dicVariables);

        bool protocol_Print_Status(bool print);

        string protocol_Version();

        #endregion

        #region no clean code

        string BinarioADecimal(string num1);
        int borrarDirectorioConRutaCompleta(string ip, string Directorio);
        int borrarDirectorioDeUNjob(string ip, string Directorio);
        int borrarFicheroConRutaCompleta(string ip, string Directorio, string Fichero);
        int borrarFicheroDeUnJob(string ip, string Directorio, string Fichero);
        int borrarJobTJX(string ipAddress, string job);
        DateTime cargarFechasYHoras(string ipAddress);
        Dictionary<string, string> CopiaDelIndexDeLaTJX(string ip);
        int crearDirectorio(string ip, string pathDirectorio);
        string crearMapa(out int first, out int last, string texto, string nombreFuente);
        string DecimalABinario(int n);
        ArrayList devolverDirectoriosTJX(string ipAddress, StringBuilder ruta);
        ArrayList devolverFicheroUBF(string ippAddres, StringBuilder ruta);
        int enviarConfigIni(string ip, Dictionary<string, string> dicLamp, Dictionary<string, string> dicBaseTime, Dictionary<string, string> dicPrint, Dictionary<string, string> dicFiring, Dictionary<string, string> dicCell);
        int EnviarFicheroRutasCompletas(string ip, string localName, string remoteName);
        bool GenerarFuentes(string ip, string nombreDeLaFuente, string texto, float tamanoPuntos, string RutaFuenteLeer, string RutaFuenteGuardar, double tamanoFuente, int resolucionHorizontalTJX, int resolucionVerticalTJX, bool generarMapa, bool forzarCirilico);
        bool GenerarTablaDeSimbolos(string mydocPath, Dictionary<string, string> dicSimbolos);


        Dictionary<string, string> getParametrosDelCartucho(string ipAddress);
        AtributosComunesITJX.TJXStatusEnum GetStatus(string ipAddress);
        int getVersionDeLaMaquina(string ip, out string sw, out string hw, out string fw, bool lock_Obj = true);
        int GuardarConfigNewEnUnPen(string pen, Dictionary<string, string> dicLamp, Dictionary<string, string> dicBaseTime, Dictionary<string, string> dicPrint, Dictionary<string, string> dicFiring, Dictionary<string, string> dicCell);
        int guardarFechaYHora(string ipAddress, int year, int month, int day, int hour, int minutes, int seconds);
        int imprimirJob(string idJob, string offset, string vars, Dictionary<string, string> dicVariables);
        int pausarImpresora(string ip, byte cabezal);
        int RecuperarFicheroRutasCompletas(string ip, string localName, string remoteName);
        int TraerConfigIni(string ip, out ArrayList fichero);
        int TraerConfigNew(string ip, out ArrayList fichero);
        #endregion
    }
}

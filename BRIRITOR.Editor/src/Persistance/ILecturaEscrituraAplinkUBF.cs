using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Core.Domain.Other_Classes;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Domain.Base_Objects;
using log4net;

namespace BRIRITOR.Editor.Persistance
{
    using Printer = BRIRITOR.Editor.Domain.Base_Objects.Printer;

    /// <summary>
    /// Reads, writes and edits label and configuration files. Most members take a file path and
    /// read or change one setting in it.
    /// </summary>
    public interface ILecturaEscrituraAplinkUBF
    {
        ctrlPrincipal ctrl { get; set; }
        bool ModificarImagenesMultilineas { get; set; }


        System.Drawing.Bitmap BinaryImageBlack(string ruta);

        void BorrarFormato(string ruta);

        CustomDateCollection cargarColeccionCustomDates(string ruta);
        double ComprobarAltura(string fileName);
        double ComprobarAlturaTotal(string fileName);
        double ComprobarAnchura(string fileName);
        string ComprobarDireccion(string fileName);

        /// <summary>
        /// Recoge un parametro del ubc que es la distancia que ha de avanzar entre cada etiqueta
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>La distancia entre cada etiqueta</returns>
        int ComprobarDistanceEachPrint(string fileName);
        string ComprobarEncoder(string fileName);
        int ComprobarFotocelula(string fileName);
        string ComprobarModeloMaquina(string fileName);
        int ComprobarRetraso(string fileName);
        string ComprobarRotar_Imagen(string fileName);
        bool ComprobarSiEsModular(string fileName);
        bool ComprobarSiTieneConexionaBBDD(string fileName);

        /// <summary>
        /// Recoge un parametro llamado Time_period, que es la temperatura máxima de las cabezas.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>La temperatura máxima de las cabezas</returns>
        int ComprobarTime_Period(string fileName);
        string ComprobarTipoMaquina(string fileName);
        int ComprobarVelocidad(string fileName);
        int ComprobarVersion(string fileName);
        double ComprobarVersionDesignerConLaQueSeGuardo(string fileName);
        /// <summary>
        /// If colours are matched with Color ==, a named colour and the same ARGB value built with
        /// FromArgb compare as unequal.
        /// </summary>
        List<BaseObject> devolverObjetosDeUnDeterminadoColor(System.Drawing.Color color, List<BaseObject> lista);
        /// <summary>
        /// The getters return numbers, while the matching TJX setters below take the same settings
        /// as text, so callers convert between the two.
        /// </summary>
        int getDelay(string fichero);
        int getDireccion(string fichero);
        string[] getImagenesDeFormato(string ruta);
        List<string> getImagenesDeUnFormato(string ruta);
        int getRev_horizontal(string fichero);
        int getRev_vertical(string fichero);
        List<string> getTodasLasImagenesQueSonUtilizadas(ctrlPrincipal ctrl);
        int getVelocidad(string fichero);
        void guardarColeccionCustomDates(string ruta, CustomDateCollection coleccion);
        /// <summary>
        /// Invoca a la rutina del TJX para que guarde el pictograma en la carpeta de los pictogramas
        /// </summary>
        /// <param name="item">objeto pictograma pertenecem a iamgeAplink</param>
        void GuardarPictograma(ImageAplink item);
        /// <summary>
        /// The canvas size and the format version come back through out parameters. Every
        /// implementation must assign all three before it returns.
        /// </summary>
        List<BaseObject> LoadLabel(string fileName, out double canvasWidth, out double canvasHeight, out int formatVersion);     
        List<BaseObject> LoadLabel_ver1(XmlDocument doc);
        /// <summary>
        /// Printer here always means BRIRITOR.Editor.Domain.Base_Objects.Printer, fixed by the using
        /// alias above.
        /// </summary>
        bool SaveLabel(string fileName, List<BaseObject> objectList, double formatWidth, double formatHeight, int version, Printer maquina, ctrlPrincipal ctrl, bool guardarConfiguracionFormato);

        /// <summary>
        /// Utilizo esta interface con objectList pq quiero que me guarde la lista que le he pasado.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="objList"></param>
        /// <param name="formatWidth"></param>
        /// <param name="formatHeight"></param>
        /// <param name="ctrl"></param>
        /// <param name="maquina"></param>
        /// <returns></returns>
        bool SaveLabelToExport(string fileName, List<BaseObject> objList, double formatWidth, double formatHeight, ctrlPrincipal ctrl, string maquina);

        /// <summary>
        /// La hago public para poder invocarla desde part
        /// </summary>
        /// <param name="fileName">Ruta con el nombre y extension ubf (solo para CE)</param>
        /// <param name="objectList">Lista que contiene los objetos de la etiqueta</param>
        /// <param name="formatWidth">ancho de la etiqueta</param>
        /// <param name="formatHeight">alto de la etiqueta</param>
        /// <param name="ctrl">Control de la clase principal</param>
        /// <param name="modeloMaquina">modelo de la maquina en la que se exporta como mx8. opciones "MRX", "LCX", "LX" Opción por defecto MRX</param>
        /// <returns></returns>
        bool SaveLabel_ver(string fileName, List<BaseObject> objectList, double formatWidth, double formatHeight, ctrlPrincipal ctrl, string modeloMaquina = "");
        /// <summary>
        /// A call with exactly four arguments binds to this overload, not to the one above with the
        /// optional modeloMaquina. C# prefers the candidate that needs no omitted defaults.
        /// </summary>
        bool SaveLabel_ver(string fileName, List<BaseObject> objectList, double formatWidth, double formatHeight);

        /// <summary>
        /// Invoca a la clase que tienen los desarrollos del TJX que guarden el archivo ubc
        /// </summary>
        /// <param name="fileName">El archivo que voy a guardar como ubc</param>
        /// <returns>Retorna verdadero si funciona como tendria que hacerlo y falso si no lo hace como tendria que haberlo hecho.</returns>
        bool SaveUbc_ver(string fileName, Printer maquina, double  formatWidth);
        /// <summary>
        /// The values are passed as strings and written into the file at ruta.
        /// </summary>
        void setDelayTJX(string ruta, string delay);
        void setLongitudDelFormato(string nombreDelFormato, string longitud);
        /// <summary>
        /// Cambia la linea que indica el modelo de la maquina x8
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="ModeloMaquina">Puede ser MRX,LCX o LX</param>
        /// <returns></returns>
        bool setModeloMaquina(string fileName, string ModeloMaquina);
        void setReverse_Hor_TJX(string ruta, string revHor);
        void setReverse_Ver_TJX(string ruta, string revVer);
        void setVelocidadTJX(string ruta, string speed);
    }
}

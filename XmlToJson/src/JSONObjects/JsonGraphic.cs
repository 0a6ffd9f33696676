using XmlToJson.JSONNodeDefinition;
using XmlToJson.Utilities;
using XmlToJson.XMLClasses;

namespace XmlToJson.JSONObjects
{
    /// <summary>
    /// Clase con atributos de objeto JSON Graphic
    /// </summary>
    public class JsonGraphic : AbstractJsonNodeElement
    {
        public ObjectNodeElement jo { get; set; }

        /// <summary>
        /// Constructor de la clase JsonGraphic para inicializar los atributos
        /// </summary>
        /// <param name="objXML">Objeto de configuración del Graphic</param>
        /// <param name="type">Tipo de campo a convertir ("G")</param>
        /// <param name="objConfig">Configuración XML</param>
        /// <param name="j">Objeto Json variable (Principal)</param>
        public JsonGraphic(XMLFormat objXML, string type,
            XMLConfig objConfig, Json j)
            : base(j)
        {
            jo = new ObjectNodeElement();
            jo = GetObject(objXML, jo);
        }

        /// <summary>
        /// Método que contiene los valores de los atributos para formar el Objeto JSON
        /// </summary>
        /// <param name="objXML">Objeto de configuración del Graphic</param>
        /// <param name="jo">Objeto JSON Variable</param>
        /// <returns>Valores de atributos de objeto Graphic</returns>
        public override ObjectNodeElement GetObject(XMLFormat objXML,
            ObjectNodeElement jo)
        {
            //If the INCLUDE attribute is yes is assigned
            if (!string.IsNullOrEmpty(objXML.IMPRIMIR) &&
                objXML.IMPRIMIR.ToLower() == "yes")
            {
                jo = base.GetObject(objXML, jo);
                jo.type = "graphic";

                switch (objXML.CLASE_CAMPO)
                {
                    case "05": // Rectangle
                        jo.graphic_Type = 1;
                        break;
                    case "04": // Line
                        jo.graphic_Type = 3;
                        break;
                    case "06": // Circle
                        jo.graphic_Type = 2;
                        break;
                }

                jo.graphic_Shape = 0;

                int? grosor = 0;
                int? longitud = 0;
                int? altura = 0;
                int? posx = 0;
                int? posy = 0;
                int? posXFinal = null;
                int? posYFinal = null;
                if (!string.IsNullOrEmpty(objXML.GROSOR))
                    grosor = (int)Utils.getDouble(objXML.GROSOR);
                if (!string.IsNullOrEmpty(objXML.LONGITUD))
                    longitud = (int)Utils.getDouble(objXML.LONGITUD);
                if (!string.IsNullOrEmpty(objXML.ALTURA_BOX))
                    altura = (int)Utils.getDouble(objXML.ALTURA_BOX);

                if (!string.IsNullOrEmpty(objXML.POSICION_XFinal))
                    posXFinal = (int)Utils.getDouble(objXML.POSICION_XFinal);
                if (!string.IsNullOrEmpty(objXML.POSICION_YFinal))
                    posYFinal = (int)Utils.getDouble(objXML.POSICION_YFinal);

                jo.x_um = Utils.getInteger(objXML.POSICION_X);
                jo.y_um = Utils.getInteger(objXML.POSICION_Y);

                posx = jo.x_um;
                posy = jo.y_um;

                jo.x_um = 0;
                jo.y_um = 0;
                jo.anchor = 0;
                jo.rotation = 0;
                jo.ULabsBg = null;

                // Avoid highligh black
                if (string.IsNullOrEmpty(objXML.FOREGROUND))
                {
                    jo.graphic_Border_ULabs = Utils.GetColor(objXML.COLOR);
                }
                else
                {
                    jo.graphic_Border_ULabs = objXML.FOREGROUND;
                }

                // Avoid highligh black
                if (string.IsNullOrEmpty(objXML.BACKGROUND))
                {
                    jo.ULabs = "0x05000000;0;15;15";
                }
                else
                {
                    jo.ULabs = objXML.BACKGROUND;
                }

                // Pixel Size
                jo.graphic_Border_um = grosor;
                jo.graphic_Coords_X0 = posx;
                jo.graphic_Coords_Y0 = posy;

                // Uses the global position in its definition
                if (objXML.CLASE_CAMPO == "05")
                { // Rectangle
                    jo.graphic_Coords_X1 = posx + longitud;
                    jo.graphic_Coords_Y1 = posy + altura;
                }
                else if (objXML.CLASE_CAMPO == "06")
                { // Circle
                    jo.x_um = 0; // In ulabs to size is by this option instead of 0
                    jo.y_um = 0; // In ulabs to size is by this option instead of 0
                    jo.anchor = 0;
                    jo.graphic_Coords_X0 = posx + (longitud / 2);
                    jo.graphic_Coords_Y0 = posy + (altura / 2);
                    jo.graphic_Coords_X1 = (longitud / 2);
                    jo.graphic_Coords_Y1 = (altura / 2);
                }
                else if (objXML.CLASE_CAMPO == "04")
                { // Line
                    jo.ULabs = Utils.GetColor(objXML.COLOR);
                    // If you trace by coordinates
                    if (longitud != 0 && altura != 0)
                    {
                        jo.graphic_Coords_X1 = posXFinal;
                        jo.graphic_Coords_Y1 = posYFinal;
                    }// Condition line to point
                    else if (objXML.DIRECCION == "2" ||
                        objXML.DIRECCION == "90" ||
                        longitud == 0)
                    {
                        if (altura == 0)
                            altura = longitud;
                        jo.graphic_Type = 1;
                        jo.graphic_Coords_X1 = posx + grosor;
                        jo.graphic_Coords_Y1 = posy + altura;
                    }
                    else
                    { // Rectangle from a line
                        jo.graphic_Type = 1;
                        jo.graphic_Coords_X1 = posx + longitud;
                        jo.graphic_Coords_Y1 = posy + grosor;
                    }
                }
            }
            else
                return null;

            return jo;
        }
    }
}

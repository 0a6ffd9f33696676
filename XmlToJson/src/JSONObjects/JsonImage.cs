using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using XmlToJson.JSONNodeDefinition;
using XmlToJson.Utilities;
using XmlToJson.XMLClasses;

namespace XmlToJson.JSONObjects
{
    /// <summary>
    /// Clase con atributos de objeto JSON Variables e Imagenes
    /// </summary>
    public class JsonImage : AbstractJsonNodeElement
    {
        public ObjectNodeElement jo { get; set; }
        [JsonIgnore]
        public List<string> listIdAlias { get; set; }

        public ImageNodeElement ji = new ImageNodeElement();

        /// <summary>
        /// Constructor de la clase JsonImage para inicializar los atributos
        /// </summary>
        /// <param name="objXML">Objeto de configuración de la imágen</param>
        /// <param name="type">Tipo de campo a convertir ("I")</param>
        /// <param name="objConfig">Configuración XML</param>
        /// <param name="j">Objeto Json variable (Principal)</param>
        public JsonImage(XMLFormat objXML, string type,
            XMLConfig objConfig, Json j)
            :
            base(j)
        {
            jo = new ObjectNodeElement();
            ji = new ImageNodeElement();
            this.j = j;
            listIdAlias = new List<string>();
            ji = GetImage(objXML, ji);
            jo = GetObject(objXML, jo);
        }

        /// <summary>
        /// Método para obtener un ImageNodeElement
        /// </summary>
        /// <param name="objXML">Objeto de configuración de la imágen</param>
        /// <param name="ji">El objeto a configurar</param>
        /// <returns>ImageNodeElement configurado</returns>
        public ImageNodeElement GetImage(XMLFormat objXML, ImageNodeElement ji)
        {
            ji.numIdx = -1;


            string nombreGrafico = objXML.NOMBRE_GRAFICO;
            string fileName = Path.GetFileName(objXML.NOMBRE_GRAFICO);
            if (!fileName.EndsWith(".u44"))
            {
                fileName += ".GK.u44";
            }

            if (!j.imagesToCopy.ContainsKey(nombreGrafico))
            {
                j.imagesToCopy.Add(nombreGrafico, new string[] {
                                fileName,
                                objXML.DIRECCION,
                                objXML.TYPE_CONVERSION});
            }

            // Alias naming convention "_I num"
            if (j != null)
            {
                ji.alias = "_I" + j.countI++.ToString();
            }
            else
            {
                ji.alias = "_I";
            }
            ji.nameFileFactor = fileName;
            ji.valueFactorDefault = 255;
            ji.valueMaskDefault = 15;
            ji.nameFileMask = string.Empty;

            // Check that the file name is not repeated to include the alias
            if (ExistsImage(ji))
            {
                ji = null;
            }
            return ji;
        }

        /// <summary>
        /// Metodo para comprobar que no se repita la imagen a colocar en la lista
        /// general de imagenes
        /// </summary>
        /// <param name="jImage">La imagen a copia los nombres</param>
        /// <returns> True se encontro una imagen con el mismo nombre
        ///           False no se encontró una imagen con el mismo nombre</returns>
        private bool ExistsImage(ImageNodeElement jImage)
        {
            List<ImageNodeElement> listImages = j.images;
            ImageNodeElement objExists = listImages.Find(
                delegate (ImageNodeElement bk)
                {
                    return bk.nameFileFactor == jImage.nameFileFactor &&
                    bk.nameFileMask == jImage.nameFileMask &&
                    bk.valueFactorDefault == jImage.valueFactorDefault &&
                    bk.valueMaskDefault == jImage.valueMaskDefault;
                });

            if (objExists == null)
            {

                jImage.alias = jImage.alias;
                listIdAlias.Add(jImage.alias);
                return false;
            }
            else
            {
                listIdAlias.Add(objExists.alias);
                return true;
            }
        }

        /// <summary>
        /// Método que sobrecarga el Objeto JSON de la clase base para personalizarla
        /// en la clase derivada
        /// </summary>
        /// <param name="objXML">Objeto de configuración de la imágen</param>
        /// <param name="jo">Objeto JSON Imágen</param>
        /// <returns>Valores de atributos de objeto imagen</returns>
        public override ObjectNodeElement GetObject(XMLFormat objXML,
            ObjectNodeElement jo)
        {
            //If the INCLUDE attribute is yes is assigned
            if (!string.IsNullOrEmpty(objXML.IMPRIMIR) &&
                objXML.IMPRIMIR.ToLower() == "yes")
            {
                try
                {
                    jo = base.GetObject(objXML, jo);
                    jo.type = "image";

                    if (!string.IsNullOrEmpty(objXML.POSICION_X))
                        jo.x_um = Utils.getInteger(objXML.POSICION_X);

                    if (!string.IsNullOrEmpty(objXML.POSICION_Y))
                        jo.y_um = Utils.getInteger(objXML.POSICION_Y);


                    foreach (string alias in listIdAlias)
                    {
                        if (alias.StartsWith("_I"))
                            jo.image_Idx = alias;
                    }

                    jo.image_xi = 0;
                    jo.image_yi = 0;
                    jo.image_xf = 0;
                    jo.image_yf = 0;
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
                return null;

            return jo;
        }
    }
}

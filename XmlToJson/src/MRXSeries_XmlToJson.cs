/*
 * Turns the label fields of a format document into a Json object when the format carries its own
 * CONFIGURATION section. SetConfigurationParams or ConfigurationHandler must run first, because
 * GetJson builds the Json from the stored objConfiguration. GetJson runs two base-class passes
 * over all fields, then takes each field in turn. It maps the field to a common XMLFormat and
 * hands it to the Json builder by field class. It then closes the Json, and turns it 90 degrees
 * when rotado is set. Image file names are gathered in imagesList as a side effect.
 */
namespace XmlToJson
{
    using Interfaces;
    using JSONObjects;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using Domains;
    using XMLClasses;
    using XmlToJson.Utilities;

    public class MRXSeries_XmlToJson : Base_XmlToJson, IXmlToJson
    {
        #region Instance

        /// <summary>
        /// Lazily created shared instance; every caller of Instance gets the same object, so
        /// settings set on it carry over between conversions.
        /// </summary>
        private static MRXSeries_XmlToJson _instance;

        public static MRXSeries_XmlToJson Instance
        {
            get 
            {
                if (_instance == null)
                {
                    _instance = new MRXSeries_XmlToJson();
                    return _instance;
                }
                else 
                {
                    return _instance;
                }
            }
        }

        #endregion
        
        /// <summary>
        /// formatNode holds one element per field. Exceptions are passed on unchanged to the
        /// caller.
        /// </summary>
        public override Json GetJson(IEnumerable<XElement> formatNode)
        {
            try
            {
                string claveArchivo = "0";

                objJson = new Json(this.objConfiguration, versionRender);

                FindArithmeticFormulasInLabel(formatNode);

                CreateVariablesList(formatNode, this.objConfiguration);

                foreach (var item in formatNode)
                {
                    // First() throws InvalidOperationException when a field has no CLASE_CAMPO or
                    // TIPO_CAMPO child.
                    XElement claseCampo = item.Elements("CLASE_CAMPO").First();
                    XElement tipoCampo = item.Elements("TIPO_CAMPO").First();

                    XElement objetoImagen = null;
                    if (item.Elements("OBJECT_AS_IMAGE").Count() > 0)
                        objetoImagen = item.Elements("OBJECT_AS_IMAGE").First();

                    XElement nombreGrafico = null;
                    if (item.Elements("NOMBRE_GRAFICO").Count() > 0)
                        nombreGrafico = item.Elements("NOMBRE_GRAFICO").First();

                    XMLFormatMRXSeries objFormat = XMLDocumentFormat.DeserializeXMLNode<XMLFormatMRXSeries>(item);
					objFormat.resolution = this.objConfiguration.RESOLUTION;
					objFormat.tipo = this.objConfiguration.TIPO;

                    XMLFormat _objFormat = MappingXML(objFormat);

                    // The field's Numero attribute is passed only to the text and barcode
                    // builders.
                    claveArchivo = item.Attributes("Numero").First().Value;

                    // A field marked OBJECT_AS_IMAGE "True", or naming any graphic, is forced to
                    // class "03". This rewrites the source XElement, so the switch below sends it
                    // down the image branch whatever its declared class.
                    if ((objetoImagen != null && objetoImagen.Value == "True") || (nombreGrafico != null && !string.IsNullOrEmpty(nombreGrafico.Value)))
                    {
                        claseCampo.Value = "03";
                    }

                    // A class code outside "01" to "05" adds nothing to the Json.
                    switch (claseCampo.Value)
                    {
                        case "01"://01-Texto
                            objJson.Text(claveArchivo, _objFormat, tipoCampo.Value, this.objConfiguration);
                            break;
                        case "02":
                            objJson.BarcodeBRIRITOR(claveArchivo, _objFormat, tipoCampo.Value, this.objConfiguration);
                            break;
                        case "03":
                            objJson.Image(_objFormat, tipoCampo.Value, this.objConfiguration);
							// Only the bare file name is kept, e.g. "C:\img\logo.bmp" gives
							// "logo.bmp".
							string tmpFile = Path.GetFileName(_objFormat.NOMBRE_GRAFICO);
							imagesList.Add(tmpFile);
							break;
                        case "04":
                        case "05":
							objJson.Graphic(_objFormat, tipoCampo.Value, this.objConfiguration);
							break;
                    }
                }

                objJson.JsonEnd();

                if (rotado)
                {
                    // Rotation runs after JsonEnd, so it works on the finished Json.
                    objJson = this.RotateFormat90(objJson);
                }

                return objJson;
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// With several CONFIGURATION nodes, each overwrites objConfiguration, so the last one
        /// wins. MODELO comes from the node's Modelo attribute, not from its child elements.
        /// </summary>
        public override void SetConfigurationParams(IEnumerable<XElement> configurationNode)
        {
            try
            {
                foreach (var item in configurationNode)
                {
                    var modeloXML = item.Attribute("Modelo");

                    XMLConfigMRX objConfig = XMLDocumentConfig.DeserializeXMLNode<XMLConfigMRX>(item);
                    objConfig.MODELO = modeloXML.Value;
                    objConfiguration = MappingXML(objConfig);
                }                
            }
            catch
            {
                throw;
            }
        } 

        public override void ConfigurationHandler(string xmlFile, string fileName)
        {
            string xmlPath = xmlFile;
            try
            {
                // Only direct CONFIGURATION children of the root are read.
                IEnumerable<XElement> configurationNode = from el in XElement.Load(xmlPath).Elements("CONFIGURATION") select el;
                
                SetConfigurationParams(configurationNode);
               
            }
            catch
            {
                throw;
            }
        }
    }
}

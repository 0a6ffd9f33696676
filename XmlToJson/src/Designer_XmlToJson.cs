/*
 * Converts the field elements of a format into a Json object, using a configuration that
 * SetConfigurationParams must have set beforehand. GetJson builds a fresh Json from
 * objConfiguration and versionRender and collects formulas and variables from all fields first. It
 * then deserializes and maps each field and dispatches it by CLASE_CAMPO to a Json writer,
 * recording image file names in imagesList. After JsonEnd, the result is rotated 90 degrees when
 * rotado is set. Because the instance is shared, its configuration and settings stay in place
 * between calls.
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

    /// <summary>
    /// Converter for formats with REVISIONDESIGNER but no embedded CONFIGURATION.
    /// </summary>
    public class Designer_XmlToJson : Base_XmlToJson, IXmlToJson
    {
        #region Instance

        private static Designer_XmlToJson _instance;

        /// <summary>
        /// Created on first access and reused, so fields set by the caller carry over to later
        /// conversions.
        /// </summary>
        public static Designer_XmlToJson Instance
        {
            get 
            {
                if (_instance == null)
                {
                    _instance = new Designer_XmlToJson();
                    return _instance;
                }
                else 
                {
                    return _instance;
                }
            }
        }

        #endregion
        
        public override Json GetJson(IEnumerable<XElement> formatNode)
        {
            try
            {
                // The Numero attribute replaces this value for each field before any writer runs,
                // so "0" never reaches a writer.
                string claveArchivo = "0";

                // A new Json is made on every call, so output from an earlier conversion is not
                // carried over.
                objJson = new Json(this.objConfiguration, versionRender);

                // Every field is scanned for formulas and variables before any field is emitted,
                // so a field may refer to one defined later.
                FindArithmeticFormulasInLabel(formatNode);

                CreateVariablesList(formatNode, this.objConfiguration);

                foreach (var item in formatNode)
                {
                    // First() throws InvalidOperationException when a field lacks CLASE_CAMPO or
                    // TIPO_CAMPO, and the catch below rethrows it.
                    XElement claseCampo = item.Elements("CLASE_CAMPO").First();
                    XElement tipoCampo = item.Elements("TIPO_CAMPO").First();

                    XElement objetoImagen = null;
                    // Both elements are optional, and only the first occurrence of each is read.
                    if (item.Elements("OBJECT_AS_IMAGE").Count() > 0)
                        objetoImagen = item.Elements("OBJECT_AS_IMAGE").First();

                    XElement nombreGrafico = null;
                    if (item.Elements("NOMBRE_GRAFICO").Count() > 0)
                        nombreGrafico = item.Elements("NOMBRE_GRAFICO").First();

                    XMLFormatDesigner objFormat = XMLDocumentFormat.DeserializeXMLNode<XMLFormatDesigner>(item);
                    // Resolution and type come from the configuration rather than the field XML,
                    // and they are set before MappingXML so the mapped format carries them.
                    objFormat.resolution = this.objConfiguration.RESOLUTION;
					objFormat.tipo = this.objConfiguration.TIPO;
					XMLFormat _objFormat = MappingXML(objFormat);

                    // A field without a Numero attribute makes First() throw.
                    claveArchivo = item.Attributes("Numero").First().Value;

                    // An image flag or a non-empty graphic name forces class 03 and rewrites the
                    // loaded XML.
                    if ((objetoImagen != null && objetoImagen.Value == "True") || (nombreGrafico != null && !string.IsNullOrEmpty(nombreGrafico.Value)))
                    {
                        claseCampo.Value = "03";
                    }

                    // Classes outside 01 to 06, such as "07", produce no output and raise no
                    // error.
                    switch (claseCampo.Value)
                    {
                        case "01"://01-Texto
                            objJson.Text(claveArchivo, _objFormat, tipoCampo.Value, this.objConfiguration);
                            break;
                        case "02":
                            // Barcodes always get type "3" here, whatever TIPO_CAMPO says.
                            objJson.BarcodeBRIRITOR(claveArchivo, _objFormat, "3", this.objConfiguration);  
                            break;
                        case "03":
                            objJson.Image(_objFormat, tipoCampo.Value, this.objConfiguration);
							string tmpFile = Path.GetFileName(_objFormat.NOMBRE_GRAFICO);
							imagesList.Add(tmpFile);
							break;
                        case "04":
						case "05":
						// Class 06 is drawn as a graphic here, unlike the MRX series.
						case "06":
							objJson.Graphic(_objFormat, tipoCampo.Value, this.objConfiguration);
							break;
                    }
                }

                objJson.JsonEnd();

                if (rotado)
                {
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
        /// Each node must carry a Modelo attribute; the last node wins.
        /// </summary>
        public override void SetConfigurationParams(IEnumerable<XElement> configurationNode)
        {
            try
            {
                foreach (var item in configurationNode)
                {
                    var modeloXML = item.Attribute("Modelo");

                    // When the sequence is empty, objConfiguration keeps the value from the
                    // previous call.
                    XMLConfigDesigner objConfig = XMLDocumentConfig.DeserializeXMLNode<XMLConfigDesigner>(item);
                    objConfig.MODELO = modeloXML.Value;
					objConfiguration = MappingXML(objConfig);
                }                
            }
            catch
            {
                throw;
            }
        } 
    }
}

/*
 * Specializes the base conversion by deserializing configuration and fields into XMLConfigCodeSoft
 * and XMLFormatCodeSoft and by building barcodes with BarcodeCodesoft. It is shared through one
 * lazily created Instance, so every caller uses the same fields and lists. Image fields also
 * record their file name in imagesList. When rotado is set, the finished Json is turned a quarter
 * turn by its own RotateFormat90, which leaves type-2 graphic coordinates as they are.
 */
using XmlToJson.XMLClasses;
using XmlToJson.JSONObjects;
using System.Xml.Linq;
using System.Linq;
using System;
using System.IO;
using XmlToJson.JSONNodeDefinition;
using XmlToJson.Interfaces;
using XmlToJson.Utilities;
using System.Collections.Generic;

namespace XmlToJson.Domains
{
    public class CodeSoft_XmlToJson : Base_XmlToJson, IXmlToJson
    {
        /// <summary>
        /// Created on the first read of Instance and returned unchanged afterwards. Its objJson,
        /// lists and settings such as rotado therefore persist across every caller and conversion.
        /// </summary>
        private static CodeSoft_XmlToJson _instance;
        public static CodeSoft_XmlToJson Instance
        {
            get
            {
                if ( _instance == null)
                {
                    _instance = new CodeSoft_XmlToJson();
                    return _instance;
                }
                else
                {
                    return _instance;
                }
                
            }
        }

        /// <summary>
        /// Follows the same three-pass flow as the base GetJson. In addition, it turns the layout
        /// after JsonEnd when rotado is set, which the base GetJson does not do.
        /// </summary>
        public override Json GetJson(IEnumerable<XElement> formatNode)
        {
            try
            {
                string numero_campo = "0";

                //Create Json Object
                objJson = new Json(objConfiguration, versionRender);

                //Search in label for arithmetic Variables
                FindArithmeticFormulasInLabel(formatNode);

                //Process of searching label variables
                CreateVariablesList(formatNode, objConfiguration);

                foreach (XElement item in formatNode)
                {
                    XElement clase_campo = item.Elements("CLASE_CAMPO").First();
                    XElement tipo_campo = item.Elements("TIPO_CAMPO").First();
                    XElement imageField = null;
                    if (item.Elements("OBJECT_AS_IMAGE").Count() > 0)
                    {
                        imageField = item.Elements("OBJECT_AS_IMAGE").First();
                    }
                    XElement graphicField = null;
                    if (item.Elements("NOMBRE_GRAFICO").Count() > 0)
                    {
                        graphicField = item.Elements("NOMBRE_GRAFICO").First();
                    }

                    XMLFormatCodeSoft deserializedObject = XMLDocumentFormat.DeserializeXMLNode<XMLFormatCodeSoft>(item);
                    deserializedObject.resolution = objConfiguration.RESOLUTION;
                    deserializedObject.tipo = objConfiguration.TIPO;

                    XMLFormat resultingObject = MappingXML(deserializedObject);
                    numero_campo = item.Attributes("Numero").First().Value;

                    //Check if object is a field to Convert to Image
                    if ((imageField != null && imageField.Value == "True") || (graphicField != null && !string.IsNullOrEmpty(graphicField.Value)))
                    {
                        clase_campo.Value = "03";
                    }

                    switch (clase_campo.Value)
                    {
                        case "01":
                            objJson.Text(numero_campo, resultingObject, tipo_campo.Value, objConfiguration);
                            break;
                        case "02":
                            objJson.BarcodeCodesoft(numero_campo, resultingObject, tipo_campo.Value, objConfiguration);
                            break;
                        case "03":
                            objJson.Image(resultingObject, tipo_campo.Value, objConfiguration);
                            // Only the file-name part of NOMBRE_GRAFICO is recorded, without its
                            // folder. CopyImagesToFolder later adds the source paths to the same
                            // list.
                            string fileName = Path.GetFileName(resultingObject.NOMBRE_GRAFICO);
                            imagesList.Add(fileName);
                            break;
                        case "04":
                        case "05":
                            objJson.Graphic(resultingObject, tipo_campo.Value, objConfiguration);
                            break;
                        default:
                            break;
                    }
                }

                objJson.JsonEnd();

                //Rotate label 90 degrees
                if (rotado)
                {
                    // Runs after JsonEnd, so the finished object list and world size are the ones
                    // turned.
                    objJson = RotateFormat90(objJson);
                }

                return objJson;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// As in the base class, the last MODELO element wins; only the deserialized type differs.
        /// </summary>
        public override void SetConfigurationParams(IEnumerable<XElement> configurationNode)
        {
            try
            {
                foreach (XElement res in configurationNode)
                {

                    XAttribute modelo = res.Attribute("Modelo");
                    XMLConfigCodeSoft configuration = XMLDocumentConfig.DeserializeXMLNode<XMLConfigCodeSoft>(res);
                    configuration.MODELO = modelo.Value;
                    objConfiguration = MappingXML(configuration);

                }
            }
            catch
            {
                throw;
            }

        }
        /// <summary>
        /// Deserializes with XMLFormatCodeSoft, as GetJson does, so variables are registered from
        /// the same mapped fields that are later rendered.
        /// </summary>
        protected override void CreateVariablesList(IEnumerable<XElement> formatNode, XMLConfig objConfig)
        {
            //Look for every node and search for attribute Numero:
            foreach (XElement item in formatNode)
            {
                XElement clase_campo = item.Elements("CLASE_CAMPO").First();
                XElement tipo_campo = item.Elements("TIPO_CAMPO").First();

                XMLFormatCodeSoft deserializedObject = XMLDocumentFormat.DeserializeXMLNode<XMLFormatCodeSoft>(item);
                deserializedObject.resolution = objConfig.RESOLUTION;
                deserializedObject.tipo = objConfig.TIPO;

                XMLFormat resultingObject = MappingXML(deserializedObject);

                //If the value of the field is a variable (001 to 999) to be replaced
                string numero_campo = item.Attributes("Numero").First().Value;

                switch (clase_campo.Value)
                {
                    case "01":
                        objJson.Variables(numero_campo, resultingObject, tipo_campo.Value, objConfig);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Applies the same transform as the base RotateFormat90, except that graphics only have
        /// their anchor set to 0; type-2 X0/Y0 coordinates are not remapped.
        /// </summary>
        public override Json RotateFormat90(Json objJson)
        {
            int worldSizeX_um = objJson.worldSizeX_um;
            int worldSizeY_um = objJson.worldSizeY_um;

            objJson.worldSizeX_um = worldSizeY_um;
            objJson.worldSizeY_um = worldSizeX_um;

            foreach (ObjectNodeElement obj in objJson.objects)
            {
                if (obj.type != "clear")
                {


                    obj.rotation = Utils.Rotation90(obj.rotation);

                    int coord1 = obj.x_um;
                    int coord2 = obj.y_um;
                    obj.y_um = coord1;
                    obj.x_um = objJson.worldSizeX_um - coord2;

                    if (obj.type == "graphic")
                    {
                        //Up left
                        obj.anchor = 0;
                    }
                    else
                    {
                        obj.anchor = RecalculateAlignAnchor(obj);
                    }

                }
            }

            return objJson;
        }

    }
}

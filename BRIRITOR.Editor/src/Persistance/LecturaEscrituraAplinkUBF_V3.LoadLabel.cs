/*
 * Reads a saved label design from an XML file, works out the canvas width and height, and returns
 * the label objects. The first attribute of the root FORMAT element decides the route. A value of
 * "2" hands the whole load to the LecturaEscrituraAplinkUBF singleton. A value of "3" takes sizes
 * from a companion configuration document and copies machine settings into ctrl.machine.PMAQUINA.
 * Any other value, or none, takes sizes from a configuration file if one exists, or else from the
 * design's own LABEL_WIDTH and LABEL_HEIGHT. Except on the delegated route, LoadLabel_ver1 then
 * builds the objects from the same loaded document, and state is shared through the pictogram
 * lists and ctrl.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Xml;
using BRIRITOR.Aplink.API;
using BRIRITOR.Editor.Control;
using BRIRITOR.Editor.Domain;

using log4net;

namespace BRIRITOR.Editor.Persistance
{
    /// <summary>
    /// Created Date: 04.12.13
    /// Version: 2.37.0.374
    /// Purpose: Persistance Layer
    /// </summary>
    public partial class LecturaEscrituraAplinkUBF_V3 : ILecturaEscrituraAplinkUBF
    {

        #region Constructors

        #endregion

        #region Methods

        /// <summary>
        /// Every path that returns assigns both canvas outputs. A value of -1 for each means a
        /// version 3 design whose configuration file could not be loaded. The label objects are
        /// read by LoadLabel_ver1 from the same document, but for a file of the full writer
        /// (Version="2"), which LecturaEscrituraAplinkUBF reads whole.
        /// </summary>
        public List<BaseObject> LoadLabel(string fileName, out double canvasWidth, out double canvasHeight, out int formatVersion)
        {
            // Both pictogram lists are replaced with empty ones before anything else, so
            // pictograms from a previously loaded design do not carry over; this happens even when
            // the load is later handed to the other reader.
            pictogramas = new List<ImageAplink>();
            pictogramasCargados = new List<ImageAplink>();      //incicializamos la variable que controlara los pictos en el editor y en el formato cargado

            XmlDocument document = null;
            // A bare name such as "A.ubf" has an empty directory part and is looked up in the
            // default format folder, becoming "C:/BRIRITOR/FORMAT/A.ubf"; a name with a folder is
            // used as given. The prefixed name is what every later step, including the
            // configuration lookup, works with.
            if (System.IO.Path.GetDirectoryName(fileName) == string.Empty)
            {
                fileName = "C:/BRIRITOR/FORMAT/" + fileName;
            }
            document = new XmlFile(fileName).LoadDocument();
            // A null result from LoadDocument leads to the else branch at the end, which logs and
            // throws instead of returning.
            if (document != null)
            {
                //Obtenemos el valor de la version en el formtato
                XmlNode node;
                XmlAttribute attribute;
                // The first attribute of the root FORMAT element is taken, whatever its name. A
                // document without a FORMAT root makes SelectSingleNode return null, and the
                // resulting exception is caught here so that case is treated like a missing
                // attribute.
                try
                {
                    //FORMAT
                    if (document.SelectSingleNode("FORMAT").Attributes.Count > 0)
                    {
                        attribute = document.SelectSingleNode("FORMAT").Attributes[0];
                    }
                    else
                    {
                        attribute = null;
                    }
                }
                catch
                {
                    attribute = null;
                }

                // A file of the designer's full writer (Version="2", as every save now writes) is
                // read by that writer's reader, whose symbology codes it holds.
                if (attribute != null && attribute.Value == "2")
                {
                    // The singleton reader is given this instance's controller first; its list and
                    // all three out values are then returned unchanged, and nothing below runs for
                    // these files.
                    LecturaEscrituraAplinkUBF.Instance.ctrl = ctrl;
                    return LecturaEscrituraAplinkUBF.Instance.LoadLabel(fileName, out canvasWidth, out canvasHeight, out formatVersion);
                }

                // Reached only for values other than "2": "3" parses to 3 and takes the
                // configuration branch, while "1", any other number, or a missing or empty
                // attribute (which defaults to 2) takes the general branch further down.
                if (attribute != null && attribute.Value != string.Empty)
                {
                    formatVersion = int.Parse(attribute.Value);
                }
                else
                {
                    formatVersion = 2;
                }

                // Version 3 designs take their size from the configuration file and also push that
                // file's machine settings into the controller.
                if (formatVersion == 3)
                {
                    //nos cogemos los valores del fichero UBC
                    XmlDocument configDocument = null;
                    // Designs under a FORMATLCX folder find their configuration by path:
                    // "C:/BRIRITOR/FORMATLCX/A.ubf" becomes "C:/BRIRITOR/CONFIGURATION/A.ubc". Every
                    // occurrence of FORMATLCX in the path is replaced. Other designs use the
                    // controller's own name mapping.
                    if (fileName.Contains("FORMATLCX"))
                        configDocument = new XmlFile(System.IO.Path.ChangeExtension(fileName.Replace("FORMATLCX", "CONFIGURATION"), "ubc")).LoadDocument();
                    else
                        configDocument = new XmlFile(ctrl.getFilenameUBFToUBC(fileName)).LoadDocument();

                    // When the configuration loads, height comes from ALTURA, width from LONGITUD,
                    // and then ALTURATOTAL may overwrite the height; the order matters because the
                    // later step wins.
                    if (configDocument != null)
                    {
                        node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/ALTURA");
                        // When ALTURA is absent or empty the height falls back to 300 instead of
                        // going through the code table.
                        if (node != null && node.InnerText != string.Empty)
                        {
                            // ALTURA holds a code, not a size, and is read with int.Parse. Each
                            // code maps to a fixed height: code 5 shares the case of 4 and 6 and
                            // gives 143.6, while an unlisted code such as 7 falls to the default
                            // and gives 71.8.
                            switch (int.Parse(node.InnerXml))
                            {
                                case 1:
                                    if (ctrl != null)
                                        canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("17"));
                                    else
                                        canvasHeight = 17;
                                    break;
                                case 2:
                                    if (ctrl != null)
                                        canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("35"));
                                    else
                                        canvasHeight = 35;
                                    break;
                                case 3:
                                    if (ctrl != null)
                                        canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                                    else
                                        canvasHeight = 71.8;
                                    break;
                                case 4:
                                case 5:
                                case 6:
                                    if (ctrl != null)
                                        canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"));
                                    else
                                        canvasHeight = 143.6;
                                    break;
                                case 20:
                                    if (ctrl != null)
                                        canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
                                    else
                                        canvasHeight = 12.7;
                                    break;
                                default:
                                    if (ctrl != null)
                                        canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                                    else
                                        canvasHeight = 71.8;
                                    break;
                            }
                        }
                        else
                            canvasHeight = 300;     //por defecto si no esta definido

                        node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD");
                        // Width needs both a non-empty LONGITUD and a controller, and the value
                        // read is also written back to PMAQUINA.WIDTH as text when the machine
                        // data exists. Otherwise the width is taken from the current
                        // PMAQUINA.WIDTH, so the machine setting acts as the fallback.
                        if (node != null && node.InnerText != string.Empty && ctrl != null)
                        {
                            canvasWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml));
                            if (ctrl.machine != null && ctrl.machine.PMAQUINA != null)
                                ctrl.machine.PMAQUINA.WIDTH = canvasWidth.ToString();   //cargamos tambien a nivel de configurador
                        }
                        else
                            canvasWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));


                        // ALTURATOTAL, when present and non-empty, replaces whatever the ALTURA
                        // code produced: ALTURA 2 gives 35, but an ALTURATOTAL of 40 leaves the
                        // height at 40.
                        node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL");
                        if (node != null && node.InnerText != string.Empty && ctrl != null)
                        {
                            canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml));
                        }

                        //Si el tipo de maquina no es APLINK
                        //cargamos los datos de nuestro fichero para la pantalla grafica
                        node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/TIPO_MAQUINA");
                        // Machine settings are copied only when TIPO_MAQUINA exists and is not
                        // APLINK in any letter case; a missing TIPO_MAQUINA skips the whole block.
                        // Each setting below is written only if its node is present and non-empty
                        // and ctrl and ctrl.machine exist, so absent settings keep their current
                        // values.
                        if (node != null && !(node.InnerText.ToString().ToUpper().Equals("APLINK")))
                        {
                            // DELAY, TIME_PERIOD and DISTANCE are stored as numbers after the
                            // controller's separator conversion; BITMAP, CONSUMPTION, DPI,
                            // REV_VERT, REV_HORIZ and MODE are stored as their raw text.
                            node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/BITMAP");
                            if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                            {
                                ctrl.machine.PMAQUINA.BITMAP = node.InnerXml.ToString();
                            }
                            node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/CONSUMPTION");
                            if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                            {
                                ctrl.machine.PMAQUINA.CONSUMPTION = node.InnerXml.ToString();
                            }
                            node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/RESOLUCION_HORIZONTAL");
                            if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                            {
                                // The machine resolution is raised to at least 300, so a
                                // configured 200 becomes 300. The object collection's
                                // resolucionHorizontalFormatoTJX receives the value parsed again
                                // from the file, so it keeps 200.
                                ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = Convert.ToInt32(node.InnerXml.ToString());
                                if (ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL < 300)//Establecemos un minimo de 300
                                {
                                    ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 300;
                                }
                                if (ctrl.getColeccionDeObjetos() != null)
                                    ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX = Convert.ToInt32(node.InnerXml.ToString());
                            }
                            node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/RESOLUCION_VERTICAL");
                            if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                            {
                                // Vertical resolution has its own floor of 150: a configured 100
                                // is stored as 150, while 200 is kept.
                                ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = Convert.ToInt32(node.InnerXml.ToString());
                                if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL < 150)//Establecemos un minimo de 150
                                {
                                    ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 150;
                                }
                            }
                            node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/DPI");
                            if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                            {
                                ctrl.machine.PMAQUINA.DPI = node.InnerXml.ToString();
                            }
                            node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/DELAY");
                            if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                            {
                                ctrl.machine.PMAQUINA.DELAY = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml.ToString()));
                            }
                            node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/REV_VERT");
                            if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                            {
                                ctrl.machine.PMAQUINA.REV_VERT = node.InnerXml.ToString();
                            }
                            node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/REV_HORIZ");
                            if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                            {
                                ctrl.machine.PMAQUINA.REV_HORIZ = node.InnerXml.ToString();
                            }
                            node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/MODE");
                            if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                            {
                                ctrl.machine.PMAQUINA.MODE = node.InnerXml.ToString();
                            }
                            node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/TIME_PERIOD");
                            if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                            {
                                ctrl.machine.PMAQUINA.TIME_PERIOD = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml).ToString());
                            }
                            node = configDocument.SelectSingleNode("/CONFIGURACION/MODELO/DISTANCE");
                            if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                            {
                                ctrl.machine.PMAQUINA.DISTANCE = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml).ToString());
                            }

                        }
                    }
                    else
                    {

                        // Both sizes become -1 here, yet the method still goes on to read the
                        // label objects from the design document.
                        canvasHeight = -1;
                        canvasWidth = -1;
                    }
                }
                else
                {
                    // All other versions find the configuration through the controller's name
                    // mapping; a result with no folder is placed in the default configuration
                    // folder, just as bare design names are placed in the format folder.
                    string UBCname = ctrl.getFilenameUBFToUBC(fileName);
                    if (System.IO.Path.GetDirectoryName(UBCname) == string.Empty)
                    {
                        UBCname = "C:/BRIRITOR/CONFIGURATION/" + UBCname;
                    }

                    // The configuration file is used only if it exists on disk. Otherwise, and
                    // whenever it lacks a usable size, the design's own LABEL_WIDTH and
                    // LABEL_HEIGHT are used, defaulting to 300 and 70.
                    if (File.Exists(UBCname))
                    {
                        XmlDocument configDocument = new XmlFile(UBCname).LoadDocument();

                        // A configuration that exists but fails to load gives null nodes here and
                        // so falls through to the design-file sizes.
                        XmlNode nodeAltura = configDocument != null ? configDocument.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL") : null;
                        XmlNode nodeAnchura = configDocument != null ? configDocument.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD") : null;

                        if (nodeAltura != null && nodeAnchura != null)
                        {
                            // FirstChild.Value is the text of the element's first child node; an
                            // empty element has no child and gives null. Both values must be
                            // present, so a configuration with only LONGITUD does not set just the
                            // width and falls back for both sizes.
                            string alturatotal = nodeAltura.FirstChild != null ? nodeAltura.FirstChild.Value : null;
                            string longitud = nodeAnchura.FirstChild != null ? nodeAnchura.FirstChild.Value : null;

                            if (alturatotal != null && longitud != null)
                            {
                                canvasHeight = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(alturatotal));
                                canvasWidth = Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(longitud));
                            }
                            else
                            {
                                // These fallback sizes use double.Parse with the current culture
                                // and no separator conversion, unlike the configuration values.
                                // LABEL_WIDTH 100 with no LABEL_HEIGHT gives a canvas of 100 by
                                // 70.
                                node = document.SelectSingleNode("/FORMAT/LABEL_WIDTH");
                                if (node != null && node.InnerText != string.Empty)
                                {
                                    canvasWidth = double.Parse(node.InnerXml);
                                }
                                else
                                {
                                    canvasWidth = 300;
                                }
                                node = document.SelectSingleNode("/FORMAT/LABEL_HEIGHT");
                                if (node != null && node.InnerText != string.Empty)
                                {
                                    canvasHeight = double.Parse(node.InnerXml);
                                }
                                else
                                {
                                    canvasHeight = 70;
                                }
                            }
                        }
                        else
                        {
                            // Same fallback as above, here for a configuration missing ALTURATOTAL
                            // or LONGITUD.
                            node = document.SelectSingleNode("/FORMAT/LABEL_WIDTH");
                            if (node != null && node.InnerText != string.Empty)
                            {
                                canvasWidth = double.Parse(node.InnerXml);
                            }
                            else
                            {
                                canvasWidth = 300;
                            }
                            node = document.SelectSingleNode("/FORMAT/LABEL_HEIGHT");
                            if (node != null && node.InnerText != string.Empty)
                            {
                                canvasHeight = double.Parse(node.InnerXml);
                            }
                            else
                            {
                                canvasHeight = 70;
                            }
                        }
                    }
                    else
                    {
                        // Same fallback again, here for when no configuration file exists at all.
                        node = document.SelectSingleNode("/FORMAT/LABEL_WIDTH");
                        if (node != null && node.InnerText != string.Empty)
                        {
                            canvasWidth = double.Parse(node.InnerXml);
                        }
                        else
                        {
                            canvasWidth = 300;
                        }
                        node = document.SelectSingleNode("/FORMAT/LABEL_HEIGHT");
                        if (node != null && node.InnerText != string.Empty)
                        {
                            canvasHeight = double.Parse(node.InnerXml);
                        }
                        else
                        {
                            canvasHeight = 70;
                        }
                    }

                }

                // se realizan todas las operaciones para cargar esta herramienta
                return LoadLabel_ver1(document);

            }
            else
            {
                // The log entry names this method through reflection and includes the file name;
                // the thrown exception carries no message, so callers can learn the cause only
                // from the log.
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n"
                    + MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n"
                       + "El formato " + fileName + " no se ha importado porque no está bien formado");
                // Throwing means callers never receive a list or canvas sizes for a document that
                // failed to load.
                throw new Exception();
            }
        }

        #endregion
    }
}

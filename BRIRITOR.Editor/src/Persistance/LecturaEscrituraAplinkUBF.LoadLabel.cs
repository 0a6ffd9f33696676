/*
 * Reads a label format file (an XML document with a FORMAT root) and works out its canvas size,
 * then hands the document to LoadLabel_ver1, which builds the returned object list. The first
 * attribute of the root picks the branch. Version 2, the default, reads a companion .ubc
 * configuration whose MODELO node gives height, width and, for machine types other than APLINK,
 * machine settings. Other versions take the size from the .ubc when it holds both ALTURATOTAL and
 * LONGITUD, and otherwise from the format's own LABEL_WIDTH and LABEL_HEIGHT. The shared
 * controller ctrl supplies helper methods and also receives side effects, so loading a version 2
 * label can change ctrl.machine.PMAQUINA and the object collection.
 */
using BRIRITOR.Editor.Domain;
using System.Xml;
using System;
using System.IO;
using System.Collections.Generic;
using BRIRITOR.Editor.Control;
using BRIRITOR.Util;


namespace BRIRITOR.Editor.Persistance {
    public partial class LecturaEscrituraAplinkUBF : ILecturaEscrituraAplinkUBF {

        /// <summary>
        /// Returns whatever LoadLabel_ver1 builds and reports the canvas size through the out
        /// parameters. Every path assigns canvasWidth and canvasHeight; a version 2 label whose
        /// configuration could not be loaded gets -1 for both.
        /// </summary>
        public List<BaseObject> LoadLabel(string fileName, out double canvasWidth, out double canvasHeight, out int formatVersion)
        {
            XmlDocument xmlDoc = null;
            // A bare file name is looked up in the format folder, so "a.ubf" becomes
            // "C:/BRIRITOR/FORMAT/a.ubf".
            if (Path.GetDirectoryName(fileName) == string.Empty)
            {
                fileName = "C:/BRIRITOR/FORMAT/" + fileName;
            }
            // XmlFile does the reading. The version lookup below runs inside a try, so a null
            // document or a root that is not FORMAT lands in the catch instead of stopping the
            // load.
            XmlFile xmlFile = new XmlFile(fileName);
            xmlDoc = xmlFile.LoadDocument();
            XmlNode node;

            XmlAttribute atb;
            try
            {
                // SelectSingleNode on the document finds the root element only if it is named
                // FORMAT. When it is absent, the Attributes access throws and the catch treats the
                // file as having no version.
                if (xmlDoc.SelectSingleNode("FORMAT").Attributes.Count > 0)
                {
                    // The version is taken from the first attribute, whatever its name.
                    atb = xmlDoc.SelectSingleNode("FORMAT").Attributes[0];
                }
                else
                {
                    atb = null;
                }
            }
            catch
            {
                atb = null;
            }
            // A missing or empty version means 2. Non-numeric text makes int.Parse throw here,
            // outside the try, so the whole call fails. A first attribute of "3" sends the load to
            // the else branch further down.
            if (atb != null && atb.Value != string.Empty)
                formatVersion = int.Parse(atb.Value);
            else
                formatVersion = 2;

            if (formatVersion == 2)
            {
                XmlDocument configUbc = null;
                // A path under a FORMATLCX folder maps to its CONFIGURATION sibling, so
                // "C:/BRIRITOR/FORMATLCX/a.ubf" becomes "C:/BRIRITOR/CONFIGURATION/a.ubc". Both
                // Contains and Replace are case-sensitive, and Replace changes every occurrence in
                // the path.
                if (fileName.Contains("FORMATLCX"))
                {
                    string filenameUbc = fileName.Replace("FORMATLCX", "CONFIGURATION");
                    filenameUbc = Path.ChangeExtension(filenameUbc, "ubc");

                    if (Path.GetDirectoryName(filenameUbc) == string.Empty)
                    {
                        filenameUbc = "C:/BRIRITOR/CONFIGURATION/" + filenameUbc;
                    }
                    XmlFile xmlühcFile = new XmlFile(filenameUbc);
                    configUbc = xmlühcFile.LoadDocument();
                }
                else
                {
                    // Other paths ask ctrl for the .ubc name. A result with no folder is placed
                    // under the CONFIGURATION folder, in the same way format files go under
                    // FORMAT.
                    string filenameUbc = ctrl.getFilenameUBFToUBC(fileName);
                    if (Path.GetDirectoryName(filenameUbc) == string.Empty)
                    {
                        filenameUbc = "C:/BRIRITOR/CONFIGURATION/" + filenameUbc;
                    }
                    XmlFile xmlühcFile = new XmlFile(filenameUbc);
                    configUbc = xmlühcFile.LoadDocument();
                }
                // A null configuration skips all of this and leaves the size at -1 by -1. No
                // machine settings are copied in that case.
                if (configUbc != null)
                {
                    // ALTURA holds a code, not a size. It only gives a starting height, which
                    // ALTURATOTAL can replace further down.
                    node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURA");
                    if (node != null && node.InnerText != string.Empty)
	                  {
                        // Codes map to fixed heights: 1 gives 17, 2 gives 35, 3 and any unlisted
                        // code give 71.8, 4 to 6 give 143.6, and 20 gives 12.7. A missing or empty
                        // node skips the switch and gives 300, while non-numeric text throws.
                        switch (int.Parse(node.InnerXml))
                        {
                            case 1:
                                if (ctrl != null)
                                    canvasHeight = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("17"));
                                else canvasHeight = 17;
                                break;
                            case 2:
                                if (ctrl != null)
                                    canvasHeight = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("35"));
                                else canvasHeight = 35;
                                break;
                            case 3:
                                if (ctrl != null)
                                    canvasHeight = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                                else canvasHeight = 71.8;
                                break;
                            case 4: case 5: case 6:
                                if (ctrl != null)
                                    canvasHeight = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("143.6"));
                                else canvasHeight = 143.6;
                                break;
                            case 20:
                                if (ctrl != null)
                                    canvasHeight = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("12.7"));
                                else canvasHeight = 12.7;
                                break;
                            default:
                                if (ctrl != null)
                                    canvasHeight = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture("71.8"));
                                else canvasHeight = 71.8;
                                break;
                        }
                    }
                    else canvasHeight = 300;

                    // Ancho y alto de impreso
                    node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD");
                    // A width from the configuration is also written back, as text, into the
                    // machine's WIDTH. It is ignored entirely when ctrl is null.
                    if (node != null && node.InnerText != string.Empty && ctrl != null)
                    {
                        canvasWidth = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml));
                        if (ctrl.machine != null && ctrl.machine.PMAQUINA != null)
                            ctrl.machine.PMAQUINA.WIDTH = canvasWidth.ToString();
                    }
                    else //Si no viene longitud devuelvo la de la máquina
                    {
                        // Without LONGITUD, the width is read from the machine's stored WIDTH.
                        // This path therefore needs ctrl, ctrl.machine and PMAQUINA all to be set.
                        canvasWidth = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(ctrl.machine.PMAQUINA.WIDTH));
                    }
                    // ALTURATOTAL overrides the height taken from ALTURA. For example, ALTURA 3
                    // with ALTURATOTAL 50 gives 50, while ALTURA 3 alone gives 71.8.
                    node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL");
                    if (node != null && node.InnerText != string.Empty && ctrl != null)
                    {
                        canvasHeight = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml));
                    }

                    node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/TIPO_MAQUINA");
                    // Machine settings are copied only when TIPO_MAQUINA exists and, compared in
                    // upper case, is not APLINK. Both "aplink" and a missing node leave PMAQUINA
                    // untouched. Each setting is then copied only if its own node has text and
                    // ctrl.machine is set.
                    if (node != null && !node.InnerText.ToString().ToUpper().Equals("APLINK"))
                    {
                        node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/BITMAP");
                        if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                        {
                            ctrl.machine.PMAQUINA.BITMAP = node.InnerXml.ToString();
                        }
                        node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/CONSUMPTION");
                        if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                        {
                            ctrl.machine.PMAQUINA.CONSUMPTION = node.InnerXml.ToString();
                        }
                        node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/RESOLUCION_HORIZONTAL");
                        if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                        {
                            ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = System.Convert.ToInt32(node.InnerXml.ToString());

                            // The machine resolution is floored at 300, but the object collection
                            // receives the raw value. A RESOLUCION_HORIZONTAL of 200 therefore
                            // gives 300 on the machine and 200 in resolucionHorizontalFormatoTJX.
                            if (ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL < 300)
                                ctrl.machine.PMAQUINA.RESOLUCION_HORIZONTAL = 300;

                            if (ctrl.getColeccionDeObjetos() != null)
                                ctrl.getColeccionDeObjetos().resolucionHorizontalFormatoTJX = System.Convert.ToInt32(node.InnerXml.ToString());
                        }
                        node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/RESOLUCION_VERTICAL");
                        if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                        {
                            ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = System.Convert.ToInt32(node.InnerXml.ToString());
                            // Vertical resolution has a floor of 150, so any lower value is raised
                            // to 150.
                            if (ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL < 150)
                                ctrl.machine.PMAQUINA.RESOLUCION_VERTICAL = 150;
                        }
                        node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/DPI");
                        if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                        {
                            ctrl.machine.PMAQUINA.DPI = node.InnerXml.ToString();
                        }
                        node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/DELAY");
                        if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                        {
                            // DELAY, TIME_PERIOD and DISTANCE are parsed as numbers through the
                            // same separator method as the heights. BITMAP, CONSUMPTION, DPI,
                            // REV_VERT, REV_HORIZ and MODE are stored as text.
                            ctrl.machine.PMAQUINA.DELAY = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml.ToString()));
                        }
                        node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/REV_VERT");
                        if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                        {
                            ctrl.machine.PMAQUINA.REV_VERT = node.InnerXml.ToString();
                        }
                        node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/REV_HORIZ");
                        if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                        {
                            ctrl.machine.PMAQUINA.REV_HORIZ = node.InnerXml.ToString();
                        }
                        node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/MODE");
                        if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                        {
                            ctrl.machine.PMAQUINA.MODE = node.InnerXml.ToString();
                        }
                        node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/TIME_PERIOD");
                        if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                        {
                            ctrl.machine.PMAQUINA.TIME_PERIOD = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml).ToString());
                        }
                        node = configUbc.SelectSingleNode("/CONFIGURACION/MODELO/DISTANCE");
                        if (node != null && node.InnerText != string.Empty && ctrl != null && ctrl.machine != null)
                        {
                            ctrl.machine.PMAQUINA.DISTANCE = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(node.InnerXml).ToString());
                        }
                    }
                }
                else
                {
                    // Both sizes become -1 when the configuration could not be loaded. The format
                    // document is still read by LoadLabel_ver1 at the end.
                    canvasHeight = -1;
                    canvasWidth = -1;
                }
            }
            else
            {
                //coger el nombre del ubc del fichero ubf que estoy leyendo
                string fileNameUBC = ctrl.getFilenameUBFToUBC(fileName);
                //Comprobar primero si existe el fichero UBC del modelo y si no esta malformado...
                if (File.Exists(fileNameUBC))
                {
                    // Unlike version 2, this name is not prefixed with the CONFIGURATION folder.
                    // File.Exists therefore resolves a bare name against the working directory.
                    XmlDocument configUbc = new XmlFile(fileNameUBC).LoadDocument();
                    XmlNode nodeAlturatotal
                          = configUbc != null ? configUbc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURATOTAL") : null;
                    XmlNode nodeLongitud
                          = configUbc != null ? configUbc.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD") : null;
                    // Taking the size from the configuration is all or nothing. If either node is
                    // missing, or the document did not load, both width and height come from the
                    // format file instead.
                    if (nodeAlturatotal != null && nodeLongitud != null)
                    {
                        // FirstChild.Value is null for an empty element such as <LONGITUD/> and
                        // when the first child is an element rather than text. Either case leads
                        // to the format file's values.
                        string sAlturatotal = nodeAlturatotal.FirstChild != null ? nodeAlturatotal.FirstChild.Value : null;
                        string sLongitud = nodeLongitud.FirstChild != null ? nodeLongitud.FirstChild.Value : null;
                        //Comprobar que ALTURATOTAL y LONGITUD es correcto...
                        if (sAlturatotal != null && sLongitud != null)
                        {
                            canvasHeight = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(sAlturatotal));
                            canvasWidth = System.Convert.ToDouble(ctrl.CambiarElSeparadorDeDecimalesPorElCulture(sLongitud));
                        }
                        else
                        {
                            // The fallback reads LABEL_WIDTH and LABEL_HEIGHT from the format
                            // itself. These are parsed with Double.Parse in the current culture,
                            // without the separator method.
                            node = xmlDoc.SelectSingleNode("/FORMAT/LABEL_WIDTH");
                            if (node != null && node.InnerText != string.Empty)
                            {
                                canvasWidth = Double.Parse(node.InnerXml);
                            }
                            else
                            {
                                // A format with no stated size gets a 300 by 70 canvas.
                                canvasWidth = 300;
                            }
                            node = xmlDoc.SelectSingleNode("/FORMAT/LABEL_HEIGHT");

                            if (node != null && node.InnerText != string.Empty)
                            {
                                canvasHeight = Double.Parse(node.InnerXml);
                            }
                            else
                            {
                                canvasHeight = 70;
                            }
                        }
                    }
                    //..Si no es correcto el UBC...es igual que si no existiera...asi que asignamos los valores del fichero UBF
                    else
                    {
                        // This is the same LABEL_WIDTH and LABEL_HEIGHT fallback, with 300 and 70
                        // as defaults, reached here because a configuration node is missing.
                        node = xmlDoc.SelectSingleNode("/FORMAT/LABEL_WIDTH");
                        if (node != null && node.InnerText != string.Empty)
                        {
                            canvasWidth = Double.Parse(node.InnerXml);
                        }
                        else
                        {
                            canvasWidth = 300;
                        }
                        node = xmlDoc.SelectSingleNode("/FORMAT/LABEL_HEIGHT");
                        if (node != null && node.InnerText != string.Empty)
                        {
                            canvasHeight = Double.Parse(node.InnerXml);
                        }
                        else
                        {
                            canvasHeight = 70;
                        }
                    }
                }
                //.. Si el fichero UBC no existe los valores de altura y ancho se cogen del fichero UBF
                else
                {
                    // The same fallback applies when the .ubc file does not exist at all.
                    node = xmlDoc.SelectSingleNode("/FORMAT/LABEL_WIDTH");
                    if (node != null && node.InnerText != string.Empty)
                    {
                        canvasWidth = Double.Parse(node.InnerXml);
                    }
                    else
                    {
                        canvasWidth = 300;
                    }
                    node = xmlDoc.SelectSingleNode("/FORMAT/LABEL_HEIGHT");
                    if (node != null && node.InnerText != string.Empty)
                    {
                        canvasHeight = Double.Parse(node.InnerXml);
                    }
                    else
                    {
                        canvasHeight = 70;
                    }
                }
            }
            // The object list comes from LoadLabel_ver1 for every version. formatVersion and the
            // canvas size reach the caller only through the out parameters and are not passed on.
            return LoadLabel_ver1(xmlDoc);
        }
    }
}

/*
 * Builds a settings panel with two switch images, one for showing the grid in the editor and one
 * for showing properties when an object is created, plus a label describing the laser model read
 * from a configuration XML file. The constructor stores the controller first, because translation,
 * model display and switch setup all use it. It then translates the labels, fills the model label
 * and sets the switches. Each switch keeps its state in its image and in its Tag ("on" or "off").
 * After construction, the public fields pverGrid and pverPropiedades hold the same state for
 * callers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Interface.Desktop.Properties;
using BRIRITOR.Editor.Control;

namespace BRIRITOR.Editor.Interface.Desktop.Formularios_Text.FormsProperties.frmControlesInformacion
{
    public partial class pnlInfoConfiguration : UserControl
    {
        private ctrlPrincipal ctrl;
        public Boolean pverPropiedades;
        public Boolean pverGrid;

        public pnlInfoConfiguration(TextLiteralLaser obj, ctrlPrincipal ctrl, Boolean verConfiguracion)
        {
            InitializeComponent();
            this.ctrl = ctrl;
            ConfigurarIdiomas();
            // PonerModelo runs before ConfigurarBotones, so the grid image, Tag and pverGrid it
            // may set from the file are replaced by the values ConfigurarBotones sets.
            PonerModelo();
            ConfigurarBotones(verConfiguracion);
        }

        private void ConfigurarBotones(Boolean verConfiguracion)
        {
            //GRID
            pverGrid = Convert.ToBoolean(ctrlPrincipal.DevolverUnUnicoValorDeUnaEtiquetaLAserCFG("Grid",ctrl.AppName));
            // The grid state comes from the "Grid" entry that the controller helper returns for
            // ctrl.AppName, and is converted with Convert.ToBoolean.
            if (pverGrid)
            {
                picEnseñarCuadricula.BackgroundImage = Desktop.Properties.Resources.switch_ok;
                picEnseñarCuadricula.Tag = "on";
            }
            else
            {
                picEnseñarCuadricula.BackgroundImage = Desktop.Properties.Resources.switch_x;
                picEnseñarCuadricula.Tag = "off";
            }

            // The properties switch follows the caller's flag, not the configuration file.
            if (verConfiguracion)
            {
                picEnseñarPropiedades.BackgroundImage = Desktop.Properties.Resources.switch_ok;
                picEnseñarPropiedades.Tag = "on";
                pverPropiedades = true;
            }
            else
            {
                picEnseñarPropiedades.BackgroundImage = Desktop.Properties.Resources.switch_x;
                picEnseñarPropiedades.Tag = "off";
                pverPropiedades = false;
            }
        }

        private void PonerModelo()
        {
            string path = "C:/BRIRITOR/INTERFACE/Laser.cfg";
            string elemento = String.Empty;
            // The reader is closed in finally, so the file is released even if reading or
            // conversion throws.
            System.Xml.XmlTextReader textReader = new System.Xml.XmlTextReader(path);
            try
            {
            // With no resolver, external entities and DTD references in the file are not fetched.
            textReader.XmlResolver = null;

            string strModel = string.Empty;
            string strGainArea = string.Empty;
            string strGainHD = string.Empty;
            string strGainFocal = string.Empty;
             
            // Read until end of file
            while (textReader.Read())
            {
                // if node type is an element
                System.Xml.XmlNodeType nType = textReader.NodeType;
                // The latest element name stays in elemento until the next element starts, so each
                // text node is matched against the element name seen before it.
                if (nType == System.Xml.XmlNodeType.Element)
                {
                    elemento = textReader.Name;
                }
                else
                {
                    if ((nType == System.Xml.XmlNodeType.Text) &&
                        (!String.IsNullOrEmpty(elemento)))
                    {
                        switch (elemento)
                        {
                            case "Grid":
                                Boolean verGrid;
                                verGrid = Convert.ToBoolean(textReader.Value);
                                if (verGrid)
                                {
                                    picEnseñarCuadricula.BackgroundImage = Desktop.Properties.Resources.switch_ok;
                                    picEnseñarCuadricula.Tag = "on";
                                    pverGrid = false;
                                }
                                else
                                {
                                    picEnseñarCuadricula.BackgroundImage = Desktop.Properties.Resources.switch_x;
                                    picEnseñarCuadricula.Tag = "off";
                                    pverGrid = true;
                                }
                                break;
                            case "Model":
                                strModel = textReader.Value;
                                break;
                            case "GainArea":
                                strGainArea = textReader.Value;
                                break;
                            case "GainHD":
                                strGainHD = textReader.Value;
                                break;
                            case "GainFocal":
                                strGainFocal = textReader.Value;
                                break;
                        }
                    }
                }
            }

            // Known model codes become wattage text, e.g. "LSR30" becomes "30 w". Any other code
            // is shown unchanged, and the value stays empty if no Model text was read.
            switch (strModel)
            {
                case "LSR40":
                    strModel = "40 w";
                    break;
                case "LSR30":
                    strModel = "30 w";
                    break;
                case "LSR20":
                    strModel = "20 w";
                    break;
            }

            // With Model "LSR40", GainArea "105", GainFocal "150" and GainHD "7", this gives the
            // translated Model word, " 40 w, ", the Area word, " 105 mm, ", the Focal word, " 150
            // mm, ", then the Beam word and " 7 ".
            lblModel.Text = ctrl.Traductor("Frm_Info_Config_Model") + " " + strModel + ", " + ctrl.Traductor("Frm_Info_Config_Area") + " " + strGainArea + " mm, " + ctrl.Traductor("Frm_Info_Config_Focal") + " " + strGainFocal + " mm, " + ctrl.Traductor("Frm_Info_Config_Beam") + " " + strGainHD + " ";
            }
            finally
            {
                textReader.Close();
            }
        }
        /// <summary>
        /// Label texts come from the controller's translator by key, replacing the designer's fixed
        /// Spanish texts.
        /// </summary>
        private void ConfigurarIdiomas()
        {
            lblEnseñarPropiedades.Text = ctrl.Traductor("Frm_Info_Config_properties_to_create_object");
            lblEnseñarCuadricula.Text = ctrl.Traductor("Frm_Info_View_grid_in_editor");
        }

        private void picEnseñarPropiedades_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void picEnseñarCuadricula_MouseDown(object sender, MouseEventArgs e)
        {
        }
    }
}

using System;
using System.IO;
using System.Xml;

namespace BRIRITOR.Aplink.API.Commands
{
    internal class SendFormatCommand : BaseCommand
    {
        private string xmlData;

        internal SendFormatCommand(string xmlFormatContent)
        {
            xmlData = xmlFormatContent;
        }

        internal SendFormatCommand(string formatFile, string configFile)
        {
            try
            {
                xmlData = getDataFromFiles(formatFile, configFile);
            }
            catch
            {
                throw new FileLoadException("Can't build format file");
            }
        }

        internal override string GetXML()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter xml = new XmlTextWriter(sw);
            xml.Formatting = Formatting.Indented;
            xml.Indentation = 6;
            xml.IndentChar = ' ';
            xml.WriteStartDocument(false);
            xml.WriteStartElement(Tags.Protocol);
            xml.WriteRaw(xmlData);
            xml.WriteEndElement();
            xml.WriteEndDocument();

            return sw.GetStringBuilder().ToString();
        }

        private string getDataFromFiles(string formatFile, string configFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(formatFile);

            while (doc.FirstChild.Name.ToUpper() != "FORMAT" || doc.FirstChild.GetType() != typeof(XmlElement))
            {
                doc.RemoveChild(doc.FirstChild);
            }

            if (doc.FirstChild.Name.ToUpper() == "FORMAT")
            {
                int fLength = 180;
                float fHeight = 72;
                GetConfig(configFile, ref fLength, ref fHeight);
                XmlNode config = doc.CreateElement("CONFIGURATION");

                config.AppendChild(doc.CreateElement("LENGTH"));
                config.ChildNodes[0].InnerText = fLength.ToString();

                config.AppendChild(doc.CreateElement("HEIGHT"));
                config.ChildNodes[1].InnerText = fHeight.ToString();

                config.AppendChild(doc.CreateElement("SPEED"));
                config.ChildNodes[2].InnerText = 25.ToString();

                config.AppendChild(doc.CreateElement("DELAY"));
                config.ChildNodes[3].InnerText = 100.ToString();

                config.AppendChild(doc.CreateElement("DIRECTION"));
                config.ChildNodes[4].InnerText = "ID";

                doc.FirstChild.AppendChild(config);

                foreach (XmlNode item in doc.FirstChild.ChildNodes)
                {
                    foreach (XmlNode field in item.ChildNodes)
                    {
                        if (field.Name.ToUpper() == "NOMBRE_GRAFICO")
                        {
                            XmlNode gfx = doc.CreateElement("DATOS_GRAFICO");
                            gfx.InnerXml = getImage(field.InnerXml);
                            item.AppendChild(gfx);
                        }
                    }
                }
            }
            XmlAttribute att;

            att = doc.CreateAttribute("Name");
            att.Value = Path.GetFileName(formatFile);
            doc.FirstChild.Attributes.Append(att);
            return doc.InnerXml;
        }

        private void GetConfig(string configFile, ref int fLength, ref float fHeight)
        {
            if (File.Exists(configFile))
            {
                XmlDocument doc = new XmlDocument() { XmlResolver = null };
                doc.Load(configFile);
                XmlNode node = doc.SelectSingleNode("/CONFIGURACION/MODELO/LONGITUD");
                if (node != null)
                {
                    fLength = int.Parse(node.InnerText);
                }
                node = doc.SelectSingleNode("/CONFIGURACION/MODELO/ALTURA");
                if (node != null)
                {
                    switch (int.Parse(node.InnerText))
                    {
                        case 1:
                            fHeight = 17;
                            break;
                        case 2:
                            fHeight = 36;
                            break;
                        case 3:
                            fHeight = 72;
                            break;
                        case 4:
                            fHeight = 144;
                            break;
                    }
                }
            }
        }

        private string getImage(string path)
        {
            return Convert.ToBase64String(File.ReadAllBytes(path));
        }
    }
}

/*
 * Keeps editor preferences as child elements of a CONFIGURATION root in a Configuration.xml file,
 * inside the folder held by the instance. crearArchivoConfiguracion writes the full set of
 * elements once, and only when the file is absent. After that, each get method reloads the file
 * and scans the root's direct children for its element name. It returns the first match's text,
 * converted where needed, or a fixed default when the file or the element is missing. Each set
 * method reloads the file, rewrites the matching elements and saves the whole document. Nothing is
 * cached between calls, so every read parses the file and every write replaces it.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Text;
namespace BRIRITOR.Editor.Persistance
{
    public class LecturaEscrituraFicheroConfiguacionVersionEscritorio
    {
        /// <summary>
        /// Element names used in Configuration.xml. The string value, not the constant's name, goes
        /// into the file: for example, C_PROCESADODEIMAGENES is stored as IMAGEPROCESS. Getters
        /// upper-case each element name before comparing it with these values, so a value holding a
        /// lower-case letter would never be matched by a getter.
        /// </summary>
        public const string C_LANGUAGE = "LANGUAGE";
        public const string C_FONT = "FONT";
        public const string C_FONTSIZE = "FONTSIZE";
        public const string C_NEGRITA = "NEGRITA";
        public const string C_ITALIC = "ITALIC";
        public const string C_UNDERLINE = "UNDERLINE";
        public const string C_VIEWGRID = "VIEWGRID";
        public const string C_VIEWGUIDE = "VIEWGUIDE";
        public const string C_GRIDRULESIZE = "GRIDRULESIZE";
        public const string C_PRIMEROPOSICIONXYDELOBJETO = "PRIMEROXYDELOBJETO";
        public const string C_PROCESADODEIMAGENES = "IMAGEPROCESS";
        public const string C_IMPRESORASELECCIONADA = "SELECTPRINTER";
        public const string C_OBJECT_REPOSITION = "OBJECT_REPOSITION";
        public const string C_OBJECT_IMAGE_EDIT = "EDIT_IMAGE";
        public const string C_LAST_PATH_IMAGE = "LAST_PATH_IMAGE";
        public const string C_VIEW_LABEL_PARAMETRES = "VIEW_LABEL_PARAMETRES";
        public const string C_FIJOSCOMOIMAGENES = "FIXED_AS_IMAGE";
		public const string C_REPOSITORY = "REPOSITORY";
        public const string C_ROTACION = "ROTATION";
        public const string C_ANCLAJE = "ANCHORAGE";
        public const string C_PRINTABLE = "PRINTABLE";
        public const string C_COLOR = "COLOR";
        public const string C_FORMATOS = "ULTIMOS_FORMATOS"; //Memoriza los últimos formatos abiertos
        public const string C_ENCODING = "ENCODING"; //Guarda la configuración del texto utilizado.
        public const string FECHA_ULTIMA_LIMPIEZA = "FECHA_ULTIMA_LIMPIEZA"; //Guarda la última fecha en que se realizó la limpiea
        public const string PREGUNTAR_ACTIVAR_FIXED_AS_IMAGE = "PREGUNTAR_ACTIVAR_FIXED_AS_IMAGE";
        public const string RESPECT_ORIGIN_PRINTER = "RESPECT_ORIGIN_PRINTER";// INDICA SI SE RESPETA EL ORÍGEN DE IMPRESIÓN AL BAJAR UN FORMATO
        public const string PREVIEW_OPEN_FORMAT = "PREVIEW_OPEN_FORMAT";

        /// <summary>
        /// Folder that holds Configuration.xml. It is set by the one-argument constructor. After
        /// the parameterless constructor it stays null until getProcesadoDeImagenesGuardados or
        /// getRecolocacionObjetos adopts the folder passed to them.
        /// </summary>
        private string directorio;

        /// <summary>
        /// Leaves directorio null. Most methods build the path as directorio +
        /// @"\Configuration.xml", so a folder should be supplied before they are used.
        /// </summary>
        public LecturaEscrituraFicheroConfiguacionVersionEscritorio()
        {
        }

        /// <summary>
        /// Binds the instance to one folder; every later read and write targets Configuration.xml
        /// inside it.
        /// </summary>
        public LecturaEscrituraFicheroConfiguacionVersionEscritorio(String directorio)
        {
            this.directorio = directorio;
        }

        /// <summary>
        /// Writes a complete configuration file with one element per setting, in a fixed order. If
        /// the file already exists, nothing happens and every argument is ignored, so later changes
        /// must go through the set methods. The string flags viewgrid, viewguide and
        /// primeroSeleccionarPosicionObjeto, and encoding, must not be null, because methods are
        /// called on them.
        /// </summary>
        public void crearArchivoConfiguracion(string lang, string font, string fontsize, string negrita, string italic, string underline, string viewgrid, string viewguide, string primeroSeleccionarPosicionObjeto, string gridrulesize, string ImageProcess, string idPrinter, bool recolocarObjetos, string rotation, string anchorage, string printable, string color, bool editarImagenesAlImportar, bool parametrosEtiqueta, bool FijoComoImagenes, Encoding encoding, bool RespectOriginPrinter, bool PreviewOpenFormat,string Repository)
        {
            // Existence is checked with plain concatenation, while creation below uses
            // Path.Combine. With a folder not ending in a separator, both produce the same path.
            if (!File.Exists(directorio + @"\Configuration.xml"))
            {
                // Creates the empty file and closes the handle at once, so the XmlWriter opened
                // next can open the same path for writing.
                File.Create(Path.Combine(directorio, "Configuration.xml"), 10000, FileOptions.Asynchronous).Close();

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                // The using block disposes the writer, which flushes and closes the file even if a
                // write throws partway through.
                using (XmlWriter writer = XmlWriter.Create(Path.Combine(directorio, "Configuration.xml"), settings))
                {
                    writer.WriteStartDocument();
                    // All settings are written as direct children of this root, because every
                    // getter and setter looks only at DocumentElement.ChildNodes.
                    writer.WriteStartElement("CONFIGURATION");
                    writer.WriteElementString(C_LANGUAGE, lang);
                    writer.WriteElementString(C_FONT, font);
                    writer.WriteElementString(C_FONTSIZE, fontsize);
                    writer.WriteElementString(C_NEGRITA, negrita);
                    writer.WriteElementString(C_ITALIC, italic);
                    writer.WriteElementString(C_UNDERLINE, underline);
                    // Only the exact texts "True" or "Yes" count as on. For example, "True" is
                    // stored as Yes, while "true", "yes" or "1" are stored as No.
                    if (viewgrid.Equals("True") || viewgrid.Equals("Yes"))
                    {
                        writer.WriteElementString(C_VIEWGRID, "Yes");
                    }
                    else
                    {
                        writer.WriteElementString(C_VIEWGRID, "No");
                    }

                    if (viewguide.Equals("True") || viewguide.Equals("Yes"))
                    {
                        writer.WriteElementString(C_VIEWGUIDE, "Yes");
                    }
                    else
                    {
                        writer.WriteElementString(C_VIEWGUIDE, "No");
                    }

                    // This flag follows the same exact-match rule as viewgrid and viewguide;
                    // getPrimeroPosicionDelObjeto later reads anything but "No" as true.
                    if (primeroSeleccionarPosicionObjeto.Equals("True") || primeroSeleccionarPosicionObjeto.Equals("Yes"))
                    {
                        writer.WriteElementString(C_PRIMEROPOSICIONXYDELOBJETO, "Yes");
                    }
                    else
                    {
                        writer.WriteElementString(C_PRIMEROPOSICIONXYDELOBJETO, "No");
                    }

                    // Boolean parameters are stored as Yes/No here. The exceptions are the two
                    // elements below, which use bool.ToString().
                    if (recolocarObjetos)
                    {
                        writer.WriteElementString(C_OBJECT_REPOSITION, "Yes");
                    }
                    else
                    {
                        writer.WriteElementString(C_OBJECT_REPOSITION, "No");
                    }

                    writer.WriteElementString(C_GRIDRULESIZE, gridrulesize);
                    writer.WriteElementString(C_PROCESADODEIMAGENES, ImageProcess);
                    writer.WriteElementString(C_IMPRESORASELECCIONADA, idPrinter);
                    writer.WriteElementString(C_ROTACION, rotation);
                    writer.WriteElementString(C_ANCLAJE, anchorage);
                    writer.WriteElementString(C_PRINTABLE, printable);
                    writer.WriteElementString(C_COLOR, color);
                    // Stored as "True"/"False" rather than Yes/No, because
                    // getEditarImagenesAlImportar and getVerParametrosDeFormato parse these
                    // elements with Convert.ToBoolean, which does not accept Yes/No.
                    writer.WriteElementString(C_OBJECT_IMAGE_EDIT, editarImagenesAlImportar.ToString());
                    writer.WriteElementString(C_VIEW_LABEL_PARAMETRES, parametrosEtiqueta.ToString());
                    if (FijoComoImagenes)
                    {
                        writer.WriteElementString(C_FIJOSCOMOIMAGENES, "Yes");
                    }
                    else
                    {
                        writer.WriteElementString(C_FIJOSCOMOIMAGENES, "No");
                    }
                    // Stored upper-cased. For example, Encoding.UTF8 has the name "Unicode
                    // (UTF-8)" and is stored as "UNICODE (UTF-8)", which getEncoding matches after
                    // upper-casing the text again.
                    writer.WriteElementString(C_ENCODING, encoding.EncodingName.ToString().ToUpper());
                    if (RespectOriginPrinter)
                    {
                        writer.WriteElementString(RESPECT_ORIGIN_PRINTER, "Yes");
                    }
                    else
                    {
                        writer.WriteElementString(RESPECT_ORIGIN_PRINTER, "No");
                    }
                    if (PreviewOpenFormat)
                    {
                        writer.WriteElementString(PREVIEW_OPEN_FORMAT, "Yes");
                    }
                    else
                    {
                        writer.WriteElementString(PREVIEW_OPEN_FORMAT, "No");
                    }

					// Element order does not matter to readers, since getters search by name.
					// LAST_PATH_IMAGE, ULTIMOS_FORMATOS and FECHA_ULTIMA_LIMPIEZA are not written
					// here; their getters fall back to defaults until the matching setter appends
					// them.
					writer.WriteElementString(C_REPOSITORY, Repository);

					writer.WriteEndElement();
                    writer.WriteEndDocument();
                }
            }
        }

        /// <summary>
        /// Takes a full file path instead of using directorio. A path that does not exist is
        /// silently ignored.
        /// </summary>
        public void deleteFileConfiguracion(String fichero)
        {
            if (File.Exists(fichero))
            {
                File.Delete(fichero);
            }
        }
        /// <summary>
        /// Reads the saved language, or "English" when the file or the LANGUAGE element is missing.
        /// A malformed file makes XmlDocument.Load throw, and the exception reaches the caller. The
        /// other string getters follow this same pattern.
        /// </summary>
        public string getIdiomaGuardado()
        {
            string idioma = "English";
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, DTDs or external entities referenced from the file are not
                // fetched while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                // Only the root's direct children are searched. If the element appears twice, the
                // first one wins because the loop returns on the first match.
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    // The element name is upper-cased before comparing, so a hand-edited
                    // <language> still matches. The setter below compares case-sensitively and
                    // would not update it.
                    if (node.Name.ToUpper().Equals(C_LANGUAGE))
                    {
                        //todo correcto, ya existe el idioma y lo enviamos
                        return node.InnerText;
                    }
                }
                return idioma;
            }
            return idioma;
        }

        /// <summary>
        /// Overwrites the LANGUAGE element. The file must already exist, because XmlDocument.Load
        /// throws for a missing path. If the element is absent, nothing is added, and the file is
        /// saved unchanged. The setters for font, size, bold, italic, underline, grid, guide,
        /// position, grid size, image processing and repositioning work the same way.
        /// </summary>
        public void setIdiomaGuardado(String idioma)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");

            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                // The loop does not stop at the first match, so every duplicate LANGUAGE element
                // receives the new value.
                if (node.Name.Equals(C_LANGUAGE))
                {
                    //cerificado que el idioma existe en el xml, pues sobreescribimos
                    node.InnerText = idioma;
                }
            }
            // Saving rewrites the whole file from the in-memory document, even when no element
            // matched.
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }


        /// <summary>
        /// Returns the FONT text, or "Arial" when the file or the element is missing.
        /// </summary>
        public String getFuenteGuardada()
        {
            String fuente = "Arial";
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_FONT))
                    {
                        //todo correcto, ya existe la fuente y la enviamos
                        return node.InnerText;
                    }
                }
                return fuente;
            }
            return fuente;
        }

        /// <summary>
        /// Overwrites FONT only if it already exists; the file must be present.
        /// </summary>
        public void setFuenteGuardada(String fuente)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");

            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                if (node.Name.Equals(C_FONT))
                {
                    //cerificado que la fuente existe en el xml, pues sobreescribimos
                    node.InnerText = fuente;
                }
            }
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// The size comes back as stored text, with "10" as the default. Parsing it into a number
        /// is left to the caller.
        /// </summary>
        public String getSizeFuenteGuardada()
        {
            String sizeFuente = "10";
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_FONTSIZE))
                    {
                        //todo correcto, ya existe el size de la fuente y la enviamos
                        return node.InnerText;
                    }
                }
                return sizeFuente;
            }
            return sizeFuente;
        }

        /// <summary>
        /// Stores the size text exactly as given; no numeric check is done.
        /// </summary>
        public void setSizeFuenteGuardada(String sizeFuente)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");

            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                if (node.Name.Equals(C_FONTSIZE))
                {
                    //cerificado que el size de la fuente existe en el xml, pues sobreescribimos
                    node.InnerText = sizeFuente;
                }
            }
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Returns the NEGRITA text unchanged, whatever form crearArchivoConfiguracion was given,
        /// or "No" when it is missing.
        /// </summary>
        public String getNegritaGuardada()
        {
            String negrita = "No";
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_NEGRITA))
                    {
                        return node.InnerText;
                    }
                }
                return negrita;
            }
            return negrita;
        }
        /// <summary>
        /// Overwrites NEGRITA only if it exists; the text is stored as passed.
        /// </summary>
        public void setNegritaGuardada(String Negrita)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                if (node.Name.Equals(C_NEGRITA))
                {
                    //cerificado que la negrita existe en el xml, pues sobreescribimos
                    node.InnerText = Negrita;
                }
            }
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }
        /// <summary>
        /// Reads the ITALIC element and returns its raw text, defaulting to "No".
        /// </summary>
        public String getCursivaGuardada()
        {
            String negrita = "No";
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_ITALIC))
                    {
                        return node.InnerText;
                    }
                }
                return negrita;
            }
            return negrita;
        }
        /// <summary>
        /// Overwrites ITALIC only if it exists.
        /// </summary>
        public void setCursivaGuardada(String Cursiva)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                if (node.Name.Equals(C_ITALIC))
                {
                    node.InnerText = Cursiva;
                }
            }
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Returns the FIXED_AS_IMAGE text as stored: "Yes"/"No" after crearArchivoConfiguracion,
        /// or whatever a later setter wrote. The default is "No".
        /// </summary>
        public String getFijosComoImagenesGuardada()
        {
            String negrita = "No";
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_FIJOSCOMOIMAGENES))
                    {
                        return node.InnerText;
                    }
                }
                return negrita;
            }
            return negrita;
        }
        /// <summary>
        /// Overwrites FIXED_AS_IMAGE only if it exists, storing the text unchanged.
        /// </summary>
        public void setFijosComoImagenesGuardada(String FijoComoImagen)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                if (node.Name.Equals(C_FIJOSCOMOIMAGENES))
                {
                    node.InnerText = FijoComoImagen;
                }
            }
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        
        /// <summary>
        /// Reads the UNDERLINE element and returns its raw text, defaulting to "No".
        /// </summary>
        public String getSubrrallatGuardada()
        {
            String subrrallat = "No";
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_UNDERLINE))
                    {
                        return node.InnerText;
                    }
                }
                return subrrallat;
            }
            return subrrallat;
        }
        /// <summary>
        /// Overwrites UNDERLINE only if it exists.
        /// </summary>
        public void setSubrrallatGuardada(String Subrrallat)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                if (node.Name.Equals(C_UNDERLINE))
                {
                    node.InnerText = Subrrallat;
                }
            }
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Turns VIEWGRID into a bool. A missing file or element gives false. A present element
        /// gives true for any text except exactly "No".
        /// </summary>
        public bool getVerGridGuardada()
        {
            bool gridView = false;
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_VIEWGRID))
                    {
                        // The comparison is case-sensitive: "No" gives false, but "NO", "no" or
                        // "False" all give true.
                        if (node.InnerText.Equals("No"))
                        {
                            return false;
                        }
                        return true;
                    }
                }
                return gridView;
            }
            return gridView;
        }

        /// <summary>
        /// Stores the text as given. For the getter to read back false, callers must pass exactly
        /// "No".
        /// </summary>
        public void setVerGridGuardada(String VerGrid)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");

            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                if (node.Name.Equals(C_VIEWGRID))
                {
                    node.InnerText = VerGrid;
                }
            }
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }
        /// <summary>
        /// Reads PRIMEROXYDELOBJETO with the same rule as the grid flag. It is false when missing,
        /// and true for any text other than exactly "No".
        /// </summary>
        public bool getPrimeroPosicionDelObjeto()
        {
            bool gridView = false;
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_PRIMEROPOSICIONXYDELOBJETO))
                    {
                        if (node.InnerText.Equals("No"))
                        {
                            return false;
                        }
                        return true;
                    }
                }
                return gridView;
            }
            return gridView;
        }
        /// <summary>
        /// Stores the text unchanged; only an exact "No" reads back as false.
        /// </summary>
        public void setPrimeroPosicionDelObjeto(String seleccionarPrimeroPosicion)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");

            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                if (node.Name.Equals(C_PRIMEROPOSICIONXYDELOBJETO))
                {
                    node.InnerText = seleccionarPrimeroPosicion;
                }
            }
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Reads VIEWGUIDE. It is false when missing, and true unless the text is exactly "No".
        /// </summary>
        public bool getVerGuiaGuardada()
        {
            bool gridView = false;
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_VIEWGUIDE))
                    {
                        if (node.InnerText.Equals("No"))
                        {
                            return false;
                        }
                        return true;
                    }
                }
                return gridView;
            }
            return gridView;
        }

        /// <summary>
        /// Overwrites VIEWGUIDE only if it exists; pass exactly "No" to turn the guide off.
        /// </summary>
        public void setVerGuiaGuardada(String verGuia)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");

            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                if (node.Name.Equals(C_VIEWGUIDE))
                {
                    node.InnerText = verGuia;
                }
            }
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Returns the GRIDRULESIZE text, or an empty string when it is missing. Callers parsing it
        /// must handle the empty case.
        /// </summary>
        public string getVerLongitudGuiaGuardada()
        {
            string longuitud = string.Empty;
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_GRIDRULESIZE))
                    {
                        return node.InnerText;
                    }
                }
                return longuitud;
            }
            return longuitud;
        }

        /// <summary>
        /// Overwrites GRIDRULESIZE only if it exists.
        /// </summary>
        public void setVerLongitudGuiaGuardada(String longuitud)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");

            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                if (node.Name.Equals(C_GRIDRULESIZE))
                {
                    node.InnerText = longuitud;
                }
            }
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Returns the IMAGEPROCESS text, or an empty string when it is missing. This getter also
        /// accepts a folder for instances built without one.
        /// </summary>
        public string getProcesadoDeImagenesGuardados(String directorio = "")
        {
            string ImageProcess = string.Empty;

            // The adopted folder is kept in the field, so later calls to any method on this
            // instance use it too. An instance that already has a folder ignores the argument.
            if (this.directorio == null)
            {
                this.directorio = directorio;
            }

            // The existence check uses Path.Combine on the field, which by now holds either the
            // constructor's folder or the adopted one.
            if (File.Exists(Path.Combine(this.directorio, "Configuration.xml")))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(this.directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_PROCESADODEIMAGENES))
                    {
                        return node.InnerText;
                    }
                }
                return ImageProcess;
            }
            return ImageProcess;
        }

        /// <summary>
        /// Overwrites IMAGEPROCESS only if it exists.
        /// </summary>
        public void setProcesadoDeImagenesGuardados(String processado)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");

            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                if (node.Name.Equals(C_PROCESADODEIMAGENES))
                {
                    node.InnerText = processado;
                }
            }
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Reads OBJECT_REPOSITION as a bool, adopting the folder argument the same way
        /// getProcesadoDeImagenesGuardados does. A missing file or element gives false.
        /// </summary>
        public bool getRecolocacionObjetos(string directorio = "")
        {
            bool reposition = false;

            if (this.directorio == null)
            {
                this.directorio = directorio;
            }
            if (File.Exists(Path.Combine(this.directorio, "Configuration.xml")))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(this.directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_OBJECT_REPOSITION))
                    {
                        // The test is case-insensitive: "Yes", "YES" and "yes" give true, and any
                        // other text, including "True", gives false.
                        if (node.InnerText.ToLower().Equals("yes")) return true;
                        return false;
                    }
                }
                return reposition;
            }
            return reposition;
        }

        /// <summary>
        /// Stores the text as given. Only a value equal to "yes" in any case reads back as true.
        /// </summary>
        public void setRecolocacionObjetos(string processado)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");

            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                if (node.Name.Equals(C_OBJECT_REPOSITION))
                {
                    node.InnerText = processado;
                }
            }
            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Returns the SELECTPRINTER text, or an empty string when none is stored.
        /// </summary>
        public string getIDImpresoraSeleccionada()
        {
            string idimpresora = string.Empty;

            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_IMPRESORASELECCIONADA))
                    {
                        return node.InnerText;
                    }
                }
                return idimpresora;
            }
            return idimpresora;
        }

        /// <summary>
        /// Updates SELECTPRINTER, or appends it to the end of the root when absent, then saves.
        /// This update-or-append pattern is shared by the setters from here down.
        /// </summary>
        public void setIDImpresoraSeleccionada(String ID)
        {
            // Set when at least one existing element was updated. It decides whether a new element
            // must be appended.
            bool exist = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(C_IMPRESORASELECCIONADA))
                {
                    nodes.InnerText = ID;
                    exist = true;
                }
            }

            // Appending only when nothing matched keeps repeated calls from adding duplicates. The
            // new element goes after all existing children.
            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(C_IMPRESORASELECCIONADA);
                VersionKeyNode.InnerText = ID.ToString();
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Returns the ROTATION text, or an empty string when it is missing.
        /// </summary>
        public string getRotacionGuardada()
        {
            string rotacion = string.Empty;

            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_ROTACION))
                    {
                        return node.InnerText;
                    }
                }
                return rotacion;
            }
            return rotacion;
        }

        /// <summary>
        /// Updates or appends ROTATION.
        /// </summary>
        public void setRotacionGuardada(String rotacion)
        {
            bool exist = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(C_ROTACION))
                {
                    nodes.InnerText = rotacion;
                    exist = true;
                }
            }

            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(C_ROTACION);
                VersionKeyNode.InnerText = rotacion.ToString();
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Returns the ANCHORAGE text, or an empty string when it is missing.
        /// </summary>
        public string getAnchorageGuardada()
        {
            string anchorage = string.Empty;

            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_ANCLAJE))
                    {
                        return node.InnerText;
                    }
                }
                return anchorage;
            }
            return anchorage;
        }

        /// <summary>
        /// Updates or appends ANCHORAGE.
        /// </summary>
        public void setAnchorageGuardada(String anclaje)
        {
            bool exist = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(C_ANCLAJE))
                {
                    nodes.InnerText = anclaje;
                    exist = true;
                }
            }

            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(C_ANCLAJE);
                VersionKeyNode.InnerText = anclaje.ToString();
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Returns the PRINTABLE text, or an empty string when it is missing.
        /// </summary>
        public string getPrintableGuardada()
        {
            string printable = string.Empty;

            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_PRINTABLE))
                    {
                        return node.InnerText;
                    }
                }
                return printable;
            }
            return printable;
        }

        /// <summary>
        /// Updates or appends PRINTABLE.
        /// </summary>
        public void setPrintableGuardada(String printable)
        {
            bool exist = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(C_PRINTABLE))
                {
                    nodes.InnerText = printable;
                    exist = true;
                }
            }

            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(C_PRINTABLE);
                VersionKeyNode.InnerText = printable.ToString();
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Returns the COLOR text, or an empty string when it is missing.
        /// </summary>
        public string getColorGuardada()
        {
            string color= string.Empty;

            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_COLOR))
                    {
                        return node.InnerText;
                    }
                }
                return color;
            }
            return color;
        }

        /// <summary>
        /// Updates or appends COLOR.
        /// </summary>
        public void setColorGuardada(String color)
        {
            bool exist = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(C_COLOR))
                {
                    nodes.InnerText = color;
                    exist = true;
                }
            }

            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(C_COLOR);
                VersionKeyNode.InnerText = color.ToString();
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Parses EDIT_IMAGE with Convert.ToBoolean, which accepts "True" or "False" in any case.
        /// Other text, such as "Yes" or an empty element, throws FormatException to the caller. A
        /// missing element gives false.
        /// </summary>
        public bool getEditarImagenesAlImportar()
        {
            bool editarImagenesAlImportar = false;
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_OBJECT_IMAGE_EDIT))
                    {
                        //todo correcto, ya existe y lo enviamos
                        return Convert.ToBoolean(node.InnerText);
                    }
                }
                return editarImagenesAlImportar;
            }
            return editarImagenesAlImportar;
        }

        /// <summary>
        /// Writes bool.ToString(), so the stored value is "True" or "False" and always parses back
        /// in the getter.
        /// </summary>
        public void setEditarImagenesAlImportar(bool editarImagenesAlImportar)
        {
            bool exist = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(C_OBJECT_IMAGE_EDIT))
                {
                    nodes.InnerText = editarImagenesAlImportar.ToString();
                    exist = true;
                }
            }

            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(C_OBJECT_IMAGE_EDIT);
                VersionKeyNode.InnerText = editarImagenesAlImportar.ToString();
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Parses VIEW_LABEL_PARAMETRES with Convert.ToBoolean under the same rules as
        /// getEditarImagenesAlImportar. A missing element gives false.
        /// </summary>
        public bool getVerParametrosDeFormato()
        {
            bool VerParametrosDeFormato= false;
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_VIEW_LABEL_PARAMETRES))
                    {
                        //todo correcto, ya existe y lo enviamos
                        return Convert.ToBoolean(node.InnerText);
                    }
                }
                return VerParametrosDeFormato;
            }
            return VerParametrosDeFormato;
        }

        /// <summary>
        /// Updates or appends VIEW_LABEL_PARAMETRES as "True"/"False".
        /// </summary>
        public void setVerParametrosDeFormato(bool VerParametrosDeFormato)
        {
            bool exist = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(C_VIEW_LABEL_PARAMETRES))
                {
                    nodes.InnerText = VerParametrosDeFormato.ToString();
                    exist = true;
                }
            }

            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(C_VIEW_LABEL_PARAMETRES);
                VersionKeyNode.InnerText = VerParametrosDeFormato.ToString();
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Returns LAST_PATH_IMAGE, or a fixed default folder. Since crearArchivoConfiguracion does
        /// not write this element, the default applies until setUltimaRutaImagen is first called.
        /// </summary>
        public string getUltimaRutaImagen()
        {
            String ruta = "C:\\BRIRITOR\\IMAGES\\";
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_LAST_PATH_IMAGE))
                    {
                        //todo correcto, ya existe y lo enviamos
                        return Convert.ToString(node.InnerText);
                    }
                }
                return ruta;
            }
            return ruta;
        }

        /// <summary>
        /// Updates or appends LAST_PATH_IMAGE, so the first call adds the element to a freshly
        /// created file.
        /// </summary>
        public void setUltimaRutaImagen(string ruta)
        {
            bool exist = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(C_LAST_PATH_IMAGE))
                {
                    nodes.InnerText = ruta.ToString();
                    exist = true;
                }
            }

            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(C_LAST_PATH_IMAGE);
                VersionKeyNode.InnerText = ruta.ToString();
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Maps the stored ENCODING name back to an Encoding. The default is Encoding.Unicode when
        /// the file or element is missing or the name is not recognised.
        /// </summary>
        public Encoding getEncoding()
        {
            Encoding encoding = Encoding.Unicode;
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_ENCODING))
                    {
                        // The text is upper-cased before matching, so both the upper-case form
                        // written by crearArchivoConfiguracion and the mixed-case form written by
                        // setEncoding are recognised. For example, "Unicode (UTF-32)" becomes
                        // "UNICODE (UTF-32)" and selects Encoding.UTF32. Unmatched names keep
                        // Unicode.
                        switch (node.InnerText.ToString().ToUpper())
                        {
                            case "UNICODE (UTF-8)": encoding = Encoding.UTF8; break;
                            case "US-ASCII": encoding = Encoding.ASCII; break;
                            case "UNICODE": encoding = Encoding.Unicode; break;
                            case "UNICODE (UTF-7)": encoding = Encoding.UTF7; break;
                            case "UNICODE (UTF-32)": encoding = Encoding.UTF32; break;
                        }
                        //todo correcto, ya existe y lo enviamos
                        return encoding;
                    }
                }
                return encoding;
            }
            return encoding;
        }

        /// <summary>
        /// Writes EncodingName as the framework returns it, without upper-casing. getEncoding
        /// tolerates this because it upper-cases before matching.
        /// </summary>
        public void setEncoding(Encoding encoding)
        {
            bool exist = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(C_ENCODING))
                {
                    nodes.InnerText = encoding.EncodingName.ToString();
                    exist = true;
                }
            }

            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(C_ENCODING);
                VersionKeyNode.InnerText = encoding.EncodingName.ToString();
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Rebuilds the list of recent format files from the comma-separated ULTIMOS_FORMATOS text.
        /// The result has normalised slashes and no duplicates, in stored order. It is empty when
        /// the file or the element is missing.
        /// </summary>
        public List<string> getUltimosFormatos()
        {
            List<string> lstFormatos = new List<string>();
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_FORMATOS))
                    {
                        //todo correcto, ya existe y lo enviamos
                        string[] directories = node.InnerText.Split(new string[] { ".ubf" }, StringSplitOptions.None);
                        // The split on ".ubf" removes the extension and leaves separators
                        // attached. For example, "C:\a\x.ubf,C:\b\y.ubf," splits into "C:\a\x",
                        // ",C:\b\y" and ",". These pieces are then repaired one by one.
                        for (int i = 0; i < directories.Length; i++)
                        {
                            // Skips empty pieces and the lone "," left after the last entry's
                            // trailing comma.
                            if (directories[i] != null && directories[i] != string.Empty && !directories[i].Equals(","))
                            {
                                // Puts back the extension removed by the split, e.g. "C:\a\x"
                                // becomes "C:\a\x.ubf".
                                if (!directories[i].EndsWith(".ubf"))
                                {
                                    directories[i] = directories[i] + ".ubf";
                                }

                                // Drops the separator carried over from the previous entry, e.g.
                                // ",C:\b\y.ubf" becomes "C:\b\y.ubf".
                                if (directories[i].StartsWith(","))
                                {
                                    directories[i] = directories[i].Substring(1);
                                }
                                // Backslashes become forward slashes, then a single pass turns
                                // each "//" pair into "/", except a leading "//" of a network
                                // share, which is kept. Example: "C:\a\x.ubf" becomes
                                // "C:/a/x.ubf".
                                directories[i] = directories[i].Replace("\\", "/");
                                directories[i] = QuitarBarrasDobles(directories[i]);

                                // Duplicates are detected after normalisation. So "C:\a\x.ubf" and
                                // "C:/a/x.ubf" count as one entry, and only the first occurrence
                                // is kept.
                                if (!lstFormatos.Contains(directories[i]))
                                {
                                    lstFormatos.Add(directories[i]);
                                }
                            }
                        }
                        return lstFormatos;
                    }
                }
                return lstFormatos;
            }
            return lstFormatos;
        }

        /// <summary>
        /// Turns each "//" pair of a path into "/", except the leading "//" of a network share:
        /// "C://a/x.ubf" becomes "C:/a/x.ubf", and "//srv/share/x.ubf" stays as it is.
        /// </summary>
        public static string QuitarBarrasDobles(string ruta)
        {
            return ruta.StartsWith("//") ? "/" + ruta.Substring(1).Replace("//", "/") : ruta.Replace("//", "/");
        }

        /// <summary>
        /// Joins the list into ULTIMOS_FORMATOS and updates or appends that element.
        /// getUltimosFormatos relies on each entry ending in ".ubf" to split the text back apart.
        /// </summary>
        public void setUltimosFormatos(List<String> lstFormatos)
        {
            bool exist = false;
            String formatos = string.Empty;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            // Each entry is followed by a comma. For example, ["C:/a/x.ubf", "C:/b/y.ubf"] becomes
            // "C:/a/x.ubf,C:/b/y.ubf,", and an empty list gives an empty string.
            for (int i = 0; i < lstFormatos.Count; i++)
            {
                if (i < lstFormatos.Count)
                {
                    formatos = formatos + lstFormatos[i].ToString() + ",";
                }
                else
                {
                    formatos += lstFormatos[i].ToString();
                }
            }

            // Every existing ULTIMOS_FORMATOS element gets the joined text; one is appended only
            // if none exists.
            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(C_FORMATOS))
                {
                    nodes.InnerText = formatos;
                    exist = true;
                }
            }

            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(C_FORMATOS);
                VersionKeyNode.InnerText = formatos.ToString();
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Returns the last cleanup date from FECHA_ULTIMA_LIMPIEZA. The fallback is thirty days
        /// before now, returned when the file is missing, the element is missing or any step
        /// throws.
        /// </summary>
        public DateTime getUltimaFechaLimpieza()
        {
            DateTime fecha = DateTime.Now;
            try
            {
                // The fallback is computed inside the try block, before the file is read, so the
                // catch below can return it.
                fecha = fecha.AddDays(-30);
                if (File.Exists(directorio + @"\Configuration.xml"))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(directorio + @"\Configuration.xml");
                    foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                    {
                        if (node.Name.ToUpper().Equals(FECHA_ULTIMA_LIMPIEZA))
                        {
                            //todo correcto, ya existe y lo enviamos
                            return Convert.ToDateTime(node.InnerText);
                        }
                    }
                    // When the file exists but has no date yet, the fallback is saved. Later calls
                    // then read that stored date instead of a new moving "now minus 30 days".
                    setUltimaFechaLimpieza(fecha);
                    return fecha;
                }
                return fecha;
            }
            catch
            {
                // Any exception, such as an unparsable date or a malformed file, is swallowed and
                // the fallback is returned.
                return fecha;
            }
        }

        /// <summary>
        /// Updates or appends FECHA_ULTIMA_LIMPIEZA. Every exception is swallowed, so a missing or
        /// unwritable file leaves the stored date unchanged without telling the caller.
        /// </summary>
        public void setUltimaFechaLimpieza(DateTime fecha)
        {
            try
            {
                bool exist = false;

                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                XmlNode node = xmlDoc.DocumentElement;

                foreach (XmlNode nodes in node.ChildNodes)
                {
                    if (nodes.Name.Equals(FECHA_ULTIMA_LIMPIEZA))
                    {
                        // DateTime.ToString uses the current culture, and the getter parses with
                        // Convert.ToDateTime, also culture-dependent. The stored text reads back
                        // as written only under a culture that parses that format.
                        nodes.InnerText = fecha.ToString();
                        exist = true;
                    }
                }

                if (!exist)
                {
                    node = xmlDoc.DocumentElement;
                    XmlElement VersionKeyNode = xmlDoc.CreateElement(FECHA_ULTIMA_LIMPIEZA);
                    VersionKeyNode.InnerText = fecha.ToString();
                    node.AppendChild(VersionKeyNode);
                }

                xmlDoc.Save(directorio + @"\Configuration.xml");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads RESPECT_ORIGIN_PRINTER. It defaults to true when the file or the element is
        /// missing.
        /// </summary>
        public bool getRespectOriginPrinter()
        {
            bool respeta = true;

            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(RESPECT_ORIGIN_PRINTER))
                    {
                        // Matching is case-insensitive: "Yes", "YES" and "yes" give true, and "No"
                        // in any case gives false. Any other text keeps the default true.
                        switch (node.InnerText.ToString().ToUpper())
                        {
                            case "YES": respeta = true; break;
                            case "NO": respeta = false; break;
                        }
                        //todo correcto, ya existe y lo enviamos
                        return respeta;
                    }
                }
                return respeta;
            }
            return respeta;
        }

        /// <summary>
        /// Writes "YES"/"NO" in upper case, while crearArchivoConfiguracion writes "Yes"/"No". The
        /// getter upper-cases before comparing, so both forms read the same.
        /// </summary>
        public void setRespectOriginPrinter(bool respetar)
        {
            bool exist = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(RESPECT_ORIGIN_PRINTER))
                {
                    if(respetar)
                        nodes.InnerText = "YES";
                    else
                        nodes.InnerText = "NO";

                    exist = true;
                }
            }

            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(RESPECT_ORIGIN_PRINTER);
                VersionKeyNode.InnerText = respetar ? "YES" : "NO";
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Reads PREVIEW_OPEN_FORMAT. It is false when missing, false for "No" in any case, and
        /// true for every other text.
        /// </summary>
        public bool getPreviewOpeningFormat()
        {
            bool gridView = false;
            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(PREVIEW_OPEN_FORMAT))
                    {
                        if (node.InnerText.ToUpper().Equals("NO"))
                        {
                            return false;
                        }
                        return true;
                    }
                }
                return gridView;
            }
            return gridView;
        }

        /// <summary>
        /// Updates or appends PREVIEW_OPEN_FORMAT as "YES"/"NO". These are read back correctly
        /// because the getter compares case-insensitively.
        /// </summary>
        public void setPreviewOpeningFormat(bool preview)
        {
            bool exist = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(PREVIEW_OPEN_FORMAT))
                {
                    if(preview)
                        nodes.InnerText = "YES";
                    else
                        nodes.InnerText = "NO";

                    exist = true;
                }
            }

            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(PREVIEW_OPEN_FORMAT);
                VersionKeyNode.InnerText = preview ? "YES" : "NO";
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }

        /// <summary>
        /// Returns the REPOSITORY text, or an empty string when it is missing.
        /// </summary>
        public string getRepositoryGuardada()
        {
            String repository = string.Empty;

            if (File.Exists(directorio + @"\Configuration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(directorio + @"\Configuration.xml");
                foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
                {
                    if (node.Name.ToUpper().Equals(C_REPOSITORY))
                    {
                        return node.InnerText;
                    }
                }
                return repository;
            }
            return repository;
        }

        /// <summary>
        /// Updates or appends REPOSITORY with the text as given.
        /// </summary>
        public void setRepositoryGuardada(String Repository)
        {
            bool exist = false;

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(directorio + @"\Configuration.xml");
            XmlNode node = xmlDoc.DocumentElement;

            foreach (XmlNode nodes in node.ChildNodes)
            {
                if (nodes.Name.Equals(C_REPOSITORY))
                {
                    nodes.InnerText = Repository;
                    exist = true;
                }
            }

            if (!exist)
            {
                node = xmlDoc.DocumentElement;
                XmlElement VersionKeyNode = xmlDoc.CreateElement(C_REPOSITORY);
                VersionKeyNode.InnerText = Repository.ToString();
                node.AppendChild(VersionKeyNode);
            }

            xmlDoc.Save(directorio + @"\Configuration.xml");
        }
    
        /// <summary>
        /// Creates an element named name, sets its text only when value is non-null (so null yields
        /// an empty element), and appends it as the last child of parent. The new node is returned
        /// so callers can add children to it. The document is not saved here.
        /// </summary>
        public XmlNode AddNode(XmlDocument document, XmlNode parent, string name, string value)
        {
            XmlNode node = document.CreateElement(name);
            if (value != null)
                node.InnerText = value;
            parent.AppendChild(node);
            return node;
        }
    }
}

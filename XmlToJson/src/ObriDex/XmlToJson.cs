/*
 * A front end for callers: picks a converter from the format's XML, passes its own settings on,
 * and keeps the JSON result in Json. Errors are not thrown; they are written to MsgProcess.
 * Converter choice: no REVISIONDESIGNER element means CodeSoft_XmlToJson. REVISIONDESIGNER plus a
 * CONFIGURATION element means MRXSeries_XmlToJson, otherwise Designer_XmlToJson. The
 * ConvertToEncryptedJson methods wrap a conversion. They write its output to a temporary folder
 * under the user profile, zip it to a .ubsx package, and keep the package bytes in EncryptedJson.
 * GetImagesList, GetFontsList and GetImagesToCopy read from whichever converter the last
 * conversion chose.
 */
namespace ObriDex
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Compression;
	using System.Linq;
	using System.Xml.Linq;
	using global::XmlToJson.Utilities;
	using global::XmlToJson.Domains;
	using global::XmlToJson.Interfaces;
    using global::XmlToJson;

    public class XmlToJson
    {
        /// <summary>
        /// Set by each ConvertToJson call; the converters are shared singletons, so two front ends
        /// share the same converter object.
        /// </summary>
        protected IXmlToJson converter;

        public string Json { get; set; }

        public byte[] EncryptedJson { get; set; }

        public string pathHRdata { get; set; }

        public Output MsgProcess { get; set; }

        public bool rotado { get; set; }
        public Utils.ImageTypes imageType { get; set; }

        public string versionRender { get; set; }

        public XmlToJson()
        {
            // Defaults: output is rotated and images are black and white until the caller changes
            // them.
            rotado = true;
            imageType = Utils.ImageTypes.BlackAndWhite;
            this.Json = string.Empty;
            this.MsgProcess = new Output();
        }
                
        /// <summary>
        /// Builds the package under the user profile's BRIRITOR folder and keeps only its bytes. The
        /// JSON folder and the .ubsx file are removed in every case.
        /// </summary>
        public void ConvertToEncryptedJson(string content_ubf, string content_ubc, string fileName)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string pathJson = Path.Combine(path, "BRIRITOR", "JSON");
            string briritorPath = Path.Combine(path, "BRIRITOR");
            try
            {
                briritorPath = Path.Combine(briritorPath, Path.GetFileName(fileName));
                // The package takes the input's name with a .ubsx extension, e.g. "label.ubf"
                // gives "BRIRITOR\label.ubsx".
                briritorPath = Path.ChangeExtension(briritorPath, ".ubsx");

                // The converter writes its output under pathJson.
                Utils.CreateTempFolder(pathJson);

                // ConvertToJson nulls EncryptedJson in its finally block, so the bytes must be
                // read after it returns.
                ConvertToJson(content_ubf, content_ubc, pathJson, fileName);

                if (File.Exists(briritorPath))
                    Utils.DeleteTempFile(briritorPath);

                GenerateZipFile(pathJson, briritorPath);

                EncryptedJson = File.ReadAllBytes(briritorPath);
            }
            catch (Exception ex)
            {
                MsgProcess.Error = true;
                MsgProcess.MsgError = ex.ToString();
            }
            finally
            {
                Utils.DeleteTempFolder(pathJson);
                Utils.DeleteTempFile(briritorPath);
            }
        }

        /// <summary>
        /// Same flow as the content overload, but the format and its configuration are read from
        /// disk beside path.
        /// </summary>
        public void ConvertToEncryptedJson(string path)
        {
            path = Path.GetFullPath(path);

            string _path = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            string pathJson = Path.Combine(_path, "BRIRITOR", "JSON");
            string briritorPath = Path.Combine(_path, "BRIRITOR");
            try
            {
                string fileName = Path.GetFileName(path);
                briritorPath = Path.Combine(briritorPath, fileName);
                briritorPath = Path.ChangeExtension(briritorPath, ".ubsx");

                Utils.CreateTempFolder(pathJson);

                ConvertToJson(path, pathJson);

                if (File.Exists(briritorPath))
                    Utils.DeleteTempFile(briritorPath);

                GenerateZipFile(pathJson, briritorPath);

                EncryptedJson = File.ReadAllBytes(briritorPath);
            }
            catch (Exception ex)
            {
                MsgProcess.Error = true;
                MsgProcess.MsgError = ex.ToString();
            }
            finally
            {
                Utils.DeleteTempFolder(pathJson);
                Utils.DeleteTempFile(briritorPath);
            }
        }

        /// <summary>
        /// Packs tmpFolder into zipFile. The "jsons" folder is renamed to the package's base name,
        /// e.g. "label" for "label.ubsx". Every file in "renderFonts" is moved into that folder,
        /// and the emptied renderFonts folder is removed. Everything left in tmpFolder is then
        /// zipped.
        /// </summary>
        private void GenerateZipFile(string tmpFolder, string zipFile)
        {
            string jsonPath = Path.Combine(tmpFolder, "jsons");
            string renamedPath = Path.Combine(tmpFolder, Path.GetFileNameWithoutExtension(zipFile));
            string fontsPath = Path.Combine(tmpFolder, "renderFonts");

            string tmpFile = string.Empty, tmpFile2 = string.Empty;

            if (Directory.Exists(jsonPath))
                Directory.Move(jsonPath, renamedPath);

            if (Directory.Exists(fontsPath))
            {
                string[] files = Directory.GetFiles(fontsPath);
                foreach (string file in files)
                {
                    tmpFile = Path.GetFileName(file);
                    tmpFile2 = Path.Combine(renamedPath, tmpFile);
                    File.Move(file, tmpFile2);
                }
                Directory.Delete(fontsPath);
            }
            ZipFile.CreateFromDirectory(tmpFolder, zipFile);
        }


        /// <summary>
        /// Writes to a fixed output folder on drive C.
        /// </summary>
        public void ConvertToJson(string path)
        {
            path = Path.GetFullPath(path);

            ConvertToJson(path, Path.GetFullPath(@"C:\BRIRITOR_HR_PC\pc\data\"));
        }

        /// <summary>
        /// Works on XML text rather than files; ubc_content may be empty when the format embeds its
        /// own CONFIGURATION.
        /// </summary>
        public void ConvertToJson(string ubf_content, string ubc_content, string outputPath, string fileName)
        {
			try
			{
				int cont = 0;

				if (string.IsNullOrEmpty(ubf_content))
				{
					MsgProcess.MsgError = "Format file content not found";
					MsgProcess.Error = true;
					return;
				}
				// Counts CONFIGURATION elements directly under the format root; this count also
				// chooses between the MRX and Designer converters below.
				cont = System.Xml.Linq.XElement.Parse(ubf_content).Elements("CONFIGURATION").Count();
				if (string.IsNullOrEmpty(ubc_content) && cont == 0)
				{
					MsgProcess.MsgError = "Configuration file content not found";
					MsgProcess.Error = true;
					return;
				}
				int revision = System.Xml.Linq.XElement.Parse(ubf_content).Elements("REVISIONDESIGNER").Count();				
				if (revision == 0)
				{
					// Settings are set through the concrete type here and again through the
					// interface below; both end with the same values.
					converter = CodeSoft_XmlToJson.Instance;
					((CodeSoft_XmlToJson)converter).rotado = this.rotado;
					((CodeSoft_XmlToJson)converter).imageType = imageType;
					((CodeSoft_XmlToJson)converter).versionRender = versionRender;
				}
				else
				{
					if (cont != 0)
					{
						converter = MRXSeries_XmlToJson.Instance;
						((MRXSeries_XmlToJson)converter).rotado = this.rotado;
						((MRXSeries_XmlToJson)converter).imageType = imageType;
						((MRXSeries_XmlToJson)converter).versionRender = versionRender;
					}
					else
					{
						converter = Designer_XmlToJson.Instance;
						((Designer_XmlToJson)converter).rotado = this.rotado;
						((Designer_XmlToJson)converter).imageType = imageType;
						((Designer_XmlToJson)converter).versionRender = versionRender;
					}
				}

				if (converter != null)
				{
					converter.pathHRdata = outputPath;
					converter.outputLog = new System.Text.StringBuilder();
					converter.rotado = this.rotado;
					converter.imageType = imageType;
					converter.versionRender = versionRender;

					// MsgError is cleared before the call, so any text found in it afterwards
					// counts as a failure of this conversion. On success the converter's log is
					// copied to MsgProcess.MsgProcess.
					MsgProcess.MsgError = string.Empty;
					this.Json = converter.GetJSONFromXML(ubf_content, ubc_content, fileName);
					
					if (!string.IsNullOrEmpty(MsgProcess.MsgError))
					{
						MsgProcess.Error = true;
					}
					else
					{
						MsgProcess.Error = false;
						MsgProcess.MsgProcess = converter.outputLog.ToString();
					}
				}
				else
				{
					MsgProcess.Error = true;
					MsgProcess.MsgError = "Imposible to detect origin application";
				}
			}			
			catch (Exception ex)
			{
				MsgProcess.Error = true;
				MsgProcess.MsgError = ex.ToString();
			}
            finally
            {

                // Runs on every exit, early returns included, so a plain conversion never leaves
                // bytes from an earlier package in EncryptedJson.
                this.EncryptedJson = null;
            }
        }

        public void ConvertToJson(string path, string outputPath)
        {
            try
            {
                if (!File.Exists(path)) 
                {
                    MsgProcess.MsgError = "Format File not found";
                    MsgProcess.Error = true;
                    return;
                }
                    
                // The configuration path is derived from the format path (Utils.ConfigurationPath).
                // Unlike the content overload, this file is required even if the format embeds CONFIGURATION.
                var configPath = Utils.ConfigurationPath(path);
                if (!File.Exists(configPath))
                {
                    MsgProcess.MsgError = "Configuration File not found";
                    MsgProcess.Error = true;
                    return;
                }

                // The file is loaded a second time below only when REVISIONDESIGNER is present, to
                // count CONFIGURATION elements.
                int revision = XElement.Load(path).Elements("REVISIONDESIGNER").Count();
                if (revision == 0)
                {                    
                    converter = CodeSoft_XmlToJson.Instance;
                }
                else
                {
                    revision = XElement.Load(path).Elements("CONFIGURATION").Count();
                    if (revision != 0)
                    {
                        converter = MRXSeries_XmlToJson.Instance;
                    }
                    else
                    {
                        converter = Designer_XmlToJson.Instance;
                    }
                }

                if (converter != null)
                {
                    converter.pathHRdata = outputPath;
                    converter.outputLog = new System.Text.StringBuilder();
                    converter.rotado = this.rotado;
                    converter.versionRender = versionRender;
                    converter.imageType = imageType;

                    MsgProcess.MsgError = string.Empty;
                    this.Json = converter.GetJSONFromXML(path);

                    if (!string.IsNullOrEmpty(MsgProcess.MsgError))
                    {
                        MsgProcess.Error = true;
                    }
                    else
                    {
                        MsgProcess.Error = false;
						MsgProcess.MsgProcess = converter.outputLog.ToString();
					}
                }
                else
                {
					MsgProcess.MsgError = "Imposible to detect origin application";
					MsgProcess.Error = true;
				}
			}
            catch (Exception ex)
            {
                MsgProcess.Error = true;
                MsgProcess.MsgError = ex.ToString();
            }
            finally
            {

                this.EncryptedJson = null;
            }
        }

        /// <summary>
        /// If no conversion has run, converter is null. The NullReferenceException is caught,
        /// MsgProcess records it, and an empty list is returned.
        /// </summary>
        public List<string> GetImagesList()
        {
            List<string> imagesList = new List<string>();
            try
            {
                imagesList = this.converter.GetImagesList();
            }
            catch (Exception ex)
            {
                MsgProcess.Error = true;
                MsgProcess.MsgError = ex.ToString();
            }
            return imagesList;
        }

        public List<string> GetFontsList()
        {
            List<string> fontsList = new List<string>();
            try
            {              
                fontsList = this.converter.GetFontsList();
            }
            catch (Exception ex)
            {
                MsgProcess.Error = true;
                MsgProcess.MsgError = ex.ToString();
            }
            return fontsList;
        }

        public string GetJsonContentFile()
        {
            string jsonContent = string.Empty;
            try
            {               
                // Returns the JSON from the last successful conversion, or an empty string before
                // any conversion.
                jsonContent = this.Json;
            }
            catch (Exception ex)
            {
                MsgProcess.Error = true;
                MsgProcess.MsgError = ex.ToString();
            }
            return jsonContent;
        }

		/// <summary>
		/// Same null-converter handling as GetImagesList, returning an empty dictionary.
		/// </summary>
		public Dictionary<string, string[]> GetImagesToCopy()
		{
            Dictionary<string, string[]> imagesList = new Dictionary<string, string[]>();
			try
			{
                imagesList = this.converter.GetImagesToCopy();
			}
			catch (Exception ex)
			{
				MsgProcess.Error = true;
				MsgProcess.MsgError = ex.ToString();
			}
			return imagesList;
		}
    }
}

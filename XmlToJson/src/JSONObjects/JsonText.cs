using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.IO;
using Utils = XmlToJson.Utilities.Utils;
using XmlToJson.XMLClasses;
using XmlToJson.JSONNodeDefinition;
using Newtonsoft.Json;

namespace XmlToJson.JSONObjects
{
    public class JsonText : AbstractJsonNodeElement
    {
        public ObjectNodeElement jo { get; set; }
        public StringNodeElement js { get; set; }
        public AliasNodeElement ja { get; set; }
        public FontNodeElement jf { get; set; }
        public IncludeNodeElement jInclude { get; set; }

		
		[JsonIgnore()]
		public List<string> listIdAlias { get; set; }
		[JsonIgnore()]
		public List<AliasNodeElement> listAliases { get; set; }
		[JsonIgnore()]
		public List<StringNodeElement> listStringVar { get; set; }
		[JsonIgnore()]
		protected Boolean hasNameDays { get; set; }
		[JsonIgnore()]
		protected string id = string.Empty;
		[JsonIgnore()]
		protected string prefix = string.Empty;

		public JsonText(string id, XMLFormat objXML, string type, XMLConfig objConfig, Json j, string prefix)
            : base(j)
        {
            try
            {
				hasNameDays = false;
				this.id = id;
                jo = new ObjectNodeElement();
                js = new StringNodeElement();
                jf = new FontNodeElement();
                ja = new AliasNodeElement();
                this.j = j;
				listIdAlias = new List<string>();
				listAliases = new List<AliasNodeElement>();
				listStringVar = new List<StringNodeElement>();
				this.prefix = prefix;
				if (!string.IsNullOrEmpty(prefix))
				{
					this.prefix = prefix.ToUpper();
				}

				js.stringType = 0; // Por defecto ponemos tipo de texto
				int groupVisual = 2;
				switch (type)
				{
					case "3": js = GetStringVariable(objXML, js); break;
					case "4": js = GetStringFormula(objXML, js);  break;
					case "6": js = GetStringFechaHora(objXML, js);  break;
					case "7": js = GetStringContador(objXML, js);  break;
					default: js = GetString(objXML, js); groupVisual = 1; break;
				}

                jf = GetFont(objXML, jf);
                jo = GetObject(objXML, jo);
				if (jo != null)
					jo.groupsVisual = groupVisual;
            }
            catch
            {
                throw;
            }
        }

		public virtual StringNodeElement GetStringVariable(XMLFormat objXML, StringNodeElement js)
        {
            try
            {
                string aliasWrite = GetNombreAliasVariable(objXML, id);
                js.numIdx = -1;
				js.stringType = 2;

				if (objXML.TIPO_CAMPO == "3") // Si es del tipo numero, lo indicamos en el tipo de dato json
					js.stringType = 5;

                js.alias = prefix + aliasWrite;
				
                if (objXML.NOMBRE_VARIABLE != null)
                {
                    if (objXML.NOMBRE_VARIABLE.ToUpper() == "SHIFT")
                    {
                        if (objXML.NOMBRE_VARIABLE.ToUpper() == "SHIFT")
                        {
                            js.value = GetVariableJson(aliasWrite);
                        }
                    }
                    else
                    {
						if (IsVariable(objXML.TEXTO_FIJO))
                        {
                            js.value = GetVariableJson(aliasWrite);
                        }
                        if(string.IsNullOrEmpty(js.value))
                        {
                            js.value = objXML.TEXTO_FIJO.Replace("(", "\\(").Replace(")", "\\)");
                        }
                    }
                    CreateStringAlias(js);
                }
            }
			catch(Exception e)
            {    }
            return js;
        }



		/// <summary>
		///  If the string has the same value that a previous string --- Check to indicate the alias of the previous string in the same obj (js)
		///  If the string hasn't the same value that a previous string --- Asign the new Alias and value
		/// </summary>
		/// <param name="objXML"></param>
		/// <param name="js"></param>
		/// <returns></returns>
		public virtual StringNodeElement GetString(XMLFormat objXML, StringNodeElement js)
        {
            try
            {
                string aliasWrite = GetNombreAliasVariable(objXML, id);
                js.alias = prefix + aliasWrite;
                js.stringType = 1; // Type string, a plain string, if it's a constant String we just create a String.
				js.numIdx = -1; // We don't need and IDX Number for this object
				js.value = objXML.TEXTO_FIJO.Replace("(", "\\(").Replace(")", "\\)");
	
				if (ExistsString(js)) // Search for a string json object with the same value -- If found, the js reference is puted to null
					js = null ;

            }
            catch {
                throw;
            }

			return js;
        }
	  protected bool ExistsString(StringNodeElement jString)
	  {
		List<StringNodeElement> strings = j.strings;
		StringNodeElement jStringFound = strings.Find(e => e.value == jString.value); 	 // We search for a string object with the same value
		
		if(jStringFound == null)														// If doesn't exists we check that the alias don't exist
		{
			StringNodeElement jStringFoundAlias = strings.Find(e => e.alias == jString.alias);
			if (jStringFoundAlias != null && j != null)
			{
				jString.alias += "_" + (j.countS++).ToString(); // If the alias already exists we add a counter to the name to create a new alias
			}
			else
				jString.alias = jString.alias;
		  listIdAlias.Add(jString.alias);
		  
		  return false; // NO exists a json string object with the same value
		}
		else
		{
		  listIdAlias.Add(jStringFound.alias);
		  return true; // Already exists a json string object with the same value
		}
	  }


	  protected void CreateStringAlias(StringNodeElement jString)
	  {
		List<StringNodeElement> strings = j.strings;

		StringNodeElement jStringFoundAlias = strings.Find(e => e.alias == jString.alias);
		if (jStringFoundAlias != null && j != null)
		{
			jString.alias += "_" + (j.countS++).ToString(); // If the alias already exists we add a counter to the name to create a new alias
		}
		else
			jString.alias = jString.alias;
	  
		listIdAlias.Add(jString.alias);
	  }


		private void CreateAlias() {
		}


		public FontNodeElement GetFont(XMLFormat objXML, FontNodeElement jf)
        {
            try
            {
                jf.numIdx = -1;
                jf.alias = "_F" + id.ToString();


                string fontFileNameSrc = objXML.FUENTE;
                string fontFileNameDst = objXML.FUENTE;
                if (string.IsNullOrEmpty(fontFileNameDst))
                    fontFileNameDst = "Arial";

                bool bold = false;
                bool italic = false;
                if (objXML.NEGRITA != null)
                    bold = (objXML.NEGRITA.ToUpper().Contains("N") ? false : true);
                if (objXML.CURSIVA != null)
                    italic = (objXML.CURSIVA.ToUpper().Contains("N") ? false : true);

                string nameFullFilePath = string.Empty;
                if (bold && italic)
                    nameFullFilePath = j.GetFuente(fontFileNameDst, Json.FontStyle.boldItalic);
                else if (bold)
                    nameFullFilePath = j.GetFuente(fontFileNameDst, Json.FontStyle.bold);
                else if (italic)
                    nameFullFilePath = j.GetFuente(fontFileNameDst, Json.FontStyle.italic);

                if (string.IsNullOrEmpty(nameFullFilePath))
                {
                    fontFileNameDst = j.GetFuente(fontFileNameDst, Json.FontStyle.normal);
                    if (string.IsNullOrEmpty(fontFileNameDst))
                        fontFileNameDst = "arial.ttf";
                }
                else
                    fontFileNameDst = nameFullFilePath;


                fontFileNameDst = Path.GetFileName(fontFileNameDst);
                if (!j.fontsToCopy.ContainsKey(fontFileNameDst))
                    j.fontsToCopy.Add(fontFileNameDst, fontFileNameSrc);

				
                jf.nameFile = fontFileNameDst;
                jf.pointsX = Utilities.Utils.getInteger(objXML.TAMANO) * 64;
                jf.pointsY = Utilities.Utils.getInteger(objXML.TAMANO) * 64;
                jf = RedimensionFuente(objXML, jf);

				if (ExistsFont(jf)) // Look for a existing font -- If doesn't exists the new alias of geth font is asigned
				{
					jf = null;      // and a new font object is added to create a object fotn and a object text
				}
            }
            catch
            {
                throw;
            }

			return jf;
        }



        private FontNodeElement RedimensionFuente(XMLFormat objXML, FontNodeElement jf)
        {
            if (!string.IsNullOrEmpty(objXML.TAMANO_ANCHURA)) // Redimensionar solo anchura
            {
                int percent = Utils.getInteger(objXML.TAMANO_ANCHURA);
                if (percent != 100)
                    jf.pointsX = (int)((Utilities.Utils.getInteger(objXML.TAMANO) / 100.0) * Utilities.Utils.getInteger(objXML.TAMANO_ANCHURA)) * 64;
            }
            return jf;
        }
		
		private string CheckFileName(string nameFile, string fontOriginal )
		{
			string fullFile = "c:\\briritor\\fonts\\" + nameFile;
			if (!File.Exists(fullFile))
			{
				throw new System.Exception("File font doesn't exist:" + fullFile + "  Font in xml:" + fontOriginal);
			}
			// Check upper-lower case
			string dbFontFile = Directory.GetFiles(Path.GetDirectoryName(fullFile)).FirstOrDefault(p => string.Equals(Path.GetFileName(p), Path.GetFileName(fullFile), StringComparison.OrdinalIgnoreCase));
			if (!string.IsNullOrEmpty(dbFontFile))
			{
				dbFontFile = System.IO.Path.GetFileName(dbFontFile);
				if (!System.String.Equals(nameFile, dbFontFile, StringComparison.Ordinal))
				{
					return dbFontFile; // Retornamos el nombre correcto del archivo
				}
			}

			return nameFile;
		}
		private bool ExistsFont(FontNodeElement jFont)
		{
			List<FontNodeElement> fonts = j.fonts;
			FontNodeElement jFontFound = fonts.Find(e => e.nameFile == jFont.nameFile && e.pointsX == jFont.pointsX && e.pointsY == jFont.pointsY); // We search for a font object with the same value
			
			if (jFontFound == null)
			{
				jFont.alias = jFont.alias;
			  listIdAlias.Add(jFont.alias);
			  return false; // NO exists a json font object with the same value in the same label.
			}
			else
			{
			  listIdAlias.Add(jFontFound.alias);
			  return true; // Already exists a json font object with the same value  in the same label.
			}
		}

        public override ObjectNodeElement GetObject(XMLFormat objXML, ObjectNodeElement jo)
        {
            if ((!string.IsNullOrEmpty(objXML.IMPRIMIR)) && (objXML.IMPRIMIR.ToLower() == "yes"))
            {
                jo = base.GetObject(objXML, jo);
                try
                {
                    jo.type = "text";
					if ((objXML.SUBRAYADO != null) && (!objXML.SUBRAYADO.ToUpper().Contains("N")))
						jo.text_Underline = 1;

					// If text is static we have to calculate the size and margin
					if (objXML.CLASE_CAMPO == "01")
					{
						jo = RedimensionTexto(objXML, jo); // Redimensionar atributos size de text
						jo = EncuadrarTexto(objXML, jo);   // Encuadrar el texto de margen y tamaño
						jo = Inversed(objXML, jo);
					}

					foreach (string alias in listIdAlias)
					{
						if (alias.StartsWith("_S") || alias.StartsWith("_B"))
							jo.text_IdxString = alias;
						else if (alias.StartsWith("_F"))
							jo.text_IdxFont = alias;
					}
				}
                catch
                {
                    throw;
                }
            }
            else
                return null;

            return jo;
        }


		public StringNodeElement GetStringFormula(XMLFormat objXML, StringNodeElement js)
		{
			try
			{
				string aliasWrite = GetNombreAliasVariable(objXML ,id);
				
				js.numIdx = -1;
				js.stringType = 2;
				js.alias = prefix + aliasWrite;
				js.value = ActualizarNombreVariablesEnFormula(objXML);

				CreateStringAlias(js);
			}
			catch
			{
				throw;
			}

			return js;
		}
		protected string ReplaceFrom(string formula, string oldValue, string newValue, ref int pos)
		{
			int idx = formula.IndexOf(oldValue, pos, StringComparison.Ordinal);
			if (idx < 0)
				return formula;
			pos = idx + newValue.Length;
			return formula.Substring(0, idx) + newValue + formula.Substring(idx + oldValue.Length);
		}
		private string ActualizarNombreVariablesEnFormula(XMLFormat objXML)
		{
            string formula = string.Empty;
            string nameVar = string.Empty, value = string.Empty;

			try
			{
				formula = objXML.NOMBRE_VARIABLE;
				if (formula.Contains("+") || formula.Contains("-") || formula.Contains("*") || formula.Contains("/") ||
					formula.Contains("%"))
				{
					string[] formulaClean = formula.Split(new string[] { "+", "-", "*", "/", "%" }, StringSplitOptions.RemoveEmptyEntries);
					if (formulaClean.Length > 0)
					{
						int pos = 0;
						foreach (string str in formulaClean)
						{
							nameVar = str.Replace("&", "").Trim(); // Es un nombre de variable
							nameVar = nameVar.Replace("\"", "");
							if (IsVariable(nameVar))
							{
								string varJson = GetVariableJson(nameVar).Replace("(", "").Replace(")", "");
								formula = ReplaceFrom(formula, nameVar, varJson, ref pos);
							}
							else
							{
								value = nameVar.Replace("\"", "");
								formula = ReplaceFrom(formula, nameVar, value, ref pos);
							}
						}
						formula = "(" + formula + ")";
					}
				}
				// Si contiene tan solo concatenación, no matemáticas
				else if (formula.Contains("&"))
				{
					string[] formulaClean = formula.Split('&');
					if (formulaClean.Length > 0)
					{
						int pos = 0;
						foreach (string str in formulaClean)
						{
							if (IsVariable(str))
							{
								string varJson = GetVariableJson(str);
								formula = ReplaceFrom(formula, str, varJson, ref pos);
							}
							else
							{
								value = str.Replace("\"", "");
								formula = ReplaceFrom(formula, str, value, ref pos);
							}
						}
					}
				}
				else
				{
					if (IsVariable(formula))
					{
						// En este caso la fórmula esta constituida solamente por una variable sin concatenar con nada (string,num)
						string varJson = GetVariableJson(formula);
						formula = varJson;
					}
					else
					{
						formula = formula.Replace("\"", "");
					}
				}
				formula = formula.Replace("&", "").Replace("\"", ""); // Eliminamos símbolos de string
				return formula;
			}
            catch (Exception e)
            {
				throw new System.Exception("Bad format on Formula:" + formula);
			}
		}

		public StringNodeElement GetStringFechaHora(XMLFormat objXML, StringNodeElement js)
		{
			try
			{
				string aliasWrite = GetNombreAliasVariable(objXML, id);

				js.numIdx = -1;
				js.stringType = 4;
				js.alias = prefix + aliasWrite;
				js.value = GetVariableJson(aliasWrite); 
			
				CreateStringAlias(js);
			}
			catch 
			{
			}

			return js;
		}
		public StringNodeElement GetStringContador(XMLFormat objXML, StringNodeElement js)
		{
			try
			{
				string aliasWrite = GetNombreAliasVariable(objXML, id);
				js.numIdx = -1;
				js.stringType = 3;
				js.alias = prefix + aliasWrite;
				js.value = GetVariableJson(aliasWrite);
				js.value = objXML.PREFIX + js.value + objXML.SUFFIX;
				CreateStringAlias(js);
			}
			catch
			{
			}

			return js;
		}


        private ObjectNodeElement RedimensionTexto(XMLFormat objXML, ObjectNodeElement jo)
        {
            int sizeText = Utilities.Utils.getInteger(objXML.TAMANO);
			jo.text_CharWidthPoints = null;
            if ((!string.IsNullOrEmpty(objXML.TAMANO_ANCHURA)) && (objXML.TAMANO_ANCHURA != "100"))
            {
                jo.text_CharWidthPoints = ((int)((sizeText / 100.0) * Utilities.Utils.getInteger(objXML.TAMANO_ANCHURA))) * 64;
            }
            return jo;
        }

        private ObjectNodeElement EncuadrarTexto(XMLFormat objXML, ObjectNodeElement jo)
        {
            if ((!string.IsNullOrEmpty(objXML.WIDTH)) && (!string.IsNullOrEmpty(objXML.HEIGHT)))
            {
                jo.width = Utilities.Utils.getInteger(objXML.WIDTH);
                jo.height = Utilities.Utils.getInteger(objXML.HEIGHT);
            }
            else
            {
                Bitmap cm = new Bitmap(100, 100);
                Graphics m = Graphics.FromImage(cm);
                m.PageUnit = GraphicsUnit.Millimeter;

                String str = objXML.TEXTO_FIJO;
				Font font = new Font((objXML.FUENTE ?? "Arial").Replace(".ttf", "").Replace(".ttc", ""), Utilities.Utils.getInteger(objXML.TAMANO));
                SizeF sizeF = new SizeF();
                sizeF = m.MeasureString(str, font);
                font.Dispose();
                m.Dispose();
                cm.Dispose();
                jo.width = Convert.ToInt32((sizeF.Width) * 1000);
                jo.height = Convert.ToInt32((sizeF.Height) * 1000);
                if ((!string.IsNullOrEmpty(objXML.TAMANO_ANCHURA)) && (objXML.TAMANO_ANCHURA != "100"))
                {
                    jo.width = Convert.ToInt32((sizeF.Width) * 1000 * (Utilities.Utils.getInteger(objXML.TAMANO_ANCHURA)) / 100f);
                }
            }

            jo.dx_um = jo.width;
            jo.dy_um = jo.height;
            return jo;
        }

        private ObjectNodeElement Inversed(XMLFormat objXML, ObjectNodeElement jo)
        {

            if (objXML.INVERSO == "Yes")
            {

				string ULabsBg = jo.ULabsBg;      // Guardamos el valor del background
				jo.ULabsBg = jo.ULabs;            // Cambiamos el background por el foreground
                jo.ULabs = ULabsBg;               // Cambiamos el foreground por el backgroung guardado anteriormente
            }
			else if((objXML.BACKGROUND == objXML.FOREGROUND) && (objXML.BACKGROUND.Contains("FFFFFF")))
			{
				jo.ULabsBg = Utils.GetColor("000000");
				jo.ULabs = Utils.GetColor("FFFFFF");
			}

            return jo;
        }
		
		public string GetVariableJson(string var)
		{
			string[] jToken = j.VariablesList.Find(x => x[0] == var.Trim());
			if(jToken != null)
			{
				if(jToken[3] == Utils.variableType.Numeric.ToString())
				{ 
					return "(V" + jToken[1] + ")";
				}
				else if (jToken[3] == Utils.variableType.Shift.ToString())
				{ 
					return "(S" + jToken[2] + ")";
				}
				else if (jToken[3] == Utils.variableType.Counter.ToString())
				{ 
					return "(V" + jToken[2] + ")";
				}
				else if (jToken[3] == Utils.variableType.Date.ToString())
				{ 
					return jToken[2];
				}
				else if (jToken[3] == Utils.variableType.Text.ToString())
				{ 
					return "(S_S" + jToken[0] + ")";
				}
			}
			return string.Empty;
		}
	
		public string GetVariableStringJson(string var)
		{
			var = var.Replace(" ", "");		
			string[] jToken = j.VariablesList.Find(x => x[0] == var.Trim() && x[3] == Utils.variableType.Text.ToString());
			if(jToken != null)
			{
				return "(S_S" + jToken[0]  + ")";	
			}
			return string.Empty;
		}
		public bool IsVariable(string var)
		{
			var = var.Replace(" ", "");
            // Miramos si la variable empieza por "  porque seria una constante
            if (var.Trim().StartsWith("\""))
                return false;
            string[] jToken = j.VariablesList.Find(x => x[0] == var.Trim());
            
            return (jToken != null);
        }

    }
}

/*
 * Turns one XML field definition into variable entries and include nodes in the shared Json
 * document j. The constructor picks a path by type code: text (3, 4), date/time (6) or counter
 * (7). Each path appends a four-string entry (alias id, prefixed name, value expression, type
 * name) to j.VariablesList. The date, counter and shift paths also add include nodes to j.include,
 * some of them skipped as duplicates by instance name. Numeric text variables named in
 * j.arithmeticFormulasList also gain an alias in listAliases. For dates the variable must be built
 * before its includes, because building its value expression sets hasNameDays, which decides
 * whether a day/month-name include is added.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using XmlToJson.Utilities;
using XmlToJson.XMLClasses;
using ObriDex.Utilities;

namespace XmlToJson.JSONObjects
{
    /// <summary>
    /// Variable class for JSON structure
    /// </summary>
    public class JsonVariables : JSONNodeDefinition.AbstractJsonNodeElement
    {
        #region Variables del elemento

        public JSONNodeDefinition.AliasNodeElement ja { get; set; }

        /// <summary>
        /// Reassigned by each include builder, while the nodes themselves go into j.include. After
        /// construction it holds only the last include created, and it is serialized with this
        /// object because it has no JsonIgnore.
        /// </summary>
        public JSONNodeDefinition.IncludeNodeElement jInclude { get; set; }

        [JsonIgnore]
        public List<string> listIdAlias { get; set; }

        /// <summary>
        /// Filled by AddToAliasesList for numeric variables used in formulas. Duplicates are judged
        /// by alias value, not by name.
        /// </summary>
        [JsonIgnore]
        public List<JSONNodeDefinition.AliasNodeElement> listAliases { get; set; }

        /// <summary>
        /// Indica si hay alguna variable con nombre de días (lunes, martes, etc)
        /// </summary>
        [JsonIgnore]
        protected bool hasNameDays { get; set; }

        [JsonIgnore]
        protected string id = string.Empty;
        /// <summary>
        /// Put in front of every alias name built here. The constructor sets it to "_".
        /// </summary>
        [JsonIgnore]
        protected string prefix = string.Empty;
        #endregion

        /// <summary>
        /// Constructor a partir del XML original.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="objXML"></param>
        /// <param name="type"></param>
        /// <param name="objConfig"></param>
        /// <param name="j"></param>
        /// <param name="prefix"></param>
        public JsonVariables(string id, XMLFormat objXML, string type, XMLConfig objConfig, Json j, string prefix)
            : base(j)
        {
            try
            {
                this.hasNameDays = false;
                //instancia del elemento alias
                this.ja = new JSONNodeDefinition.AliasNodeElement();

                this.id = id;
                this.j = j;

                //lista de alias
                this.listAliases = new List<JSONNodeDefinition.AliasNodeElement>();
                //prefijo de las variables
                this.prefix = "_";

                #region Creación del include y del alias del elemento
                // Type codes other than 3, 4, 6 and 7 create nothing. In case 6 the order matters:
                // CreateVariableFechaHora sets hasNameDays through calcularValorDelValueString,
                // and CreateIncludeFechaHora then reads it.
                switch (type)
                {
                    case "3":
                    case "4":
                        this.CreateVariableText(objXML);
                        break;
                    case "6":
                        this.CreateVariableFechaHora(objXML);
                        this.CreateIncludeFechaHora(objXML);
                        break;
                    case "7":
                        this.CreateVariableContador(objXML);
                        this.CreateIncludeContador(objXML);
                        break;
                    default:
                        break;
                }
                #endregion
            }
            catch { throw; }
        }

        /// <summary>
        /// Crea la variable Text
        /// </summary>
        /// <param name="objXML"></param>
        public void CreateVariableText(XMLFormat objXML)
        {
            try
            {
                string idVariableAlias = GetNombreAliasVariable(objXML, this.id);

                if (objXML.NOMBRE_VARIABLE != null)
                {
                    // A variable named SHIFT, in any letter case, becomes a Shift variable only
                    // when TEXTO_FIJO is non-empty; with an empty TEXTO_FIJO no entry is added at
                    // all.
                    if (objXML.NOMBRE_VARIABLE.ToUpper() == "SHIFT")
                    {
                        if (!string.IsNullOrEmpty(objXML.TEXTO_FIJO))
                        {
                            string shiftStr = GetShiftData(objXML.TEXTO_FIJO);
                            CreateIncludeShift(objXML, shiftStr);

                            // The value indexes the shiftStr held by the single _dShift_ include,
                            // using _dShift_shiftIdx.
                            shiftStr = "_dShift_shiftStr_[_dShift_shiftIdx]";
                            this.j.VariablesList.Add(new string[] { idVariableAlias, prefix + idVariableAlias, shiftStr, Utils.variableType.Shift.ToString() });
                        }
                    }
                    else
                    {
                        String valor = string.Empty;
                        // The Numeric entry and its alias are produced only when TEXTO_FIJO is
                        // numeric, at least one formula exists and the variable name appears in
                        // one of them.
                        if (Utils.IsNumeric(objXML.TEXTO_FIJO) && j.arithmeticFormulasList.Count > 0)
                        {
                            if (varIsIncludedInFormula(objXML.NOMBRE_VARIABLE))
                            {
                                valor = CreateAliasesNumericVariable(prefix + idVariableAlias, objXML.TEXTO_FIJO);

                                if (!string.IsNullOrEmpty(valor))
                                {
                                    this.j.VariablesList.Add(new string[] { idVariableAlias, prefix + idVariableAlias, valor, Utils.variableType.Numeric.ToString() });
                                }
                            }
                        }
                        // This Text entry is added in every non-shift case. A numeric variable
                        // used in a formula therefore gets both a Numeric and a Text entry under
                        // the same alias id.
                        valor = objXML.TEXTO_FIJO;
                        this.j.VariablesList.Add(new string[] { idVariableAlias, prefix + idVariableAlias, valor, Utils.variableType.Text.ToString() });
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This is a plain substring test against each formula, so a name inside a longer one (LOT
        /// inside LOT2) also counts as included. An empty formula list gives false.
        /// </summary>
        private bool varIsIncludedInFormula(string text)
        {
            bool isInFormula = false;
            foreach (string formula in j.arithmeticFormulasList)
            {
                if (formula.Contains(text))
                    return true;
            }

            return isInFormula;
        }

        public string CreateAliasesNumericVariable(string name, string textoFijoXML)
        {
            String value = string.Empty;
            try
            {
                // Convert.ToInt32 throws for text it cannot parse or that is outside int range.
                // The catch then returns an empty string and adds no alias.
                int valorNumerico = Convert.ToInt32(textoFijoXML);

                AddToAliasesList(name, valorNumerico);
                value = valorNumerico.ToString();
            }
            catch (Exception) { }
            return value;
        }

        private void AddToAliasesList(string name, int value)
        {
            try
            {
                JSONNodeDefinition.AliasNodeElement jAlias = new JSONNodeDefinition.AliasNodeElement();
                jAlias.name = name;
                jAlias.value = value;
                jAlias.row = 0;
                jAlias.column = -1;
                if (!ExistsAlias(jAlias))
                    this.listAliases.Add(jAlias);
            }
            catch { }
        }

        protected bool ExistsAlias(JSONNodeDefinition.AliasNodeElement jAlias)
        {
            // Matches on value only: an alias with a different name but an equal number counts as
            // existing and is not added again.
            JSONNodeDefinition.AliasNodeElement jAl = listAliases.Find(e => e.value == jAlias.value);
            if (jAl == null)
            {
                return false;
            }
            else
                return true;
        }

        /// <summary>
        /// Crea la variable Date
        /// </summary>
        /// <param name="objXML"></param>
        public void CreateVariableFechaHora(XMLFormat objXML)
        {
            try
            {
                string idVariableAlias = GetNombreAliasVariable(objXML, this.id);

                this.ja.name = this.prefix + idVariableAlias;

                // This call also sets hasNameDays when the format uses day or month names.
                string valueString = this.calcularValorDelValueString(objXML);

                if (!string.IsNullOrEmpty(objXML.FECHA_CADUCIDAD)
                    && objXML.FECHA_CADUCIDAD != "0" && !string.IsNullOrEmpty(objXML.OFFSET))
                {
                    // When an expiry is set, every reference to the shared _d_ date instance is
                    // pointed at this variable's own expiry instance. For alias X, (V_d_D{02})
                    // becomes (V_dcaduca_X_D{02}). CreateIncludeFechaHora builds the matching
                    // include under the same condition.
                    valueString = valueString.Replace("_d_", ("_dcaduca_" + idVariableAlias + "_"));
                }

                this.j.VariablesList.Add(new string[] { idVariableAlias, prefix + idVariableAlias, valueString, Utils.variableType.Date.ToString() });
            }
            catch { }
        }

        /// <summary>
        /// Crea los includes necesarios de la variable Date
        /// </summary>
        /// <param name="objXML"></param>
        private void CreateIncludeFechaHora(XMLFormat objXML)
        {
            try
            {
                #region include de la variable Date
                this.jInclude = new JSONNodeDefinition.IncludeNodeElement();
                this.jInclude.nameJson = "date.json";
                this.jInclude.instance = "_d_";

                // All date variables share one _d_ include, so it is added only the first time.
                if (!ExistsInclude(jInclude))
                {
                    this.j.include.Add(jInclude);
                }
                #endregion

                #region include de la fecha de caducidad
                if (!string.IsNullOrEmpty(objXML.FECHA_CADUCIDAD)
                    && objXML.FECHA_CADUCIDAD != "0" && !string.IsNullOrEmpty(objXML.OFFSET))
                {
                    string idVariableAlias = GetNombreAliasVariable(objXML, this.id);

                    // Non-numeric expiry or offset text throws here, and the catch rethrows it out
                    // of the constructor.
                    int fechaCaduc = Convert.ToInt32(objXML.FECHA_CADUCIDAD);
                    int offset = Convert.ToInt32(objXML.OFFSET);

                    this.jInclude = new JSONNodeDefinition.IncludeNodeElement();
                    this.jInclude.nameJson = "date.json";
                    this.jInclude.instance = "_dcaduca_" + idVariableAlias + "_";

                    int simulSecsOffset = 0;
                    int simulMonthOffset = 0;

                    // The offset code sets the unit of the expiry amount: 1 minutes, 2 hours, 3
                    // days (all as seconds), 4 months, 5 years as months. An amount of 3 with
                    // offset 3 gives 3*60*60*24 = 259200 seconds; 2 with offset 5 gives 24 months.
                    // Any other code leaves both offsets at 0.
                    switch (offset)
                    {
                        case 1:
                            simulSecsOffset = fechaCaduc * 60;
                            break;
                        case 2:
                            simulSecsOffset = fechaCaduc * 60 * 60;
                            break;
                        case 3:
                            simulSecsOffset = fechaCaduc * 60 * 60 * 24;
                            break;
                        case 4:
                            simulMonthOffset = fechaCaduc;
                            break;
                        case 5:
                            simulMonthOffset = fechaCaduc * 12;
                            break;
                        default:
                            break;
                    }

                    this.jInclude.simulSecsOffset = simulSecsOffset;
                    this.jInclude.simulMonthOffset = simulMonthOffset;

                    this.j.include.Add(jInclude);
                }
                #endregion

                #region Include para la fecha en inglés
                // Depends on hasNameDays, set earlier by calcularValorDelValueString. The en-ES
                // code picks the dateES table instead of dateEN, and each instance is added only
                // once.
                if (this.hasNameDays)
                {
                    this.jInclude = new JSONNodeDefinition.IncludeNodeElement();
                    this.jInclude.nameJson = "dateEN.json";
                    this.jInclude.instance = "_dateEN_";
                    if (objXML.IDIOMA_FECHA == "en-ES")
                    {
                        this.jInclude.nameJson = "dateES.json";
                        this.jInclude.instance = "_dateES_";
                    }

                    if (!ExistsInclude(jInclude))
                    {
                        this.j.include.Add(jInclude);
                    }
                }
                #endregion
            }
            catch { throw; }
        }

        /// <summary>
        /// Calcula el valor del 'value' de la variable Date
        /// </summary>
        /// <param name="objXML"></param>
        /// <returns></returns>
        private string calcularValorDelValueString(XMLFormat objXML)
        {
            string value = string.Empty;
            string idVariableAlias = GetNombreAliasVariable(objXML, this.id);

            value = objXML.FORMATO_FECHA;
            // Two-letter S codes become plain letters first. Uppercase H becomes p before
            // lowercasing so that it stays apart from h: p later maps to the hour without %12, and
            // h to the hour %12.
            value = value.Replace("SD", "dd").Replace("SM", "mm").Replace("SY", "yy").Replace("SH", "hh").Replace("SN", "nn").Replace("SS", "ss");
            value = value.Replace("H", "p");
            value = value.ToLower();
            // Names of days or months need the name-table include built in CreateIncludeFechaHora.
            if (value.Contains("ddddd") || value.Contains("mmmm") || value.Contains("dddd") || value.Contains("mmm"))
                this.hasNameDays = true;
            // Replacements run longest token first, so dd is used up before d. The generated
            // tokens write d, w, s and h as *, ?, # and &, so later single-letter replacements
            // cannot rewrite them; these marks are turned back at the end. For example, dd/mm/yyyy
            // yields (V_d_D{02})/(V_d_M{02})/(V_d_Y).
            value = value.Replace("ddddd", "(S__S*ateEN_*?_[_*_*?])");
            value = value.Replace("dddd", "(S__S*ateEN_*?a_[_*_*?])");
            value = value.Replace("ddd", "(V_*_*?)");
            value = value.Replace("dd", "(V_*_D{02})");
            value = value.Replace("d", "(V_*_D)");
            value = value.Replace("mmmm", "(S__S*ateEN_M_[_*_M])");
            value = value.Replace("mmm", "(S__S*ateEN_Ma_[_*_M])");
            value = value.Replace("mm", "(V_d_M{02})");
            value = value.Replace("m", "(V_d_M)");
            value = value.Replace("yyyy", "(V_d_Y)");
            value = value.Replace("yy", "(V_d_Y%100{02})");
            value = value.Replace("y", "(V_d_Y%10)");
            value = value.Replace("pp", "(V_d_&{02})");
            value = value.Replace("p", "(V_d_&)");
            value = value.Replace("hh", "(V_d_&%12{02})");
            value = value.Replace("h", "(V_d_&%12)");
            value = value.Replace("nn", "(V_d_m{02})");
            value = value.Replace("n", "(V_d_m)");
            value = value.Replace("ss", "(V_d_#{02})");
            value = value.Replace("s", "(V_d_#)");
            value = value.Replace("ww", "(V_d_?y{02})");
            value = value.Replace("w", "(V_d_?y)");
            value = value.Replace("tt", "(S__SdateEN_ampm_[_d_h/12])");
            value = value.Replace("jj", "(V_d_dy{03})");
            value = value.Replace("j", "(V_d_dy)");
            value = value.Replace("?", "w");
            value = value.Replace("*", "d");
            value = value.Replace("#", "s");
            value = value.Replace("&", "h");

            if (objXML.IDIOMA_FECHA == "en-ES")
            {
                // Switches every day/month name lookup from the English table to the Spanish one,
                // matching the include chosen for en-ES.
                value = value.Replace("SdateEN", "SdateES");
            }

            return value;
        }

        /// <summary>
        /// Crea la variable Counter
        /// </summary>
        /// <param name="objXML"></param>
        public void CreateVariableContador(XMLFormat objXML)
        {
            try
            {
                string idVariableAlias = GetNombreAliasVariable(objXML, this.id);
                string valueString = string.Empty;
                // MIN_DIGITOS pads the counter value: 5 gives _X_value{05} for alias X. The _X_
                // part matches the instance name of the counter include.
                if (!string.IsNullOrEmpty(objXML.MIN_DIGITOS))
                {
                    valueString = "_" + idVariableAlias + "_value{0" + objXML.MIN_DIGITOS + "}";
                }
                else
                {
                    valueString = "_" + idVariableAlias + "_value";
                }
                this.j.VariablesList.Add(new string[] { idVariableAlias, prefix + idVariableAlias, valueString, Utils.variableType.Counter.ToString() });
            }
            catch { }
        }

        /// <summary>
        /// Crea el include del la variable Counter
        /// </summary>
        /// <param name="objXML"></param>
        private void CreateIncludeContador(XMLFormat objXML)
        {
            try
            {
                this.jInclude = new JSONNodeDefinition.IncludeNodeElement();
                string idVariableAlias = GetNombreAliasVariable(objXML, this.id);

                this.jInclude.nameJson = "counter.json";
                this.jInclude.instance = "_" + idVariableAlias + "_";
                // Empty limits and step default to 0. Non-numeric text throws and is rethrown.
                this.jInclude.min = string.IsNullOrEmpty(objXML.REINICIO_CONTADOR) ? 0 : Convert.ToInt32(objXML.REINICIO_CONTADOR);
                this.jInclude.max = string.IsNullOrEmpty(objXML.FIN_CONTADOR) ? 0 : Convert.ToInt32(objXML.FIN_CONTADOR);
                this.jInclude.inc = string.IsNullOrEmpty(objXML.SALTO_CONTADOR) ? 0 : Convert.ToInt32(objXML.SALTO_CONTADOR);
                int incremento = string.IsNullOrEmpty(objXML.INCREMENTO) ? 0 : Convert.ToInt32(objXML.INCREMENTO);
                // INCREMENTO 2 makes the counter count down by negating the step, so a step of 1
                // becomes -1.
                if (incremento == 2)
                    this.jInclude.inc *= -1;

                string repeticiones = objXML.VALOR_CONTADOR;
                // VALOR_CONTADOR in the form a/b sets repTotal to b, so 1/3 gives 3; without a
                // slash repTotal is 1. A null VALOR_CONTADOR throws here.
                if (repeticiones.Contains("/"))
                {
                    var splitRepeticiones = repeticiones.Split('/');
                    this.jInclude.repTotal = Convert.ToInt32(splitRepeticiones[1]);
                }
                else
                    this.jInclude.repTotal = 1;

                string max = string.Empty;
                // The start value is TEXTO_FIJO with PREFIX and SUFFIX removed. LOT0042X with
                // prefix LOT and suffix X parses to 42.
                if (!string.IsNullOrEmpty(objXML.TEXTO_FIJO))
                {
                    max = objXML.TEXTO_FIJO;
                    if (!string.IsNullOrEmpty(objXML.PREFIX))
                        max = max.Replace(objXML.PREFIX, "");
                    if (!string.IsNullOrEmpty(objXML.SUFFIX))
                        max = max.Replace(objXML.SUFFIX, "");
                    this.jInclude.value = Convert.ToInt32(max);
                }
                else
                {
                    this.jInclude.value = 0;
                }
                    

                // Counter includes get no duplicate check, so each counter variable adds its own.
                this.j.include.Add(jInclude);
            }
            catch { throw; }
        }

        private bool ExistsInclude(JSONNodeDefinition.IncludeNodeElement jincl)
        {
            // Includes are matched by instance name alone; their other properties are not
            // compared.
            JSONNodeDefinition.IncludeNodeElement jInc = j.include.Find(e => e.instance == jincl.instance);
            if (jInc == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Se encarga de obtener el los valores recibidos mediante la funcionalidad Shift
        /// y posteriormente darle formato al valor del shift
        /// </summary>
        /// <param name="turno"></param>
        /// <returns></returns>
        private string GetShiftData(string turno)
        {
            string shiftStr = string.Empty;
            try
            {
                // Expects items like 0600;A separated by commas. "Shift(0600;A,1400;B,2200;C)"
                // yields 0;C;21600;A;50400;B;79200;C after sorting and padding. TrimEnd removes
                // every trailing ')'.
                turno = turno.Replace("\"", "").Replace("Shift(", "").TrimEnd(')');
                string[] split = turno.Split(',');
                List<Shift> lst = new List<Shift>();
                foreach (string s in split)
                {
                    var item = s.Split(';');
                    lst.Add(new Shift
                    {
                        Time = this.HourInSeconds(item[0]),
                        Text = item[1]
                    });
                }
                var ordenados = lst.OrderBy(s => Convert.ToInt32(s.Time)).ToList();
                // If no shift starts at 0, an entry at 0 is inserted with the text of the latest
                // shift, so times before the first start map to the last shift.
                if (ordenados[0].Time != "0")
                {
                    ordenados.Insert(0, new Shift
                    {
                        Time = "0",
                        Text = ordenados[ordenados.Count - 1].Text
                    });
                }

                foreach(Shift s in ordenados)
                {
                    shiftStr = shiftStr + s.Time + ";" + s.Text + ";";
                }
            }
            catch
            {
                // Any parse failure, such as an item without a ';', is reported with the stripped
                // shift text.
                throw new Exception("Error in Shift:" + turno);
            }
            if (!string.IsNullOrEmpty(shiftStr))
            {
                shiftStr = shiftStr.TrimEnd(';');
            }
            return shiftStr;
        }

        /// <summary>
        /// Convierte la hora de un shift en un valor en segundos
        /// </summary>
        /// <param name="hour"></param>
        /// <returns></returns>
        private string HourInSeconds(string hour)
        {
            // Reads HHMM after left-padding to four digits: 930 becomes 0930, giving 9*3600 +
            // 30*60 = 34200. Longer strings use only their first four characters.
            string hourNotNull = hour.PadLeft(4, '0');
            int hourSeconds = Convert.ToInt32(hourNotNull.Substring(0, 2)) * 60 * 60;
            int minSeconds = Convert.ToInt32(hourNotNull.Substring(2, 2)) * 60;

            return (hourSeconds + minSeconds).ToString();
        }

        private void CreateIncludeShift(XMLFormat objXML, string value)
        {
            try
            {
                this.jInclude = new JSONNodeDefinition.IncludeNodeElement();
                this.jInclude.nameJson = "date.json";
                this.jInclude.instance = "_dShift_";
                this.jInclude.shiftStr = value;

                // Only the first shift include is kept. A later SHIFT variable with different
                // times does not replace its shiftStr.
                if (!ExistsInclude(jInclude))
                {
                    this.j.include.Add(jInclude);
                }
            }
            catch { }
        }

    }
}

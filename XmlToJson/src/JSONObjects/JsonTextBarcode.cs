using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using XmlToJson.Utilities;
using XmlToJson.XMLClasses;

namespace XmlToJson.JSONObjects
{
    /// <summary>
    /// Class for JsonTextBarcode structure
    /// </summary>
    public class JsonTextBarcode : JsonText
    {
        /// <summary>
        /// Constructor para los textos a partir del XML original.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="objXML"></param>
        /// <param name="type"></param>
        /// <param name="objConfig"></param>
        public JsonTextBarcode(string id, XMLFormat objXML, string type, XMLConfig objConfig, Json j, string prefix) : base (id, objXML, type, objConfig, j, prefix)
        {
            try
            {
                this.hasNameDays = false;
                this.id = id;
                this.jo = new JSONNodeDefinition.ObjectNodeElement();
                this.js = new JSONNodeDefinition.StringNodeElement();
                this.jf = new JSONNodeDefinition.FontNodeElement();
                this.ja = new JSONNodeDefinition.AliasNodeElement();

                this.j = j;

                // lista de ID de alias
                this.listIdAlias = new List<string>();
                //lista de alias
                this.listAliases = new List<JSONNodeDefinition.AliasNodeElement>();
                //lista de Strings con variable
                this.listStringVar = new List<JSONNodeDefinition.StringNodeElement>();
                this.prefix = prefix;
                if (!string.IsNullOrEmpty(prefix))
                {
                    this.prefix = prefix.ToUpper();
                }

                if (!string.IsNullOrEmpty(objXML.NOMBRE_VARIABLE))
                {
                    this.js = GetStringVariable(objXML, this.js);
                }
                else
                {
                    this.js = GetString(objXML, this.js);
                }

                this.jf = GetFont(objXML, this.jf);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Método que genera un elemento String para la variable.
        /// </summary>
        /// <param name="objXML"></param>
        /// <param name="js"></param>
        /// <returns></returns>
        public override JSONNodeDefinition.StringNodeElement GetStringVariable(XMLFormat objXML, JSONNodeDefinition.StringNodeElement js)
        {
            try
            {
                string newname = GetNombreAliasVariable(objXML, this.id);
                js.numIdx = -1;
                js.stringType = 2;
                js.alias = this.prefix + newname;
                if (objXML.NOMBRE_VARIABLE != null)
                {
                    string valorBarcode = GetValueBarcode(objXML);
                    if (!string.IsNullOrEmpty(valorBarcode))
                    {
                        js.value = valorBarcode;
                        if (!string.IsNullOrEmpty(objXML.SUPPLYCODE))
                        {
                            js.value = objXML.TEXTO_FIJO + "+" + objXML.SUPPLYCODE;
                        }
                    }
                }
                else
                {
                    js.value = "(V_" + newname + ")";
                }

                // comprobamos si ya existe el string.
                if (this.ExistsString(js))
                {
                    // si ya existe lo borramos para no repetir y duplicar.
                    js = null;
                }
            }
            catch (Exception)
            {
                throw;
            }
            
            return js;
        }

        /// <summary>
        /// Método que genera un elemento String.
        /// </summary>
        /// <param name="objXML"></param>
        /// <param name="js"></param>
        /// <returns></returns>
        public override JSONNodeDefinition.StringNodeElement GetString(XMLFormat objXML, JSONNodeDefinition.StringNodeElement js)
        {
            try
            {  
                string newname = GetNombreAliasVariable(objXML, this.id);
                js.alias = this.prefix + newname;
                js.stringType = 1;
                js.numIdx = -1;
                js.value = objXML.TEXTO_FIJO.Replace("(", "[").Replace(")", "]").Replace("&", "").Replace("\"", "").Replace(" ", "");

                if (!string.IsNullOrEmpty(objXML.SUPPLYCODE))
                {
                    js.value = js.value + "+" + objXML.SUPPLYCODE;
                }


                // comprobamos si ya existe el string.
                if (this.ExistsString(js))
                {
                    // si ya existe lo borramos para no repetir y duplicar.
                    js = null;
                }
            }
            catch
            {
                throw;
            }
            return js;
        }

        private void CreateAliasVariableText(string name, int value)
        {
            try
            {
                JSONNodeDefinition.AliasNodeElement jAlias = new JSONNodeDefinition.AliasNodeElement();
                jAlias.name = name;
                jAlias.value = value;
                jAlias.row = 0;
                jAlias.column = -1;
                this.listAliases.Add(jAlias);
            }
            catch { }
        }

        /// <summary>
        /// Obtiene el valor de la variable Barcode a partir del XML
        /// </summary>
        /// <param name="objXML"></param>
        /// <returns>Variable JSON a partir del XML</returns>
        private string GetValueBarcode(XMLFormat objXML)
        {
            try
            {
                string valor = objXML.NOMBRE_VARIABLE;
                string variables = string.Empty;
                string numero = string.Empty;
                string newname = string.Empty;

                valor = valor.Replace("(", "[").Replace(")", "]");

                if (valor.Contains("Right["))
                {
                    string[] split = Regex.Split(valor, "Right");
                    foreach (string s in split)
                    {
                        string value = Utils.GetSubstringByString("[", "]", s);
                        if (value.Contains("&") && value.Contains(","))
                        {
                            string _var = Utils.GetSubstringByString("&", ",", value);
                            _var = GetVariableJson(_var.Trim());
                            _var = _var.Replace("(", "").Replace(")", "");
                            string _num = Utils.GetSubstringByString(",", ")", value);
                            if (!string.IsNullOrEmpty(_var) && !string.IsNullOrEmpty(_num))
                            {
                                valor = valor.Replace("Right[" + value + "]", "\"(" + _var + "{0" + _num.Trim() + "})\"");
                            }
                        }
                    }
                }

                // comprobamos si contiene este simbolo, si es así, sabemos que son varias variables.
                if (valor.Contains("&"))
                {
                    string[] strVar = valor.Split('&');
                    if (strVar.Length > 0)
                    {
                        // recorremos el array para encontrar las variables.
                        int pos = 0;
                        foreach (var s in strVar)
                        {
                            // si es variable finalizamos el proceso.
                            if (IsVariable(s))
                            {
                                // las variables XML estan con este forma V_variablename.
                                // obtenemos el "variablename"
                                string json = GetVariableJson(s);
                                valor = ReplaceFrom(valor, s, json, ref pos);
                            }
                            else
                                valor = ReplaceFrom(valor, s, s, ref pos);
                        }
                    }
                }
                else
                {
                    if (IsVariable(valor))
                    {
                        // las variables XML estan con este forma V_variablename.
                        // obtenemos el "variablename"
                        string json = GetVariableJson(valor);
                        valor = json;
                    }
                    else
                    {
                        valor = valor.Replace("\"", "");
                    }
                }
                valor = valor.Replace("&", "").Replace("\"", "").Replace(" ", "");
                return valor;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}

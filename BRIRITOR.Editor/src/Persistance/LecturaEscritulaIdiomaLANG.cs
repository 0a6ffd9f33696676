/*
 * Reads the language files kept in a LANG folder beside the running assembly. verArchivosDeIdiomas
 * lists the file names there, CargarIdiomasDisponibles parses languages.ini into a key/value map,
 * and CargarNuevoIdioma parses one tab-separated translation file into a key/text map. Both
 * parsers log failures to the DesignerLog logger, return null instead of throwing, and dispose
 * their reader in every case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIRITOR.Editor.Domain;
using BRIRITOR.Editor.Control;
using System.IO;
using System.Reflection;
using System.ComponentModel;

namespace BRIRITOR.Editor.Persistance
{
    public class LecturaEscritulaIdiomaLANG
    {
        private readonly static log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");
        /// <summary>
        /// Turns the assembly's CodeBase URI into a local path, unescaping sequences such as %20,
        /// and returns its folder; LANG is resolved relative to it.
        /// </summary>
        public static string GetRunningPath()
        {
            var uriBuilder = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uriBuilder.Path));
        }

        public LecturaEscritulaIdiomaLANG()
        {

        }

        /// <summary>
        /// Returns null when the LANG folder is missing, so callers must check before iterating.
        /// </summary>
        public string[] verArchivosDeIdiomas()
        {
            string[] arreglo_archivos=null;
            string[] rutas_idiomas = null;
            int contador=0;
            if (Directory.Exists(Path.Combine(GetRunningPath(), "LANG")))
            {
                arreglo_archivos = Directory.GetFiles(Path.Combine(GetRunningPath(), "LANG"));
                // Sized for every file but one, or for every kept file if more; slots left unfilled stay null.
                rutas_idiomas = new string[Math.Max(arreglo_archivos.Length-1, arreglo_archivos.Count(f => !f.Contains("language")))];
                for (int i=0;i< arreglo_archivos.Length;i++)
                { 
                    // This is a case-sensitive substring test on the full path, so languages.ini
                    // is skipped; names are stored without their folder. Example: languages.ini,
                    // EN.lang and ES.lang give an array of 2 holding EN.lang and ES.lang; an empty
                    // folder gives an empty array.
                    if(!arreglo_archivos[i].Contains("language"))
                    {
                        string a = Path.GetFileName(arreglo_archivos[i]).ToString();
                        rutas_idiomas[contador] =  a;
                        contador = contador + 1;
                    }
                }
                
            }
            return rutas_idiomas;
        }

        /// <summary>
        /// Each non-empty line not starting with '#' is split on tabs into key and text, and the
        /// two-character sequence backslash-r in the text becomes a real carriage return.
        /// </summary>
        public Dictionary<string, string> CargarNuevoIdioma(string ruta)
        {
            StreamReader reader = null;
            try
            {
                Dictionary<string, string> diccionario = new Dictionary<string, string>();
                reader = File.OpenText(ruta);
                string liniea;
                do
                {
                    liniea = reader.ReadLine();
                    // Per-line errors are swallowed: a line with no tab or a key already added is
                    // skipped and reading goes on.
                    try
                    {
                        if (liniea != null && liniea != string.Empty)
                        {
                            if (!liniea[0].ToString().Equals("#"))
                            {
                                char[] divisor = new char[1] { '\t' };
                                // Only the first two fields are used; anything after a second tab
                                // is dropped.
                                string[] palabra = liniea.ToString().Split(divisor); 
                                if (palabra[1].ToString().Contains("\\r"))
                                {
                                    palabra[1] = palabra[1].Replace("\\r", "\r");
                                }
                                diccionario.Add(palabra[0], palabra[1]);
                            }

                        }
                    }
                    catch
                    {
                    }
                } while(liniea!=null);

                return diccionario;
            }
            catch (Exception er)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                              MethodBase.GetCurrentMethod().Name + "\n" + er.ToString());

                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }

        /// <summary>
        /// Parses LANG/languages.ini as key=value lines, skipping blank lines, lines starting with
        /// '#' and any line containing EOF.
        /// </summary>
        public Dictionary<string, string> CargarIdiomasDisponibles()
        {
            StreamReader reader = null;
            try
            {
                Dictionary<string, string> diccionario = new Dictionary<string, string>();
                reader = File.OpenText(Path.Combine(Path.Combine(GetRunningPath(), "LANG"), "languages.ini"));
                string liniea;
                do
                {
                    liniea = reader.ReadLine();

                    if (liniea != null && liniea != string.Empty)
                    {
                        if(!liniea[0].ToString().Equals("#") && !liniea.ToString().Contains("EOF"))
                        {
                            char[] divisor = new char[1] { '=' };
                            // There is no per-line guard here: a line without '=' or a repeated
                            // key throws, and the outer catch then discards the whole map and
                            // returns null. A value containing '=' is cut at that sign.
                            string[] palabra = liniea.ToString().Split(divisor);
                            diccionario.Add(palabra[0],palabra[1]);
                        }

                    }
                } while (liniea != null);

                return diccionario;
            }
            catch (Exception er)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." +
                              MethodBase.GetCurrentMethod().Name + "\n" + er.ToString());

                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }


    }
}

using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using BRIRITOR.Editor.Domain.Permisos;
using System.Reflection;
using System.Xml.Serialization;

namespace BRIRITOR.Editor.Persistance
{
    /// <summary>
    /// Same scheme as the printer file, but for users.xml in the same per-user folder, and with no
    /// handling of duplicate names.
    /// </summary>
    public class LecturaEscrituraUsers
    {
        //Lista con los usuarios. 
        public List<User> listaUsuarios = new List<User>();

        //Ruta fisica donde se necuentra el archivo. 
        private string file = string.Empty;

        public LecturaEscrituraUsers() {}

        #region CreacionArchivo

        //Metodo para obtener el archivo xml donde estan guardados los usuarios, en caso de no existir un archivo, se crea file users.xml y se guarda en el directorio de cada usuario. 
        private void CrearArchivoUsersXML(string AppName)
        {
            // Resolves the same profile folder as the printer file: the parent of ApplicationData,
            // and one more level up on version 6 and later.
            string userfolderpath = Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)).FullName;
            if (Environment.OSVersion.Version.Major >= 6)
                userfolderpath = Directory.GetParent(userfolderpath).ToString();

            string strQualifiedFolderPath = Path.Combine(userfolderpath, AppName.ToString());

            /*Se integra la variable file con el file donde se encuentran guardados los usuarios.*/
            file = strQualifiedFolderPath + @"\users.xml";

            if (!Directory.Exists(strQualifiedFolderPath))
            {
                /*Se crea directorio para cada usuario */
                Directory.CreateDirectory(strQualifiedFolderPath);
                // The new file is zero bytes, so Load returns null until Save has written a list.
                File.Create(file).Close();
            }
            else
            {
                /*En caso de no existir el file.*/
                if (!File.Exists(file))
                    File.Create(file).Close();
            }
        }

        #endregion file  XML   

        #region Load/Save XML file

        //Metodo para deserializar el archivo file y obtener los usuarios. 
        public List<User> Load(string AppName)
        {
            CrearArchivoUsersXML(AppName);
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(file, System.Text.Encoding.UTF8);
                XmlSerializer s = new XmlSerializer(this.listaUsuarios.GetType());
                // Replaces listaUsuarios only on success. On any exception the previous list stays
                // and null is returned.
                listaUsuarios = (List<User>)s.Deserialize(reader);
                return listaUsuarios;
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                return null;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
        }

        //Metodo para serializar los usuario y guardarlos en el file. 
        public void Save(string AppName)
        {
            // Overwrites users.xml with whatever listaUsuarios holds at this moment. That includes
            // an empty list, which is written as an empty root element.
            CrearArchivoUsersXML(AppName);
            StreamWriter writer = null;
            List<User> users = this.listaUsuarios;

            try
            {
                writer = new StreamWriter(file, false, System.Text.Encoding.UTF8);
                XmlSerializer s = new XmlSerializer(users.GetType());
                s.Serialize(writer, users);
            }
            catch (Exception ex)
            {
                Log.Error(MethodBase.GetCurrentMethod().ReflectedType.FullName + "." + MethodBase.GetCurrentMethod().Name + "\n" + ex.ToString());
                throw;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                    writer.Dispose();
                }
            }
        }

        #endregion file Load / Save XML

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger("DesignerLog");   
    }
}

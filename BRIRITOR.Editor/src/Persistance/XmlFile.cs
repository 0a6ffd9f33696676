/*
 * Reads and writes one XML file whose path is fixed at construction, with UTF-8 as the default
 * encoding. Failures come back as null or false instead of exceptions. LoadReader returns an open
 * reader, and the caller must close it.
 */
using System.IO;
using System.Xml;

namespace BRIRITOR.Editor.Persistance
{
    public class XmlFile
    {
        private string strFileName = string.Empty;

        public XmlFile(string fileName)
        {
            strFileName = fileName;
        }

        public XmlDocument LoadDocument()
        {
            return LoadDocument(System.Text.Encoding.UTF8);
        }
        public XmlDocument LoadDocument(System.Text.Encoding encoding)
        {
            StreamReader reader = null;
            try
            {

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                reader = new StreamReader(strFileName, encoding);
                // The whole text is decoded with the given encoding and then parsed as a string,
                // so the encoding named in the file's declaration does not decide how it is
                // decoded.
                doc.LoadXml(reader.ReadToEnd());
                return doc;
            }
            catch
            {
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

        public bool Save(XmlDocument doc)
        {
            return Save(System.Text.Encoding.UTF8, doc);
        }
        public bool Save(System.Text.Encoding encoding, XmlDocument doc)
        {
            XmlTextWriter writer = null;
            try
            {

                // Creates or truncates the file at strFileName. Indentation is six spaces, the
                // same as the version XML built elsewhere.
                writer = new XmlTextWriter(strFileName, encoding);
                writer.Indentation = 6;
                writer.IndentChar = ' ';
                writer.Formatting = System.Xml.Formatting.Indented;

                doc.WriteTo(writer);
                // The true return happens before finally runs Close, which flushes the written
                // content to the file.
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                    writer = null;
                }
            }
        }
        public XmlTextReader LoadReader()
        {
            try
            {
                XmlTextReader reader = new XmlTextReader(strFileName);
                // Clearing the resolver stops external resources from being fetched while the
                // caller reads.
                reader.XmlResolver = null;
                return reader;
            }
            catch
            {
                return null;
            }
        }
    }
}

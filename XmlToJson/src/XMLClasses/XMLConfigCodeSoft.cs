/*
 * The CodeSoft configuration adds nothing to XMLConfig; it only gives the type its own name.
 */
namespace XmlToJson.XMLClasses
{
    using System;
    using System.Xml.Serialization;

    [Serializable()]
    [XmlRoot("MODELO")]
    public class XMLConfigCodeSoft : XMLConfig
    {
        

        public XMLConfigCodeSoft()
        {
        }

        
    }
}

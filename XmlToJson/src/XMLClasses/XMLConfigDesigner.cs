/*
 * The Designer configuration adds nothing to XMLConfig beyond a separate type name.
 */
namespace XmlToJson.XMLClasses
{
    using System;
    using System.Xml.Serialization;

    [Serializable()]
    [XmlRoot("MODELO")]
    public class XMLConfigDesigner : XMLConfig
    {
        #region Methods

        public XMLConfigDesigner()
        { }
		
        #endregion

    }
}

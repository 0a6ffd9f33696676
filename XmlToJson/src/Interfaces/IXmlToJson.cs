/*
 * Defines the conversion contract: output folder, log, rotation, palette and render-version
 * settings, the two GetJSONFromXML entry points, and access to the images and fonts collected.
 */
using System.Collections.Generic;
using System.Text;
using XmlToJson.JSONObjects;
using XmlToJson.Utilities;

namespace XmlToJson.Interfaces
{
    public interface IXmlToJson
    {
        string pathHRdata { get; set; }
        StringBuilder outputLog { get; set; }

        string GetJSONFromXML(string FilePath);
        string GetJSONFromXML(string ubf_content, string ubc_content, string fileName);
        List<string> GetImagesList();
        List<string> GetFontsList();
        Dictionary<string, string[]> GetImagesToCopy();
        /// <summary>
        /// Setting this before conversion adds a quarter turn to the images and, in the CodeSoft
        /// class, to the JSON layout.
        /// </summary>
        bool rotado { get; set; }
        Utils.ImageTypes imageType { get; set; }
        string versionRender { get; set; }


    }
}

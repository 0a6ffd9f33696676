/*
 * Holds one indexed string entry with its type number, alias and value.
 */
namespace XmlToJson.JSONNodeDefinition
{
    public class StringNodeElement
    {
        public int numIdx { get; set; }
        public int stringType { get; set; }
        public string alias { get; set; }
        public string value { get; set; }
    }
}

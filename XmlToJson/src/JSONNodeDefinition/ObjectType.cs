/*
 * Lists four object kinds, numbered from text as 0 to image as 3.
 */
namespace XmlToJson.JSONNodeDefinition
{
    public enum ObjectType
    {
        text,
        barcode,
        graphic,
        image
    }
}

/*
 * Holds one object's values as a Json.NET data shape, with public auto-properties and no logic of
 * its own. Three properties are marked to be skipped by the serializer, so they hold values only
 * in memory. The rest form an always-written core of index, alias, type, position and similar
 * ints, plus prefixed text_, barcode_, graphic_ and image_ members that are omitted from the JSON
 * when null.
 */
namespace XmlToJson.JSONNodeDefinition
{
    using Newtonsoft.Json;

    /// <summary>
    /// No attribute sets a PropertyName, so under the default contract resolver each JSON key is
    /// spelled exactly like its C# property, including case and underscores.
    /// </summary>
    public class ObjectNodeElement
    {
        /// <summary>
        /// JsonIgnore keeps countObject out of the output and makes the serializer skip a matching
        /// key on input.
        /// </summary>
        [JsonIgnore]
        public int countObject
        {
            get; set;
        }

        /// <summary>
        /// Also excluded, so deserialization leaves width at 0.
        /// </summary>
        [JsonIgnore]
        public int width
        {
            get; set;
        }

        /// <summary>
        /// Excluded like width, so height also stays 0 after deserialization.
        /// </summary>
        [JsonIgnore]
        public int height
        {
            get; set;
        }

        /// <summary>
        /// Non-nullable, so it is always written, and a missing key on input leaves it at 0.
        /// </summary>
        public int numIdx { get; set; }

        public string alias { get; set; }

        /// <summary>
        /// When listPE is null the key is omitted; when it is set it is written, e.g. 3 gives
        /// "listPE": 3.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? listPE { get; set; }

        public string type { get; set; }

        /// <summary>
        /// x_um and y_um are plain ints, so they are always written, even when 0.
        /// </summary>
        public int x_um { get; set; }

        public int y_um { get; set; }

        /// <summary>
        /// dx_um and dy_um are nullable but lack the Ignore setting, so under default serializer
        /// settings an unset value is written as "dx_um": null instead of being left out.
        /// </summary>
        public int? dx_um { get; set; }

        public int? dy_um { get; set; }

        public int anchor { get; set; }

        public int rotation { get; set; }

        public int groupsVisual { get; set; }

        public int tagBits { get; set; }

        /// <summary>
        /// These strings have no Ignore setting, so ULabs and ULabsBg appear as null when
        /// unassigned under default settings.
        /// </summary>
        public string ULabs { get; set; }

        public string ULabsBg { get; set; }

        /// <summary>
        /// Each text_ member is omitted when null, so if none is assigned, no text_ key appears in
        /// the output.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string text_IdxString { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string text_IdxFont { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? text_CharWidthPoints { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? text_CharHeightPoints { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? text_Align { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? text_Interline_um { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? text_Underline { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? text_Coords_X0 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? text_Coords_Y0 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? text_Coords_X1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? text_Coords_Y1 { get; set; }

        /// <summary>
        /// barcode_IdxString is a string, while the other barcode_ members are nullable ints; all
        /// are omitted when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string barcode_IdxString { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_IdxPrimary { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_IdxUserText { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_Symbology { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_InputMode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_Scale1000 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_WhitespaceWidth { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_BorderWidth { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_Eci { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_Option1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_Option2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_Option3 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_TextShow { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_Height { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_OutputOptions { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_Ratio { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_originalResolution_X { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? barcode_originalResolution_Y { get; set; }

        /// <summary>
        /// The graphic_ members follow the same omit-when-null rule; graphic_Border_ULabs is the
        /// only string among them.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? graphic_Type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? graphic_Shape { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? graphic_Border_um { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string graphic_Border_ULabs { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? graphic_Coords_X0 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? graphic_Coords_Y0 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? graphic_Coords_X1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? graphic_Coords_Y1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? graphic_Coords_X2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? graphic_Coords_Y2 { get; set; }

        /// <summary>
        /// image_Idx is a string, unlike the int numIdx, and is omitted when null, as are image_xi
        /// through image_yf.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string image_Idx { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? image_xi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? image_yi { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? image_xf { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? image_yf { get; set; }
    }
}

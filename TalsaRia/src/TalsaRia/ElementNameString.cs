namespace TalsaRia
{
    /// <summary>
    /// Element names shared by the template parts that store more than one value.
    /// </summary>
    public static class ElementNameString
    {
        public const string TextValueValue = "TextValueValue";
        public const string Label = "Label";
        public const string ImageName = "ImageName";
        public const string PictureName = "PictureName";
        public const string ValueName = "ValueName";
        public const string ColumnElement = "Column";
        public const string Width = "Width";
        public const string DataName = "DataName";
        public const string Heading = "Heading";
        public const string WidthValue = "WidthValue";
        public const string StandardElement = "Standard";
        public const string CustomElement = "Custom";
        public const string InUse = "InUse";
    }
}

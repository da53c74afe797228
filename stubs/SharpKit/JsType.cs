// Stand-in for SharpKit's JavaScript export attributes: they only mark classes for a JavaScript build; nothing reads them here.
using System;

namespace SharpKit.JavaScript
{
    public enum JsMode { Clr, Prototype, Json, Global }

    public enum JsNamingConvention { Unchanged }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class JsTypeAttribute : Attribute
    {
        public JsTypeAttribute() { }
        public JsTypeAttribute(JsMode mode) { Mode = mode; }
        public JsTypeAttribute(JsMode mode, string filename) { Mode = mode; Filename = filename; }

        public JsMode Mode { get; set; }
        public string Filename { get; set; }
        public string OutFile { get; set; }
        public int JsVersion { get; set; }
        public JsNamingConvention NamingConvention { get; set; }
    }
}

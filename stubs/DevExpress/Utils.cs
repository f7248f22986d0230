// Stand-in for DevExpress (DevExpress.Utils): the shared option types that the module's
// controls and reports set. Not the vendor's library; only what the module calls.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { False, Default }

    public enum FormatType { Numeric, DateTime, Custom }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum WordWrap { Default, Wrap }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; }
        public float Y { get; }
    }

    // A display format: FormatString applied to a value, as "{0:...}" or as a bare format.
    public class FormatInfo
    {
        public string FormatString { get; set; } = string.Empty;
        public FormatType FormatType { get; set; }

        public string Format(object value)
        {
            return Format(value, FormatString);
        }

        public static string Format(object value, string format)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (string.IsNullOrEmpty(format)) return Convert.ToString(value);
            return format.Contains("{")
                ? string.Format(format, value)
                : string.Format("{0:" + format + "}", value);
        }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }
}

// Stand-in for the DevExpress WinForms suite (not served): appearance and option types. They only
// hold what the forms set on them for looks; nothing reads them back but the stand-in's controls.
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum WordWrap { Default, Wrap, NoWrap }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class FormIconOptions
    {
        public bool ShowIcon { get; set; } = true;
        public Svg.SvgImage SvgImage { get; set; }
    }

    public class CaptionImageOptionsProps
    {
        public Size SvgImageSize { get; set; }
    }

    public class LookAndFeelProps
    {
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>A vector image; the stand-in draws none.</summary>
    public class SvgImage
    {
    }
}

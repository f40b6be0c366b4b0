// Stand-in for DevComponents DotNetBar, a commercial control library that no registry here serves:
// its panel, button and text box are the Windows Forms ones, their styling plain properties.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class PanelDockContainer : Panel
    {
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public PanelStyle Style { get; } = new PanelStyle();
    }

    public class PanelStyle
    {
        public StringAlignment Alignment { get; set; }
        public int GradientAngle { get; set; }
        public SchemeColor BackColor1 { get; } = new SchemeColor();
        public SchemeColor ForeColor { get; } = new SchemeColor();
        public SchemeColor BorderColor { get; } = new SchemeColor();
    }

    public class SchemeColor
    {
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    public class ButtonX : Button
    {
        /// <summary>
        /// ColorTable and Style are stored but change nothing drawn in this stub, unlike DotNetBar,
        /// where they restyle the button.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public enum eDotNetBarStyle { StyleManagerControlled, VS2005, Metro }
    public enum eColorSchemePart { BarBackground, BarDockedBorder, ItemText }
    public enum eShortcut { F1, CtrlC, CtrlA, CtrlV, CtrlX, CtrlZ, CtrlY, Del, Ins }
    public enum eDockSide { Document, Left, Right, Top, Bottom }
    public enum eTabStripAlignment { Top }
    public enum eLayoutType { DockContainer }
    public enum eOrientation { Horizontal, Vertical }
    public enum eGrabHandleStyle { Caption }
    public enum eCornerType { Square }
    public enum eButtonColor { OrangeWithBackground }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public TextBoxBorder Border { get; } = new TextBoxBorder();
    }

    public class TextBoxBorder
    {
        public string Class { get; set; }
        public eCornerType CornerType { get; set; }
    }
}

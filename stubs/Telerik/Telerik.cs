// Stand-in for Telerik's WinForms controls (Telerik.WinControls, .UI and .Themes), which no
// registry here serves: plain Windows Forms controls with only the members the program calls.
// Themes are not drawn.
using System.ComponentModel;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public class RootRadElement
    {
        public bool ApplyShapeToControl { get; set; }
    }
}

namespace Telerik.WinControls.UI
{
    using Telerik.WinControls;

    public class RadForm : Form, ISupportInitialize
    {
        private readonly RootRadElement rootElement = new RootRadElement();

        public RootRadElement RootElement
        {
            get { return rootElement; }
        }

        public string ThemeName { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public string ThemeName { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// A drop-down list of items: the text can only be one of them.
    /// </summary>
    public class RadDropDownList : ComboBox
    {
        public RadDropDownList()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }
}

namespace Telerik.WinControls.Themes
{
    public class DesertTheme : Component { }

    public class AquaTheme : Component { }
}

using System.Reflection;
using Telerik.WinControls.UI;

namespace SQLColumnSearch
{
    public partial class MainAboutBox : RadForm
    {
        /// <summary>
        /// New instance, showing the program's name and version.
        /// </summary>
        public MainAboutBox()
        {
            InitializeComponent();
            AssemblyName programName = Assembly.GetExecutingAssembly().GetName();
            this.Text = string.Format("About {0}", programName.Name);
            lblProductName.Text = programName.Name;
            lblVersion.Text = string.Format("Version {0}", programName.Version);
        } // end constructor
    }
}

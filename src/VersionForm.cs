using System.Reflection;
using System.Windows.Forms;

namespace SolneRio01
{
    /// <summary>
    /// バージョン情報: shows the add-in's name and version as this assembly gives them.
    /// </summary>
    public partial class VersionForm : Form
    {
        public VersionForm()
        {
            InitializeComponent();
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            this.labelName.Text = assemblyName.Name;
            this.labelVersion.Text = "バージョン " + assemblyName.Version.ToString();
        }
    }
}

using System;
using System.Reflection;
using System.Windows.Forms;

namespace TekScopeUtility.Forms
{
    /// <summary>
    /// Shows the program's name, version and copyright, read from the assembly's attributes.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            // Both attributes must be set on the assembly, because GetCustomAttribute returns null
            // for a missing one and reading its property then throws.
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            string copyright = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;

            this.Text = string.Format("About {0}", product);
            lblProductName.Text = product;
            lblVersion.Text = string.Format("Version {0}", assembly.GetName().Version);
            lblCopyright.Text = copyright;
        }
    }
}

using System;
using System.Reflection;
using System.Windows.Forms;

namespace Product_360_Spin.Forms
{
    /// <summary>
    /// About box. Every line is read from the program's assembly attributes, which the project
    /// file sets.
    /// </summary>
    public partial class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();

            Assembly assembly = Assembly.GetExecutingAssembly();
            string product = GetAttribute<AssemblyProductAttribute>(assembly)?.Product ?? "";

            this.Text = "About " + product;
            this.lblProductName.Text = product;
            this.lblVersion.Text = "Version " + assembly.GetName().Version;
            this.lblCopyright.Text = GetAttribute<AssemblyCopyrightAttribute>(assembly)?.Copyright ?? "";
            this.lblCompanyName.Text = GetAttribute<AssemblyCompanyAttribute>(assembly)?.Company ?? "";
            this.txtDescription.Text = GetAttribute<AssemblyDescriptionAttribute>(assembly)?.Description ?? "";
        }

        /// <summary>
        /// Returns null when the assembly does not carry the attribute.
        /// </summary>
        private static T GetAttribute<T>(Assembly assembly) where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(assembly, typeof(T));
        }
    }
}

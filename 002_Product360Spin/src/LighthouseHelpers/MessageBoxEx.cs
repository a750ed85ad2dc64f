using System.Linq;
using System.Windows.Forms;

namespace LighthouseHelpers.Helpers
{
    /// <summary>
    /// Message boxes that always have an owner window, so they open over the program instead of
    /// behind it.
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// The main form: the first open form that is not a modal dialog, or null before any form
        /// is open.
        /// </summary>
        public static IWin32Window MainFormWrapper
        {
            get { return Application.OpenForms.Cast<Form>().FirstOrDefault(f => !f.Modal); }
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        /// <summary>
        /// Owned by the main form.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(MainFormWrapper, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text);
        }
    }
}

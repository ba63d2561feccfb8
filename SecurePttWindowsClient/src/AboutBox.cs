/*
 * Builds the about dialog entirely in code, with no designer file. The constructor sets up the
 * form, fills four labels, stacks them from the top and places one OK button in the lower right
 * corner.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using SecurePttWindowsClient.Properties;

namespace SecurePttWindowsClient
{
    /// <summary>
    /// Product name, version, copyright and company of the application, read from the assembly's
    /// attributes. An attribute the assembly does not carry leaves its line empty.
    /// </summary>
    public class AboutBox : Form
    {
        private readonly Label uxLabelProduct = new Label();
        private readonly Label uxLabelVersion = new Label();
        private readonly Label uxLabelCopyright = new Label();
        private readonly Label uxLabelCompany = new Label();
        private readonly MyButton uxButtonOk = new MyButton();

        public AboutBox()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            Text = "About " + Application.ProductName;
            Icon = Resources.icon_calvitia;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            BackColor = Color.White;
            ClientSize = new Size(340, 170);
            Font = new Font("Segoe UI", 9F);

            uxLabelProduct.Font = new Font("Segoe UI Semibold", 12F);
            uxLabelProduct.Text = Application.ProductName;
            uxLabelVersion.Text = string.Format("Version {0}", Application.ProductVersion);
            uxLabelCopyright.Text = GetAttribute<AssemblyCopyrightAttribute>(assembly, a => a.Copyright);
            uxLabelCompany.Text = GetAttribute<AssemblyCompanyAttribute>(assembly, a => a.Company);

            int top = 15;
            foreach (Label label in new[] { uxLabelProduct, uxLabelVersion, uxLabelCopyright, uxLabelCompany })
            {
                label.AutoSize = false;
                label.AutoEllipsis = true;
                // Relies on ClientSize being set above. AutoSize off keeps the fixed height, and
                // AutoEllipsis cuts long text with an ellipsis instead of wrapping it.
                label.SetBounds(15, top, ClientSize.Width - 30, label == uxLabelProduct ? 28 : 20);
                top += label.Height + 4;
                Controls.Add(label);
            }

            uxButtonOk.Text = Resources.bOk;
            uxButtonOk.DialogResult = DialogResult.OK;
            // At 340x170 this puts the 80x26 button at x 245, y 130: 15 px from the right, 14 px
            // from the bottom, and below the last label.
            uxButtonOk.SetBounds(ClientSize.Width - 95, ClientSize.Height - 40, 80, 26);
            Controls.Add(uxButtonOk);
            AcceptButton = uxButtonOk;
            // Enter and Esc both press the same button, so either key closes the dialog with
            // DialogResult.OK.
            CancelButton = uxButtonOk;
        }

        private static string GetAttribute<T>(Assembly assembly, Func<T, string> value) where T : Attribute
        {
            object[] attributes = assembly.GetCustomAttributes(typeof(T), false);
            // Only the first attribute found is used, and inherited attributes are not searched.
            // value runs only when an attribute exists, so it never receives null.
            return attributes.Length > 0 ? value((T)attributes[0]) : string.Empty;
        }
    }
}

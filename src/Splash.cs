using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScanndyDownload
{
    /// <summary>
    /// Logo window shown while the main window starts
    /// </summary>
    public class Splash : System.Windows.Forms.Form
    {
        // shows the product name and the version
        public Splash(string version)
        {
            Label lblProduct = new Label();
            lblProduct.Dock = DockStyle.Fill;
            lblProduct.TextAlign = ContentAlignment.MiddleCenter;
            lblProduct.Font = new Font(FontFamily.GenericSansSerif, 14);
            lblProduct.Text = "Scanndy Download\r\nVersion " + version;
            this.Controls.Add(lblProduct);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(320, 140);
        }
    }
}

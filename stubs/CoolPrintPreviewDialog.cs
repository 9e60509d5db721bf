// Stands in for CoolPrintPreviewDialog (a print preview window from outside this program). Only
// what frmMain.ShowPrintPreview uses: a Form with a Document that it previews, here in a
// PrintPreviewControl, with buttons to print, to change the page setup and to zoom.
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DORVIREL
{
    public class CoolPrintPreviewDialog : Form
    {
        private readonly PrintPreviewControl preview = new PrintPreviewControl();
        private readonly ToolStrip tools = new ToolStrip();

        public CoolPrintPreviewDialog()
        {
            Text = "Print Preview";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Width = 800;
            Height = 600;
            preview.Dock = DockStyle.Fill;
            preview.AutoZoom = true;
            tools.Items.Add("Print", null, (s, e) => { Document.Print(); });
            tools.Items.Add("Page Setup", null, (s, e) => ShowPageSetup());
            tools.Items.Add("Zoom In", null, (s, e) => { preview.AutoZoom = false; preview.Zoom *= 1.25; });
            tools.Items.Add("Zoom Out", null, (s, e) => { preview.AutoZoom = false; preview.Zoom /= 1.25; });
            tools.Items.Add("Close", null, (s, e) => Close());
            Controls.Add(preview);
            Controls.Add(tools);
        }

        public PrintDocument Document
        {
            get { return preview.Document; }
            set { preview.Document = value; }
        }

        private void ShowPageSetup()
        {
            using (PageSetupDialog setup = new PageSetupDialog())
            {
                setup.Document = Document;
                if (setup.ShowDialog(this) == DialogResult.OK)
                {
                    preview.InvalidatePreview();
                }
            }
        }
    }
}

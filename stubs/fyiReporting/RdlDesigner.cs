// Stand-in for fyiReporting's RdlDesigner (the RDL report designer window): a plain window that shows the report
// definition file's text; it designs nothing.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace fyiReporting.RdlDesign
{
    public class RdlDesigner : Form
    {
        public RdlDesigner(bool designerMode, string fileName)
        {
            Text = "RdlDesigner - " + fileName;
            Size = new Size(800, 600);
            TextBox text = new TextBox();
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.WordWrap = false;
            text.Dock = DockStyle.Fill;
            text.Font = new Font(FontFamily.GenericMonospace, 9f);
            text.Text = File.Exists(fileName) ? File.ReadAllText(fileName) : "";
            Controls.Add(text);
        }
    }
}

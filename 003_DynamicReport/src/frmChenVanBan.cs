using System;
using System.Drawing;
using System.Windows.Forms;

namespace DynamicReport
{
    /// <summary>
    /// The dialog of R8 "Chèn văn bản": frmTotalReport puts a ucChenVanBan2 (the report's positioned text blocks) in it,
    /// docked, and shows it modally. The control saves through the dialog's m_updateData.
    /// </summary>
    public partial class frmChenVanBan : frmDReport_Parent
    {
        public frmChenVanBan()
        {
            this.AllowReSizeForm = true;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(860, 500);
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(frmChenVanBan_KeyDown);
        }

        private void frmChenVanBan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
    }
}

// Stands in for the program's own IFS2008_Controls.frmWaiting: the "please wait" box shown while a report is built.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    public class frmWaiting : Form
    {
        private Label lblMessage;
        private ProgressBar progressBar;

        public frmWaiting()
        {
            InitializeComponent();
        }

        /// <summary>The viewers end the box by disposing it while it is shown modally: it is closed first, so that
        /// its owners are enabled again (Mono leaves them disabled otherwise).</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Modal)
                Close();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            this.lblMessage.AutoSize = false;
            this.lblMessage.Location = new Point(12, 12);
            this.lblMessage.Size = new Size(296, 24);
            this.lblMessage.Text = "Đang xử lý dữ liệu, xin vui lòng chờ...";
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            this.progressBar.Location = new Point(12, 42);
            this.progressBar.Size = new Size(296, 18);
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.ClientSize = new Size(320, 74);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Thông báo";
            this.Name = "frmWaiting";
            this.ResumeLayout(false);
        }
    }
}

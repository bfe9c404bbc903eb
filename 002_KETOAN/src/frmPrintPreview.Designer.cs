namespace KETOAN
{
    partial class frmPrintPreview
    {        
        private System.ComponentModel.IContainer components = null;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmPrintPreview
            // 
            this.ClientSize = new System.Drawing.Size(965, 526);
            this.Name = "frmPrintPreview";
            this.ResumeLayout(false);

        }

        #endregion

    }
}

/*
 * Collects a target month, year and row scope for a copy and writes them into the UCKhaiBaoButtoan
 * held in _UCKhaiBaoButtoan, which the caller must set first. If that field is null, neither
 * button closes the form. Cancel sets the scope to NONE.
 */
using System;
using System.Windows.Forms;
using IFS2008_Controls;

namespace KETOAN
{
    public partial class frmCopyThangBT : frmParent
    {
        public UCKhaiBaoButtoan _UCKhaiBaoButtoan;

        public frmCopyThangBT()
        {
            InitializeComponent();

            CenterToScreen();
        }

        private void frmCopyThangBT_Load(object sender, EventArgs e)
        {
            // The year range runs from the report year to five years after it, so a report year N
            // allows N to N+5. int.Parse throws if m_strNamBC is not numeric.
            this.cbNam.Minimum = int.Parse(m_strNamBC);
            this.cbNam.Maximum = this.cbNam.Minimum + 5;
            this.cbNam.Value = int.Parse(m_strNamBC);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            int thang = int.Parse(this.cbThang.Value.ToString());
            if (_UCKhaiBaoButtoan != null)
            {
                _UCKhaiBaoButtoan.CopyToThang = thang;
                _UCKhaiBaoButtoan.CopyToNam = (int)cbNam.Value;

                if (this.rdoCopyAll.Checked)
                    _UCKhaiBaoButtoan.CopyRowState = TypeRowCopy.ALL;
                else
                    _UCKhaiBaoButtoan.CopyRowState = TypeRowCopy.CURRENT;

                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (_UCKhaiBaoButtoan != null)
            {
                _UCKhaiBaoButtoan.CopyRowState = TypeRowCopy.NONE;
                this.Close();
            }
        }
    }
}

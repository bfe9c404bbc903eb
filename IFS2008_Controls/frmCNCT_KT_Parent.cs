// Stands in for the program's own KETOAN.frmCNCT_KT_Parent (also written IFS2008_Controls.frmCNCT_KT_Parent by one
// file; that caller now names KETOAN.frmCNCT_KT_Parent): the base of the voucher forms.
using System;
using System.Windows.Forms;
using IFS2008_Controls;

namespace KETOAN
{
    public class frmCNCT_KT_Parent : frmParent
    {
        public frmCNCT_KT_Parent()
        {
        }
    }
}

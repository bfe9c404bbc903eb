using System.Windows.Forms;

namespace KETOAN
{
    /// <summary>Which journal-entry rows frmCopyThangBT asks to copy: none, all, or the selected ones.</summary>
    public enum TypeRowCopy
    {
        NONE,
        ALL,
        CURRENT
    }

    /// <summary>
    /// The journal-entry declaration control, with the members that frmCopyThangBT sets: the target
    /// month and year of a copy and which rows to copy.
    /// </summary>
    public class UCKhaiBaoButtoan : UserControl
    {
        public int CopyToThang;
        public int CopyToNam;
        public TypeRowCopy CopyRowState = TypeRowCopy.NONE;
    }
}

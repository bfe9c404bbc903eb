// Stands in for the program's own IFS2008_Controls.Searcher: opens the look-up dialog (frmSearch2) over a table
// for a box on screen and writes the code chosen into that box.
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>The look-up dialog asks for the catalogue form of the box.</summary>
    public delegate void OpenFormDMHandler(Control sender);

    public class Searcher
    {
        /// <summary>
        /// Shows the rows of dtSource (ordered by strSortCol, the columns of htHeader) and puts the
        /// strValueCol of the row chosen into ctrTarget; blMultiSelect ticks several rows, joined by commas.
        /// </summary>
        public static void search(Control ctrTarget, DataTable dtSource, string strSortCol, string strValueCol,
            Hashtable htHeader, Hashtable htWidth, OpenFormDMHandler openForm, bool blMultiSelect)
        {
            DataTable dt = dtSource == null ? new DataTable() : dtSource.Copy();
            if (dt.Columns.Contains(strSortCol))
                dt.DefaultView.Sort = "[" + strSortCol + "]";
            frmSearch2 frm = new frmSearch2(dt.DefaultView.ToTable(), htHeader, htWidth, strValueCol, strSortCol);
            frm.m_blShowCheckbox = blMultiSelect;
            if (blMultiSelect && ctrTarget.Text.Trim().Length > 0)
                frm.SetCheckedValue(new ArrayList(ctrTarget.Text.Split(',')));
            frm.SelectChangerEventArgs += delegate (ArrayList SelectedIDs)
            {
                ctrTarget.Text = string.Join(",", (string[])SelectedIDs.ToArray(typeof(string)));
                ctrTarget.Focus();
            };
            if (openForm != null)
                frm.ListItemEventArgs += delegate () { openForm(ctrTarget); };
            frm.ShowDialog();
        }
    }
}

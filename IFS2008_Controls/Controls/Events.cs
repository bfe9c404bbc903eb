using System;
using System.Collections;
using System.Windows.Forms;

namespace IFS2008_Controls
{
    /// <summary>A number box's value changed; setting CanCell puts the previous value back.</summary>
    public class ValueEventArgs : EventArgs
    {
        public bool CanCell;

        public ValueEventArgs(bool canCell)
        {
            CanCell = canCell;
        }
    }

    public delegate void ValueChangerEventArc(object sender, ValueEventArgs e);

    /// <summary>Tab or Enter left a code box; the form checks the code typed.</summary>
    public delegate void CheckOnkeyTabSender(object Sender, Keys keyData);

    /// <summary>The codes picked in a search dialog (frmSearch, frmSearch2).</summary>
    public delegate void SelectChangerEventHandler(ArrayList SelectedIDs);

    /// <summary>The search dialog asks for the catalogue list to be opened.</summary>
    public delegate void ListItemEventHandler();
}

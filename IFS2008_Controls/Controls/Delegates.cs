using System;
using System.Data;

namespace IFS2008_Controls.Delegates
{
    /// <summary>Called when a catalogue box gets or loses the focus.</summary>
    public delegate void gotFocusHandler(object sender);
    /// <summary>The key of the box (keyName, F3) was pressed: the form opens its search dialog.</summary>
    public delegate void keyPressFunc(object sender);
    /// <summary>The hot key (keyHotLsv, F9) was pressed: the form opens the catalogue form named strFormName.</summary>
    public delegate void openFormHandle(object sender, string strFormName);
    /// <summary>Like openFormHandle, for a static opener shared by the forms (DANHMUC.frmDANHMUC_Parent.OpenFrmDM).</summary>
    public delegate void openFormHandleNew(object sender, string strFormName);
    /// <summary>The selected row of a catalogue box changed.</summary>
    public delegate void changeIndexHandle(object sender, EventArgs e);
    /// <summary>Gives the catalogue table of a box when the box first needs it.</summary>
    public delegate DataTable BindDataDelegate();
}

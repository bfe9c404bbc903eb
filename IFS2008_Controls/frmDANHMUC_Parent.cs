// Stands in for the program's own DANHMUC.frmDANHMUC_Parent: the base of the catalogue forms (DM_*) and the hooks
// through which a form that opens a catalogue gets the rows chosen there.
using System;
using System.Data;
using System.Windows.Forms;
using IFS2008_Controls;

namespace DANHMUC
{
    public class frmDANHMUC_Parent : frmParent
    {
        /// <summary>The catalogue hands the rows chosen to the form that opened it.</summary>
        public delegate void DM_DelegateHandel(object sender, DataTable dtTable);
        /// <summary>The catalogue moves to the code given.</summary>
        public delegate void DM_DelegateJumpHandel(object sender, string strMa);
        /// <summary>The catalogue writes the code chosen back into the box that opened it.</summary>
        public delegate void DM_DlgSetValue(object sender, string strMa);

        public static DM_DelegateHandel DM_Delegate;
        public static DM_DelegateJumpHandel DM_DelegateJump;
        public static DM_DlgSetValue DM_SetValue;
        /// <summary>The name of the catalogue form being opened.</summary>
        public static string frmOpening = "";
        /// <summary>The control that opened the catalogue.</summary>
        public static object objSend;

        public frmDANHMUC_Parent()
        {
        }

        /// <summary>Opens the catalogue form of that name as a window of fmain.</summary>
        public static new Form OpenFormByName(string strFormName, Form fmain)
        {
            return frmParent.OpenFormByName(strFormName, fmain);
        }

        /// <summary>Opens the catalogue form of that name for the control sender, which gets the code chosen.</summary>
        public static Form OpenFormByName(string strFormName, Form fmain, object sender)
        {
            objSend = sender;
            objOpen = sender;
            return frmParent.OpenFormByName(strFormName, fmain);
        }

        /// <summary>Opens a catalogue from a code box (IFS2008_Controls.Delegates.openFormHandleNew).</summary>
        public static void OpenFrmDM(object sender, string strFormName)
        {
            Form fmain = null;
            Control ctr = sender as Control;
            if (ctr != null && ctr.FindForm() != null)
                fmain = ctr.FindForm().MdiParent ?? ctr.FindForm();
            OpenFormByName(strFormName, fmain ?? Form.ActiveForm, sender);
        }
    }
}

/*
 * Base form whose static helpers open another form by name through reflection. Each helper looks
 * up the form's namespace in the shared table frmParent.m_htAllForms, builds the form with its
 * parameterless constructor, and lets CSupportMethod.checkForm decide whether to stop. Otherwise
 * the form is shown inside the given MDI parent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IFS2008_Util;
using IFS2008_Controls;
namespace DynamicReport
{
    public class frmDReport_Parent :IFS2008_Controls.frmParent
    {
        private System.ComponentModel.IContainer components;
        public frmDReport_Parent()
        {
            InitializeComponent();
        }
        public static void OpenFormByName(string strFormName, Form fmain)
        {
            try
            {
                // For example, an entry mapping "frmX" to "DynamicReport" resolves the type
                // "DynamicReport.frmX". If Type.GetType cannot resolve the name, or the type has
                // no parameterless constructor, the null result throws and the catch below shows
                // the error alert.
                string finalFormName = frmParent.m_htAllForms[strFormName].ToString();
                Form f = (Form)Type.GetType(finalFormName + "." + strFormName).GetConstructor(Type.EmptyTypes).Invoke(null);
                // When checkForm returns true, the new instance is dropped without being shown.
                if (CSupportMethod.checkForm(f, fmain))
                {
                    return;
                }
                f.MdiParent = fmain;
                f.Show();
            }
            catch (Exception)
            {
                alert.showDialog("Có lỗi xảy ra, không thể mở form này", default(alertStyle));
            }
        }
        public static void OpenFormByName(string strFormName, string strParam, Form fmain)
        {
            try
            {
                string finalFormName = frmParent.m_htAllForms[strFormName].ToString();
                Form f = (Form)Type.GetType(finalFormName + "." + strFormName).GetConstructor(Type.EmptyTypes).Invoke(null);
                if (CSupportMethod.checkForm(f, fmain, strParam))
                {
                    return;
                }
                f.MdiParent = fmain;
                // Tag hands strParam to the opened form.
                f.Tag = strParam;
                f.Show();
            }
            catch (Exception)
            {
                alert.showDialog("Có lỗi xảy ra, không thể mở form này", default(alertStyle));
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Form1";
        }
    }
}

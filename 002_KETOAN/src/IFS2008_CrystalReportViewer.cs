using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace IFS2008_Controls
{
    public delegate void ExportToXLS_EventHandler(string sFileName, Hashtable htbContainAllNewValue);

    /// <summary>
    /// The voucher viewer of the print forms: the Crystal viewer, which keeps by name every parameter value handed
    /// to the report, and whose export hands a chosen .xls or .xml file, with those values, to ExportToXLS_EventArgs.
    /// </summary>
    public class IFS2008_CrystalReportViewer : CrystalReportViewer
    {
        /// <summary>Set by the unit-id check (frmPhieu.GetDonViMaSo): false when no unit id is registered.</summary>
        public static bool m_blIsActive = false;
        /// <summary>False: the export asks only for the treasury XML file.</summary>
        public bool chooseExtension = true;
        public event ExportToXLS_EventHandler ExportToXLS_EventArgs;

        private Hashtable htbContainAllNewValue = new Hashtable();
        private ArrayList arrParamOfFile = new ArrayList();
        private ReportDocument m_docCurrent;
        private ToolStrip toolbar;

        public IFS2008_CrystalReportViewer()
        {
            toolbar = new ToolStrip();
            toolbar.Dock = DockStyle.Top;
            toolbar.Items.Add(new ToolStripButton("In", null, delegate
            {
                try { PrintReport(); }
                catch (Exception ex) { alert.showDialog(ex.Message, alertStyle.Error); }
            }));
            toolbar.Items.Add(new ToolStripButton("Kết xuất", null, btExport_Click));
            Controls.Add(toolbar);
        }

        /// <summary>Adds the value to the parameters handed to the viewer and keeps it under its name.</summary>
        public void addParam(string Pname, object value, ref ParameterFields parameters)
        {
            if (parameters == null)
                parameters = new ParameterFields();
            ParameterField field = parameters[Pname];
            if (field == null)
            {
                field = new ParameterField();
                field.ParameterFieldName = Pname;
                parameters.Add(field);
            }
            ParameterDiscreteValue discreteValue = new ParameterDiscreteValue();
            discreteValue.Value = value == null ? "" : value;
            field.CurrentValues.Clear();
            field.CurrentValues.Add(discreteValue);
            htbContainAllNewValue[Pname] = discreteValue.Value;
        }

        /// <summary>Starts a new report: notes the parameters its template defines.</summary>
        public void GetAllParamCurrentFile(ReportDocument doc)
        {
            m_docCurrent = doc;
            htbContainAllNewValue = new Hashtable();
            arrParamOfFile.Clear();
            if (doc == null)
                return;
            foreach (ParameterFieldDefinition def in doc.DataDefinition.ParameterFields)
                arrParamOfFile.Add(def.ParameterFieldName);
        }

        /// <summary>A parameter of the template that was given no value gets an empty one, so none is asked for.</summary>
        public void CheckNotSetValueForParam()
        {
            foreach (string name in arrParamOfFile)
            {
                if (!htbContainAllNewValue.ContainsKey(name))
                {
                    htbContainAllNewValue[name] = "";
                    if (m_docCurrent != null)
                        m_docCurrent.SetParameterValue(name, "");
                }
            }
        }

        /// <summary>
        /// Asks for the file to export to: an .xls (the voucher's Excel form) or .xml (the treasury file) goes to
        /// ExportToXLS_EventArgs with the values of the report; a .pdf or .doc is written by the report itself.
        /// </summary>
        public void btExport_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = chooseExtension
                    ? "Excel (*.xls)|*.xls|Kho bạc (*.xml)|*.xml|PDF (*.pdf)|*.pdf|Word (*.doc)|*.doc"
                    : "Kho bạc (*.xml)|*.xml";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                string fileName = dlg.FileName;
                string ext = Path.GetExtension(fileName).ToLower();
                if (ext == ".xls" || ext == ".xml")
                {
                    if (ExportToXLS_EventArgs != null)
                        ExportToXLS_EventArgs(fileName, htbContainAllNewValue);
                    return;
                }
                ReportDocument doc = ReportSource as ReportDocument;
                if (doc != null)
                    doc.ExportToDisk(ext == ".pdf" ? ExportFormatType.PortableDocFormat : ExportFormatType.WordForWindows, fileName);
            }
        }
    }
}

// Stand-in for Crystal Reports' CrystalDecisions.Windows.Forms: CrystalReportViewer shows the report it is handed
// as plain grids (its parameter values and its data tables) on a PageView, a tab page named after the report.
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Stubs;

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// Shows a report as grids instead of rendered pages. Setting ReportSource or
    /// ParameterFieldInfo on CrystalReportViewer calls RefreshReport. RefreshReport hands PageView
    /// the ReportDocument (null for any other source) together with the parameter fields the viewer
    /// holds. PageView then titles its one tab after the report and fills a StubReportPanel. The
    /// toolbar, logo and panel flags are only stored and change nothing shown.
    /// </summary>
    public enum ToolPanelViewType
    {
        None,
        GroupTree,
        ParameterPanel
    }

    public class PageView : Panel
    {
        private readonly TabControl tabs = new TabControl();
        private readonly TabPage main = new TabPage("Main Report");
        private readonly StubReportPanel panel = new StubReportPanel();

        public PageView()
        {
            tabs.Dock = DockStyle.Fill;
            panel.Dock = DockStyle.Fill;
            main.Controls.Add(panel);
            tabs.TabPages.Add(main);
            Controls.Add(tabs);
        }

        internal void ShowReport(ReportDocument doc, ParameterFields extra)
        {
            if (doc == null)
            {
                main.Text = "Main Report";
                panel.ShowReport("", new System.Collections.Generic.List<StubTable>(), null);
                return;
            }
            main.Text = doc.Title;
            panel.ShowReport(doc.Title, doc.Tables, doc.ParameterValues(extra));
        }
    }

    public class CrystalReportViewer : UserControl
    {
        private readonly PageView pageView = new PageView();
        private object reportSource;
        private ParameterFields parameterFieldInfo;

        public CrystalReportViewer()
        {
            pageView.Dock = DockStyle.Fill;
            Controls.Add(pageView);
            ShowLogo = true;
            ShowCopyButton = true;
            ShowRefreshButton = true;
            ShowPrintButton = true;
            ShowExportButton = true;
            ShowGroupTreeButton = true;
            ShowParameterPanelButton = true;
            DisplayToolbar = true;
            DisplayStatusBar = true;
            ToolPanelView = ToolPanelViewType.GroupTree;
        }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                RefreshReport();
            }
        }

        public ParameterFields ParameterFieldInfo
        {
            get { return parameterFieldInfo; }
            set
            {
                parameterFieldInfo = value;
                RefreshReport();
            }
        }

        public ToolPanelViewType ToolPanelView { get; set; }
        public bool ShowLogo { get; set; }
        public bool ShowCopyButton { get; set; }
        public bool ShowRefreshButton { get; set; }
        public bool ShowPrintButton { get; set; }
        public bool ShowExportButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowParameterPanelButton { get; set; }
        public bool DisplayToolbar { get; set; }
        public bool DisplayStatusBar { get; set; }
        public int ActiveViewIndex { get; set; }
        public string SelectionFormula { get; set; }
        public string ViewTimeSelectionFormula { get; set; }

        public void RefreshReport()
        {
            pageView.ShowReport(reportSource as ReportDocument, parameterFieldInfo);
        }

        /// <summary>Prints the report shown, with the parameter values this viewer holds.</summary>
        public void PrintReport()
        {
            ReportDocument doc = reportSource as ReportDocument;
            if (doc != null) doc.Print(1, true, parameterFieldInfo);
        }
    }
}

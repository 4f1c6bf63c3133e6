/*
 * Shows one fixed server report in a window: on load the viewer gets the server address, the
 * stored report credentials and the report path, is switched to remote processing and is then
 * refreshed.
 */
using MSWData;
using MSWReports.AAA;
using System;
using System.Windows.Forms;

namespace ValtaTor.Reports
{
    public partial class PogresneAdreseViewer : Form
    {

        public PogresneAdreseViewer()
        {
            InitializeComponent();
        }

        private void PogresneAdreseViewer_Load(object sender, EventArgs e)
        {
            rv_pogresneAdrese.ServerReport.ReportServerUrl = new Uri(Preferences.SSRS_URL);
            rv_pogresneAdrese.ServerReport.ReportServerCredentials.NetworkCredentials = new CustomReportCredentials(Preferences.SSRSUser, Preferences.SSRSPassword).NetworkCredentials;
            rv_pogresneAdrese.ServerReport.ReportPath = "/MSW/MSWReports/PogresnoUlozeniArtikli";
            rv_pogresneAdrese.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Remote;
            // Refreshing comes last, so the report is fetched only after the address, credentials,
            // path and mode are all set.
            rv_pogresneAdrese.RefreshReport();
        }
    }
}

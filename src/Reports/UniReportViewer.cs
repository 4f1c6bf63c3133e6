/*
 * Shows one SQL Server Reporting Services report, named by path, in a form. The caller passes the
 * report path and window title to the constructor. On Load the viewer is pointed at the server URL
 * from preferences, given network credentials built from the stored report user and password,
 * switched to remote processing and refreshed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



using DM = MSWData;
using Microsoft.Reporting.WinForms;

namespace ValtaTor.Reports
{
    public class UniReportViewer : Form
    {        
        private Microsoft.Reporting.WinForms.ReportViewer rv_izvestaj;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both fields are stored before InitializeComponent and read only when Load runs.
        /// </summary>
        string reportPath = null;
        string title = null;

        public UniReportViewer(string reportPath, string title)
        {
            this.reportPath = reportPath;
            this.title = title;
            InitializeComponent();
        }

        private void UniReportViewer_Load(object sender, EventArgs e)
        {
            // If SSRS_URL is null or not a valid URI, the Uri constructor throws and the exception
            // leaves the Load handler, so no report is shown.
            rv_izvestaj.ServerReport.ReportServerUrl = new Uri(DM.Preferences.SSRS_URL);            
            Text = title;
            rv_izvestaj.ServerReport.ReportServerCredentials.NetworkCredentials = new MSWReports.AAA.CustomReportCredentials(DM.Preferences.SSRSUser, DM.Preferences.SSRSPassword).NetworkCredentials;
            rv_izvestaj.ServerReport.ReportPath = reportPath;
            // In remote mode the server renders the report, and the local data source added in
            // InitializeComponent plays no part.
            rv_izvestaj.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Remote;
            // Processing starts only here, after the URL, credentials, path and mode are all set.
            rv_izvestaj.RefreshReport();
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
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.rv_izvestaj = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // rv_izvestaj
            // 
            this.rv_izvestaj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.rv_izvestaj.LocalReport.DataSources.Add(reportDataSource1);
            this.rv_izvestaj.Location = new System.Drawing.Point(12, 12);
            this.rv_izvestaj.Name = "rv_ulaganja";
            this.rv_izvestaj.Size = new System.Drawing.Size(717, 506);
            this.rv_izvestaj.TabIndex = 0;
            // 
            // UniReportViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 530);
            this.Controls.Add(this.rv_izvestaj);
            this.Name = "UniReportViewer";
            this.Text = "UniReportViewer";
            this.Load += new System.EventHandler(this.UniReportViewer_Load);
            this.ResumeLayout(false);
        }
    }
}

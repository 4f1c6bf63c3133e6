/*
 * Shows a list of MSW_VW_ZadaciKomplet rows in an embedded local report. The constructor stores
 * the list, InitializeComponent links a BindingSource to the report as "DataSet1", and the Load
 * handler binds the list, sets three report parameters and renders. SamoRucno must be set before
 * the form loads to affect the report.
 */
using Microsoft.Reporting.WinForms;
using MSWData;
using MSWData.AAA;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MSWs
{
    public class ZadaciReportViewer : Form
    {
        private List<MSW_VW_ZadaciKomplet> lista;
        private ReportViewer rv_zadaci;
        private BindingSource ZadatakReportDataBindingSource;
        
        /// <summary>
        /// Passed to the report as the string "True" or "False".
        /// </summary>
        public bool SamoRucno { get { return samoR; } set { samoR = value; } }

        private bool samoR = false;

        private IContainer components = null;

        public ZadaciReportViewer()
        {
            lista = new List<MSW_VW_ZadaciKomplet>();
            InitializeComponent();
        }

        public ZadaciReportViewer(List<MSW_VW_ZadaciKomplet> zadaci)
        {
            
            // Stores the caller's list reference, not a copy.
            lista = zadaci;
            InitializeComponent();
        }

        private void ZadaciReportViewer_Load(object sender, EventArgs e)
        {
            // Falls back to an empty operator name when no one is logged in.
            string username = Authorization.credentials != null ? Authorization.credentials.username : "";
            // Replaces the design-time type placeholder with the actual rows.
            ZadatakReportDataBindingSource.DataSource = lista;

            // Each name must match a parameter defined in the report; "datum" is the current local
            // time at load.
            rv_zadaci.LocalReport.SetParameters(
                new ReportParameter[] { 
              new ReportParameter("datum", DateTime.Now.ToString()),
              new ReportParameter("operater", username),
                new ReportParameter ("samoRucno",samoR.ToString())
                });
            rv_zadaci.RefreshReport();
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
            this.components = new Container();
            ReportDataSource reportDataSource1 = new ReportDataSource();
            this.rv_zadaci = new ReportViewer();
            this.ZadatakReportDataBindingSource = new BindingSource(this.components);
            ((ISupportInitialize)(this.ZadatakReportDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // rv_zadaci
            // 
            this.rv_zadaci.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.ZadatakReportDataBindingSource;
            this.rv_zadaci.LocalReport.DataSources.Add(reportDataSource1);
            this.rv_zadaci.LocalReport.ReportEmbeddedResource = "ValtaTor.Reports.PregledZadataka.rdlc";
            this.rv_zadaci.Location = new Point(12, 12);
            this.rv_zadaci.Name = "rv_zadaci";
            this.rv_zadaci.Size = new Size(717, 506);
            this.rv_zadaci.TabIndex = 0;
            // 
            // ZadatakReportDataBindingSource
            // 
            this.ZadatakReportDataBindingSource.DataSource = typeof(MSW_VW_ZadaciKomplet);
            // 
            // ZadaciReportViewer
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(741, 530);
            this.Controls.Add(this.rv_zadaci);
            this.Name = "ZadaciReportViewer";
            this.Text = "ZadaciReportViewer";
            this.Load += new EventHandler(this.ZadaciReportViewer_Load);
            ((ISupportInitialize)(this.ZadatakReportDataBindingSource)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

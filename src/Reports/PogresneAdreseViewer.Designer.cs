namespace ValtaTor.Reports
{
    partial class PogresneAdreseViewer
    {
        private System.ComponentModel.IContainer components = null;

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
            this.rv_pogresneAdrese = new Microsoft.Reporting.WinForms.ReportViewer();
            this.SuspendLayout();
            // 
            // rv_pogresneAdrese
            // 
            this.rv_pogresneAdrese.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = null;
            this.rv_pogresneAdrese.LocalReport.DataSources.Add(reportDataSource1);
            this.rv_pogresneAdrese.LocalReport.ReportEmbeddedResource = "ValtaTor.Reports.UlaganjaReport.rdlc";
            this.rv_pogresneAdrese.Location = new System.Drawing.Point(12, 12);
            this.rv_pogresneAdrese.Name = "rv_ulaganja";
            this.rv_pogresneAdrese.Size = new System.Drawing.Size(717, 506);
            this.rv_pogresneAdrese.TabIndex = 0;
            // 
            // PogresneAdreseViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 530);
            this.Controls.Add(this.rv_pogresneAdrese);
            this.Name = "PogresneAdreseViewer";
            this.Text = "PogresneAdreseViewer";
            this.Load += new System.EventHandler(this.PogresneAdreseViewer_Load);
            this.ResumeLayout(false);

        }

        private Microsoft.Reporting.WinForms.ReportViewer rv_pogresneAdrese;
    }
}

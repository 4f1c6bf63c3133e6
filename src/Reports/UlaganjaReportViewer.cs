/*
 * Opens a server report of stored quantities in one of three forms, chosen by the mode passed to
 * the constructor. On load, the mode picks the report path, the server credentials and remote
 * processing are set, and the parameter set for that report is sent before the viewer refreshes.
 * If setting the parameters fails, the error is shown to the user and the refresh still runs.
 */
using MSWData;
using MSWReports.AAA;
using System;
using System.Windows.Forms;

namespace ValtaTor.Reports
{
    public partial class UlaganjaReportViewer : Form
    {
        /// <summary>
        /// Each value selects a different report path, and Artikli goes through the default branch.
        /// </summary>
        public enum Mode
		{
            Artikli,
            Linije,
            Ulagaci
		}
        /// <summary>
        /// Stays -1 when the parameterless constructor is used, and is then sent to the report as
        /// the text "-1".
        /// </summary>
        int priDobID = -1;
        Mode mode = Mode.Artikli;

        public UlaganjaReportViewer()
        {
            InitializeComponent();
        }

        public UlaganjaReportViewer(int priDobID)
		{
            this.priDobID = priDobID;
            InitializeComponent();
		}

        public UlaganjaReportViewer(int priDobID, Mode mode)
        {
            this.priDobID = priDobID;
            this.mode = mode;
            InitializeComponent();
        }

        private void UlaganjaReportViewer_Load(object sender, EventArgs e)
        {
            rv_ulaganja.ServerReport.ReportServerUrl = new Uri(Preferences.SSRS_URL);

            switch (this.mode)
            {
                case Mode.Linije:
                    rv_ulaganja.ServerReport.ReportPath = "/MSW/MSWReports/UlozeneKolicineLinije";
                    break;

                case Mode.Ulagaci:
                    rv_ulaganja.ServerReport.ReportPath = "/MSW/MSWReports/UlozeneKolicineDetaljno";
                    break;

                default:
                    rv_ulaganja.ServerReport.ReportPath = "/MSW/MSWReports/UlozeneKolicine";
                    break;


            }
			
            rv_ulaganja.ServerReport.ReportServerCredentials.NetworkCredentials = new CustomReportCredentials(Preferences.SSRSUser, Preferences.SSRSPassword).NetworkCredentials;
            rv_ulaganja.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Remote;

            try
            {
                // The Ulagaci report takes only priDobID, so it gets a one-element array; for
                // example, priDobID 42 is sent as "42".
                if(this.mode == Mode.Ulagaci)
				{
                    Microsoft.Reporting.WinForms.ReportParameter[] rp = new Microsoft.Reporting.WinForms.ReportParameter[]
                    {
                        new Microsoft.Reporting.WinForms.ReportParameter("priDobID", priDobID.ToString(), false)
                    };
                    rv_ulaganja.ServerReport.SetParameters(rp);
                }
                else
                {
					// The other reports take five parameters: both time bounds null and both flags
					// "False". Only the last one is marked visible, through the third argument.
					Microsoft.Reporting.WinForms.ReportParameter[] rp = new Microsoft.Reporting.WinForms.ReportParameter[]
					{
						new Microsoft.Reporting.WinForms.ReportParameter("min_vreme", (string)null, false),
						new Microsoft.Reporting.WinForms.ReportParameter("max_vreme", (string)null, false),
						new Microsoft.Reporting.WinForms.ReportParameter("priDobID", priDobID.ToString(), false),
						new Microsoft.Reporting.WinForms.ReportParameter("samoAktivne", "False", false),
						new Microsoft.Reporting.WinForms.ReportParameter("samoManjak", "False", true),

					};
					rv_ulaganja.ServerReport.SetParameters(rp);
				}
                
            }
            catch (Exception ex)
            {
                // The exception text is added to the message, and RefreshReport below runs after
                // this as well.
                MessageBox.Show("Izveštaj ne može biti prikazan. " + ex.Message, "Problem u prikazivanju izveštaja.");
            }

            
            

            rv_ulaganja.RefreshReport();
        }

    }
}

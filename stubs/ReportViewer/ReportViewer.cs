// Stand-in for Microsoft.Reporting.WinForms (ReportViewer): lists the report's data as text instead of rendering it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }

    public class ReportParameter
    {
        public ReportParameter(string name, string value) : this(name, value, true) { }
        public ReportParameter(string name, string value, bool visible) { Name = name; Values.Add(value); Visible = visible; }
        public string Name { get; set; }
        public StringCollection Values { get; } = new StringCollection();
        public bool Visible { get; set; }
    }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportServerCredentials
    {
        public ICredentials NetworkCredentials { get; set; }
    }

    public abstract class Report
    {
        // Set parameters by name, in the order first set.
        internal readonly Dictionary<string, ReportParameter> Parametri = new Dictionary<string, ReportParameter>();
        /// <summary>
        /// Stores the parameters without checking them, unlike the library's SetParameters, which
        /// rejects a parameter the report does not declare. Here LocalReport checks the names only
        /// when RefreshReport runs, and ServerReport never checks them.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (var p in parameters) Parametri[p.Name] = p;
        }
        internal void Ispisi(StringBuilder sb)
        {
            foreach (var p in Parametri.Values)
                sb.Append("Parameter ").Append(p.Name).Append(" = ").Append(string.Join(", ", p.Values.Cast<string>().Select(v => v ?? "(null)"))).Append("\r\n");
        }
    }

    public class ServerReport : Report
    {
        public Uri ReportServerUrl { get; set; }
        public string ReportPath { get; set; }
        public ReportServerCredentials ReportServerCredentials { get; } = new ReportServerCredentials();
    }

    public class LocalReport : Report
    {
        Assembly asm;
        string resurs;
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
        public string ReportEmbeddedResource
        {
            get { return resurs; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { resurs = value; asm = Assembly.GetCallingAssembly(); }
        }

        internal string Tekst()
        {
            var s = resurs == null ? null : asm.GetManifestResourceStream(resurs);
            if (s == null) return "Report definition '" + resurs + "' not found.";
            XDocument doc;
            using (s) doc = XDocument.Load(s);
            Func<XContainer, string, IEnumerable<XElement>> el = (x, n) => x.Descendants().Where(e => e.Name.LocalName == n);
            var nepoznat = Parametri.Keys.Except(el(doc, "ReportParameter").Select(e => (string)e.Attribute("Name"))).FirstOrDefault();
            if (nepoznat != null) throw new ArgumentException("The report parameter '" + nepoznat + "' is not declared in " + resurs + ".");
            var sb = new StringBuilder("Report: " + resurs + "\r\n");
            Ispisi(sb);
            foreach (var ds in el(doc, "DataSet"))
            {
                string ime = (string)ds.Attribute("Name");
                var polja = el(ds, "DataField").Select(d => d.Value).ToList();
                var redovi = (DataSources.FirstOrDefault(d => d.Name == ime)?.Value as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();
                sb.Append("DataSet ").Append(ime).Append(": ").Append(redovi.Count).Append(" rows\r\n");
                foreach (var r in redovi)
                    sb.Append(string.Join("; ", polja.Select(p => p + "=" + Vrednost(r, p)))).Append("\r\n");
            }
            return sb.ToString();
        }

        static string Vrednost(object red, string polje)
        {
            var p = red?.GetType().GetProperty(polje);
            if (p == null) return "#Error";
            var v = p.GetValue(red);
            return v == null ? "(null)" : Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }

    public class ReportViewer : Control
    {
        readonly TextBox tekst = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        public ReportViewer() { Controls.Add(tekst); }
        // Mono gives a docked multiline TextBox its last explicitly set height when its handle is created.
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); tekst.Size = ClientSize; }
        public LocalReport LocalReport { get; } = new LocalReport();
        public ServerReport ServerReport { get; } = new ServerReport();
        public ProcessingMode ProcessingMode { get; set; }

        /// <summary>
        /// Runs synchronously and never contacts a report server. In Remote mode the URL, path and
        /// parameters are only printed, and the credentials are not used.
        /// </summary>
        public void RefreshReport()
        {
            if (ProcessingMode == ProcessingMode.Local) { tekst.Text = LocalReport.Tekst(); return; }
            var sb = new StringBuilder();
            sb.Append("Server: ").Append(ServerReport.ReportServerUrl).Append("\r\nReport: ").Append(ServerReport.ReportPath).Append("\r\n");
            ServerReport.Ispisi(sb);
            tekst.Text = sb.ToString();
        }
    }
}

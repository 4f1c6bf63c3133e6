/*
 * Test helpers: the screens run on one UI thread with its own message loop, as in the program; the
 * tests drive them from the test thread, reach their private parts by reflection, answer their
 * dialogs and reset the database.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValtaTor.Tests
{
    public static class Ui
    {
        private static readonly Form glavna;

        static Ui()
        {
            ManualResetEvent spremno = new ManualResetEvent(false);
            Form f = null;
            Thread nit = new Thread(() =>
            {
                f = new Form();
                IntPtr h = f.Handle;
                spremno.Set();
                Application.Run();
            }) { IsBackground = true };
            nit.SetApartmentState(ApartmentState.STA);
            nit.Start();
            spremno.WaitOne();
            glavna = f;
        }

        public static T Run<T>(Func<T> f) => (T)glavna.Invoke(f);

        public static void Run(Action a) => glavna.Invoke(a);

        /// <summary>Waits until the condition, checked on the UI thread, holds.</summary>
        public static void Until(Func<bool> uslov, string sta = "uslov", int sekundi = 15)
        {
            DateTime kraj = DateTime.Now.AddSeconds(sekundi);
            while (!Run(uslov))
            {
                Assert.True(DateTime.Now < kraj, "Nije ispunjeno: " + sta);
                Thread.Sleep(100);
            }
        }

        /// <summary>Shows the control alone in a window, as a tab of the main window would.</summary>
        public static T Show<T>(Func<T> napravi) where T : Control
        {
            return Run(() =>
            {
                T ctl = napravi();
                ctl.Dock = DockStyle.Fill;
                Form f = new Form { Width = 1280, Height = 800 };
                f.Controls.Add(ctl);
                f.Show();
                return ctl;
            });
        }

        public static void Close(Control ctl) => Run(() => ctl.FindForm().Close());

        /// <summary>A field of the object, declared in its class or a base class.</summary>
        public static T Get<T>(object o, string polje)
        {
            Type t = o.GetType();
            while (t.GetField(polje, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) == null) t = t.BaseType;
            return (T)t.GetField(polje, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static object Call(object o, string metoda, params object[] argumenti) =>
            o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == metoda && m.GetParameters().Length == argumenti.Length).Invoke(o, argumenti);

        /// <summary>Raises the handler of a mouse release on the UI thread, as a click does.</summary>
        public static void MouseUp(object o, string handler) => Run(Klik(o, handler));

        public static Action Klik(object o, string handler) => () => Call(o, handler, o, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

        /// <summary>
        /// Takes the user's step while a poll batch holds the control's holdForUpdate and waits for
        /// the UI thread, as the batch's Invoke does; true when the UI thread stays free for it.
        /// </summary>
        public static bool StepDuringBatch(Control ctl, Action korak)
        {
            ManualResetEvent batch = Get<ManualResetEvent>(ctl, "holdForUpdate");
            batch.Reset();
            try
            {
                glavna.BeginInvoke(korak);
                return glavna.BeginInvoke(new Action(() => { })).AsyncWaitHandle.WaitOne(5000);
            }
            finally { batch.Set(); }
        }

        /// <summary>Opens the control's context menu as a right click does (WM_CONTEXTMENU).</summary>
        public static void Menu(Control c)
        {
            Point p = c.PointToScreen(new Point(5, 25));
            Call(c, "WndProc", Message.Create(c.Handle, 0x7B, c.Handle, (IntPtr)(p.Y << 16 | p.X)));
        }

        /// <summary>
        /// Waits for an open window of the type (named without namespace), lets the test read it on
        /// the UI thread, then closes it with the given button (null: closes the window).
        /// </summary>
        public static Task<T> Dialog<T>(string tip, Func<Form, T> procitaj, string dugme = null)
        {
            return Task.Run(() =>
            {
                Form f = null;
                Until(() => (f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == tip && x.Visible)) != null, tip);
                return Run(() =>
                {
                    T rezultat = procitaj(f);
                    if (dugme == null) f.Close();
                    else Sve<Button>(f).First(b => b.Text == dugme).PerformClick();
                    return rezultat;
                });
            });
        }

        /// <summary>The dialog's text, answered with the button.</summary>
        public static Task<string> Answer(string tip, string dugme) =>
            Dialog(tip, f => string.Join(" ", Sve<Label>(f).Select(l => l.Text)), dugme);

        public static System.Collections.Generic.IEnumerable<T> Sve<T>(Control c) where T : Control =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Sve<Control>(x))).OfType<T>();

        public static bool OpenDialog() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Namespace == "UIControls.Dialogs");
    }

    public static class Db
    {
        /// <summary>Empties every table, as other systems and terminals would find it new.</summary>
        public static void Reset() =>
            Sql("TRUNCATE stanica, promena, popis, popis_stanica, popis_linija, prijem_dob, prijem, prijem_linija, prijem_stanica, "
                + "ulaganje, porudzbina, porudzbina_linija, zadatak, piker RESTART IDENTITY CASCADE");

        /// <summary>Runs SQL as another system or a terminal would.</summary>
        public static void Sql(string sql)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(MSWData.Preferences.ConnectionString))
            {
                c.Open();
                new NpgsqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        public static T Scalar<T>(string sql)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(MSWData.Preferences.ConnectionString))
            {
                c.Open();
                return (T)new NpgsqlCommand(sql, c).ExecuteScalar();
            }
        }
    }
}

/*
 * Provides a maintenance menu of six 200 by 200 tiles on an anchored panel, set in two rows of
 * three. A mouse release on a tile raises the matching public event with the control as sender.
 * The control opens no screen itself, so the hosting form must subscribe to each event and show
 * the sub-screen it wants.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValtaTor
{
    public class OdrzavanjeCTL : UserControl
    {
        private System.Windows.Forms.Panel panel1;
        private UIControls.SimpleTile TL_Stanice;
        private UIControls.SimpleTile TL_Barkodovi;
        private UIControls.SimpleTile TL_Korisnici;
        private UIControls.SimpleTile TL_Kupci;
        private UIControls.SimpleTile tl_neisporuceno;
        private UIControls.SimpleTile tl_promeneAdresa;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each event is raised with a null-conditional invoke, so a tile that has no subscriber
        /// does nothing when clicked.
        /// </summary>
        public event EventHandler OtvoriBarkodove;
        public event EventHandler OtvoriStanice;
        public event EventHandler OtvoriKorisnike;
        public event EventHandler OtvoriKupce;
        public event EventHandler OtvoriNeisporuceno;
        public event EventHandler OtvoriPromeneAdresa;
        public OdrzavanjeCTL()
        {
            InitializeComponent();
        }

        

        /// <summary>
        /// The handler is wired to MouseUp rather than Click, so releasing any mouse button over
        /// the tile, including the right one, raises the event.
        /// </summary>
        private void TL_Barkodovi_MouseUp(object sender, MouseEventArgs e)
        {
            OtvoriBarkodove?.Invoke(this, new EventArgs());
        }


        private void TL_Stanice_MouseUp(object sender, MouseEventArgs e)
        {
            OtvoriStanice?.Invoke(this, new EventArgs());
        }

        

        private void TL_Korisnici_MouseUp(object sender, MouseEventArgs e)
        {
            OtvoriKorisnike?.Invoke(this, new EventArgs());
        }

        private void TL_Kupci_MouseUp(object sender, MouseEventArgs e)
        {
            OtvoriKupce?.Invoke(this, new EventArgs());
        }

        private void tl_neisporuceno_MouseUp(object sender, MouseEventArgs e)
        {
            OtvoriNeisporuceno?.Invoke(this, new EventArgs());
        }

        private void tl_promeneAdresa_MouseUp(object sender, MouseEventArgs e)
        {
            OtvoriPromeneAdresa?.Invoke(this, new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tile columns sit at x 105, 311 and 517, which is a 200 pixel width plus a 6 pixel gap,
        /// and the rows sit at y 62 and 268.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.TL_Kupci = new UIControls.SimpleTile();
            this.TL_Korisnici = new UIControls.SimpleTile();
            this.TL_Stanice = new UIControls.SimpleTile();
            this.TL_Barkodovi = new UIControls.SimpleTile();
            this.tl_neisporuceno = new UIControls.SimpleTile();
            this.tl_promeneAdresa = new UIControls.SimpleTile();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel1.Controls.Add(this.tl_neisporuceno);
            this.panel1.Controls.Add(this.tl_promeneAdresa);
            this.panel1.Controls.Add(this.TL_Kupci);
            this.panel1.Controls.Add(this.TL_Korisnici);
            this.panel1.Controls.Add(this.TL_Stanice);
            this.panel1.Controls.Add(this.TL_Barkodovi);
            this.panel1.Location = new System.Drawing.Point(1, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(820, 545);
            this.panel1.TabIndex = 17;
            // 
            // TL_Kupci
            // 
            this.TL_Kupci.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TL_Kupci.BackColor = System.Drawing.Color.DimGray;
            this.TL_Kupci.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TL_Kupci.ForeColor = System.Drawing.Color.White;
            this.TL_Kupci.Icon = null;
            this.TL_Kupci.Location = new System.Drawing.Point(105, 268);
            this.TL_Kupci.Name = "TL_Kupci";
            this.TL_Kupci.Size = new System.Drawing.Size(200, 200);
            this.TL_Kupci.TabIndex = 20;
            this.TL_Kupci.TitleText = "Kupci";
            this.TL_Kupci.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TL_Kupci_MouseUp);
            // 
            // TL_Korisnici
            // 
            this.TL_Korisnici.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TL_Korisnici.BackColor = System.Drawing.Color.Black;
            this.TL_Korisnici.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TL_Korisnici.ForeColor = System.Drawing.Color.White;
            this.TL_Korisnici.Icon = null;
            this.TL_Korisnici.Location = new System.Drawing.Point(311, 62);
            this.TL_Korisnici.Name = "TL_Korisnici";
            this.TL_Korisnici.Size = new System.Drawing.Size(200, 200);
            this.TL_Korisnici.TabIndex = 19;
            this.TL_Korisnici.TitleText = "Korisnici";
            this.TL_Korisnici.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TL_Korisnici_MouseUp);
            // 
            // TL_Stanice
            // 
            this.TL_Stanice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TL_Stanice.BackColor = System.Drawing.Color.Black;
            this.TL_Stanice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TL_Stanice.ForeColor = System.Drawing.Color.White;
            this.TL_Stanice.Icon = null;
            this.TL_Stanice.Location = new System.Drawing.Point(311, 268);
            this.TL_Stanice.Name = "TL_Stanice";
            this.TL_Stanice.Size = new System.Drawing.Size(200, 200);
            this.TL_Stanice.TabIndex = 18;
            this.TL_Stanice.TitleText = "Stanice";
            this.TL_Stanice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TL_Stanice_MouseUp);
            // 
            // TL_Barkodovi
            // 
            this.TL_Barkodovi.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.TL_Barkodovi.BackColor = System.Drawing.Color.DimGray;
            this.TL_Barkodovi.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TL_Barkodovi.ForeColor = System.Drawing.Color.White;
            this.TL_Barkodovi.Icon = null;
            this.TL_Barkodovi.Location = new System.Drawing.Point(105, 62);
            this.TL_Barkodovi.Name = "TL_Barkodovi";
            this.TL_Barkodovi.Size = new System.Drawing.Size(200, 200);
            this.TL_Barkodovi.TabIndex = 17;
            this.TL_Barkodovi.TitleText = "Provera Barkodova";
            this.TL_Barkodovi.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TL_Barkodovi_MouseUp);
            // 
            // tl_neisporuceno
            // 
            this.tl_neisporuceno.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tl_neisporuceno.BackColor = System.Drawing.Color.DimGray;
            this.tl_neisporuceno.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tl_neisporuceno.ForeColor = System.Drawing.Color.White;
            this.tl_neisporuceno.Icon = null;
            this.tl_neisporuceno.Location = new System.Drawing.Point(517, 62);
            this.tl_neisporuceno.Name = "tl_neisporuceno";
            this.tl_neisporuceno.Size = new System.Drawing.Size(200, 200);
            this.tl_neisporuceno.TabIndex = 22;
            this.tl_neisporuceno.TitleText = "Neisp. Roba";
            this.tl_neisporuceno.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tl_neisporuceno_MouseUp);
            // 
            // tl_promeneAdresa
            // 
            this.tl_promeneAdresa.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tl_promeneAdresa.BackColor = System.Drawing.Color.DimGray;
            this.tl_promeneAdresa.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tl_promeneAdresa.ForeColor = System.Drawing.Color.White;
            this.tl_promeneAdresa.Icon = null;
            this.tl_promeneAdresa.Location = new System.Drawing.Point(517, 268);
            this.tl_promeneAdresa.Name = "tl_promeneAdresa";
            this.tl_promeneAdresa.Size = new System.Drawing.Size(200, 200);
            this.tl_promeneAdresa.TabIndex = 21;
            this.tl_promeneAdresa.TitleText = "Promene Adresa";
            this.tl_promeneAdresa.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tl_promeneAdresa_MouseUp);
            // 
            // OdrzavanjeCTL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(500, 350);
            this.Name = "OdrzavanjeCTL";
            this.Size = new System.Drawing.Size(823, 547);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

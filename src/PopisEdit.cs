/*
 * Edits the name and location of an inventory document. The parameterless constructor sets up a
 * new document with no PopID, and the three-argument constructor fills in an existing one and puts
 * its name into the title. The Odustani and Sačuvaj buttons only raise the cancel and save events,
 * so the host must read PopID, Naziv and Lokacija and store them itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ValtaTor
{
    public class PopisEdit : UserControl
    {
        private System.Windows.Forms.Label lbl_title;
        private Telerik.WinControls.UI.RadTextBox txt_nazivPopisa;
        private Telerik.WinControls.UI.RadTextBox txt_lokacija;
        private EvnoNoWCF.SmallIconButton btn_odustani;
        private EvnoNoWCF.SmallIconButton btn_save;

        private System.ComponentModel.IContainer components = null;

        public event EventHandler cancel;
        public event EventHandler save;


        /// <summary>
        /// Stays null when the control is built with the parameterless constructor, and the host
        /// can use that to tell a new document from an edited one.
        /// </summary>
        public int? PopID { get; set; }

        public string Naziv
        {
            get
            {
                return txt_nazivPopisa.Text;
            }
            set
            {
                txt_nazivPopisa.Text = value;
            }
        }

        public string Lokacija
        {
            get
            {
                return txt_lokacija.Text;
            }
            set
            {
                txt_lokacija.Text = value;
            }
        }

        /// <summary>
        /// Naziv and Lokacija are set to null so both boxes start empty and show their NullText
        /// prompts.
        /// </summary>
        public PopisEdit()
        {
            InitializeComponent();
            Naziv = null;
            Lokacija = null;
            lbl_title.Text = "Novi popis";
        }

        public PopisEdit(int? popID, string naziv, string lokacija)
        {
            InitializeComponent();
            PopID = popID;
            Naziv = naziv;
            Lokacija = lokacija;
            // When naziv is null the title becomes just "Izmena dokumenata " with a trailing
            // space.
            lbl_title.Text = "Izmena dokumenata " + naziv;
        }

        protected void OnCancel()
        {
            cancel?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Raises save synchronously, so any handler that closes or disposes this control runs
        /// before the MouseUp handler returns.
        /// </summary>
        protected void OnSave()
        {
            save?.Invoke(this, new EventArgs());
        }

        private void btn_odustani_MouseUp(object sender, MouseEventArgs e)
        {
            OnCancel();
        }

        private void btn_save_MouseUp(object sender, MouseEventArgs e)
        {
            OnSave();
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
        /// Both text boxes have MaxLength 10, which caps what can be typed, although the Naziv and
        /// Lokacija setters can still put in longer text.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_title = new System.Windows.Forms.Label();
            this.txt_nazivPopisa = new Telerik.WinControls.UI.RadTextBox();
            this.txt_lokacija = new Telerik.WinControls.UI.RadTextBox();
            this.btn_odustani = new EvnoNoWCF.SmallIconButton();
            this.btn_save = new EvnoNoWCF.SmallIconButton();
            ((System.ComponentModel.ISupportInitialize)(this.txt_nazivPopisa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_lokacija)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_title
            // 
            this.lbl_title.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbl_title.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_title.Location = new System.Drawing.Point(5, 5);
            this.lbl_title.Name = "lbl_title";
            this.lbl_title.Size = new System.Drawing.Size(310, 37);
            this.lbl_title.TabIndex = 0;
            this.lbl_title.Text = "Novi popis";
            // 
            // txt_nazivPopisa
            // 
            this.txt_nazivPopisa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            this.txt_nazivPopisa.Font = new System.Drawing.Font("Segoe UI Light", 14F);
            this.txt_nazivPopisa.Location = new System.Drawing.Point(8, 45);
            this.txt_nazivPopisa.MaxLength = 10;
            this.txt_nazivPopisa.Name = "txt_nazivPopisa";
            this.txt_nazivPopisa.NullText = "Unesi naziv dokumenata";
            this.txt_nazivPopisa.Size = new System.Drawing.Size(305, 30);
            this.txt_nazivPopisa.TabIndex = 1;
            this.txt_nazivPopisa.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txt_lokacija
            // 
            this.txt_lokacija.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                | System.Windows.Forms.AnchorStyles.Right;
            this.txt_lokacija.Font = new System.Drawing.Font("Segoe UI Light", 14F);
            this.txt_lokacija.Location = new System.Drawing.Point(8, 89);
            this.txt_lokacija.MaxLength = 10;
            this.txt_lokacija.Name = "txt_lokacija";
            this.txt_lokacija.NullText = "Unesi lokaciju";
            this.txt_lokacija.Size = new System.Drawing.Size(305, 30);
            this.txt_lokacija.TabIndex = 2;
            this.txt_lokacija.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btn_odustani
            // 
            this.btn_odustani.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_odustani.ControlImageDwgmode = EvnoNoWCF.SmallIconButton.drawingMode.TextOnly;
            this.btn_odustani.DownImageName = null;
            this.btn_odustani.DrawButton = true;
            this.btn_odustani.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_odustani.ImagePadding = new System.Windows.Forms.Padding(0);
            this.btn_odustani.Location = new System.Drawing.Point(10, 148);
            this.btn_odustani.Name = "btn_odustani";
            this.btn_odustani.NormalImageName = null;
            this.btn_odustani.OverImageName = null;
            this.btn_odustani.Size = new System.Drawing.Size(93, 23);
            this.btn_odustani.TabIndex = 3;
            this.btn_odustani.Text = "Odustani";
            this.btn_odustani.UseVisualStyleBackColor = false;
            this.btn_odustani.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_odustani_MouseUp);
            // 
            // btn_save
            // 
            this.btn_save.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_save.ControlImageDwgmode = EvnoNoWCF.SmallIconButton.drawingMode.TextOnly;
            this.btn_save.DownImageName = null;
            this.btn_save.DrawButton = true;
            this.btn_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_save.ImagePadding = new System.Windows.Forms.Padding(0);
            this.btn_save.Location = new System.Drawing.Point(220, 148);
            this.btn_save.Name = "btn_save";
            this.btn_save.NormalImageName = null;
            this.btn_save.OverImageName = null;
            this.btn_save.Size = new System.Drawing.Size(93, 23);
            this.btn_save.TabIndex = 4;
            this.btn_save.Text = "Sačuvaj";
            this.btn_save.UseVisualStyleBackColor = false;
            this.btn_save.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_save_MouseUp);
            // 
            // PopisEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_odustani);
            this.Controls.Add(this.txt_lokacija);
            this.Controls.Add(this.txt_nazivPopisa);
            this.Controls.Add(this.lbl_title);
            this.Name = "PopisEdit";
            this.Size = new System.Drawing.Size(318, 179);
            ((System.ComponentModel.ISupportInitialize)(this.txt_nazivPopisa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_lokacija)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

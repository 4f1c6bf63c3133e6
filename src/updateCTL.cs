/*
 * Shows a refresh status bar with an automatic-refresh checkbox, a manual refresh button and a
 * status label. The button is visible only while automatic refresh is off, and clicking it raises
 * refreshRequest. Nothing here refreshes on a timer, so the host reads AutomaticUpdate to decide
 * whether to refresh by itself and writes the outcome to Status. On every resize the label is
 * stretched over the space to the right of the button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValtaTor {
    public class updateCTL : System.Windows.Forms.UserControl {
        private System.Windows.Forms.CheckBox cb_autorefresh;
        private System.Windows.Forms.Button btn_refresh;
        private System.Windows.Forms.Label lbl_status;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public updateCTL() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

        }
        /// <summary>
        /// Keeps one rule: exactly one way to refresh is offered. The designer sets the box as
        /// checked and the button as hidden, which matches this rule from the start.
        /// </summary>
        private void setButtonState() {
            btn_refresh.Visible = !cb_autorefresh.Checked;
        }

        protected void OnRefreshRequest()
        {
            refreshRequest?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// With the designer sizes, left is 135 + 51 + 3 = 189, so on a 309 pixel wide control the
        /// label is 309 - 189 - 3 = 117 wide. The button's position counts even while it is hidden.
        /// </summary>
        private void resizeLabel() {
            int left = btn_refresh.Right + 3;
            lbl_status.Left = left;
            lbl_status.Top = 0;
            lbl_status.Width = this.Width - left - 3;
            lbl_status.Height = this.Height;
        }

        public event EventHandler refreshRequest;

        public bool AutomaticUpdate {
            get {
                return cb_autorefresh.Checked;
            }
            // Assigning Checked raises CheckedChanged only when the value actually changes, so the
            // explicit call keeps the button in step either way.
            set {
                cb_autorefresh.Checked = value;
                setButtonState();
            }
        }

        public string Status {
            get {
                return lbl_status.Text;
            }
            set {
                lbl_status.Text = value;
            }
        }
        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            resizeLabel();
        }

        private void btn_refresh_MouseUp(object sender, MouseEventArgs e) {
            OnRefreshRequest();
        }

        private void cb_autorefresh_CheckedChanged(object sender, System.EventArgs e) {
            setButtonState();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.cb_autorefresh = new System.Windows.Forms.CheckBox();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.lbl_status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cb_autorefresh
            // 
            this.cb_autorefresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_autorefresh.AutoSize = true;
            this.cb_autorefresh.Checked = true;
            this.cb_autorefresh.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_autorefresh.Location = new System.Drawing.Point(12, 14);
            this.cb_autorefresh.Name = "cb_autorefresh";
            this.cb_autorefresh.Size = new System.Drawing.Size(121, 17);
            this.cb_autorefresh.TabIndex = 1;
            this.cb_autorefresh.Text = "Autom.Osvežavanje";
            this.cb_autorefresh.UseVisualStyleBackColor = true;
            this.cb_autorefresh.CheckedChanged += new System.EventHandler(this.cb_autorefresh_CheckedChanged);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_refresh.Location = new System.Drawing.Point(135, 11);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(51, 23);
            this.btn_refresh.TabIndex = 2;
            this.btn_refresh.Text = "Osveži";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Visible = false;
            this.btn_refresh.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_refresh_MouseUp);
            // 
            // lbl_status
            // 
            this.lbl_status.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Right;
            this.lbl_status.Location = new System.Drawing.Point(192, 2);
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(110, 42);
            this.lbl_status.TabIndex = 3;
            this.lbl_status.Text = "---";
            this.lbl_status.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // updateCTL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lbl_status);
            this.Controls.Add(this.btn_refresh);
            this.Controls.Add(this.cb_autorefresh);
            this.DoubleBuffered = true;
            this.Name = "updateCTL";
            this.Size = new System.Drawing.Size(309, 44);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace TreeXtractor
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.rpm_label = new System.Windows.Forms.Label();
            this.speed_label = new System.Windows.Forms.Label();
            this.gear_label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.debug = new System.Windows.Forms.Label();
            this.version = new System.Windows.Forms.Label();
            this.time_lap = new System.Windows.Forms.Label();
            this.text_time = new System.Windows.Forms.Label();
            this.pit_icon = new System.Windows.Forms.Label();
            this.flags_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // rpm_label
            // 
            resources.ApplyResources(this.rpm_label, "rpm_label");
            this.rpm_label.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.rpm_label.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.rpm_label.Name = "rpm_label";
            this.rpm_label.Click += new System.EventHandler(this.rpm_label_Click);
            // 
            // speed_label
            // 
            this.speed_label.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.speed_label.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.speed_label, "speed_label");
            this.speed_label.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.speed_label.Name = "speed_label";
            this.speed_label.UseMnemonic = false;
            this.speed_label.Click += new System.EventHandler(this.speed_label_Click);
            // 
            // gear_label
            // 
            resources.ApplyResources(this.gear_label, "gear_label");
            this.gear_label.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.gear_label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gear_label.ForeColor = System.Drawing.Color.White;
            this.gear_label.Name = "gear_label";
            this.gear_label.UseMnemonic = false;
            this.gear_label.Click += new System.EventHandler(this.gear_label_Click);
            this.gear_label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gear_label_MouseDown);
            this.gear_label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gear_label_MouseMove);
            this.gear_label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gear_label_MouseUp);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // debug
            // 
            resources.ApplyResources(this.debug, "debug");
            this.debug.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.debug.Name = "debug";
            this.debug.Click += new System.EventHandler(this.debug_Click);
            // 
            // version
            // 
            resources.ApplyResources(this.version, "version");
            this.version.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.version.Name = "version";
            this.version.Click += new System.EventHandler(this.version_Click);
            // 
            // time_lap
            // 
            resources.ApplyResources(this.time_lap, "time_lap");
            this.time_lap.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.time_lap.Name = "time_lap";
            // 
            // text_time
            // 
            resources.ApplyResources(this.text_time, "text_time");
            this.text_time.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.text_time.Name = "text_time";
            // 
            // pit_icon
            // 
            this.pit_icon.BackColor = System.Drawing.Color.Red;
            this.pit_icon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.pit_icon, "pit_icon");
            this.pit_icon.ForeColor = System.Drawing.Color.White;
            this.pit_icon.Name = "pit_icon";
            this.pit_icon.Click += new System.EventHandler(this.pit_icon_Click);
            // 
            // flags_label
            // 
            this.flags_label.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.flags_label.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            resources.ApplyResources(this.flags_label, "flags_label");
            this.flags_label.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.flags_label.Name = "flags_label";
            this.flags_label.Click += new System.EventHandler(this.flags_label_Click);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Controls.Add(this.pit_icon);
            this.Controls.Add(this.text_time);
            this.Controls.Add(this.time_lap);
            this.Controls.Add(this.version);
            this.Controls.Add(this.debug);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.speed_label);
            this.Controls.Add(this.rpm_label);
            this.Controls.Add(this.flags_label);
            this.Controls.Add(this.gear_label);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Click += new System.EventHandler(this.Form1_Click);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label rpm_label;
        private System.Windows.Forms.Label speed_label;
        private System.Windows.Forms.Label gear_label;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label debug;
        private System.Windows.Forms.Label version;
        private System.Windows.Forms.Label time_lap;
        private System.Windows.Forms.Label text_time;
        private System.Windows.Forms.Label pit_icon;
        private System.Windows.Forms.Label flags_label;
    }
}

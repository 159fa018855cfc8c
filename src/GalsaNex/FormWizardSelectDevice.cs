/*
 * Shows a scrollable chooser of photoframe models, grouped under bold producer headings, and
 * reports the chosen model id to any subscriber. The constructor lays out one DeviceInfo tile per
 * model in panel1. Each tile's selection goes to di_OnSelectComplete, which stores the id, updates
 * label1 and unchecks the other tiles. Pressing the button raises OnSelectComplete with the stored
 * id and then closes the form.
 */
namespace GalsaNex {
    using System;
    using System.Windows.Forms;
    using GalsaNex.s.rs;
    using GalsaNex.Properties;
    public class FormWizardSelectDevice : Form {
        public FormWizardSelectDevice(PhotoframeModel[] pmc) {
            this.InitializeComponent();
            this.button1.Text = Resources.Select;
            this.Text = Resources.SelectPhotoframe;
            this.models = pmc;
            int tilesInRow = 0;
            string producer = string.Empty;
            // Tiles are placed 150 pixels apart, four to a row, with rows 130 pixels apart, and
            // each heading takes 30 pixels. For producer A with five models, the heading sits at y
            // 0 and tiles at x 0, 150, 300 and 450 on y 30, with the fifth at (0, 160); the next
            // producer's heading then lands at y 290. A new heading is added whenever the producer
            // differs from the previous entry, so only adjacent entries share a heading.
            for (int i = 0; i < pmc.Length; i++) {
                if (producer != pmc[i].Producer) {
                    this.horizontal = 0;
                    if (tilesInRow != 0) {
                        tilesInRow = 0;
                        this.vertical += 130;
                    }
                    Label label = new Label();
                    label.Text = pmc[i].Producer;
                    label.Top = this.vertical;
                    label.Left = 0;
                    label.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
                    this.panel1.Controls.Add(label);
                    producer = pmc[i].Producer;
                    this.vertical += 30;
                    tilesInRow = 0;
                }
                DeviceInfo di = new DeviceInfo(pmc[i]);
                di.OnSelectComplete += new DeviceInfo.SelectCompleteDelegate(this.di_OnSelectComplete);
                di.Top = this.vertical;
                di.Left = this.horizontal;
                this.panel1.Controls.Add(di);
                tilesInRow++;
                if (tilesInRow == 4) {
                    tilesInRow = 0;
                    this.vertical += 130;
                    this.horizontal = 0;
                }
                else {
                    this.horizontal += 150;
                }
            }
        }
        
        private void di_OnSelectComplete(int id) {
            // If several models share the id, the last match sets label1. Tiles with the chosen id
            // keep their checked state, and every other tile is cleared.
            this.id_selected = id;
            foreach (var pm in this.models) {
                if (pm.Id == id) {
                    this.label1.Text = Resources.SelectedPhotoframe + pm.Producer + " " + pm.Model;
                }
            }
            foreach (Control controlDeviceInfo in this.panel1.Controls) {
                if (controlDeviceInfo is DeviceInfo) {
                    var di = (DeviceInfo)controlDeviceInfo;
                    if (di.Id_model != id)
                        di.Checked = false;
                }
            }
        }
        
        public delegate void SelectCompleteDelegate(int id);

        public event SelectCompleteDelegate OnSelectComplete;

        private void button1_Click(object sender, EventArgs e) {
            // id_selected stays 0 when no tile was chosen, so subscribers then receive 0.
            if (this.OnSelectComplete != null) {
                this.OnSelectComplete(this.id_selected);
            }
            this.Close();
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(626, 343);
            this.panel1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(552, 350);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Select";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(274, 360);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            // 
            // FormWizardSelectDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(630, 378);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWizardSelectDevice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Select Photoframe";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Panel panel1;
        private Button button1;
        private Label label1;
        private System.ComponentModel.IContainer components = null;
        private int horizontal = 0;
        private int vertical = 0;
        private int id_selected = 0;
        private PhotoframeModel[] models;
    }
}

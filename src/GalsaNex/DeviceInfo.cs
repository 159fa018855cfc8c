/*
 * Builds one selectable tile per frame model, showing its model name and diagonal above a radio
 * button. Checking the button, whether by a click or through the Checked setter, raises
 * OnSelectComplete with the id copied from the model when the tile was built.
 */
namespace GalsaNex {
    using System;
    using System.Windows.Forms;
    using GalsaNex.s.rs;
    /// <summary>
    /// Selectable tile of a frame model for FormWizardSelectDevice's grid (140 x 120, so tiles
    /// 150 px apart and rows 130 px apart leave a gap); checking it raises OnSelectComplete with
    /// the model's id.
    /// </summary>
    public class DeviceInfo : UserControl {
        public DeviceInfo(PhotoframeModel pm) {
            this.InitializeComponent();
            this.Id_model = pm.Id;
            this.lblModel.Text = pm.Model;
            // The diagonal is formatted with the current culture, so a whole number such as 7
            // shows as 7" and a fraction may show its decimal comma or point.
            this.lblDiagonal.Text = pm.Diagonal.ToString() + "\"";
        }

        public delegate void SelectCompleteDelegate(int id);

        public event SelectCompleteDelegate OnSelectComplete;

        public int Id_model { get; private set; }

        public bool Checked {
            get { return this.radioButton1.Checked; }
            set { this.radioButton1.Checked = value; }
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e) {
            // Only a change to checked raises the event. A change to unchecked, or any change with
            // no subscriber, raises nothing.
            if (this.radioButton1.Checked && this.OnSelectComplete != null) {
                this.OnSelectComplete(this.Id_model);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblModel = new System.Windows.Forms.Label();
            this.lblDiagonal = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.lblModel.Location = new System.Drawing.Point(10, 20);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(0, 16);
            this.lblModel.TabIndex = 0;
            // 
            // lblDiagonal
            // 
            this.lblDiagonal.AutoSize = true;
            this.lblDiagonal.Location = new System.Drawing.Point(10, 50);
            this.lblDiagonal.Name = "lblDiagonal";
            this.lblDiagonal.Size = new System.Drawing.Size(0, 13);
            this.lblDiagonal.TabIndex = 1;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(10, 85);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(14, 13);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // DeviceInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.lblDiagonal);
            this.Controls.Add(this.lblModel);
            this.Name = "DeviceInfo";
            this.Size = new System.Drawing.Size(140, 120);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label lblModel;
        private Label lblDiagonal;
        private RadioButton radioButton1;
        private System.ComponentModel.IContainer components = null;
    }
}

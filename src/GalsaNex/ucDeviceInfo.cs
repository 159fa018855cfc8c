/*
 * Displays one photoframe model's producer, model and diagonal side by side in a 200 by 30
 * control. The diagonal gets an inch mark appended, so a diagonal of 7 shows as 7".
 */
namespace GalsaNex {
    using System.Windows.Forms;
    using System.Drawing;
    using GalsaNex.s.rs;
    public class ucDeviceInfo : UserControl {
        public ucDeviceInfo(PhotoframeModel pm) {
            this.InitializeComponent();
            this.lblProducer.Text = pm.Producer;
            this.lblModel.Text = pm.Model;
            this.lblDiagonal.Text = pm.Diagonal.ToString() + "\"";
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblProducer = new System.Windows.Forms.Label();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblDiagonal = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblProducer
            // 
            this.lblProducer.AutoSize = true;
            this.lblProducer.Location = new System.Drawing.Point(41, 10);
            this.lblProducer.Name = "lblProducer";
            this.lblProducer.Size = new System.Drawing.Size(0, 13);
            this.lblProducer.TabIndex = 0;
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(100, 10);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(0, 13);
            this.lblModel.TabIndex = 1;
            // 
            // lblDiagonal
            // 
            this.lblDiagonal.AutoSize = true;
            this.lblDiagonal.Location = new System.Drawing.Point(172, 10);
            this.lblDiagonal.Name = "lblDiagonal";
            this.lblDiagonal.Size = new System.Drawing.Size(0, 13);
            this.lblDiagonal.TabIndex = 2;
            // 
            // ucDeviceInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDiagonal);
            this.Controls.Add(this.lblModel);
            this.Controls.Add(this.lblProducer);
            this.Name = "ucDeviceInfo";
            this.Size = new System.Drawing.Size(200, 30);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label lblProducer;
        private Label lblModel;
        private Label lblDiagonal;
        private System.ComponentModel.IContainer components = null;
    }
}

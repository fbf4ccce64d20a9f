namespace CommonClass
{
    partial class AlgorithmManager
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
            this.pStart = new System.Windows.Forms.Panel();
            this.btnStartAlgorithm = new System.Windows.Forms.Button();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.btnStop = new System.Windows.Forms.Button();
            this.pStart.SuspendLayout();
            this.SuspendLayout();
            // 
            // pStart
            // 
            this.pStart.Controls.Add(this.btnStop);
            this.pStart.Controls.Add(this.btnStartAlgorithm);
            this.pStart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pStart.Location = new System.Drawing.Point(0, 492);
            this.pStart.Name = "pStart";
            this.pStart.Size = new System.Drawing.Size(376, 28);
            this.pStart.TabIndex = 0;
            // 
            // btnStartAlgorithm
            // 
            this.btnStartAlgorithm.Location = new System.Drawing.Point(298, 3);
            this.btnStartAlgorithm.Name = "btnStartAlgorithm";
            this.btnStartAlgorithm.Size = new System.Drawing.Size(75, 23);
            this.btnStartAlgorithm.TabIndex = 0;
            this.btnStartAlgorithm.Text = "Start";
            this.btnStartAlgorithm.UseVisualStyleBackColor = true;
            this.btnStartAlgorithm.Click += new System.EventHandler(this.btnStartAlgorithm_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(217, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // AlgorithmManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pStart);
            this.Name = "AlgorithmManager";
            this.Size = new System.Drawing.Size(376, 520);
            this.pStart.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Panel pStart;
        protected System.Windows.Forms.Button btnStartAlgorithm;
        private System.ComponentModel.BackgroundWorker bgWorker;
        protected System.Windows.Forms.Button btnStop;
    }
}

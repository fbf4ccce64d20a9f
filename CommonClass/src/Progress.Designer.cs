namespace CommonClass
{
    partial class Progress
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.progres = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progres
            // 
            this.progres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progres.Location = new System.Drawing.Point(0, 0);
            this.progres.MarqueeAnimationSpeed = 50;
            this.progres.Name = "progres";
            this.progres.Size = new System.Drawing.Size(342, 42);
            this.progres.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progres.TabIndex = 0;
            // 
            // Progress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 42);
            this.ControlBox = false;
            this.Controls.Add(this.progres);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(350, 50);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(350, 50);
            this.Name = "Progress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ProgressBar progres;
    }
}

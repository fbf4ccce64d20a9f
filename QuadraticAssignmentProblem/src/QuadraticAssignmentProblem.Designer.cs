namespace QuadraticAssignmentProblem
{
    partial class QuadraticAssignmentProblem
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.rtbProblem = new System.Windows.Forms.RichTextBox();
            this.tpProblemDefinition.SuspendLayout();
            this.tabResulats.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.pSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpProblemDefinition
            // 
            this.tpProblemDefinition.Controls.Add(this.rtbProblem);
            // 
            // rtbProblem
            // 
            this.rtbProblem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbProblem.Font = new System.Drawing.Font("Arial Black", 14.25F);
            this.rtbProblem.Location = new System.Drawing.Point(3, 3);
            this.rtbProblem.Name = "rtbProblem";
            this.rtbProblem.Size = new System.Drawing.Size(689, 401);
            this.rtbProblem.TabIndex = 1;
            this.rtbProblem.Text = "";
            // 
            // QuadraticAssignmentProblem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1086, 636);
            this.Name = "QuadraticAssignmentProblem";
            this.Text = "Quadratic Assignment Problem";
            this.tpProblemDefinition.ResumeLayout(false);
            this.tabResulats.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.pSetup.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RichTextBox rtbProblem;
    }
}

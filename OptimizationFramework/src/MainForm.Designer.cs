namespace OptimizationFramework
{
    partial class MainForm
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
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.tsmiProblems = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCapitalBudgeting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLinearProgramming = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPMedian = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiQuadraticAssignment = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTravelingSalesman = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiProblems});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(1200, 24);
            this.menuMain.TabIndex = 0;
            // 
            // tsmiProblems
            // 
            this.tsmiProblems.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCapitalBudgeting,
            this.tsmiLinearProgramming,
            this.tsmiPMedian,
            this.tsmiQuadraticAssignment,
            this.tsmiTravelingSalesman});
            this.tsmiProblems.Name = "tsmiProblems";
            this.tsmiProblems.Size = new System.Drawing.Size(64, 20);
            this.tsmiProblems.Text = "Problemi";
            // 
            // tsmiCapitalBudgeting
            // 
            this.tsmiCapitalBudgeting.Name = "tsmiCapitalBudgeting";
            this.tsmiCapitalBudgeting.Size = new System.Drawing.Size(280, 22);
            this.tsmiCapitalBudgeting.Text = "Capital Budgeting Problem";
            this.tsmiCapitalBudgeting.Click += new System.EventHandler(this.tsmiCapitalBudgeting_Click);
            // 
            // tsmiLinearProgramming
            // 
            this.tsmiLinearProgramming.Name = "tsmiLinearProgramming";
            this.tsmiLinearProgramming.Size = new System.Drawing.Size(280, 22);
            this.tsmiLinearProgramming.Text = "Linearno programiranje (SIMPLEX)";
            this.tsmiLinearProgramming.Click += new System.EventHandler(this.tsmiLinearProgramming_Click);
            // 
            // tsmiPMedian
            // 
            this.tsmiPMedian.Name = "tsmiPMedian";
            this.tsmiPMedian.Size = new System.Drawing.Size(280, 22);
            this.tsmiPMedian.Text = "P-Median Problem";
            this.tsmiPMedian.Click += new System.EventHandler(this.tsmiPMedian_Click);
            // 
            // tsmiQuadraticAssignment
            // 
            this.tsmiQuadraticAssignment.Name = "tsmiQuadraticAssignment";
            this.tsmiQuadraticAssignment.Size = new System.Drawing.Size(280, 22);
            this.tsmiQuadraticAssignment.Text = "Quadratic Assignment Problem";
            this.tsmiQuadraticAssignment.Click += new System.EventHandler(this.tsmiQuadraticAssignment_Click);
            // 
            // tsmiTravelingSalesman
            // 
            this.tsmiTravelingSalesman.Name = "tsmiTravelingSalesman";
            this.tsmiTravelingSalesman.Size = new System.Drawing.Size(280, 22);
            this.tsmiTravelingSalesman.Text = "Problem trgovačkog putnika (TSP)";
            this.tsmiTravelingSalesman.Click += new System.EventHandler(this.tsmiTravelingSalesman_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.menuMain);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Optimization Framework";
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiProblems;
        private System.Windows.Forms.ToolStripMenuItem tsmiCapitalBudgeting;
        private System.Windows.Forms.ToolStripMenuItem tsmiLinearProgramming;
        private System.Windows.Forms.ToolStripMenuItem tsmiPMedian;
        private System.Windows.Forms.ToolStripMenuItem tsmiQuadraticAssignment;
        private System.Windows.Forms.ToolStripMenuItem tsmiTravelingSalesman;
    }
}

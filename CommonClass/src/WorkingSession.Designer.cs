namespace CommonClass
{
    partial class WorkingSession
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // The manager goes first: it stops its run while the window's controls still have
            // their handles, so the run never writes to a control that is already gone.
            if (disposing && (algorithmManager != null))
            {
                algorithmManager.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkingSession));
            this.menuMain = new System.Windows.Forms.ToolStrip();
            this.datotekaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveProject = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLoadProject = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInputFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewProblem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveInputFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbInputTypes = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveOutputFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tscbOutputTypes = new System.Windows.Forms.ToolStripComboBox();
            this.tpProblemDefinition = new System.Windows.Forms.TabPage();
            this.saveFile = new System.Windows.Forms.SaveFileDialog();
            this.rtbOutput = new System.Windows.Forms.RichTextBox();
            this.menuWork = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbOpen = new System.Windows.Forms.ToolStripButton();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCheckSyntax = new System.Windows.Forms.ToolStripButton();
            this.tsbBorders = new System.Windows.Forms.ToolStripButton();
            this.tsbStartAlgorithm = new System.Windows.Forms.ToolStripButton();
            this.tabResulats = new System.Windows.Forms.TabControl();
            this.tpResults = new System.Windows.Forms.TabPage();
            this.tpShowResults = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSaveInputFile = new System.Windows.Forms.Button();
            this.tbInputFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowseInputFile = new System.Windows.Forms.Button();
            this.tbOutputFilePath = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSaveResult = new System.Windows.Forms.Button();
            this.btnBrowseOutputFile = new System.Windows.Forms.Button();
            this.ulaznaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.izlaznaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.spremiUlaznuDatotekuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spremiIzlaznuDatotekuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.spremiProjektToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.izlazToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.pSetup = new System.Windows.Forms.Panel();
            this.pAlgorithmManager = new System.Windows.Forms.Panel();
            this.menuMain.SuspendLayout();
            this.menuWork.SuspendLayout();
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
            // menuMain
            // 
            this.menuMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.datotekaToolStripMenuItem,
            this.tsmiInputFile,
            this.toolStripMenuItem1});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuMain.Size = new System.Drawing.Size(1086, 25);
            this.menuMain.TabIndex = 0;
            this.menuMain.Text = "toolStrip1";
            // 
            // datotekaToolStripMenuItem
            // 
            this.datotekaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSaveProject,
            this.tsmiLoadProject,
            this.toolStripSeparator6,
            this.tsmiExit});
            this.datotekaToolStripMenuItem.Name = "datotekaToolStripMenuItem";
            this.datotekaToolStripMenuItem.Size = new System.Drawing.Size(53, 25);
            this.datotekaToolStripMenuItem.Text = "Projekt";
            // 
            // tsmiSaveProject
            // 
            this.tsmiSaveProject.Name = "tsmiSaveProject";
            this.tsmiSaveProject.Size = new System.Drawing.Size(154, 22);
            this.tsmiSaveProject.Text = "Spremi projekt";
            this.tsmiSaveProject.Click += new System.EventHandler(this.tsmiSaveProject_Click);
            // 
            // tsmiLoadProject
            // 
            this.tsmiLoadProject.Name = "tsmiLoadProject";
            this.tsmiLoadProject.Size = new System.Drawing.Size(154, 22);
            this.tsmiLoadProject.Text = "Učitaj projekt";
            this.tsmiLoadProject.Click += new System.EventHandler(this.tsmiLoadProject_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(151, 6);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(154, 22);
            this.tsmiExit.Text = "Izlaz";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiInputFile
            // 
            this.tsmiInputFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNewProblem,
            this.tsmiSaveInputFile,
            this.toolStripSeparator8,
            this.toolStripMenuItem7});
            this.tsmiInputFile.Name = "tsmiInputFile";
            this.tsmiInputFile.Size = new System.Drawing.Size(98, 25);
            this.tsmiInputFile.Text = "Ulazna Datoteka";
            // 
            // tsmiNewProblem
            // 
            this.tsmiNewProblem.Name = "tsmiNewProblem";
            this.tsmiNewProblem.Size = new System.Drawing.Size(218, 22);
            this.tsmiNewProblem.Text = "Novi problem";
            this.tsmiNewProblem.Click += new System.EventHandler(this.New_Click);
            // 
            // tsmiSaveInputFile
            // 
            this.tsmiSaveInputFile.Name = "tsmiSaveInputFile";
            this.tsmiSaveInputFile.Size = new System.Drawing.Size(218, 22);
            this.tsmiSaveInputFile.Text = "Spremi ulaznu datoteku";
            this.tsmiSaveInputFile.Click += new System.EventHandler(this.Save_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(215, 6);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbInputTypes});
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(218, 22);
            this.toolStripMenuItem7.Text = "Odaberi tip ulazne datoteke";
            // 
            // tscbInputTypes
            // 
            this.tscbInputTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbInputTypes.Name = "tscbInputTypes";
            this.tscbInputTypes.Size = new System.Drawing.Size(200, 21);
            this.tscbInputTypes.SelectedIndexChanged += new System.EventHandler(this.tscbInputTypes_SelectedIndexChanged);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSaveOutputFile,
            this.toolStripSeparator7,
            this.toolStripMenuItem4});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(100, 25);
            this.toolStripMenuItem1.Text = "Izlazna Datoteka";
            // 
            // tsmiSaveOutputFile
            // 
            this.tsmiSaveOutputFile.Name = "tsmiSaveOutputFile";
            this.tsmiSaveOutputFile.Size = new System.Drawing.Size(219, 22);
            this.tsmiSaveOutputFile.Text = "Spremi izlaznu datoteku";
            this.tsmiSaveOutputFile.Click += new System.EventHandler(this.btnSaveResult_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(216, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbOutputTypes});
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(219, 22);
            this.toolStripMenuItem4.Text = "Odaberi tip izlazne datoteke";
            // 
            // tscbOutputTypes
            // 
            this.tscbOutputTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbOutputTypes.Name = "tscbOutputTypes";
            this.tscbOutputTypes.Size = new System.Drawing.Size(200, 21);
            this.tscbOutputTypes.SelectedIndexChanged += new System.EventHandler(this.tscbOutputTypes_SelectedIndexChanged);
            // 
            // tpProblemDefinition
            // 
            this.tpProblemDefinition.Location = new System.Drawing.Point(4, 22);
            this.tpProblemDefinition.Name = "tpProblemDefinition";
            this.tpProblemDefinition.Padding = new System.Windows.Forms.Padding(3);
            this.tpProblemDefinition.Size = new System.Drawing.Size(695, 407);
            this.tpProblemDefinition.TabIndex = 0;
            this.tpProblemDefinition.Text = "Definicija problema";
            this.tpProblemDefinition.UseVisualStyleBackColor = true;
            // 
            // rtbOutput
            // 
            this.rtbOutput.BackColor = System.Drawing.Color.White;
            this.rtbOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbOutput.Location = new System.Drawing.Point(3, 16);
            this.rtbOutput.Name = "rtbOutput";
            this.rtbOutput.ReadOnly = true;
            this.rtbOutput.Size = new System.Drawing.Size(703, 111);
            this.rtbOutput.TabIndex = 1;
            this.rtbOutput.Text = "";
            // 
            // menuWork
            // 
            this.menuWork.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.menuWork.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbOpen,
            this.tsbSave,
            this.toolStripSeparator4,
            this.tsbCheckSyntax,
            this.tsbBorders,
            this.tsbStartAlgorithm});
            this.menuWork.Location = new System.Drawing.Point(3, 16);
            this.menuWork.Name = "menuWork";
            this.menuWork.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.menuWork.Size = new System.Drawing.Size(703, 25);
            this.menuWork.TabIndex = 0;
            this.menuWork.Text = "toolStrip2";
            // 
            // tsbNew
            // 
            this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbNew.Image")));
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(23, 22);
            this.tsbNew.Text = "&New";
            this.tsbNew.Click += new System.EventHandler(this.New_Click);
            // 
            // tsbOpen
            // 
            this.tsbOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbOpen.Image = ((System.Drawing.Image)(resources.GetObject("tsbOpen.Image")));
            this.tsbOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbOpen.Name = "tsbOpen";
            this.tsbOpen.Size = new System.Drawing.Size(23, 22);
            this.tsbOpen.Text = "&Open";
            this.tsbOpen.Click += new System.EventHandler(this.btnBrowseInputFile_Click);
            // 
            // tsbSave
            // 
            this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(23, 22);
            this.tsbSave.Text = "&Save";
            this.tsbSave.Click += new System.EventHandler(this.Save_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCheckSyntax
            // 
            this.tsbCheckSyntax.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCheckSyntax.Image = ((System.Drawing.Image)(resources.GetObject("tsbCheckSyntax.Image")));
            this.tsbCheckSyntax.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbCheckSyntax.Name = "tsbCheckSyntax";
            this.tsbCheckSyntax.Size = new System.Drawing.Size(23, 22);
            this.tsbCheckSyntax.Text = "Provjeri sintaksu";
            this.tsbCheckSyntax.Click += new System.EventHandler(this.tsbCheckSyntax_Click);
            // 
            // tsbBorders
            // 
            this.tsbBorders.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbBorders.Image = ((System.Drawing.Image)(resources.GetObject("tsbBorders.Image")));
            this.tsbBorders.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBorders.Name = "tsbBorders";
            this.tsbBorders.Size = new System.Drawing.Size(23, 22);
            this.tsbBorders.Text = "Odredi Granice dimenzija";
            // 
            // tsbStartAlgorithm
            // 
            this.tsbStartAlgorithm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbStartAlgorithm.Image = ((System.Drawing.Image)(resources.GetObject("tsbStartAlgorithm.Image")));
            this.tsbStartAlgorithm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbStartAlgorithm.Name = "tsbStartAlgorithm";
            this.tsbStartAlgorithm.Size = new System.Drawing.Size(23, 22);
            this.tsbStartAlgorithm.Text = "Pokreni algoritam";
            this.tsbStartAlgorithm.Click += new System.EventHandler(this.tsbStartAlgorithm_Click);
            // 
            // tabResulats
            // 
            this.tabResulats.Controls.Add(this.tpProblemDefinition);
            this.tabResulats.Controls.Add(this.tpResults);
            this.tabResulats.Controls.Add(this.tpShowResults);
            this.tabResulats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabResulats.Location = new System.Drawing.Point(3, 41);
            this.tabResulats.Name = "tabResulats";
            this.tabResulats.SelectedIndex = 0;
            this.tabResulats.Size = new System.Drawing.Size(703, 433);
            this.tabResulats.TabIndex = 12;
            // 
            // tpResults
            // 
            this.tpResults.Location = new System.Drawing.Point(4, 22);
            this.tpResults.Name = "tpResults";
            this.tpResults.Padding = new System.Windows.Forms.Padding(3);
            this.tpResults.Size = new System.Drawing.Size(695, 407);
            this.tpResults.TabIndex = 1;
            this.tpResults.Text = "Rezultati";
            this.tpResults.UseVisualStyleBackColor = true;
            // 
            // tpShowResults
            // 
            this.tpShowResults.Location = new System.Drawing.Point(4, 22);
            this.tpShowResults.Name = "tpShowResults";
            this.tpShowResults.Padding = new System.Windows.Forms.Padding(3);
            this.tpShowResults.Size = new System.Drawing.Size(695, 407);
            this.tpShowResults.TabIndex = 2;
            this.tpShowResults.Text = "Graficki prikaz rezultata";
            this.tpShowResults.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSaveInputFile);
            this.groupBox1.Controls.Add(this.tbInputFilePath);
            this.groupBox1.Controls.Add(this.btnBrowseInputFile);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(377, 45);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Odaberi ulaznu datoteku:";
            // 
            // btnSaveInputFile
            // 
            this.btnSaveInputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveInputFile.Enabled = false;
            this.btnSaveInputFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveInputFile.Location = new System.Drawing.Point(315, 16);
            this.btnSaveInputFile.Name = "btnSaveInputFile";
            this.btnSaveInputFile.Size = new System.Drawing.Size(55, 26);
            this.btnSaveInputFile.TabIndex = 10;
            this.btnSaveInputFile.Text = "Spremi";
            this.btnSaveInputFile.UseVisualStyleBackColor = true;
            this.btnSaveInputFile.Click += new System.EventHandler(this.Save_Click);
            // 
            // tbInputFilePath
            // 
            this.tbInputFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbInputFilePath.ForeColor = System.Drawing.Color.Red;
            this.tbInputFilePath.Location = new System.Drawing.Point(3, 16);
            this.tbInputFilePath.Name = "tbInputFilePath";
            this.tbInputFilePath.ReadOnly = true;
            this.tbInputFilePath.Size = new System.Drawing.Size(245, 20);
            this.tbInputFilePath.TabIndex = 7;
            // 
            // btnBrowseInputFile
            // 
            this.btnBrowseInputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBrowseInputFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseInputFile.Location = new System.Drawing.Point(254, 16);
            this.btnBrowseInputFile.Name = "btnBrowseInputFile";
            this.btnBrowseInputFile.Size = new System.Drawing.Size(55, 26);
            this.btnBrowseInputFile.TabIndex = 9;
            this.btnBrowseInputFile.Text = "Odaberi";
            this.btnBrowseInputFile.UseVisualStyleBackColor = true;
            this.btnBrowseInputFile.Click += new System.EventHandler(this.btnBrowseInputFile_Click);
            // 
            // tbOutputFilePath
            // 
            this.tbOutputFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbOutputFilePath.ForeColor = System.Drawing.Color.Red;
            this.tbOutputFilePath.Location = new System.Drawing.Point(3, 19);
            this.tbOutputFilePath.Name = "tbOutputFilePath";
            this.tbOutputFilePath.ReadOnly = true;
            this.tbOutputFilePath.Size = new System.Drawing.Size(245, 20);
            this.tbOutputFilePath.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSaveResult);
            this.groupBox2.Controls.Add(this.btnBrowseOutputFile);
            this.groupBox2.Controls.Add(this.tbOutputFilePath);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 45);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(377, 45);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Odaberi izlaznu dateku:";
            // 
            // btnSaveResult
            // 
            this.btnSaveResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveResult.Enabled = false;
            this.btnSaveResult.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveResult.Location = new System.Drawing.Point(315, 14);
            this.btnSaveResult.Name = "btnSaveResult";
            this.btnSaveResult.Size = new System.Drawing.Size(55, 25);
            this.btnSaveResult.TabIndex = 8;
            this.btnSaveResult.Text = "Spremi";
            this.btnSaveResult.UseVisualStyleBackColor = true;
            this.btnSaveResult.Click += new System.EventHandler(this.btnSaveResult_Click);
            // 
            // btnBrowseOutputFile
            // 
            this.btnBrowseOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBrowseOutputFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowseOutputFile.Location = new System.Drawing.Point(254, 14);
            this.btnBrowseOutputFile.Name = "btnBrowseOutputFile";
            this.btnBrowseOutputFile.Size = new System.Drawing.Size(55, 25);
            this.btnBrowseOutputFile.TabIndex = 7;
            this.btnBrowseOutputFile.Text = "Odaberi";
            this.btnBrowseOutputFile.UseVisualStyleBackColor = true;
            this.btnBrowseOutputFile.Click += new System.EventHandler(this.btnBrowseOutputFile_Click);
            // 
            // ulaznaToolStripMenuItem
            // 
            this.ulaznaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox1});
            this.ulaznaToolStripMenuItem.Name = "ulaznaToolStripMenuItem";
            this.ulaznaToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.ulaznaToolStripMenuItem.Text = "Format ulazne datoteke";
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(121, 21);
            // 
            // izlaznaToolStripMenuItem
            // 
            this.izlaznaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripComboBox2});
            this.izlaznaToolStripMenuItem.Name = "izlaznaToolStripMenuItem";
            this.izlaznaToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.izlaznaToolStripMenuItem.Text = "Format izlazne datoteke";
            // 
            // toolStripComboBox2
            // 
            this.toolStripComboBox2.Name = "toolStripComboBox2";
            this.toolStripComboBox2.Size = new System.Drawing.Size(121, 21);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(197, 6);
            // 
            // spremiUlaznuDatotekuToolStripMenuItem
            // 
            this.spremiUlaznuDatotekuToolStripMenuItem.Name = "spremiUlaznuDatotekuToolStripMenuItem";
            this.spremiUlaznuDatotekuToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.spremiUlaznuDatotekuToolStripMenuItem.Text = "Spremi ulaznu datoteku";
            // 
            // spremiIzlaznuDatotekuToolStripMenuItem
            // 
            this.spremiIzlaznuDatotekuToolStripMenuItem.Name = "spremiIzlaznuDatotekuToolStripMenuItem";
            this.spremiIzlaznuDatotekuToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.spremiIzlaznuDatotekuToolStripMenuItem.Text = "Spremi izlaznu datoteku";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(197, 6);
            // 
            // spremiProjektToolStripMenuItem
            // 
            this.spremiProjektToolStripMenuItem.Name = "spremiProjektToolStripMenuItem";
            this.spremiProjektToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.spremiProjektToolStripMenuItem.Text = "Spremi projekt";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(197, 6);
            // 
            // izlazToolStripMenuItem
            // 
            this.izlazToolStripMenuItem.Name = "izlazToolStripMenuItem";
            this.izlazToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.izlazToolStripMenuItem.Text = "Izlaz";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(377, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox4);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox5);
            this.splitContainer1.Size = new System.Drawing.Size(709, 611);
            this.splitContainer1.SplitterDistance = 477;
            this.splitContainer1.TabIndex = 7;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.tabResulats);
            this.groupBox4.Controls.Add(this.menuWork);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(709, 477);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Problem";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rtbOutput);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(709, 130);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Izlaz";
            // 
            // pSetup
            // 
            this.pSetup.Controls.Add(this.pAlgorithmManager);
            this.pSetup.Controls.Add(this.groupBox2);
            this.pSetup.Controls.Add(this.groupBox1);
            this.pSetup.Dock = System.Windows.Forms.DockStyle.Left;
            this.pSetup.Location = new System.Drawing.Point(0, 25);
            this.pSetup.Name = "pSetup";
            this.pSetup.Size = new System.Drawing.Size(377, 611);
            this.pSetup.TabIndex = 6;
            // 
            // pAlgorithmManager
            // 
            this.pAlgorithmManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pAlgorithmManager.Location = new System.Drawing.Point(0, 90);
            this.pAlgorithmManager.Name = "pAlgorithmManager";
            this.pAlgorithmManager.Size = new System.Drawing.Size(377, 521);
            this.pAlgorithmManager.TabIndex = 7;
            // 
            // WorkingSession
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1086, 636);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.pSetup);
            this.Controls.Add(this.menuMain);
            this.MinimumSize = new System.Drawing.Size(1094, 670);
            this.Name = "WorkingSession";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "WorkingSession";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WorkingSession_FormClosing);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.menuWork.ResumeLayout(false);
            this.menuWork.PerformLayout();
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

        protected System.Windows.Forms.TabPage tpProblemDefinition;
        protected System.Windows.Forms.SaveFileDialog saveFile;
        protected System.Windows.Forms.RichTextBox rtbOutput;
        protected System.Windows.Forms.TabControl tabResulats;
        protected System.Windows.Forms.TabPage tpResults;
        protected System.Windows.Forms.TabPage tpShowResults;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.ToolStripMenuItem ulaznaToolStripMenuItem;
        protected System.Windows.Forms.ToolStripComboBox toolStripComboBox1;
        protected System.Windows.Forms.ToolStripMenuItem izlaznaToolStripMenuItem;
        protected System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        protected System.Windows.Forms.ToolStripMenuItem spremiUlaznuDatotekuToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem spremiIzlaznuDatotekuToolStripMenuItem;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        protected System.Windows.Forms.ToolStripMenuItem spremiProjektToolStripMenuItem;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        protected System.Windows.Forms.ToolStripMenuItem izlazToolStripMenuItem;
        protected System.Windows.Forms.OpenFileDialog openFile;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.GroupBox groupBox4;
        protected System.Windows.Forms.GroupBox groupBox5;
        protected System.Windows.Forms.Panel pSetup;
        protected System.Windows.Forms.TextBox tbOutputFilePath;
        protected System.Windows.Forms.TextBox tbInputFilePath;
        protected System.Windows.Forms.ToolStripButton tsbCheckSyntax;
        protected System.Windows.Forms.ToolStripButton tsbBorders;
        protected System.Windows.Forms.ToolStripButton tsbStartAlgorithm;
        protected System.Windows.Forms.ToolStrip menuWork;
        protected System.Windows.Forms.ToolStrip menuMain;
        protected System.Windows.Forms.ToolStripMenuItem datotekaToolStripMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem tsmiSaveProject;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        protected System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsbOpen;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        protected System.Windows.Forms.Button btnBrowseInputFile;
        protected System.Windows.Forms.Button btnBrowseOutputFile;
        protected System.Windows.Forms.Button btnSaveResult;
        private System.Windows.Forms.ToolStripMenuItem tsmiLoadProject;
        protected System.Windows.Forms.ToolStripMenuItem tsmiInputFile;
        protected System.Windows.Forms.ToolStripMenuItem tsmiSaveInputFile;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripComboBox tscbInputTypes;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewProblem;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        protected System.Windows.Forms.ToolStripMenuItem tsmiSaveOutputFile;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripComboBox tscbOutputTypes;
        protected System.Windows.Forms.Button btnSaveInputFile;
        protected System.Windows.Forms.Panel pAlgorithmManager;
    }
}

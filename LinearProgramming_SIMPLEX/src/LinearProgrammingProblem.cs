/*
 * A Windows Forms working session for linear programming. The user types or loads the problem text
 * into a rich text box, and the base session runs the chosen algorithm manager. When the manager
 * reports that it finished, its "Result" table is shown in a grid on the results tab. The
 * overrides tell the base session which input and output formats exist and supply parsers looked
 * up by name in this assembly. The problem text and result table are saved and restored through
 * ISerializable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CommonClass;
using LinearProgramming_SIMPLEX.GeneticAlgorithmClass;
using System.Reflection;
using System.Data;
using System.Runtime.Serialization;
using LinearProgramming_SIMPLEX.InputFileParsers;
using LinearProgramming_SIMPLEX.OutputFileParsers;

namespace LinearProgramming_SIMPLEX
{
    [Serializable]
    public class LinearProgrammingProblem : WorkingSession, ISerializable
    {
        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Adds the problem text box and result grid to the tabs inherited from WorkingSession, and
        /// wires the text box's change event.
        /// </summary>
        private void InitializeComponent()
        {
            this.rtbProblem = new System.Windows.Forms.RichTextBox();
            this.tablicaRezultata = new System.Windows.Forms.DataGridView();
            this.tpProblemDefinition.SuspendLayout();
            this.tabResulats.SuspendLayout();
            this.tpResults.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.pSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tablicaRezultata)).BeginInit();
            this.SuspendLayout();
            // 
            // tpProblemDefinition
            // 
            this.tpProblemDefinition.Controls.Add(this.rtbProblem);
            // 
            // tpResults
            // 
            this.tpResults.Controls.Add(this.tablicaRezultata);
            // 
            // rtbProblem
            // 
            this.rtbProblem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbProblem.Font = new System.Drawing.Font("Arial Black", 14.25F);
            this.rtbProblem.Location = new System.Drawing.Point(3, 3);
            this.rtbProblem.Name = "rtbProblem";
            this.rtbProblem.Size = new System.Drawing.Size(689, 401);
            this.rtbProblem.TabIndex = 0;
            this.rtbProblem.Text = "";
            this.rtbProblem.TextChanged += new System.EventHandler(this.rtbProblem_TextChanged);
            // 
            // tablicaRezultata
            // 
            this.tablicaRezultata.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tablicaRezultata.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablicaRezultata.Location = new System.Drawing.Point(3, 3);
            this.tablicaRezultata.Name = "tablicaRezultata";
            this.tablicaRezultata.Size = new System.Drawing.Size(689, 401);
            this.tablicaRezultata.TabIndex = 1;
            // 
            // LinearProgrammingProblem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1086, 636);
            this.Name = "LinearProgrammingProblem";
            this.Text = "Linearno programiranje (SIMPLEX postupak)";
            this.tpProblemDefinition.ResumeLayout(false);
            this.tabResulats.ResumeLayout(false);
            this.tpResults.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.tablicaRezultata)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The parameterless constructor builds the form's controls through this override.
        /// </summary>
        protected override void InitializeComponentAndData()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Parameters

        private RichTextBox rtbProblem;
        private DataGridView tablicaRezultata;

        #endregion

        #region constructors

        public LinearProgrammingProblem()
        {
            InitializeComponentAndData();
        }

        /// <summary>
        /// Only SIMPLEX creates a manager here, bound to the inherited rtbOutput. SIMPLEX2 and
        /// other values leave algorithmManager as the base constructor set it, and QAP throws
        /// before any event is registered.
        /// </summary>
        public LinearProgrammingProblem(Dictionary<string, object> extendData, ImplementedAlgorithmType algorithmType)
            : base(extendData)
        {
            switch (algorithmType)
            {
                case ImplementedAlgorithmType.SIMPLEX:
                    {
                        this.algorithmManager = new SimplexGAManagerSimple(rtbOutput);
                        break;
                    }
                case ImplementedAlgorithmType.SIMPLEX2:
                    break;
                case ImplementedAlgorithmType.QAP:
                    throw new Exception("Nepostojeći algoritam!");
                default:
                    break;
            }

            // Subscribes to the manager's finish event, so algorithmManager must already be set at
            // this point.
            RegisterFinishedAlgorithmEvent();
            ShowAlgorithmManager();
        }

        #endregion

        #region Overriden Methods

        protected override void RegisterFinishedAlgorithmEvent()
        {
            this.algorithmManager.FinishedAlgorithm += new FinishedAlgorithmHandler(algorithmManager_FinishedAlgorithm);
        }

        void algorithmManager_FinishedAlgorithm()
        {
            #region Prikaz rješenja

            // OutputData must be a Dictionary<object, object> with a "Result" entry. A missing key
            // throws, and a value that is not a DataTable clears the grid.
            tablicaRezultata.DataSource = ((Dictionary<object, object>)algorithmManager.OutputData)["Result"] as DataTable;
            
            // Switches to the tab at index 1 of tabResulats so the filled grid is visible.
            tabResulats.SelectTab(1);

            #endregion
        }

        protected override DataTable SetInputFileTypes(DataTable data, string description, string name)
        {
            DataRow id = data.NewRow();
            id[description] = "SIMPLEX";
            // The name "simplex" matches the *.simplex filter returned by SetupInputFileExtension.
            id[name] = "simplex";
            data.Rows.Add(id);

            return data;
        }

        protected override DataTable SetOutputFileTypes(DataTable data, string description, string name)
        {
            DataRow id = data.NewRow();
            id[description] = "WriteResults";
            id[name] = "WriteResults";
            data.Rows.Add(id);

            return data;
        }

        protected override string SetupInputFileExtension()
        {
            return "SIMPLEX (*.simplex) |*.simplex";
        }

        protected override IInputParser ProblemDefinition(string inputText, string selectedExtension)
        {
            // Setting the text raises TextChanged, so loading a problem also marks the input as
            // modified.
            rtbProblem.Text = inputText;
            rtbProblem.BringToFront();
            // The extension chosen for the file picks the parser type in the executing assembly,
            // and the loaded text is passed to that parser.
            return DynamicalCall.GetInputParser(selectedExtension, inputText, Assembly.GetExecutingAssembly());
        }

        protected override IOutputParser SetOutputParser(string outputParserType)
        {
            return DynamicalCall.GetOutputParser(outputParserType, Assembly.GetExecutingAssembly());
        }

        protected override IInputParser SetInputParser(string inputParserType)
        {
            // Uses the same lookup as ProblemDefinition, but the parser starts with empty text.
            return DynamicalCall.GetInputParser(inputParserType, "", Assembly.GetExecutingAssembly());
        }

        protected override string SetInputText()
        {
            return rtbProblem.Text;
        }

        protected override string SetupOuputFileExtension()
        {
            return "Results | *.out";
        }

        protected override void MakeNewProblem()
        {
            rtbProblem.Clear();
            rtbProblem.BringToFront();            
        }

        protected override string ProblemToString()
        {
            return rtbProblem.Text;
        }

        #endregion

        #region Rad s datotekama

        /// <summary>
        /// Runs on every change, including changes made in code by ProblemDefinition and
        /// MakeNewProblem.
        /// </summary>
        private void rtbProblem_TextChanged(object sender, EventArgs e)
        {
            IsInputFileModify = true;
        }

        #endregion

        #region Serijalizacija

        public LinearProgrammingProblem(SerializationInfo info, StreamingContext context):base(info,context)
        {
            // The keys read here must match the keys written in GetObjectData.
            rtbProblem.Text = (string)info.GetValue("problemDefinition", typeof(string));

            tablicaRezultata.DataSource = info.GetValue("tablicaRezultata", typeof(DataTable)) as DataTable;
            
            RegisterFinishedAlgorithmEvent();
            ShowAlgorithmManager();

            // After deserialization, the manager's status output is pointed at this form's
            // rtbOutput, as the SIMPLEX constructor does when it creates the manager.
            if (algorithmManager is SimplexGAManagerSimple)
                (algorithmManager as SimplexGAManagerSimple).Status = rtbOutput;
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("problemDefinition", rtbProblem.Text);
            // The grid's DataSource is stored as it is, and the serialization constructor reads it
            // back as a DataTable.
            info.AddValue("tablicaRezultata", tablicaRezultata.DataSource);
        }

        #endregion
    }
}

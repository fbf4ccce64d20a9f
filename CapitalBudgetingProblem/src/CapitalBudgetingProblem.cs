using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using CommonClass;

namespace CapitalBudgetingProblem
{
	/// <summary>
	/// Represents main class of CBP with GUI elements
	/// </summary>
	[Serializable]
    public class CapitalBudgetingProblem : WorkingSession,ISerializable
    {
        #region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CapitalBudgetingProblem"/> class.
		/// </summary>
        public CapitalBudgetingProblem()
        {
            InitializeComponentAndData();
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="CapitalBudgetingProblem" /> class.
		/// </summary>
		/// <param name="extendData">The extend data.</param>
		/// <param name="algorithmType">Type of the algorithm.</param>
		/// <exception cref="System.Exception">Nepostojeći algoritam!</exception>
		public CapitalBudgetingProblem(Dictionary<string, object> extendData, ImplementedAlgorithmType algorithmType)
            : base(extendData)
        {
            // exhaustiveSearch and branchAndBound each create a manager, and any other value throws
            // before the event is registered.
            switch (algorithmType)
            {
                case ImplementedAlgorithmType.exhaustiveSearch:
                case ImplementedAlgorithmType.branchAndBound:
                    this.algorithmManager = new AlgorithmManager();
                    break;
                default:
                    throw new Exception("Nepostojeći algoritam!");
            }
            // Runs after the manager is chosen so the event hookup and display use it.
            RegisterFinishedAlgorithmEvent();
            ShowAlgorithmManager();
        }
        #endregion

        #region Method implementations of WorkingSession

		/// <summary>
		/// Sets the input file types.
		/// </summary>
		/// <param name="data">Datatable.</param>
		/// <param name="description">The description.</param>
		/// <param name="name">The name.</param>
		/// <returns>Datatable created from the enumeration of Input Parser</returns>
		protected override DataTable SetInputFileTypes(DataTable data, string description, string name)
        {
            DataRow row = data.NewRow();

            row[description] = "Integer Programming Form";
            // The type name is the key DynamicalCall uses to create the parser again, so renaming
            // Ipf changes which rows match.
            row[name] = typeof(InputFileParsers.Ipf).Name;

            data.Rows.Add(row);
            return data;
        }

		/// <summary>
		/// Sets the output file types.
		/// </summary>
		/// <param name="data">Datatable.</param>
		/// <param name="description">The description.</param>
		/// <param name="name">The name.</param>
		/// <returns>Datatable created from the enumeration of Output Parser</returns>
		protected override DataTable SetOutputFileTypes(DataTable data, string description, string name)
        {
            DataRow row = data.NewRow();

            // The type name is used both as the shown text and as the key for DynamicalCall.
            row[description] = typeof(OutputFileParsers.WriteResults).Name;
            row[name] = typeof(OutputFileParsers.WriteResults).Name;

            data.Rows.Add(row);
            return data;
        }

		/// <summary>
		/// Setups the input file extension.
		/// </summary>
		/// <returns>Extension of input parser</returns>
		protected override string SetupInputFileExtension()
        {
            return "Integer Programming Form (*.ipf) |*.ipf";
        }

		/// <summary>
		/// Defines the problem defintion.
		/// </summary>
		/// <param name="inputText">The input text.</param>
		/// <param name="selectedExtension">The selected extension.</param>
		/// <returns>Input parser</returns>
		protected override IInputParser ProblemDefinition(string inputText, string selectedExtension)
        {
            // Loads the text into the editor before parsing. This raises TextChanged, so the
            // session is marked modified.
            this.rtbProblem.Text = inputText;
            this.rtbProblem.BringToFront();

            return DynamicalCall.GetInputParser(selectedExtension, inputText, Assembly.GetExecutingAssembly());
        }

		/// <summary>
		/// Sets the output parser.
		/// </summary>
		/// <param name="outputParserType">Type of the output parser.</param>
		/// <returns>Setup out parser</returns>
		protected override IOutputParser SetOutputParser(string outputParserType)
        {
            return DynamicalCall.GetOutputParser(outputParserType, Assembly.GetExecutingAssembly());
        }

		/// <summary>
		/// Sets the input parser.
		/// </summary>
		/// <param name="inputParserType">Type of the input parser.</param>
		/// <returns>Setup input parer</returns>
		protected override IInputParser SetInputParser(string inputParserType)
        {
            // Creates the parser with empty text; the text is set later through SetInputText
            // before Start.
            return DynamicalCall.GetInputParser(inputParserType, "", Assembly.GetExecutingAssembly());
        }

		/// <summary>
		/// Sets the input text.
		/// </summary>
		/// <returns>Problem definition</returns>
		protected override string SetInputText()
        {
            return this.rtbProblem.Text;
        }

		/// <summary>
		/// Setups the ouput file extension.
		/// </summary>
		/// <returns>Extension of output parser</returns>
		protected override string SetupOuputFileExtension()
        {
            return "Results | *.out";
        }

		/// <summary>
		/// Makes the new problem.
		/// </summary>
		protected override void MakeNewProblem()
        {
            this.rtbProblem.Clear();
            this.rtbProblem.BringToFront();
        }

		/// <summary>
		/// Problems to string.
		/// </summary>
		/// <returns>The text of problem definition</returns>
		protected override string ProblemToString()
        {
            return rtbProblem.Text;
        }
        #endregion

        #region Constructor and Serialization

        /// <summary>
        /// Rebuilds the form through the base constructor, then restores the editor text saved
        /// under "problemDefinition". That key must match GetObjectData.
        /// </summary>
        public CapitalBudgetingProblem(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            //uglavnom je dovoljno simple type
            this.rtbProblem.Text = (string)info.GetValue("problemDefinition", typeof(string));
            // Event and manager setup are repeated because a deserialized session does not run the
            // other constructors.
            RegisterFinishedAlgorithmEvent();
            ShowAlgorithmManager();
        }
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data is written first, then the editor text; the deserializing constructor
            // reads them back in the same way.
            base.GetObjectData(info, context);
            info.AddValue("problemDefinition", this.rtbProblem.Text);
        }

        #endregion

        private void rtbProblem_TextChanged(object sender, EventArgs e)
        {
            // Any edit, including loading or clearing through code, flags the input as changed.
            IsInputFileModify = true;
        }

		#region IDispose implementation

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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

		private System.Windows.Forms.RichTextBox rtbProblem;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
            // TpProblemDefinition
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
            this.rtbProblem.TabIndex = 3;
            this.rtbProblem.Text = "";
            this.rtbProblem.TextChanged += new System.EventHandler(this.rtbProblem_TextChanged);
            // 
            // CapitalBudgetingProblem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1086, 636);
            this.Name = "CapitalBudgetingProblem";
            this.Text = "Capital Budgeting Problem";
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

		/// <summary>
		/// Method to Initialize CBP
		/// </summary>
		protected override void InitializeComponentAndData()
		{
			// The base class calls this override, so the editor exists before any WorkingSession
			// member that uses rtbProblem runs.
			InitializeComponent();

		}

		#endregion
	}
}

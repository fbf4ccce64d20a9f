/*
 * A Windows Forms working session for the P-median problem. The problem text lives in one rich
 * text box, which is docked into the inherited problem-definition tab. The base WorkingSession
 * class calls the overrides here to get file filters, file-type table rows and a parser. The
 * parser is chosen by extension through DynamicalCall from this assembly, so a ".graphs" file
 * resolves to the Graphs parser type. The algorithm type given to the constructor decides whether
 * an AlgorithmManager is created. Serialization saves and restores only the box's text, under
 * "problemDefinition".
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
using CommonClass;

namespace P_MedianProblem
{
    [Serializable]
    public class P_MedianProblem : WorkingSession, ISerializable
    {
        /// <summary>
        /// Holds the problem definition; it is read by SetInputText and ProblemToString and written
        /// when a file is loaded or a session is restored.
        /// </summary>
        private RichTextBox rtbProblem;
        private IContainer components = null;
        



        protected override void InitializeComponentAndData()
        {
            InitializeComponent();      
        }
      
        public P_MedianProblem()
        {
            InitializeComponentAndData();     
        }

        /// <summary>
        /// The BranchAndBound case creates an AlgorithmManager. The DynamicProgramming case leaves
        /// algorithmManager as the base left it. The Undefined case throws before any event is
        /// registered.
        /// </summary>
        public P_MedianProblem(System.Collections.Generic.Dictionary<string, object> extendData, ImplementedAlgorithmType algorithmType)
            : base(extendData)
        {
            switch (algorithmType)
            {
                case ImplementedAlgorithmType.BranchAndBound: algorithmManager = new AlgorithmManager(); break;
                case ImplementedAlgorithmType.DynamicProgramming: break;
                 
                case ImplementedAlgorithmType.Undefined: throw new Exception("Nepostojeći algoritam!");
            }

            // Registers the finished-algorithm event before the manager is shown.
            RegisterFinishedAlgorithmEvent();

            ShowAlgorithmManager();
        }

        protected override string SetupInputFileExtension()
        {
            // Uses the file dialog filter format "description|pattern"; the pattern matches the
            // "graphs" name added in SetInputFileTypes.
            return "Graph Form (*.graphs) |*.graphs";
        }
        /// <summary>
        /// Loads the text into the box, brings the box to the front and returns the parser for the
        /// selected extension, already built with that text.
        /// </summary>
        protected override IInputParser ProblemDefinition(string inputText, string selectedExtension)
        {
            rtbProblem.Text = inputText;
            rtbProblem.BringToFront();
            return DynamicalCall.GetInputParser(selectedExtension, inputText, Assembly.GetExecutingAssembly());
        }
        protected override string SetInputText()
        {
            return rtbProblem.Text;
        }
        protected override string SetupOuputFileExtension()
        {
            return "Results | *.out";
        }

        /// <summary>
        /// Appends one row to the table the caller passes in, with "Graph Form" in the description
        /// column and "graphs" in the name column, and returns that same table.
        /// </summary>
        protected override DataTable SetInputFileTypes(DataTable data, string description, string name)
        {
            DataRow inputNew = data.NewRow();

            inputNew[description] = "Graph Form";
            inputNew[name] = "graphs";
            data.Rows.Add(inputNew);

            return data;
        }

        protected override DataTable SetOutputFileTypes(DataTable data, string description, string name)
        {
            DataRow outputNew = data.NewRow();

            outputNew[description] = "Results";
            outputNew[name] = "out";
            data.Rows.Add(outputNew);

            return data;
        }

        /// <summary>
        /// Creates the parser with empty text, so input has to be supplied before it is started.
        /// </summary>
        protected override IInputParser SetInputParser(string inputParserType)
        {
            return DynamicalCall.GetInputParser(inputParserType, "", Assembly.GetExecutingAssembly());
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

        #region ISerializable Members

        /// <summary>
        /// Restores the base session state first, then refills the box and registers the
        /// finished-algorithm event again, because event registrations are not serialized.
        /// </summary>
        public P_MedianProblem(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            rtbProblem.Text = info.GetString("problemDefinition");

            RegisterFinishedAlgorithmEvent();
        }

        /// <summary>
        /// Writes the base session data first, then adds the box's text under the key the restoring
        /// constructor reads.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("problemDefinition", rtbProblem.Text);
        }
        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Adds rtbProblem to the inherited tpProblemDefinition tab and fills it. Layout of the
        /// inherited containers is suspended while the box is added and resumed afterwards.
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
            this.rtbProblem.TabIndex = 0;
            this.rtbProblem.Text = "";
            // 
            // P_MedianProblem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1086, 636);
            this.Name = "P_MedianProblem";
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
    }
}

/*
 * Fits the quadratic assignment problem into the WorkingSession framework, keeping the problem
 * text in a rich text box. The overrides supply the .kbf and .out file filters and type rows, and
 * they create input parsers by name through DynamicalCall from this assembly. Serialization saves
 * and restores the text under "problemDefinition".
 */
using System;
using System.Collections.Generic;
using System.Text;
using CommonClass;
using System.Runtime.Serialization;

namespace QuadraticAssignmentProblem
{
    [Serializable]
    public partial class QuadraticAssignmentProblem : WorkingSession, ISerializable 
    {
        protected override void InitializeComponentAndData()
        {
            this.InitializeComponent();
        }

        public QuadraticAssignmentProblem() 
        {
            this.InitializeComponentAndData();
        }

        /// <summary>
        /// Heuristic creates an AlgorithmManager, Exact leaves algorithmManager unset and
        /// Metaheuristic throws before any event is registered.
        /// </summary>
        public QuadraticAssignmentProblem(Dictionary<String, Object> extendData, ImplementedAlgorithmType algorithmType)
            : base(extendData)
        {
            switch (algorithmType)
            {
                case ImplementedAlgorithmType.Heuristic:
                    this.algorithmManager = new AlgorithmManager();
                    break;
                case ImplementedAlgorithmType.Exact:
                    break;
                case ImplementedAlgorithmType.Metaheuristic:
                    throw new Exception("Nepostojeći algoritam!");
            }
            this.RegisterFinishedAlgorithmEvent();
            base.ShowAlgorithmManager();
        }

        #region Abstract Methods
        protected override String SetupInputFileExtension()
        {
            return "Koopmans Beckmann Form (*.kbf)|*.kbf";
        }
        /// <summary>
        /// Shows the loaded text to the user, then returns a parser for the chosen extension
        /// already holding that text.
        /// </summary>
        protected override IInputParser ProblemDefinition(String inputText, String selectedExtension)
        {
            this.rtbProblem.Text = inputText;
            this.rtbProblem.BringToFront();

            return DynamicalCall.GetInputParser(selectedExtension, inputText, System.Reflection.Assembly.GetExecutingAssembly()); ;
        }
        /// <summary>
        /// Returns the box contents, so edits the user makes after loading are what gets supplied.
        /// </summary>
        protected override String SetInputText()
        {
            return this.rtbProblem.Text;
        }
        protected override String SetupOuputFileExtension()
        {
            return "Results | *.out";
        }
        /// <summary>
        /// Adds one row, the kbf format, to the caller's table and returns the same table.
        /// </summary>
        protected override System.Data.DataTable SetInputFileTypes(System.Data.DataTable data, string description, string name)
        {
            System.Data.DataRow row = data.NewRow();
            row[description] = "Koopmans Beckmann Form";
            row[name] = "kbf";
            data.Rows.Add(row);

            return data;
        }
        protected override System.Data.DataTable SetOutputFileTypes(System.Data.DataTable data, string description, string name)
        {
            System.Data.DataRow row = data.NewRow();
            row[description] = "Results";
            row[name] = "out";
            data.Rows.Add(row);

            return data;
        }
        /// <summary>
        /// Builds the parser with empty text, so its input text must be set before Start is called.
        /// </summary>
        protected override IInputParser SetInputParser(String inputParserType)
        {
            return DynamicalCall.GetInputParser(inputParserType, "", System.Reflection.Assembly.GetExecutingAssembly());
        }
        protected override void MakeNewProblem()
        {
            this.rtbProblem.Clear();
            this.rtbProblem.BringToFront();
        }
        protected override String ProblemToString()
        {
            return this.rtbProblem.Text;
        }
        #endregion

        #region Serialization
        /// <summary>
        /// Restores the problem text after the base state, then registers the finished-algorithm
        /// handler as the algorithm-type constructor does.
        /// </summary>
        public QuadraticAssignmentProblem(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.rtbProblem.Text = info.GetString("problemDefinition");
            RegisterFinishedAlgorithmEvent();
        }

        void ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // The key must match the one read in the deserialization constructor.
            info.AddValue("problemDefinition", this.rtbProblem.Text);
        }
        #endregion
    }
}

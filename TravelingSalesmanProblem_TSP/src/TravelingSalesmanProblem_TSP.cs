/*
 * A Windows Forms working session loads a graph text, parses it through a parser looked up in this
 * assembly, and plots the parsed points as small rectangles on a panel. mousePath is the shared
 * drawing state: the form fills it after a successful syntax check, the panel's Paint handler
 * fills it with colour, and the GA manager receives the same instance. Serialization stores the
 * editor text, and deserialization restores it and parses it again once the form is shown.
 */
#region using

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using CommonClass;
using TravelingSalesmanProblem_TSP.GeneticAlgorithmClass;
using TravelingSalesmanProblem_TSP.InputFileParsers;
 
#endregion

namespace TravelingSalesmanProblem_TSP
{
    /// <summary>
    /// Only the problem text is added on top of what the base GetObjectData writes. The
    /// deserialization constructor reads it back under the same key.
    /// </summary>
    [Serializable]
    public class TravelingSalesmanProblem_TSP : WorkingSession, ISerializable
    {
        /// <summary>
        /// mousePath is created after the designer controls because the Paint handler wired in
        /// InitializeComponent fills it, and FillPath needs an existing path.
        /// </summary>
        protected override void InitializeComponentAndData()
        {
            InitializeComponent();
            mousePath = new GraphicsPath();
        }

        public TravelingSalesmanProblem_TSP()
        {
            InitializeComponentAndData();
        }

        /// <param name="algorithmType">enum tip algoritma</param>
        public TravelingSalesmanProblem_TSP(Dictionary<string, object> extendData, ImplementedAlgorithmType algorithmType)
            : base(extendData)
        {
            // The GA manager gets the drawing panel and the same mousePath instance, so both work
            // on one path. Any enum value without a case throws.
            switch (algorithmType)
            {
                  case ImplementedAlgorithmType.GA:
                    algorithmManager = new TSPGAManagerSimple(CrtacaPloca, mousePath);
                    break;
                case ImplementedAlgorithmType.Ant:
                    algorithmManager = new AlgorithmManager();
                    break;
                default:
                    throw new Exception("Nepostojeći algoritam!");
            }
            RegisterFinishedAlgorithmEvent();
            ShowAlgorithmManager();
        }

        #region abstract members implemented

        protected override void RegisterFinishedAlgorithmEvent()
        {
            algorithmManager.FinishedAlgorithm += algorithmManager_FinishedAlgorithm;
        }

        void algorithmManager_FinishedAlgorithm()
        {

        }

        /// <summary>
        /// The caller supplies the column names, so this only fills one row for the xml input type.
        /// </summary>
        protected override DataTable SetInputFileTypes(DataTable data, string description, string name)
        {
            DataRow dr = data.NewRow();
            dr[description] = "XML Graf";
            dr[name] = "xml";
            data.Rows.Add(dr);
            return data;
        }

        protected override DataTable SetOutputFileTypes(DataTable data, string description, string name)
        {
            DataRow dr = data.NewRow();
            dr[description] = "WriteResults";
            dr[name] = "WriteResults";
            data.Rows.Add(dr);
            return data;
        }

        protected override string SetupInputFileExtension()
        {
            return "XML Graf (*.xml) |*.xml";
        }

        /// <summary>
        /// The loaded text is shown in the editor before the parser is built. Parser types must be
        /// found in the executing assembly.
        /// </summary>
        protected override IInputParser ProblemDefinition(string inputText, string selectedExtension)
        {
            rtbProblem.Text = inputText;
            rtbProblem.BringToFront();
            return DynamicalCall.GetInputParser(selectedExtension, inputText, Assembly.GetExecutingAssembly());
        }

        protected override IOutputParser SetOutputParser(string outputParserType)
        {
            return DynamicalCall.GetOutputParser(outputParserType, Assembly.GetExecutingAssembly());
        }

        protected override IInputParser SetInputParser(string inputParserType)
        {
            // An empty text is passed, so the returned parser starts with no input.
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

        /// <summary>
        /// The drawing panel is brought to the front last, so it ends up on top of the editor.
        /// </summary>
        protected override void MakeNewProblem()
        {
            CrtacaPloca.Invalidate();
            rtbProblem.Clear();
            rtbProblem.BringToFront();
            CrtacaPloca.BringToFront();
        }

        protected override string ProblemToString()
        {
            return rtbProblem.Text;
        }

        protected override void AfterSuccessCheckSyntaks()
        {
            mousePath.Reset();
            // The casts assume the parser result holds a List<PointF> under tocke and floats under
            // sX and sY; other types throw InvalidCastException.
            foreach (PointF pFleft in (List<PointF>)_inputParserFormat.GetResult[KeyWordsTSP.tocke])
            {
                // Scales each point to 97% of the panel plus a 5-pixel margin. Example: width 689,
                // sX 100, X 50 gives 5 + 668.33 × 0.5 = 339.165, truncated to 339. X equal to sX
                // lands at 673, and the 5-wide square ends at 678, inside 689.
                var point = new Rectangle(
                    (int)(5 + (CrtacaPloca.Size.Width * 0.97) * pFleft.X / (float)_inputParserFormat.GetResult[KeyWordsTSP.sX])
                    , (int)(5 + (CrtacaPloca.Size.Height * 0.97) * pFleft.Y / (float)_inputParserFormat.GetResult[KeyWordsTSP.sY]), 5, 5);
                mousePath.AddRectangle(point);
                CrtacaPloca.Invalidate();
            }
            CrtacaPloca.BringToFront();


            // Invalidate only marks the panel dirty; Refresh repaints it at once with the
            // completed path.
            CrtacaPloca.Refresh();
            tabResulats.SelectTab(1);
        }

        /// <summary>
        /// The path is emptied before parsing, so a failed check leaves the panel blank instead of
        /// showing the previous graph.
        /// </summary>
        protected override void BeforeCheckSyntaks()
        {
            CrtacaPloca.Invalidate();
            mousePath.Reset();
        }
        #endregion

        #region variable declaration

        private GraphicsPath mousePath;
        #endregion

        void CrtacaPloca_Paint(object sender, PaintEventArgs e)
        {
            // A new brush is made and disposed on every paint.
            Brush brush = new SolidBrush(Color.Tomato);

            e.Graphics.FillPath(brush, mousePath);
            brush.Dispose();
        }

        #region deserialization konstruktor

        /// <summary>
        /// The restored GA manager is relinked to this instance's new panel and path, and its own
        /// Paint handler is attached, so it draws on the visible panel.
        /// </summary>
        public TravelingSalesmanProblem_TSP(SerializationInfo info, StreamingContext contex)
            : base(info, contex)
        {
            //Deserialize the data members of the built-in type
            rtbProblem.Text = (string)info.GetValue("problemDefinition", typeof(string));
            RegisterFinishedAlgorithmEvent();
            ShowAlgorithmManager();
            if (algorithmManager is TSPGAManagerSimple)
            {
                (algorithmManager as TSPGAManagerSimple).CrtacaPloca = CrtacaPloca;
                (algorithmManager as TSPGAManagerSimple).CrtacaPloca.Paint += (algorithmManager as TSPGAManagerSimple).CrtacaPloca_Paint;
                (algorithmManager as TSPGAManagerSimple).mousePath = mousePath;
            }
            // Re-parses the restored text once the window is shown and laid out, which rebuilds
            // mousePath so the saved graph is plotted again to the panel's final size.
            Shown += delegate { CheckSyntaks(); };
        }

        #region serialization

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base writes its data first. The problem text is then added under the key the
            // deserialization constructor reads.
            GetObjectData(info, context);
            info.AddValue("problemDefinition", rtbProblem.Text);
        }
        #endregion
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components, so the check avoids
            // disposing nothing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CrtacaPloca = new System.Windows.Forms.Panel();
            this.rtbProblem = new System.Windows.Forms.RichTextBox();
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
            this.SuspendLayout();
            // 
            // tpProblemDefinition
            // 
            this.tpProblemDefinition.Controls.Add(this.rtbProblem);
            // 
            // tpResults
            // 
            this.tpResults.Controls.Add(this.CrtacaPloca);
            // 
            // CrtacaPloca
            // 
            this.CrtacaPloca.BackColor = System.Drawing.Color.Silver;
            this.CrtacaPloca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CrtacaPloca.Location = new System.Drawing.Point(3, 3);
            this.CrtacaPloca.Name = "CrtacaPloca";
            this.CrtacaPloca.Size = new System.Drawing.Size(689, 401);
            this.CrtacaPloca.TabIndex = 3;
            this.CrtacaPloca.Paint += new System.Windows.Forms.PaintEventHandler(this.CrtacaPloca_Paint);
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
            // TravelingSalesmanProblem_TSP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1086, 636);
            this.Name = "TravelingSalesmanProblem_TSP";
            this.Text = "Problem trgovačkog putnika (TSP)";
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Panel CrtacaPloca;
        private RichTextBox rtbProblem;


    }
}

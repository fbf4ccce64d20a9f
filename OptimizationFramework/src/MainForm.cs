/*
 * Main MDI window of the application. Each menu item creates a problem window of its own type, a
 * WorkingSession, with an initial algorithm type and a dictionary that holds the path of its
 * project file, then shows it as a child of this window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CommonClass;

namespace OptimizationFramework
{
    /// <summary>
    /// Glavni MDI prozor: izbornik otvara prozore problema, svaki sa svojim algoritmom i datotekom
    /// projekta u trenutnoj mapi.
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The path is built from the current directory at the time of the click. For
        /// "P_MedianProblem" it becomes that directory joined with "P_MedianProblem.opf".
        /// </summary>
        private Dictionary<string, object> ExtendData(string problem)
        {
            Dictionary<string, object> extendData = new Dictionary<string, object>();
            extendData.Add("saveProject", Path.Combine(Directory.GetCurrentDirectory(), problem + ".opf"));
            return extendData;
        }

        private void OtvoriProblem(WorkingSession problem)
        {
            // MdiParent is set before Show, so the window opens inside the main window and not as
            // a separate top-level window.
            problem.MdiParent = this;
            problem.Show();
        }

        private void tsmiCapitalBudgeting_Click(object sender, EventArgs e)
        {
            OtvoriProblem(new global::CapitalBudgetingProblem.CapitalBudgetingProblem(ExtendData("CapitalBudgetingProblem"), ImplementedAlgorithmType.exhaustiveSearch));
        }

        private void tsmiLinearProgramming_Click(object sender, EventArgs e)
        {
            OtvoriProblem(new global::LinearProgramming_SIMPLEX.LinearProgrammingProblem(ExtendData("LinearProgrammingProblem"), ImplementedAlgorithmType.SIMPLEX));
        }

        private void tsmiPMedian_Click(object sender, EventArgs e)
        {
            OtvoriProblem(new global::P_MedianProblem.P_MedianProblem(ExtendData("P_MedianProblem"), ImplementedAlgorithmType.BranchAndBound));
        }

        private void tsmiQuadraticAssignment_Click(object sender, EventArgs e)
        {
            // Every click creates a new window. Repeated clicks on one item therefore open several
            // windows that share the same project path.
            OtvoriProblem(new global::QuadraticAssignmentProblem.QuadraticAssignmentProblem(ExtendData("QuadraticAssignmentProblem"), ImplementedAlgorithmType.Heuristic));
        }

        private void tsmiTravelingSalesman_Click(object sender, EventArgs e)
        {
            OtvoriProblem(new global::TravelingSalesmanProblem_TSP.TravelingSalesmanProblem_TSP(ExtendData("TravelingSalesmanProblem_TSP"), ImplementedAlgorithmType.GA));
        }
    }
}

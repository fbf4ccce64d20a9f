/*
 * Checks the linear-programming module end to end and in its parts. Problems in the ".simplex"
 * text form are parsed, run by SimplexGAManagerSimple until FinishedAlgorithm, and the "Result"
 * table left in OutputData is compared with known optima and with what WriteResults writes. Other
 * tests build Problem objects directly to check Uvjeti for each relation operator, the bounds from
 * GraniceProblema.IzracunajGranice and how it ends under a thread abort, and GenetskiAlgoritam
 * runs and binary coding. GenetskiAlgoritam keeps its settings in static members, so tests that
 * use it set them first, mostly through GraniceOdNulaDoDeset.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CommonClass;
using LinearProgramming_SIMPLEX;
using LinearProgramming_SIMPLEX.GeneticAlgorithmClass;
using NUnit.Framework;

namespace OptimizationFramework.Tests
{
    [TestFixture]
    public class LinearProgrammingTests
    {
        /// <summary>
        /// The parser's GetResult dictionary becomes the manager's input data, and TestHelpers.Run
        /// pumps window messages until FinishedAlgorithm is raised or 60 seconds pass, failing the
        /// test in the latter case.
        /// </summary>
        private static DataTable Solve(String problem)
        {
            SimplexGAManagerSimple manager = new SimplexGAManagerSimple(new RichTextBox());
            TestHelpers.Run(manager, TestHelpers.Parse(".simplex", problem, typeof(LinearProgrammingProblem)).GetResult);
            return (DataTable)manager.OutputData["Result"];
        }

        /// <summary>
        /// First case: the corners (4,0), (3,1) and (0,2) give 12, 11 and 4, so the maximum is 12
        /// at (4,0). Second case: the corners (2,0) and (0,2) give 4 and 6, so the minimum is 4 at
        /// (2,0).
        /// </summary>
        [TestCase("dim=2;max 3x1 + 2x2;u1 x1 + x2 <= 4;u2 x1 + 3x2 <= 6", 4, 0, 12)]
        [TestCase("dim=2;min 2x1 + 3x2;u1 x1 + x2 >= 2", 2, 0, 4)]
        public void Start_SolvesNearTheOptimum(String problem, double x1, double x2, double optimum)
        {
            DataTable result = Solve(problem);

            // One row per dimension in order, then the objective row last, so two dimensions give
            // three rows.
            Assert.AreEqual(3, result.Rows.Count);
            Assert.AreEqual("x1", result.Rows[0]["Dimenzija"]);
            Assert.AreEqual("Funkcija cilja", result.Rows[2]["Dimenzija"]);
            // Coordinates may be off by 0.15 and the objective by 2% of the optimum, which is 12 ±
            // 0.24 in the first case and 4 ± 0.08 in the second.
            Assert.AreEqual(x1, (double)result.Rows[0]["Rezultat"], 0.15);
            Assert.AreEqual(x2, (double)result.Rows[1]["Rezultat"], 0.15);
            Assert.AreEqual(optimum, (double)result.Rows[2]["Rezultat"], optimum * 0.02);
        }

        [Test]
        public void WriteResults_WritesOneLinePerRow()
        {
            DataTable result = Solve("dim=2;max 3x1 + 2x2;u1 x1 + x2 <= 4;u2 x1 + 3x2 <= 6");
            String path = Path.GetTempFileName();
            // The writer is found by class name in the assembly that holds
            // LinearProgrammingProblem.
            IOutputParser writer = DynamicalCall.GetOutputParser("WriteResults", typeof(LinearProgrammingProblem).Assembly);

            writer.SetResults = new System.Collections.Generic.Dictionary<object, object> { { "Result", result } };
            writer.WriteToFile(path);

            String[] lines = File.ReadAllLines(path);
            // A dimension line is its name and the row's two value columns, separated by tabs.
            Assert.AreEqual(String.Format("x1\t{0}\t{1}", result.Rows[0][1], result.Rows[0][2]), lines[0]);
            // The objective line has nothing in its middle field, so two tabs follow its name.
            Assert.AreEqual(String.Format("Funkcija cilja\t\t{0}", result.Rows[2][2]), lines[2]);
            File.Delete(path);
        }

        /// <summary>
        /// "=" accepts 4.005 but rejects 4.1, so equality is met within a small slack. "&lt;" and
        /// "&gt;" reject 4.0 itself, while "&lt;=" and "&gt;=" accept it.
        /// </summary>
        [TestCase("<=", 4.0, true)]
        [TestCase("<=", 4.5, false)]
        [TestCase(">=", 4.0, true)]
        [TestCase(">=", 3.5, false)]
        [TestCase("=", 4.005, true)]
        [TestCase("=", 4.1, false)]
        [TestCase("<", 3.9, true)]
        [TestCase("<", 4.0, false)]
        [TestCase(">", 4.1, true)]
        [TestCase(">", 4.0, false)]
        public void Uvjeti_ChecksEachOperator(String operatorOdnosa, double x, bool expected)
        {
            // A constraint row holds the coefficients and then the right side, so {1, 4} is 1·x
            // compared with 4.
            Problem problem = new Problem(new double[] { 1 }, new double[,] { { 1, 4 } }, new string[] { operatorOdnosa }, 1, 1, 0.01);
            Vektor v = new Vektor(1);
            v[0] = x;

            Assert.AreEqual(expected, problem.Uvjeti(v));
        }

        [Test]
        public void IzracunajGranice_BoundsTheFeasibleRegion()
        {
            Problem problem = new Problem(new double[] { 3, 2 }, new double[,] { { 1, 1, 4 }, { 1, 3, 6 } }, new string[] { "<=", "<=" }, 2, 2, 0.01);
            GraniceProblema granice = new GraniceProblema(problem, 0.1);

            // x1 + x2 <= 4 caps x1 at 4 when x2 is 0. For x2, the second row gives 6/3 = 2, which
            // is tighter than the 4 from the first row. The allowed error is the 0.1 given to
            // GraniceProblema, plus 1e-9 for rounding.
            granice.IzracunajGranice();

            Assert.AreEqual(0, granice.DonjaGranica[0]);
            Assert.AreEqual(0, granice.DonjaGranica[1]);
            Assert.AreEqual(4, granice.GornjaGranica[0], 0.1 + 1e-9);
            Assert.AreEqual(2, granice.GornjaGranica[1], 0.1 + 1e-9);
        }

        /// <summary>
        /// Sets one dimension's static bounds. The upper bound is 10, and the lower bound is the
        /// value the new Vektor holds. Both stay set for any test that runs later.
        /// </summary>
        private static void GraniceOdNulaDoDeset()
        {
            Vektor donja = new Vektor(1), gornja = new Vektor(1);
            gornja[0] = 10;
            GenetskiAlgoritam.DonjaGranicaDimenzije = donja;
            GenetskiAlgoritam.GornjaGranicaDimenzije = gornja;
        }

        [Test]
        public void IzracunajGranice_RaisesALowerBoundThatAConstraintSets()
        {
            // The first row is x2 >= 1, which must lift x2's lower bound to 1. x1 and x3 are only
            // in the "<=" row, so their lower bounds stay 0.
            Problem problem = new Problem(new double[] { 1, 1, 1 }, new double[,] { { 0, 1, 0, 1 }, { 1, 1, 1, 6 } }, new string[] { ">=", "<=" }, 3, 2, 0.01);
            GraniceProblema granice = new GraniceProblema(problem, 0.1);

            granice.IzracunajGranice();

            Assert.AreEqual(0, granice.DonjaGranica[0]);
            Assert.AreEqual(1, granice.DonjaGranica[1], 0.1 + 1e-9);
            Assert.AreEqual(0, granice.DonjaGranica[2]);
        }

        [Test]
        public void IzracunajGranice_StoppedByStop_EndsWithTheAbortItself()
        {
            // Four variables that may each reach 40 under one sum. The test relies on this
            // computation still running when the abort comes 200 ms later.
            Problem problem = new Problem(new double[] { 1, 1, 1, 1 }, new double[,] { { 1, 1, 1, 1, 40 } }, new string[] { "<=" }, 4, 1, 0.01);
            Exception kraj = null;
            Thread radnik = new Thread(delegate()
            {
                try
                {
                    new GraniceProblema(problem, 0.1).IzracunajGranice();
                }
                catch (Exception exc)
                {
                    // The ThreadAbortException is caught and recorded here. The runtime raises it
                    // again when the catch block ends, and that ends the thread.
                    kraj = exc;
                }
            });

            radnik.Start();
            Thread.Sleep(200);
            radnik.Abort();
            radnik.Join();

            // The exception that reached the catch must be the abort itself, not some other
            // exception raised while the work was being stopped.
            Assert.IsInstanceOf<ThreadAbortException>(kraj);
        }

        [Test]
        public void PokreniGA_ASecondRunSearchesOnlyItsOwnProblem()
        {
            GraniceOdNulaDoDeset();
            // These static settings are read by the constructor below, so they have to be set
            // before it runs.
            GenetskiAlgoritam.BrojDecMjesta = 2;
            GenetskiAlgoritam.BrojDimenzija = 1;
            GenetskiAlgoritam ga = new GenetskiAlgoritam(20, 0.05, 1000, true);

            ga.PokreniGA(new Problem(new double[] { 1 }, new double[,] { { 1, 10 } }, new string[] { "<=" }, 1, 1, 0.01), null, true);
            // The second problem has objective -x with x in 0..10. The test treats the search as
            // maximizing, so this run should end near 0. A result of 1 or more would mean it is
            // still optimizing the first problem's x, whose best value is 10.
            Vektor rezultat = ga.PokreniGA(new Problem(new double[] { -1 }, new double[,] { { 1, 10 } }, new string[] { "<=" }, 1, 1, 0.01), null, true);

            Assert.Less(rezultat[0], 1);
        }

        [Test]
        public void BinaryCode_CoversTheBoundsAndDecodesBack()
        {
            GraniceOdNulaDoDeset();

            // Over the 0..10 range set above, these arguments code 0 as 0 and 10 as 1023. One code
            // step is therefore 10/1023 ≈ 0.0098, and decoding 3.3 must come back within that
            // step.
            Assert.AreEqual(0, GenetskiAlgoritam.BinaranBroj(0, 10, 0).Broj);
            Assert.AreEqual(1023, GenetskiAlgoritam.BinaranBroj(10, 10, 0).Broj);
            Assert.AreEqual(3.3, GenetskiAlgoritam.BinarniUBroj(GenetskiAlgoritam.BinaranBroj(3.3, 10, 0), 0), 10.0 / 1023);
        }
    }
}

/*
 * Drives whole problem windows as a user would. Each test shows a window through Otvori, clicks
 * toolbar items by name, and queues answers for the dialogs those clicks open. Odgovoreno then
 * checks that every queued dialog appeared. Results are read from rtbOutput, rtbProblem or files.
 * TearDown disposes the last window and deletes the temp project file and its ".xml" sibling,
 * which serves as the input file.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommonClass;
using NUnit.Framework;

namespace OptimizationFramework.Tests
{
    /// <summary>
    /// The problem window's own steps, run from its toolbar with the dialogs answered.
    /// </summary>
    [TestFixture]
    public class WorkingSessionTests
    {
        /// <summary>
        /// The three constraint lines are all "&lt;=".
        /// </summary>
        private const String Ipf = "dim 3\nmax 3x1 + 6x2 + 4x3\na 2x1 + 3x2 + 1x3 <= 10\nb 1x1 + 1x2 + 1x3 <= 2\n2x1 + 6x2 + 5x3 <= 17";
        private String path;
        private WorkingSession window;

        [SetUp]
        public void NoviProjekt()
        {
            path = Path.GetTempFileName();
        }

        [TearDown]
        public void ZatvoriProzor()
        {
            if (window != null)
                window.Dispose();
            File.Delete(path);
            File.Delete(path + ".xml");
        }

        /// <summary>
        /// The window is kept in the field so TearDown disposes it even when an assertion fails.
        /// </summary>
        private WorkingSession Otvori(WorkingSession problem)
        {
            window = problem;
            window.Show();
            return window;
        }

        [Test]
        public void CheckSyntax_WorksWithEachAlgorithmTypeOfTheWindow()
        {
            Otvori(new global::CapitalBudgetingProblem.CapitalBudgetingProblem(TestHelpers.ExtendData(path), ImplementedAlgorithmType.branchAndBound));
            TestHelpers.Find<RichTextBox>(window, "rtbProblem").Text = Ipf;
            TestHelpers.Klikni(window, "tsbCheckSyntax");
            StringAssert.Contains("Uspješno parsirana ulazna datoteka!", TestHelpers.Find<RichTextBox>(window, "rtbOutput").Text);
            window.Dispose();

            // The field now holds this second window; the first was disposed just above.
            Otvori(new global::TravelingSalesmanProblem_TSP.TravelingSalesmanProblem_TSP(TestHelpers.ExtendData(path), ImplementedAlgorithmType.Ant));
            TestHelpers.Find<RichTextBox>(window, "rtbProblem").Text = ParserTests.Kvadrat;
            TestHelpers.Klikni(window, "tsbCheckSyntax");
            StringAssert.Contains("Uspješno parsirana ulazna datoteka!", TestHelpers.Find<RichTextBox>(window, "rtbOutput").Text);
        }

        [Test]
        public void CheckSyntax_WritesAMistypedProblemsErrorToTheOutput()
        {
            Otvori(new global::LinearProgramming_SIMPLEX.LinearProgrammingProblem(TestHelpers.ExtendData(path), ImplementedAlgorithmType.SIMPLEX));
            // The last field "x" is no constraint. The output must be exactly the error text
            // followed by "\n".
            TestHelpers.Find<RichTextBox>(window, "rtbProblem").Text = "dim=2;max 3x1 + 2x2;u1 x1 + x2 <= 4;x";

            TestHelpers.Klikni(window, "tsbCheckSyntax");

            Assert.AreEqual("Neispravno zadan problem linearnog programa!\n", TestHelpers.Find<RichTextBox>(window, "rtbOutput").Text);
        }

        [Test]
        public void ClosingTheWindowDuringARun_StopsTheAlgorithm()
        {
            Otvori(new global::LinearProgramming_SIMPLEX.LinearProgrammingProblem(TestHelpers.ExtendData(path), ImplementedAlgorithmType.SIMPLEX));
            TestHelpers.Find<RichTextBox>(window, "rtbProblem").Text = "dim=2;max 3x1 + 2x2;u1 x1 + x2 <= 4;u2 x1 + 3x2 <= 6";
            // A very large generation count keeps the run going until the window is closed.
            TestHelpers.Find<NumericUpDown>(window, "nudBrojGeneracija").Value = 1000000;
            TestHelpers.Klikni(window, "tsbStartAlgorithm");
            AlgorithmManager manager = TestHelpers.Find<AlgorithmManager>(window, "SimplexGAManagerSimple");
            // The worker thread is read from the manager's private field "pokreniAlgoritam" so it
            // can be checked after disposal.
            Thread radnik = (Thread)manager.GetType().GetField("pokreniAlgoritam", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
            DateTime end = DateTime.Now.AddSeconds(60);
            // Waits until the run has written progress, matched with the spelling "Generacaija"
            // exactly as the output uses it.
            while (!TestHelpers.Find<RichTextBox>(window, "rtbOutput").Text.Contains("Generacaija") && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }

            window.Dispose();

            // The thread must already be dead when Dispose returns.
            Assert.IsFalse(radnik.IsAlive);
        }

        [Test]
        public void Start_AfterNewProblem_AsksForTheInputInsteadOfStarting()
        {
            Otvori(new global::LinearProgramming_SIMPLEX.LinearProgrammingProblem(TestHelpers.ExtendData(path), ImplementedAlgorithmType.SIMPLEX));
            // No answers are queued here, so New on this fresh window must not open a dialog.
            TestHelpers.Klikni(window, "tsbNew");

            // A single OK closes the message that Start shows in place of running.
            TestHelpers.Odgovori(DialogResult.OK);
            TestHelpers.Klikni(window, "tsbStartAlgorithm");
            TestHelpers.Odgovoreno();
        }

        [Test]
        public void New_WhenTheSaveDialogIsCancelled_KeepsTheProblem()
        {
            Otvori(new global::CapitalBudgetingProblem.CapitalBudgetingProblem(TestHelpers.ExtendData(path), ImplementedAlgorithmType.exhaustiveSearch));
            TestHelpers.Find<RichTextBox>(window, "rtbProblem").Text = Ipf;

            // Yes answers the question shown on New. Cancel then closes the save dialog, and the
            // typed problem must survive.
            TestHelpers.Odgovori(DialogResult.Yes, DialogResult.Cancel);
            TestHelpers.Klikni(window, "tsbNew");
            TestHelpers.Odgovoreno();

            Assert.AreEqual(Ipf, TestHelpers.Find<RichTextBox>(window, "rtbProblem").Text);
        }

        [Test]
        public void Open_ABrokenFile_WritesItsErrorToTheOutput()
        {
            // An unclosed "<tsp><info>" fails to load, and the error written to rtbOutput must
            // mention "info".
            File.WriteAllText(path + ".xml", "<tsp><info>");
            Otvori(new global::TravelingSalesmanProblem_TSP.TravelingSalesmanProblem_TSP(TestHelpers.ExtendData(path), ImplementedAlgorithmType.GA));

            TestHelpers.Odgovori(path + ".xml");
            TestHelpers.Klikni(window, "tsbOpen");
            TestHelpers.Odgovoreno();

            StringAssert.Contains("info", TestHelpers.Find<RichTextBox>(window, "rtbOutput").Text);
        }

        [Test]
        public void Save_AfterNewProblem_DoesNotOverwriteTheOpenedFile()
        {
            String opened = path + ".xml";
            File.WriteAllText(opened, ParserTests.Kvadrat);
            Otvori(new global::TravelingSalesmanProblem_TSP.TravelingSalesmanProblem_TSP(TestHelpers.ExtendData(path), ImplementedAlgorithmType.GA));
            TestHelpers.Odgovori(opened);
            TestHelpers.Klikni(window, "tsbOpen");
            TestHelpers.Odgovoreno();

            TestHelpers.Klikni(window, "tsbNew");
            TestHelpers.Find<RichTextBox>(window, "rtbProblem").Text = "<tsp/>";
            // After New, saving must ask again rather than reuse the opened file's path. The save
            // dialog is cancelled, so the opened file must be unchanged.
            TestHelpers.Odgovori(DialogResult.Yes, DialogResult.Cancel);
            TestHelpers.Klikni(window, "tsbSave");

            Assert.AreEqual(ParserTests.Kvadrat, File.ReadAllText(opened));
            TestHelpers.Odgovoreno();
        }
    }
}

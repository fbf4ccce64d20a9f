/*
 * Checks that ProjectSerializer saves a problem window and loads it back as a window of the same
 * problem type. The loaded window must keep its problem text, its output text and, for TSP, its
 * finished tour. A fresh temp file made before each test is both the project path given through
 * ExtendData and the save target.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CommonClass;
using NUnit.Framework;
using TravelingSalesmanProblem_TSP.GeneticAlgorithmClass;

namespace OptimizationFramework.Tests
{
    [TestFixture]
    public class ProjectTests
    {
        private String path;

        [SetUp]
        public void NoviProjekt()
        {
            path = Path.GetTempFileName();
        }

        [TearDown]
        public void ObrisiProjekt()
        {
            File.Delete(path);
        }

        [Test]
        public void SavedSession_LoadsWithItsProblemAndOutputText()
        {
            // The texts are set directly on the boxes, so no parsing takes place before saving.
            WorkingSession window = new global::CapitalBudgetingProblem.CapitalBudgetingProblem(TestHelpers.ExtendData(path), ImplementedAlgorithmType.exhaustiveSearch);
            TestHelpers.Find<RichTextBox>(window, "rtbProblem").Text = "dim 1\nmax 3x1";
            TestHelpers.Find<RichTextBox>(window, "rtbOutput").Text = "Uspješno parsirana ulazna datoteka!\n";

            ProjectSerializer.SaveProject(path, window);
            WorkingSession loaded = ProjectSerializer.LoadProject(path);

            Assert.IsInstanceOf<global::CapitalBudgetingProblem.CapitalBudgetingProblem>(loaded);
            Assert.AreEqual("dim 1\nmax 3x1", TestHelpers.Find<RichTextBox>(loaded, "rtbProblem").Text);
            Assert.AreEqual("Uspješno parsirana ulazna datoteka!\n", TestHelpers.Find<RichTextBox>(loaded, "rtbOutput").Text);
        }

        [Test]
        public void SavedTspSession_LoadsWithItsTour()
        {
            WorkingSession window = new global::TravelingSalesmanProblem_TSP.TravelingSalesmanProblem_TSP(TestHelpers.ExtendData(path), ImplementedAlgorithmType.GA);
            TSPGAManagerSimple manager = TestHelpers.Find<TSPGAManagerSimple>(window, "TSPGAManagerSimple");
            TestHelpers.Find<RichTextBox>(window, "rtbProblem").Text = ParserTests.Kvadrat;
            // Runs the GA on the square so that a finished tour exists to be saved.
            TestHelpers.Run(manager, TestHelpers.Parse(".xml", ParserTests.Kvadrat, window.GetType()).GetResult);

            ProjectSerializer.SaveProject(path, window);
            WorkingSession loaded = ProjectSerializer.LoadProject(path);

            TSPGAManagerSimple loadedManager = TestHelpers.Find<TSPGAManagerSimple>(loaded, "TSPGAManagerSimple");
            // 40 is the square's perimeter. Both the label and the stored Kromosom must show it
            // after loading, so the result survives the round trip and is not only redrawn.
            StringAssert.EndsWith("duljina = 40", TestHelpers.Find<Label>(loadedManager, "labelNajbolji").Text);
            Assert.AreEqual(40, ((Kromosom)loadedManager.OutputData["Results"]).DuljinaPuta, 1e-9);
        }
    }
}

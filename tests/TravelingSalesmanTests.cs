/*
 * Checks the TSP genetic-algorithm classes on a random symmetric eight-city instance rebuilt
 * before each test. Every crossover and mutation must return a permutation of cities 0–7 whose
 * DuljinaPuta equals the closed tour length recomputed from the matrix. _2opt must also not
 * lengthen any starting tour. Other tests run the whole manager on the square, check WriteResults
 * and the gradovi XML reader, and drive two forms through TestHelpers' dialog answering.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CommonClass;
using NUnit.Framework;
using TravelingSalesmanProblem_TSP.GeneticAlgorithmClass;

namespace OptimizationFramework.Tests
{
    [TestFixture]
    public class TravelingSalesmanTests
    {
        private const int BrojGradova = 8;
        private double[][] udaljenosti;
        private Algoritam algoritam;
        /// <summary>
        /// The fixed seed repeats the same numbers for the same order of tests, since one Random is
        /// shared across the fixture.
        /// </summary>
        private Random random = new Random(7);

        [SetUp]
        public void NoviGradovi()
        {
            udaljenosti = new double[BrojGradova][];
            for (int i = 0; i < BrojGradova; i++)
                udaljenosti[i] = new double[BrojGradova];
            for (int i = 0; i < BrojGradova; i++)
                for (int j = i + 1; j < BrojGradova; j++)
                    udaljenosti[i][j] = udaljenosti[j][i] = random.Next(1, 100);
            algoritam = new Algoritam(20, BrojGradova, udaljenosti);
        }

        private Kromosom Roditelj()
        {
            // Each call draws independently, so both parents may be the same chromosome.
            return (Kromosom)algoritam.Populacija[random.Next(algoritam.Populacija.Count)];
        }

        private void AssertTour(Kromosom kromosom)
        {
            // The sorted cities equal 0..7 only if each city appears exactly once.
            Assert.AreEqual(new int[] { 0, 1, 2, 3, 4, 5, 6, 7 }, Sorted(kromosom));
            double duljina = 0;
            for (int i = 0; i < BrojGradova; i++)
                duljina += udaljenosti[(int)kromosom.Chromosome[i]][(int)kromosom.Chromosome[(i + 1) % BrojGradova]];
            Assert.AreEqual(duljina, kromosom.DuljinaPuta, 1e-9);
        }

        [Test]
        public void Start_FindsTheSquaresTourOfLength40()
        {
            TSPGAManagerSimple manager = new TSPGAManagerSimple(new Panel(), new GraphicsPath());

            TestHelpers.Run(manager, TestHelpers.Parse(".xml", ParserTests.Kvadrat, typeof(global::TravelingSalesmanProblem_TSP.TravelingSalesmanProblem_TSP)).GetResult);

            Kromosom najbolji = (Kromosom)manager.OutputData["Results"];
            // A tour that crosses a diagonal twice would be 20 + 2√200 ≈ 48.3, so 40 means the
            // perimeter order was found.
            Assert.AreEqual(40, najbolji.DuljinaPuta, 1e-9);
            Assert.AreEqual(new int[] { 0, 1, 2, 3 }, Sorted(najbolji));
        }

        private static int[] Sorted(Kromosom kromosom)
        {
            // Chromosome is an ArrayList, and ToArray(typeof(int)) needs every element to be a
            // boxed int.
            int[] gradovi = (int[])kromosom.Chromosome.ToArray(typeof(int));
            Array.Sort(gradovi);
            return gradovi;
        }

        [Test]
        public void WriteResults_WritesTheTourAndItsLength()
        {
            String path = Path.GetTempFileName();
            IOutputParser writer = DynamicalCall.GetOutputParser("WriteResults", typeof(global::TravelingSalesmanProblem_TSP.TravelingSalesmanProblem_TSP).Assembly);

            // The length 40 is given, not computed. The file must list the cities in tour order,
            // one per line, then the length line.
            writer.SetResults = new Dictionary<object, object> { { "Results", new Kromosom(new ArrayList { 3, 0, 1, 2 }, 40) } };
            writer.WriteToFile(path);

            Assert.AreEqual(new string[] { "3", "0", "1", "2", "Duljina puta : 40" }, File.ReadAllLines(path));
            File.Delete(path);
        }

        [Test]
        public void Crossovers_GiveAPermutationWithItsLength()
        {
            for (int i = 0; i < 200; i++)
            {
                // Two cut points with 0 ≤ t1 < t2 ≤ 7 for the partially matched crossover.
                int t2 = random.Next(1, BrojGradova);
                int t1 = random.Next(0, t2);
                AssertTour(algoritam.GreedySubtourCrossover(Roditelj(), Roditelj()));
                AssertTour(algoritam.GreedyCrossover(Roditelj(), Roditelj()));
                AssertTour(algoritam.PartiallyMatchedCrossover(Roditelj(), Roditelj(), t1, t2));
            }
        }

        [Test]
        public void Mutations_GiveAPermutationWithItsLength()
        {
            for (int i = 0; i < 200; i++)
            {
                AssertTour(algoritam.JednostavnaMutacija(Roditelj()));
                AssertTour(algoritam.GreedySwapMutacija(Roditelj()));
                AssertTour(algoritam._2opt(Roditelj()));
            }
        }

        [Test]
        public void Gradovi_AMissingNodeThrowsInsteadOfGivingItsErrorText()
        {
            String path = Path.GetTempFileName();
            File.WriteAllText(path, ParserTests.Kvadrat);
            gradovi grad = new gradovi(path);
            // The file is deleted before any lookup, so gradovi must have read everything in its
            // constructor.
            File.Delete(path);

            Assert.AreEqual("4", grad.GetValue("info", "brojGradova"));
            // Assert.Throws demands exactly Exception, not a subtype, for a node that is not
            // there.
            Assert.Throws<Exception>(() => grad.GetValue("tocke", "t4"));
        }

        [Test]
        public void TSPInterface_OneClickedCityThenAFile_LoadsTheFilesCities()
        {
            String path = Path.GetTempFileName();
            File.WriteAllText(path, ParserTests.Kvadrat);
            TSPInterface window = new TSPInterface();
            window.Show();
            Panel ploca = TestHelpers.Find<Panel>(window, "CrtacaPloca");
            // OnMouseUp is protected, so it is called by reflection to stand in for a left click
            // at (20, 30) on the drawing panel.
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(ploca, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 20, 30, 0) });

            // The path is typed into the file dialog's name box and Open is clicked, while the
            // load click below waits in ShowDialog.
            TestHelpers.Odgovori(path);
            TestHelpers.Find<Button>(window, "ucitajUdaljenosti").PerformClick();
            TestHelpers.Odgovoreno();

            // After the file loads, the parameter button shows and the load button is disabled,
            // even though a city was clicked first.
            Assert.IsTrue(TestHelpers.Find<Button>(window, "buttonParametri").Visible);
            Assert.IsFalse(TestHelpers.Find<Button>(window, "ucitajUdaljenosti").Enabled);
            window.Dispose();
            File.Delete(path);
        }

        [Test]
        public void ParametriForm_OkWithANonNumber_KeepsTheDialogOpen()
        {
            parametriForm dialog = new parametriForm(new Parametri());
            // BeginInvoke delays the OK click until the timer tick that found the dialog has
            // returned.
            Action<Form> upisiSto = delegate(Form d)
            {
                TestHelpers.Find<TextBox>(d, "textBoxVelicinaPopulacije").Text = "sto";
                d.BeginInvoke(new MethodInvoker(TestHelpers.Find<Button>(d, "buttonOK").PerformClick));
            };

            // The answers go in order: type "sto" and press OK, close the message box with OK,
            // then Cancel parametriForm. The Cancel result proves the form stayed open after the
            // rejected OK.
            TestHelpers.Odgovori(upisiSto, DialogResult.OK, DialogResult.Cancel);
            Assert.AreEqual(DialogResult.Cancel, dialog.ShowDialog());
            TestHelpers.Odgovoreno();
            dialog.Dispose();
        }

        [Test]
        public void TwoOpt_NeverLengthensATour()
        {
            foreach (Kromosom kromosom in algoritam.Populacija)
            {
                double prije = kromosom.DuljinaPuta;
                // The population is not changed before this check, so every starting tour is
                // tested.
                Assert.LessOrEqual(algoritam._2opt(kromosom).DuljinaPuta, prije);
            }
        }
    }
}

/*
 * Checks each problem type's input parser, reached the way the windows reach it. TestHelpers.Parse
 * looks up a parser by extension in the assembly of a window type, gives it the text and starts
 * it. The tests then compare GetResult entries, keyed by each module's KeyWords class, with
 * expected arrays. Error tests compare ParserException messages word for word. The last test
 * checks how DynamicalCall matches extensions and writer names.
 */
using System;
using CapitalBudgetingProblem.InputFileParsers;
using CommonClass;
using LinearProgramming_SIMPLEX;
using LinearProgramming_SIMPLEX.InputFileParsers;
using NUnit.Framework;
using P_MedianProblem.InputFileParsers;
using QuadraticAssignmentProblem.InputFileParsers;
using TravelingSalesmanProblem_TSP.InputFileParsers;

namespace OptimizationFramework.Tests
{
    [TestFixture]
    public class ParserTests
    {
        /// <summary>
        /// Four cities on the corners of a 10 × 10 square: each side is 10, each diagonal is √200,
        /// and the shortest closed tour is 40. Other fixtures reuse this text.
        /// </summary>
        public const String Kvadrat = "<?xml version=\"1.0\"?><tsp><info><brojGradova>4</brojGradova></info>" +
            "<tocke><t0>0 0</t0><t1>10 0</t1><t2>10 10</t2><t3>0 10</t3></tocke></tsp>";

        [Test]
        public void Ipf_ParsesEverySection()
        {
            // The lines named "a" and "b" fill their own keys. The unnamed constraint lines form
            // the rows of machineProducts. Each row ends with its right side, and the operators of
            // all four lines are listed in order.
            var result = TestHelpers.Parse(".Ipf", "dim 3\nmax 3x1 + 6x2 + 4x3\na 2x1 + 3x2 + 1x3 <= 10\n" +
                "b 1x1 + 1x2 + 1x3 <= 2\n2x1 + 6x2 + 5x3 <= 17\n1x1 + 2x2 + 3x3 >= 8", typeof(global::CapitalBudgetingProblem.CapitalBudgetingProblem)).GetResult;

            Assert.AreEqual(new double[] { 3, 6, 4 }, result[KeyWordsCBP.totalProfit]);
            Assert.AreEqual(new double[] { 2, 3, 1, 10 }, result[KeyWordsCBP.opportunityInstallMachins]);
            Assert.AreEqual(new double[] { 1, 1, 1, 2 }, result[KeyWordsCBP.limitationMachins]);
            Assert.AreEqual(new double[,] { { 2, 6, 5, 17 }, { 1, 2, 3, 8 } }, result[KeyWordsCBP.machineProducts]);
            Assert.AreEqual(new string[] { "<=", "<=", "<=", ">=" }, result[KeyWordsCBP.mathOperators]);
        }

        [Test]
        public void Ipf_ErrorNamesItsLine()
        {
            var exc = Assert.Throws<ParserException>(() => TestHelpers.Parse(".ipf", "dim 2\nmax 3x1 + 6y2",
                typeof(global::CapitalBudgetingProblem.CapitalBudgetingProblem)));

            Assert.AreEqual("ERROR LINE:2" + Environment.NewLine + "Krivo zadan total profit funkcija!", exc.Message);
        }

        [Test]
        public void Graphs_ParsesHeaderAndEdges_AgainOnTheSameParser()
        {
            // "p 5 4 2" gives the vertex, edge and facility counts. Each "e" line becomes one
            // three-number row.
            IInputParser parser = TestHelpers.Parse(".graphs", "p 5 4 2\ne 1 2 3\ne 2 3 4\ne 3 4 5\ne 4 5 6",
                typeof(global::P_MedianProblem.P_MedianProblem));
            // A second Start on the same parser must give the same result, not rows added to the
            // first run's result.
            parser.Start();

            Assert.AreEqual(5, parser.GetResult[KeyWordsPMP.vertices]);
            Assert.AreEqual(4, parser.GetResult[KeyWordsPMP.edges]);
            Assert.AreEqual(2, parser.GetResult[KeyWordsPMP.facilities]);
            Assert.AreEqual(new double[,] { { 1, 2, 3 }, { 2, 3, 4 }, { 3, 4, 5 }, { 4, 5, 6 } }, parser.GetResult[KeyWordsPMP.relationshipVertices]);
        }

        [Test]
        public void Graphs_Errors()
        {
            Type window = typeof(global::P_MedianProblem.P_MedianProblem);

            // The three failing inputs are a line starting with neither p nor e, two edges where
            // the header says one, and a non-number in the header.
            Assert.AreEqual("Nepostojeci format datoteke!", Assert.Throws<ParserException>(() => TestHelpers.Parse(".graphs", "p 3 1 1\nx 1 2 3", window)).Message);
            Assert.AreEqual("Krivo zadani podaci u odnosima!", Assert.Throws<ParserException>(() => TestHelpers.Parse(".graphs", "p 3 1 1\ne 1 2 3\ne 2 3 4", window)).Message);
            Assert.AreEqual("Krivo zadani podaci o P-Median problemu!", Assert.Throws<ParserException>(() => TestHelpers.Parse(".graphs", "p 3 x 1", window)).Message);
        }

        [Test]
        public void Simplex_ParsesObjectiveAndConstraints()
        {
            // Fields are split on ';'. Each constraint has a label (u1, u2), then its terms,
            // operator and right side. A "max" objective sets the max flag to true.
            var result = TestHelpers.Parse(".simplex", "dim=2;max 3x1 + 2x2;u1 x1 + x2 <= 4;u2 x1 + 3x2 >= 6", typeof(LinearProgrammingProblem)).GetResult;

            Assert.AreEqual(new double[] { 3, 2 }, result[KeyWordsSimplex.matricaCilja]);
            Assert.AreEqual(new double[,] { { 1, 1, 4 }, { 1, 3, 6 } }, result[KeyWordsSimplex.matricaUvjeta]);
            Assert.AreEqual(new string[] { "<=", ">=" }, result[KeyWordsSimplex.operatorOdnosa]);
            Assert.AreEqual(2, result[KeyWordsSimplex.dimenzijaProblema]);
            Assert.AreEqual(2, result[KeyWordsSimplex.brojUvjeta]);
            Assert.AreEqual(true, result[KeyWordsSimplex.max]);
        }

        [Test]
        public void SimplexAndParser_ReadNegativeTermsWithoutSpaces_OneFieldALine()
        {
            // Covers a CRLF after each ';', "+ -2x2", terms without spaces ("3x1-2x2<=4") and a
            // negative right side.
            String text = "dim=2;\r\nmax 3x1 + -2x2;\r\nu1 3x1-2x2<=4;\r\nu2 x1 + -1x2 >= -30;\r\n";
            var result = TestHelpers.Parse(".simplex", text, typeof(LinearProgrammingProblem)).GetResult;
            // A second parser class reads the same text and must agree with the module's parser
            // field for field.
            var parser = new LinearProgramming_SIMPLEX.GeneticAlgorithmClass.Parser(text);
            parser.Start();

            Assert.AreEqual(new double[] { 3, -2 }, result[KeyWordsSimplex.matricaCilja]);
            Assert.AreEqual(new double[,] { { 3, -2, 4 }, { 1, -1, -30 } }, result[KeyWordsSimplex.matricaUvjeta]);
            Assert.AreEqual(new string[] { "<=", ">=" }, result[KeyWordsSimplex.operatorOdnosa]);
            Assert.AreEqual(result[KeyWordsSimplex.matricaCilja], parser.MatricaCilja);
            Assert.AreEqual(result[KeyWordsSimplex.matricaUvjeta], parser.MatricaUvjeta);
            Assert.AreEqual(result[KeyWordsSimplex.operatorOdnosa], parser.MatricaOdnosa);
        }

        [Test]
        public void Kbf_ParsesThreeMatrices()
        {
            // The first line is the size, 2. Each 2 × 2 matrix follows its own header line mA, mB
            // or mC.
            var result = TestHelpers.Parse(".kbf", "2\nmA\n0 1\n1 0\nmB\n0 4\n4 0\nmC\n1 2\n3 4",
                typeof(global::QuadraticAssignmentProblem.QuadraticAssignmentProblem)).GetResult;

            Assert.AreEqual(new double[,] { { 0, 1 }, { 1, 0 } }, result[KeyWordsQAP.mA]);
            Assert.AreEqual(new double[,] { { 0, 4 }, { 4, 0 } }, result[KeyWordsQAP.mB]);
            Assert.AreEqual(new double[,] { { 1, 2 }, { 3, 4 } }, result[KeyWordsQAP.mC]);
        }

        [Test]
        public void Xml_ParsesCitiesAndDistances()
        {
            var result = TestHelpers.Parse(".xml", Kvadrat, typeof(global::TravelingSalesmanProblem_TSP.TravelingSalesmanProblem_TSP)).GetResult;
            double[][] udaljenosti = (double[][])result[KeyWordsTSP.matricaUdaljenosti];

            Assert.AreEqual(4, result[KeyWordsTSP.brojGradova]);
            // Row 0 is measured from (0,0): to t1 it is 10, to t2 it is √200, to t3 it is 10. Row
            // 3 from (0,10) has the same values shifted, with its own 0 last.
            Assert.AreEqual(new double[] { 0, 10, Math.Sqrt(200), 10 }, udaljenosti[0]);
            Assert.AreEqual(new double[] { 10, Math.Sqrt(200), 10, 0 }, udaljenosti[3]);
            // sX and sY are stored as floats.
            Assert.AreEqual(10f, result[KeyWordsTSP.sX]);
            Assert.AreEqual(10f, result[KeyWordsTSP.sY]);
        }

        [Test]
        public void DynamicalCall_MatchesNameWithoutDotInAnyCase_ElseNull()
        {
            var cbp = typeof(global::CapitalBudgetingProblem.CapitalBudgetingProblem).Assembly;

            // Matching ignores case and the leading dot. An extension with no parser gives null.
            Assert.IsInstanceOf<Ipf>(DynamicalCall.GetInputParser(".Ipf", "", cbp));
            Assert.IsInstanceOf<Ipf>(DynamicalCall.GetInputParser(".IPF", "", cbp));
            Assert.IsNull(DynamicalCall.GetInputParser(".txt", "", cbp));
            Assert.AreEqual("WriteResults", DynamicalCall.GetOutputParser("WriteResults", cbp).GetType().Name);
            // Output writers are found by class name, and an assembly without the named writer
            // gives null.
            Assert.IsNull(DynamicalCall.GetOutputParser("out", typeof(global::P_MedianProblem.P_MedianProblem).Assembly));
        }
    }
}

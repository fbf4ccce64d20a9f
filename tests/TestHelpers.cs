using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using CommonClass;
using NUnit.Framework;

namespace OptimizationFramework.Tests
{
    /// <summary>
    /// The steps the problem windows take: a parser found by DynamicalCall, given the typed text
    /// and started, and a manager run on its result until FinishedAlgorithm.
    /// </summary>
    static class TestHelpers
    {
        public static IInputParser Parse(String name, String text, Type window)
        {
            IInputParser parser = DynamicalCall.GetInputParser(name, "", window.Assembly);
            parser.SetInputText = text;
            parser.Start();
            return parser;
        }

        public static void Run(AlgorithmManager manager, Dictionary<object, object> inputData)
        {
            IntPtr handle = manager.Handle;
            bool finished = false;
            manager.FinishedAlgorithm += delegate { finished = true; };
            manager.InputData = inputData;
            manager.StartAlgorithm();

            DateTime end = DateTime.Now.AddSeconds(60);
            while (!finished && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.IsTrue(finished, "FinishedAlgorithm was not raised");
        }

        public static T Find<T>(Control window, String name) where T : Control
        {
            return (T)window.Controls.Find(name, true)[0];
        }

        public static Dictionary<string, object> ExtendData(String projectPath)
        {
            Dictionary<string, object> extendData = new Dictionary<string, object>();
            extendData.Add("saveProject", projectPath);
            return extendData;
        }
    }
}

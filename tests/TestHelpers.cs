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

        /// <summary>
        /// Answers the modal dialogs that open next, in order, from a timer of the window's thread:
        /// a DialogResult closes a message box or file dialog with it, a string is typed as the file
        /// name of a file dialog and accepted, and an action is done on the dialog. Each answer goes
        /// to another dialog than the one before. Call Odgovoreno after the step.
        /// </summary>
        public static void Odgovori(params object[] odgovori)
        {
            if (timer != null)
                timer.Dispose();
            odgovoriNaCekanju = new Queue<object>(odgovori);
            Form zadnji = null;
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form dijalog in Application.OpenForms)
                {
                    if (!dijalog.Modal || !dijalog.Visible || dijalog == zadnji || odgovoriNaCekanju.Count == 0)
                        continue;
                    zadnji = dijalog;
                    object odgovor = odgovoriNaCekanju.Dequeue();
                    if (odgovor is DialogResult)
                        dijalog.DialogResult = (DialogResult)odgovor;
                    else if (odgovor is Action<Form>)
                        ((Action<Form>)odgovor)(dijalog);
                    else
                    {
                        foreach (Control c in dijalog.Controls)
                            if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
                                c.Text = (String)odgovor;
                        foreach (Control c in dijalog.Controls)
                            if (c is Button && (c.Text == "Open" || c.Text == "Save"))
                                ((Button)c).PerformClick();
                    }
                    break;
                }
            };
            timer.Start();
        }

        private static Queue<object> odgovoriNaCekanju;
        private static System.Windows.Forms.Timer timer;

        public static void Odgovoreno()
        {
            timer.Dispose();
            Assert.AreEqual(0, odgovoriNaCekanju.Count, "a dialog that was to be answered did not open");
        }

        public static void Klikni(WorkingSession window, String item)
        {
            Find<ToolStrip>(window, "menuWork").Items[item].PerformClick();
        }

        public static Dictionary<string, object> ExtendData(String projectPath)
        {
            Dictionary<string, object> extendData = new Dictionary<string, object>();
            extendData.Add("saveProject", projectPath);
            return extendData;
        }
    }
}

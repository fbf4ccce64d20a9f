/*
 * Hosts one problem-solving session in a window. The problem's input text is parsed by an
 * IInputParser, the parsed result is handed to an AlgorithmManager, and the manager's output is
 * written by an IOutputParser. The parser is chosen in one of two ways: from the two type combo
 * boxes, which SetInOutFileTypes fills from DataTables, or from the extension of a file the user
 * opens. Problem-specific steps are virtual hooks that a derived form overrides; the base versions
 * do nothing, return empty or null, or throw. GetObjectData and the serialization constructor save
 * and restore the session under shared keys, and ProjectSerializer uses them for project save and
 * load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace CommonClass
{
    [Serializable]
    public partial class WorkingSession : Form, ISerializable
    {
        /// <summary>
        /// Path the problem text is read from and saved to. Null or empty makes SaveInputFile ask
        /// for a path first.
        /// </summary>
        private String _inputFilePath;
        /// <summary>
        /// Settings given by the creator and kept through serialization. LoadProject and
        /// SaveProject read the "saveProject" entry as a path string, so a missing key throws
        /// KeyNotFoundException, which both methods catch and show.
        /// </summary>
        private Dictionary<String, Object> _extendData = new Dictionary<string,Object>();
        /// <summary>
        /// Tells New_Click whether the current problem text has been saved since it was marked
        /// modified.
        /// </summary>
        private Boolean _isSaveInputFile = false;
        private Boolean _isInputFileModify = false;

        /// <summary>
        /// Null means no input format chosen yet. CheckSyntaks then warns instead of parsing.
        /// </summary>
        protected IInputParser _inputParserFormat = null;
        /// <summary>
        /// Null makes btnSaveResult_Click report that there is nothing to save.
        /// </summary>
        protected IOutputParser _outputParserFormat = null;
        /// <summary>
        /// CheckSyntaks, tsbStartAlgorithm_Click and btnSaveResult_Click use this without a null
        /// check, so it has to be set before they run.
        /// </summary>
        protected AlgorithmManager algorithmManager = null;

        /// <summary>
        /// Backing tables for the two type combo boxes. Column 1 holds the parser name that the
        /// SelectedIndexChanged handlers read by index.
        /// </summary>
        private DataTable inputFileData = null;
        private DataTable outputFileData = null;

        public Boolean IsInputFileModify
        {
            get { return _isInputFileModify; } 
            set
            {
                // Keeps the two flags opposite. Marking the problem modified means it is unsaved,
                // and clearing the mark counts it as saved.
                _isSaveInputFile = !value;
                _isInputFileModify = value;
            }
        }

        /// <summary>
        /// Does not call SetInOutFileTypes, so both type combo boxes stay empty.
        /// </summary>
        public WorkingSession()
        {
            InitializeComponent();
            InitializeComponentAndData();
        }

        public WorkingSession(Dictionary<string, Object> extendData)
        {
            InitializeComponent();
            // Assigned before InitializeComponentAndData so that the hook can already read the
            // settings.
            _extendData = extendData;
            InitializeComponentAndData();
            // Calls the SetInputFileTypes and SetOutputFileTypes hooks, which throw in this base
            // class.
            SetInOutFileTypes();
        }


        #region Handlers

        private void tscbInputTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is a DataRowView of inputFileData, and [1] is its InputParserName
            // column. A dot is prepended so the name matches the form Path.GetExtension gives in
            // btnBrowseInputFile_Click, so both routes pass the same shape. For example, "txt"
            // becomes ".txt".
            _inputParserFormat = SetInputParser(String.Format(".{0}",(String)((((ToolStripComboBox)sender).ComboBox.SelectedItem) as DataRowView)[1]));
        }

        private void tscbOutputTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unlike the input handler, this passes the name on without a leading dot.
            _outputParserFormat = SetOutputParser((String)((((ToolStripComboBox)sender).ComboBox.SelectedItem) as DataRowView)[1]);
        }


        private void tsmiExit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        private void tsbCheckSyntax_Click(object sender, EventArgs e)
        {
            CheckSyntaks();
        }
    
        private void tsbStartAlgorithm_Click(object sender, EventArgs e)
        {
            // With no parser or no parsed result yet, parsing runs first.
            if (_inputParserFormat == null || _inputParserFormat.GetResult == null)
            {
                CheckSyntaks();
            }
            // Tested again because CheckSyntaks catches its own errors. After a failed parse
            // GetResult stays null and the algorithm is not started.
            if (_inputParserFormat != null && _inputParserFormat.GetResult != null)
                algorithmManager.StartAlgorithm();
        }

        private void btnBrowseInputFile_Click(object sender, EventArgs e)
        {
            openFile.Filter = SetupInputFileExtension();

            if (openFile.ShowDialog() == DialogResult.OK)
            {
                _inputFilePath = openFile.FileName;
                StreamReader reader = new StreamReader(openFile.FileName);
                try
                {
                    // The parser built from the file replaces any one chosen in the combo box. The
                    // extension comes with its dot, e.g. ".txt".
                    _inputParserFormat = ProblemDefinition(reader.ReadToEnd(),System.IO.Path.GetExtension(openFile.FileName));
                }
                catch (Exception exc)
                {
                    // A parser that reads the text when it is created (XML) fails here on a
                    // broken file; the error is reported like one from CheckSyntaks.
                    rtbOutput.AppendText(String.Format("{0}\n", exc.GetBaseException().Message));
                }
                finally
                {
                    reader.Close();
                }
                // The path box and the save button are updated even when parsing threw.
                tbInputFilePath.Text = openFile.FileName;
                btnSaveInputFile.Enabled = true;
            }

        }

        private void btnBrowseOutputFile_Click(object sender, EventArgs e)
        {
            saveFile.Filter = SetupOuputFileExtension();
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                tbOutputFilePath.Text = saveFile.FileName;
                btnSaveResult.Enabled = true;

                try
                {
                    // File.Create creates the chosen file, or truncates it to zero length if it
                    // exists. Dispose releases the handle so WriteToFile can open the file later.
                    System.IO.File.Create(saveFile.FileName).Dispose();
                }
                catch (Exception exc)
                {
                    MessageBox.Show(String.Format("{0}{1}{2}", exc.Message, Environment.NewLine, "Pokušajte ponovno!"), "Greška");
                    // On failure the error is shown and the dialog object is replaced with a new
                    // one.
                    saveFile = null;
                    saveFile = new SaveFileDialog();
                }
            }
        }

        private void btnSaveResult_Click(object sender, EventArgs e)
        {
            saveFile.Filter = SetupOuputFileExtension();
            if (String.IsNullOrEmpty(tbOutputFilePath.Text))
            {
                MessageBox.Show("Odaberite izlaznu datoteku!");
                return;
            }

            if (_outputParserFormat != null)
            {
                // With no output from the manager yet, nothing is written and no message appears.
                if (algorithmManager.OutputData != null)
                {
                    _outputParserFormat.SetResults = algorithmManager.OutputData;
                    _outputParserFormat.WriteToFile((tbOutputFilePath.Text));
                }
            }
            else MessageBox.Show("Ne postoje podaci koji se mogu spremiti!"); 
        }

        private void WorkingSession_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves and then closes, No closes without saving, and Cancel keeps the window
            // open. LoadProject's Exit also passes through this prompt.
            DialogResult res = MessageBox.Show("Želite li spremiti projekt?", "Upozorenje", MessageBoxButtons.YesNoCancel);

            if(res == DialogResult.Yes)
            {
                SaveProject();
            }
            else if (res == DialogResult.Cancel)
            {
                e.Cancel = true; 
            }

        }

        /// <summary>
        /// Example: the first click finds the flag false, makes a new problem and sets the flag
        /// true. The next click finds the problem unsaved and asks to save. Answering No, or
        /// cancelling the dialog, returns and keeps the current problem. Answering Yes saves, makes
        /// a new problem and clears the flag.
        /// </summary>
        private void New_Click(object sender, EventArgs e)
        {
            if (_isInputFileModify == false)
            {
                MakeNewProblem();
                _isInputFileModify = true;
                tbInputFilePath.Text = "";
                _inputFilePath = "";
                _inputParserFormat = null;
                return;  
            }

            if (_isSaveInputFile == true)//Spremljeni sa ulazni podaci
            {
               MakeNewProblem();
            }
            else
            {
                if(SaveInputFile())
                    MakeNewProblem();
                else
                    return;
            }

            tbInputFilePath.Text = "";
            _inputFilePath = "";
            _isInputFileModify = false;
            _inputParserFormat = null;

        }

        private void Save_Click(object sender, EventArgs e)
        {
            SaveInputFile();
        }

        private void tsmiSaveProject_Click(object sender, EventArgs e)
        {
            SaveProject();
        }

        private void tsmiLoadProject_Click(object sender, EventArgs e)
        {
            LoadProject();
        }

        #endregion

        #region Protected methods

        protected void ShowAlgorithmManager()
        {
            if (algorithmManager != null)
            {
                // Fills the panel with the manager. With no manager this does nothing. The
                // serialization constructor calls it after restoring the manager.
                algorithmManager.Dock = DockStyle.Fill;
                pAlgorithmManager.Controls.Add(algorithmManager);
            }
        }

        #endregion

        #region Private methods

        private void SetInOutFileTypes()
        {
            inputFileData = new DataTable();
            // Column order matters: the handlers read the name from index 1.
            inputFileData.Columns.Add("InputParserDescription", typeof(String));
            inputFileData.Columns.Add("InputParserName", typeof(String));

            outputFileData = new DataTable();
            outputFileData.Columns.Add("OutputParserDescription", typeof(String));
            outputFileData.Columns.Add("OutputParserName", typeof(String));

            // Gives the ComboBox hosted in the menu the form's BindingContext so the DataSource
            // binding takes effect there.
            tscbInputTypes.ComboBox.BindingContext = this.BindingContext;
            // The hook fills the table, using the column names passed in, and returns the table
            // used as the data source.
            tscbInputTypes.ComboBox.DataSource = SetInputFileTypes(inputFileData, "InputParserDescription", "InputParserName");
            tscbInputTypes.ComboBox.DisplayMember = "InputParserDescription";
            tscbInputTypes.ComboBox.ValueMember = "InputParserName";

            tscbOutputTypes.ComboBox.BindingContext = this.BindingContext;
            tscbOutputTypes.ComboBox.DataSource = SetOutputFileTypes(outputFileData, "OutputParserDescription", "OutputParserName");
            tscbOutputTypes.ComboBox.DisplayMember = "OutputParserDescription";
            tscbOutputTypes.ComboBox.ValueMember = "OutputParserName"; 

        }

        private void SaveFile()
        {
            if (System.IO.File.Exists(_inputFilePath))
                System.IO.File.Delete(_inputFilePath);

            // Writes the hook's ProblemToString text to _inputFilePath, replacing any earlier
            // file.
            System.IO.File.WriteAllText(_inputFilePath, ProblemToString());
        }

        private Boolean SaveInputFile()
        {
            // Returns true only when the user answers Yes and the file is written. No, or a
            // cancelled save dialog, gives false, and New_Click then keeps the current problem. IO
            // errors from SaveFile are not caught here and reach the caller.
            DialogResult rez = MessageBox.Show("Želite li spremiti ulaznu datoteku?", "Upozorenje", MessageBoxButtons.YesNo);

            if (rez == DialogResult.Yes)
            {
                if (String.IsNullOrEmpty(_inputFilePath))
                {
                    saveFile.Filter = SetupInputFileExtension();
                    if (saveFile.ShowDialog() == DialogResult.OK)
                    {
                        _inputFilePath = saveFile.FileName;
                        SaveFile();
                        tbInputFilePath.Text = saveFile.FileName;
                        _isSaveInputFile = true;
                    }
                    else
                        return false;
                }
                else
                {
                    SaveFile();
                    _isSaveInputFile = true;
                }
                return true;
            }
            else
                return false;
        }

        private void LoadProject()
        {
            try
            {
                // The filter comes from the extension of the saveProject path. For example,
                // "project.osf" gives "Optimization Framework (*.osf) | *.osf".
                openFile.Filter = String.Format("Optimization Framework (*{0}) | *{0}", System.IO.Path.GetExtension((String)_extendData["saveProject"]));
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    WorkingSession ws = ProjectSerializer.LoadProject(openFile.FileName);
                    // The loaded window takes this window's MDI parent. This window then closes,
                    // asking about saving, before the new one is shown.
                    ws.MdiParent = MdiParent;
                    Exit();
                    ws.Show();

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(String.Format("Projekt se nemože učitati!{0}Poruka:-->{1}{2}Satck-->{3}", Environment.NewLine, exc.Message, Environment.NewLine, exc.StackTrace), "Greška", MessageBoxButtons.OK);
            }
        }

        private void SaveProject()
        {
            try
            {
                // Saves this whole form to the path under "saveProject". Errors are shown with
                // their message and stack trace.
                ProjectSerializer.SaveProject((String)_extendData["saveProject"], this);
            }
            catch (Exception exc)
            {
                MessageBox.Show(String.Format("Projekt se nemože spremiti!{0}Poruka:-->{1}{2}Satck-->{3}", Environment.NewLine, exc.Message, Environment.NewLine, exc.StackTrace), "Greška", MessageBoxButtons.OK);
            }
        }

        protected void CheckSyntaks()
        {
            try
            {

                if (_inputParserFormat != null)
                {
                    // The base hook always returns empty, so without an override nothing is
                    // parsed.
                    if (String.IsNullOrEmpty(SetInputText()))
                    {
                        MessageBox.Show("Upišite problem!", "Upozorenje", MessageBoxButtons.OK);
                        return;
                    }
                    // Order: BeforeCheckSyntaks hook, then parse, then hand the result to the
                    // manager, then AfterSuccessCheckSyntaks hook. An exception at any step ends
                    // the sequence, so the manager keeps its earlier input and the after-hook does
                    // not run.
                    BeforeCheckSyntaks();
                    _inputParserFormat.SetInputText = SetInputText();
                    _inputParserFormat.Start();
                    algorithmManager.InputData = _inputParserFormat.GetResult;
                    AfterSuccessCheckSyntaks();
                    rtbOutput.AppendText("Uspješno parsirana ulazna datoteka!\n");
                }
                else
                    MessageBox.Show("Odaberite ulaznu datoteku ili odaberite tip ulazne datoteke!", "Upozorenje");
            }
            catch (Exception exc)
            {
                // Parsers also throw FormatException and others on a mistyped problem; each is
                // reported here like a ParserException.
                rtbOutput.AppendText(String.Format("{0}\n", exc.Message));
            }
        }

        /// <summary>
        /// LoadProject and the exit menu item close the window through this; a derived form can
        /// change that.
        /// </summary>
        protected virtual void Exit()
        {
            Close();
        }

        protected String GetDataFromFile(String path)
        {
            // The reader is disposed even when reading throws.
            using (StreamReader reader = new StreamReader(path))
            {
                return reader.ReadToEnd();
            }
        }

        #endregion

        #region ISerializable Members

        public WorkingSession(SerializationInfo serInfo, StreamingContext streamContext)
        {
            // Controls are built first so the restored values have controls to go into. The keys
            // match those written by GetObjectData.
            InitializeComponent();

            InitializeComponentAndData();
            _inputParserFormat = serInfo.GetValue("inputParser", typeof(IInputParser)) != null ? (IInputParser)serInfo.GetValue("inputParser", typeof(IInputParser)) : null;
            _outputParserFormat = serInfo.GetValue("outputParser", typeof(IOutputParser)) != null ? (IOutputParser)serInfo.GetValue("outputParser", typeof(IOutputParser)) : null;
            _extendData = (Dictionary<String, Object>)(serInfo.GetValue("extendData", typeof(Dictionary<String, Object>)) != null ? (Dictionary<String, Object>)serInfo.GetValue("extendData", typeof(Dictionary<String, Object>)) : null);
            rtbOutput.Text = (String)serInfo.GetValue("outputText", typeof(String));
            tbInputFilePath.Text = serInfo.GetString("inputParserPath");
            tbOutputFilePath.Text = serInfo.GetString("outputParserPath");
            outputFileData = (DataTable)(serInfo.GetValue("outputFileData", typeof(DataTable)) != null ? serInfo.GetValue("outputFileData", typeof(DataTable)) : null);
            inputFileData = (DataTable)(serInfo.GetValue("inputFileData", typeof(DataTable)) != null ? serInfo.GetValue("inputFileData", typeof(DataTable)) : null);

            // SetInOutFileTypes builds new tables. The restored ones therefore only decide whether
            // the lists are rebuilt, and the rows come again from the hooks.
            if (outputFileData != null && inputFileData != null)
                SetInOutFileTypes();

            // Restored last, then docked into its panel.
            algorithmManager = serInfo.GetValue("algorithmManager", typeof(AlgorithmManager)) != null ? serInfo.GetValue("algorithmManager", typeof(AlgorithmManager)) as AlgorithmManager: null;
            ShowAlgorithmManager();
        }

        /// <summary>
        /// Every value stored here, parsers and manager included, must itself be serializable.
        /// _inputFilePath and the two flags are not stored, so a restored session starts with no
        /// save path and both flags false.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("inputParser", _inputParserFormat);
            info.AddValue("outputParser", _outputParserFormat);
            info.AddValue("extendData", _extendData);
            info.AddValue("outputText", rtbOutput.Text);
            info.AddValue("inputParserPath", tbInputFilePath.Text);
            info.AddValue("outputParserPath", tbOutputFilePath.Text);
            info.AddValue("inputFileData", inputFileData);
            info.AddValue("outputFileData", outputFileData);
            info.AddValue("algorithmManager", algorithmManager);
        }

        #endregion

        #region Virtual methods

        /// <summary>
        /// Every constructor calls this right after InitializeComponent. In the serialization
        /// constructor that is before any value is restored.
        /// </summary>
        protected virtual void InitializeComponentAndData()
        {
        }

        protected virtual void RegisterFinishedAlgorithmEvent()
        {
        }

        protected virtual DataTable SetInputFileTypes(DataTable data, String description, String name)
        {
            // A form built with extendData fails in its constructor unless a derived form
            // overrides this.
            throw new Exception("Implementiraj metodu SetInputFileTypes");
        }

        protected virtual DataTable SetOutputFileTypes(DataTable data, String description, String name)
        {
            throw new Exception("Implementiraj metodu SetOutputFileTypes");
        }

        protected virtual String SetInputText()
        {
            return String.Empty;
        }

        protected virtual void AfterSuccessCheckSyntaks()
        { 
        
        }

        protected virtual void BeforeCheckSyntaks()
        { 
        }

        /// <summary>
        /// Filter string for the open and save dialogs.
        /// </summary>
        protected virtual String SetupInputFileExtension()
        {
            return String.Empty;
        }

        /// <summary>
        /// Gets the whole file text and the extension with its dot. Returning null leaves no
        /// parser, so CheckSyntaks warns.
        /// </summary>
        protected virtual IInputParser ProblemDefinition(string inputText, string  selectedExtension)
        {
            return null;
        }

        protected virtual String SetupOuputFileExtension()
        {
            return String.Empty;
        }

        /// <summary>
        /// Gets the parser name from column 1 of the selected row, without a dot.
        /// </summary>
        protected virtual IOutputParser SetOutputParser(String outputParserType)
        {
            return null;
        }

        /// <summary>
        /// Gets the parser name with a leading dot added by the handler.
        /// </summary>
        protected virtual IInputParser SetInputParser(String inputParserType)
        {
            return null;
        }

        protected virtual void MakeNewProblem()
        {
            // New_Click calls this on every path that makes a new problem.
            throw new Exception("Implementiraj metodu >>MakeNewProblem<<");
        }

        protected virtual String ProblemToString()
        {
            // The text SaveFile writes. The empty base value writes an empty file.
            return String.Empty;
        }

        #endregion
        
   
    }
}

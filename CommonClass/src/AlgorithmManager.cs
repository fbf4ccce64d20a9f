/*
 * A UserControl base for algorithms: its Start and Stop buttons call the virtual StartAlgorithm
 * and EndAlgorithm, which the base versions answer by throwing, so subclasses must override them.
 * Input and output are kept in object-keyed dictionaries, and only those two dictionaries are
 * saved and restored through ISerializable. A subclass reports completion by calling
 * FireFinishedAlgorithm, which raises FinishedAlgorithm for any listeners.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Serialization;


namespace CommonClass
{
    [Serializable]
    public partial class AlgorithmManager : UserControl, ISerializable
    {
        public AlgorithmManager()
        {
            InitializeComponent();
        }

        protected Dictionary<object, object> _inputData = new Dictionary<object, object>();
        protected Dictionary<object, object> _outputData = new Dictionary<object, object>();

        /// <summary>
        /// The setter replaces the dictionary instance, so code still holding the old reference no
        /// longer sees later changes.
        /// </summary>
        public Dictionary<object, object> InputData
        {
            get { return _inputData; }
            set { _inputData = value; }
        }
        /// <summary>
        /// Read-only from outside; subclasses fill it through the protected _outputData field.
        /// </summary>
        public Dictionary<object, object> OutputData
        {
            get { return _outputData; }
        }

        /// <summary>
        /// The base version throws, so any subclass whose Start button is used must override this.
        /// </summary>
        public virtual void StartAlgorithm()
        {
            throw new Exception("Implementirajte metodu >>StartAlgorithm()<< ");
        }

        public virtual void EndAlgorithm()
        {
            throw new Exception("Implementirajte metodu >>EndAlgorithm()<< ");
        }

        public event FinishedAlgorithmHandler FinishedAlgorithm;

        public void FireFinishedAlgorithm()
        {
            // The null check skips raising the event when no handler is attached.
            if (FinishedAlgorithm != null)
                FinishedAlgorithm();
        }

        private void btnStartAlgorithm_Click(object sender, EventArgs e)
        {
            StartAlgorithm();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            EndAlgorithm();
        }

        #region Serialization methods

        /// <summary>
        /// The designer controls are rebuilt here because only the two dictionaries are stored; the
        /// as-cast leaves a field null if the stored value is not of that dictionary type.
        /// </summary>
        public AlgorithmManager(SerializationInfo info, StreamingContext contex)
        {
            InitializeComponent();
            _inputData = info.GetValue("inputData", typeof(Dictionary<object, object>)) as Dictionary<object, object>;
            _outputData = info.GetValue("outputData", typeof(Dictionary<object, object>)) as Dictionary<object, object>;
        }

        /// <summary>
        /// These keys must match the names read back in the deserialization constructor.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("inputData", _inputData);
            info.AddValue("outputData", _outputData);
        }
        #endregion
    }
}

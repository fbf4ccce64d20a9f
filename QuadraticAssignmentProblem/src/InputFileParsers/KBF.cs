/*
 * Reads a Koopmans-Beckmann style text holding a size and up to three square matrices and hands
 * them back in a dictionary keyed by KeyWordsQAP. Text comes from a constructor or SetInputText,
 * and Start must run before GetResult. Start cuts the text at each 'm', reads the size from the
 * first piece and sends each piece that begins with A, B or C to its setter. Every setter relies
 * on _dimension having been read first.
 */
using CommonClass;
using System;
using System.Collections.Generic;
using System.IO;

namespace QuadraticAssignmentProblem.InputFileParsers
{
    /// <summary>
    /// Keys of the dictionary returned by GetResult; each one names a matrix section of the input.
    /// </summary>
    public enum KeyWordsQAP
    {
        mA, mB, mC
    }
    [Serializable]
    public class Kbf : IInputParser
    {
        private double[,] _matrixA;
        private double[,] _matrixB;
        private double[,] _matrixC;

        //number of rows and number of columns
        private int _dimension;

        /// <summary>
        /// Raw problem text that Start splits; it stays null with the parameterless constructor
        /// until SetInputText is used.
        /// </summary>
        private string _inputText;

        /// <summary>
        /// Builds a new dictionary on each read; a matrix whose section was absent from the text is
        /// stored as null.
        /// </summary>
        public Dictionary<Object, Object> GetResult
        {
            get
            {
                Dictionary<Object, Object> data = new Dictionary<object, object>();
                data.Add(KeyWordsQAP.mA, _matrixA);
                data.Add(KeyWordsQAP.mB, _matrixB);
                data.Add(KeyWordsQAP.mC, _matrixC);
                return data;
            }
        }
        public string SetInputText { set { _inputText = value; } }
        public Kbf(String inputText)
        {
            this._inputText = inputText;
        }
        public Kbf(StreamReader inputFile)
        {
            this._inputText = inputFile.ReadToEnd();
        }
        public Kbf()
        {

        }
        private void SetDimension(string dim)
        {
            Int32.TryParse(dim, out _dimension);
        }
        /// <summary>
        /// Drops the leading section letter, then reads the first _dimension lines, taking the
        /// first _dimension space-separated values from each; a value that fails to parse with the
        /// current culture stays 0.
        /// </summary>
        private void SetMatrixA(string a)
        {
            _matrixA = new double[_dimension, _dimension];

            a = a.Remove(0, 1);
            // If splitting on Environment.NewLine leaves a single piece, the text is assumed to
            // use bare "\n" breaks, so these are converted before the rows are split.
            Boolean isOK = (a.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length == 1);
            if (isOK)
            {
                a = a.Replace("\n", Environment.NewLine);
            }
            String[] rows = a.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < _dimension; i++)
            {
                // Values must be separated by single spaces.
                String[] token = rows[i].Split(' ');
                for (int j = 0; j < _dimension; j++)
                {
                    Double.TryParse(token[j], out _matrixA[i, j]);
                }
            }
        }
        private void SetMatrixB(string b)
        {
            _matrixB = new double[_dimension, _dimension];

            b = b.Remove(0, 1);
            Boolean isOK = (b.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length == 1);
            if (isOK)
            {
                b = b.Replace("\n", Environment.NewLine);
            }
            String[] rows = b.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < _dimension; i++)
            {
                String[] token = rows[i].Split(' ');
                for (int j = 0; j < _dimension; j++)
                {
                    Double.TryParse(token[j], out _matrixB[i, j]);
                }
            }
        }
        private void SetMatrixC(string c)
        {
            _matrixC = new double[_dimension, _dimension];

            c = c.Remove(0, 1);
            Boolean isOK = (c.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length == 1);
            if (isOK)
            {
                c = c.Replace("\n", Environment.NewLine);
            }
            String[] rows = c.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < _dimension; i++)
            {
                String[] token = rows[i].Split(' ');
                for (int j = 0; j < _dimension; j++)
                {
                    Double.TryParse(token[j], out _matrixC[i, j]);
                }
            }
        }
        /// <summary>
        /// For "2\r\nmA\r\n1 2\r\n3 4\r\nmB..." the pieces are "2\r\n", "A\r\n1 2\r\n3 4\r\n",
        /// "B..." and so on; the size is 2 and A becomes [[1,2],[3,4]].
        /// </summary>
        public void Start()
        {

            // A limit of 4 pieces keeps any further 'm' inside the last section.
            String[] tokensOfProblemDefinition = _inputText.Split(new Char[] { 'm' }, 4);
            // Trailing whitespace is accepted; text that does not parse leaves _dimension at 0,
            // which gives empty matrices.
            SetDimension(tokensOfProblemDefinition[0]);

            foreach (String matrix in tokensOfProblemDefinition)
            {
                // The size piece and any piece starting with another letter match no case and are
                // skipped.
                switch (matrix[0])
                {
                    case 'A':
                        SetMatrixA(matrix);
                        break;
                    case 'B':
                        SetMatrixB(matrix);
                        break;
                    case 'C':
                        SetMatrixC(matrix);
                        break;
                }
            }
        }
    }
}

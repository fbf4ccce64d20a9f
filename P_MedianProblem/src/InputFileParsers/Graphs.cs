/*
 * Parses a plain-text graph description into the counts and edge table of a P-median instance.
 * Start splits the text into lines and routes each one by its first character: a "p" line fills
 * the vertex, edge and facility counts and allocates the edge table, and each "e" line fills the
 * next row of that table. The "p" line must come before any "e" line. GetResult then exposes the
 * parsed values under KeyWordsPMP keys. Any malformed line becomes a ParserException.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using CommonClass;

namespace P_MedianProblem.InputFileParsers
{
    /// <summary>
    /// Keys of the dictionary built by GetResult; each key maps to the field of the same name.
    /// </summary>
    public enum KeyWordsPMP
    {
        vertices, edges, facilities,
        relationshipVertices
    };

    [Serializable]
    public class Graphs : IInputParser
    {
        /// <summary>
        /// Row index for the next "e" line; reset to 0 at each Start so a rerun fills the table
        /// from the top.
        /// </summary>
        private int numRelations = 0;

        public Graphs(string inputText)
        {
            _inputText = inputText;
        }
        public Graphs(StreamReader inputFile)
        {
            _inputText = inputFile.ReadToEnd();
        }

        private int _vertices, _edges, _facilities;
        /// <summary>
        /// One row per edge: column 0 start, 1 end, 2 weight; its row count equals _edges.
        /// </summary>
        private double[,] _relationshipVertices;
        private string _inputText;

        /// <summary>
        /// Builds a new dictionary on each read; the stored array is the parser's own instance, so
        /// later changes to it show through.
        /// </summary>
        public Dictionary<object, object> GetResult
        {
            get
            {
                Dictionary<object, object> result = new Dictionary<object, object>();

                result.Add(KeyWordsPMP.vertices, _vertices);
                result.Add(KeyWordsPMP.edges, _edges);
                result.Add(KeyWordsPMP.facilities, _facilities);
                result.Add(KeyWordsPMP.relationshipVertices, _relationshipVertices);

                return result;
            }
        }

        public void Start()
        {
            // If splitting on the platform newline leaves a single entry, the text is split again
            // on a bare "\n"; empty lines are dropped.
            var inputList = _inputText.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

            if (inputList.Length == 1)   //linux
                inputList = _inputText.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            numRelations = 0;

            foreach (var line in inputList)
            {
                if (line.StartsWith("p"))
                    SetInformation(line);
                else if (line.StartsWith("e"))
                    SetRelationships(line);
                else
                    throw new ParserException("Nepostojeci format datoteke!");
            }           
        }

        /// <summary>
        /// Fields must be separated by single spaces with the tag at index 0. For example, "e 1 2
        /// 3.5" sets row numRelations to {1, 2, 3.5}. An "e" line before the "p" line, more "e"
        /// lines than the declared edge count, or an unparsable field all end in ParserException.
        /// </summary>
        private void SetRelationships(string line)
        {
            var relationships = line.Split(' ');

            try
            {
                //start
                _relationshipVertices[numRelations, 0] = double.Parse(relationships[1], System.Globalization.CultureInfo.InvariantCulture);
                //end
                _relationshipVertices[numRelations, 1] = double.Parse(relationships[2], System.Globalization.CultureInfo.InvariantCulture);
                //weight
                _relationshipVertices[numRelations, 2] = double.Parse(relationships[3], System.Globalization.CultureInfo.InvariantCulture);

                numRelations++;
            }
            catch { throw new ParserException("Krivo zadani podaci u odnosima!"); }
        }
        /// <summary>
        /// For example, "p 4 5 2" gives 4 vertices, 5 edges and 2 facilities, and allocates a 5x3
        /// table. The counts are parsed with the current culture, while edge values use the
        /// invariant one.
        /// </summary>
        private void SetInformation(string line)
        {
            var information = line.Split(' ');

            try
            {
                _vertices = int.Parse(information[1]);
                _edges = int.Parse(information[2]);
                _facilities = int.Parse(information[3]);

                _relationshipVertices = new double[_edges, 3];
            }
            catch { throw new ParserException("Krivo zadani podaci o P-Median problemu!"); }
        }

        /// <summary>
        /// Replaces the text only; Start has to run again to refresh the results.
        /// </summary>
        public string SetInputText
        {
            set { _inputText = value; }
        }

 
    }
}

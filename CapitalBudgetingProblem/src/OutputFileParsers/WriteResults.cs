using System;
using System.Collections.Generic;
using CommonClass;
using System.IO;

namespace CapitalBudgetingProblem.OutputFileParsers
{
	/// <summary>
	/// Capital Budgeting Problem Output Parser
	/// </summary>
	[Serializable]
    class WriteResults :IOutputParser
    {
        /// <summary>
        /// Results of Capital Budgeting Problem
        /// </summary>
        private Dictionary<object,object> results;
        /// <summary>
        /// Opened and closed within one WriteToFile call; it is not kept open between calls.
        /// </summary>
        StreamWriter writer;

		/// <summary>
		/// Sets the results.
		/// </summary>
		/// <value>
		/// The results of Cpital Budgeting Problem.
		/// </value>
		public Dictionary<object,object> SetResults
        {
            // Only stored. WriteToFile does not read it.
            set
            {
                results = value;
            }
        }
        /// <summary>
        /// Writes the file path to the file
        /// </summary> 
        /// <param name="path">The path to file.</param>
        public void WriteToFile(string path)
        {
            // Creates or overwrites the file and writes only the path text itself.
            writer = new StreamWriter(path);
            writer.WriteLine(path);
            writer.Close();
        }
     
    }
}

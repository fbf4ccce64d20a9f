/*
 * Formats the Kromosom stored under "Results" in the SetResults dictionary as one city index per
 * line plus a closing "Duljina puta" line. WriteToFile writes that text to path, overwriting any
 * existing file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.Text;

using CommonClass;

using TravelingSalesmanProblem_TSP.GeneticAlgorithmClass;

namespace TravelingSalesmanProblem_TSP.OutputFileParsers
{
    [Serializable]
    class WriteResults : IOutputParser
    {
        private Dictionary<Object, Object> results;
        public Dictionary<Object, Object> SetResults { set { results = value; } }
        StringBuilder textToWrite = new StringBuilder();
        
        private void MakeTextFromResults()
        {
            textToWrite.Length = 0;
            // A missing key throws KeyNotFoundException, and a non-Kromosom value becomes null and
            // fails at temp.Chromosome.
            Kromosom temp = results["Results"] as Kromosom;
            
            // For example, order 0, 2, 1 with length 7.5 gives the lines "0", "2", "1" and
            // "Duljina puta : 7.5".
            foreach (Int32 num in temp.Chromosome)
                textToWrite.Append(
                    String.Format("{1}{0}",
                        Environment.NewLine,
                        num.ToString())
                    );
            textToWrite.Append(String.Format("Duljina puta : {0}", temp.DuljinaPuta.ToString()));
        }

        public void WriteToFile(String path)
        {
            MakeTextFromResults();
            using (StreamWriter writer = new StreamWriter(path))
            {
                writer.WriteLine(textToWrite.ToString());
            }
        }
    }
}

/*
 * Writes the solver's result table to a text file. SetResults supplies a dictionary whose "Result"
 * entry is a DataTable, and SetResults must be called before WriteToFile. WriteToFile turns each
 * row into one tab-separated line and overwrites the target file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using CommonClass;
using System.Data;

namespace LinearProgramming_SIMPLEX.OutputFileParsers
{
    [Serializable]
    class WriteResults : IOutputParser
    {
        StringBuilder textToWrite = new StringBuilder();
        Dictionary<object, object> results;

        #region IOutputParser Members

        public Dictionary<object, object> SetResults
        {
            set { results = value; }
        }

        private void MakeTextFromResults()
        {
            // The buffer is reused, so it is emptied first. Otherwise a second write would repeat
            // the earlier rows.
            textToWrite.Length = 0;

            foreach (DataRow dataRow in (results["Result"] as DataTable).Rows)
            {
                // All three columns must exist. A row with Dimenzija 1, Granica dimenzije 10 and
                // Rezultat 3.5 becomes "1\t10\t3.5" followed by a newline.
                textToWrite.Append(string.Format("{0}\t{1}\t{2}{3}", dataRow["Dimenzija"].ToString(),
                                                                     dataRow["Granica dimenzije"].ToString(),
                                                                     dataRow["Rezultat"].ToString(),
                                                                     Environment.NewLine));
            }
        }

        public void WriteToFile(string path)
        {
            MakeTextFromResults();
            using (StreamWriter outfile = new StreamWriter(path, false))
            {
                // WriteLine adds one more line break after the last row's own.
                outfile.WriteLine(textToWrite.ToString());
            }
        }

        #endregion
    }
}

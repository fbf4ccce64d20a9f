using System.Collections.Generic;

namespace CommonClass
{
    /// <summary>
    /// Writer of results: SetResults takes the OutputData of the algorithm manager and
    /// WriteToFile writes them to the chosen output file.
    /// </summary>
    public interface IOutputParser
    {
        Dictionary<object, object> SetResults { set; }
        void WriteToFile(string path);
    }
}

using System.Collections.Generic;

namespace CommonClass
{
    /// <summary>
    /// Parser of a problem definition. Start parses the text given through SetInputText, and
    /// GetResult holds the parsed data that becomes the InputData of the algorithm manager.
    /// </summary>
    public interface IInputParser
    {
        Dictionary<object, object> GetResult { get; }
        string SetInputText { set; }
        void Start();
    }
}

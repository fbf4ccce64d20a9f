using System;
using System.Runtime.Serialization;

namespace CommonClass
{
    /// <summary>
    /// Syntax error in a problem definition; WorkingSession.CheckSyntaks shows its message in the
    /// output box.
    /// </summary>
    [Serializable]
    public class ParserException : Exception
    {
        public ParserException(string message)
            : base(message)
        {
        }

        protected ParserException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

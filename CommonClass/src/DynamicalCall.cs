using System;
using System.Reflection;

namespace CommonClass
{
    /// <summary>
    /// Creates parsers by name: the class of the assembly that implements the parser interface
    /// and whose name, in any case, is the given name without its leading '.'.
    /// </summary>
    public static class DynamicalCall
    {
        public static IInputParser GetInputParser(String name, String inputText, Assembly assembly)
        {
            Type type = FindType(name, typeof(IInputParser), assembly);
            return type == null ? null : (IInputParser)Activator.CreateInstance(type, inputText);
        }

        public static IOutputParser GetOutputParser(String name, Assembly assembly)
        {
            Type type = FindType(name, typeof(IOutputParser), assembly);
            return type == null ? null : (IOutputParser)Activator.CreateInstance(type);
        }

        private static Type FindType(String name, Type parserType, Assembly assembly)
        {
            String typeName = name.TrimStart('.');
            foreach (Type type in assembly.GetTypes())
            {
                if (parserType.IsAssignableFrom(type) && String.Equals(type.Name, typeName, StringComparison.OrdinalIgnoreCase))
                    return type;
            }
            return null;
        }
    }
}

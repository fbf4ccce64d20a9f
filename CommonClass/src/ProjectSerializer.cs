using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CommonClass
{
    /// <summary>
    /// Saves and loads a whole WorkingSession, through its ISerializable members, as a project
    /// file.
    /// </summary>
    public static class ProjectSerializer
    {
        public static void SaveProject(String path, WorkingSession session)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, session);
            }
        }

        public static WorkingSession LoadProject(String path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Open))
            {
                return (WorkingSession)new BinaryFormatter().Deserialize(stream);
            }
        }
    }
}

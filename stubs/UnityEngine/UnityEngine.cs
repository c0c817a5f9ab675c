// A plain stand-in for Unity's engine, which no registry serves: it holds only the two members
// that the library uses, so the library builds and runs outside Unity.
using System.IO;

namespace UnityEngine
{
    public class Object
    {
    }

    public static class Application
    {
        /// <summary>
        /// The Assets folder of the current working directory, as Unity's is the Assets folder of
        /// the open project.
        /// </summary>
        public static string dataPath
        {
            get { return Path.Combine(Directory.GetCurrentDirectory(), "Assets"); }
        }
    }
}

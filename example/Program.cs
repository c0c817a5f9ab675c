using System;

namespace ObreVik.Example
{
    /// <summary>
    /// Prints the MD5 of each file given on the command line, and for a path under Assets/ its
    /// Unity MD5, taken relative to the working directory as a Unity project's root.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] aArgs)
        {
            foreach (string lPath in aArgs)
            {
                if (!IO.File.Exists(lPath))
                {
                    Console.WriteLine(lPath + ": missing");
                    continue;
                }

                string lMD5 = FilesUtils.GetFileMD5Editor(lPath);
                Console.WriteLine(lPath + ": md5 " + lMD5 + ", matches: " + FilesUtils.CompareMD5WithFile(lMD5, lPath));
                if (lPath.StartsWith("Assets/") && IO.File.Exists(lPath + ".meta"))
                {
                    Console.WriteLine(lPath + ": unity md5 " + FilesUtils.GetUnityFileMD5(lPath));
                }
            }
        }
    }
}

/*
 * Wraps System.IO.File, with most calls passed straight through. Move first deletes an existing
 * destination so the move replaces it. CreateAndWriteAllBytes creates the file or truncates an
 * existing one, then writes the whole array.
 */
using System.IO;

namespace ObreVik.IO
{
    public class File
    {
        public static bool Exists(string file)
        {
            return System.IO.File.Exists(file);
        }


        public static void Move(string source, string destination)
        {
            // The destination is deleted only when its path differs from the source under
            // culture-sensitive comparison; deleting it when both paths are the same would remove
            // the file that is about to be moved.
            if (string.Compare(source, destination) != 0)
            {
                if (Exists(destination))
                {
                    Delete(destination);
                }
            }

            System.IO.File.Move(source, destination);
        }


        public static void Copy(string source, string destination, bool overwrite = false)
        {
            System.IO.File.Copy(source, destination, overwrite);
        }


        public static void Delete(string path)
        {
            System.IO.File.Delete(path);
        }


        public static Stream OpenRead(string path)
        {
            return System.IO.File.OpenRead(path);
        }

        public static Stream Create(string path)
        {
            return System.IO.File.Create(path);
        }


        public static void CreateAndWriteAllBytes(string path, byte[] data)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                using (BinaryWriter writer = new BinaryWriter(stream))
                {
                    writer.Write(data);
                }
            }
        }
    }
}

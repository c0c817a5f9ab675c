/*
 * Computes MD5 digests as lowercase hex strings with no separators, from a byte buffer, a file
 * path or a Unity project-relative path. CompareMD5WithFile reads a whole file through
 * ObreVik.IO.File, hashes it with GetFileMD5 and matches the result against an expected digest.
 * GetUnityFileMD5 hashes an asset and its ".meta" file separately and joins the two digests.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using UnityEngine;

namespace ObreVik
{
    public class FilesUtils
    {
        //整理文件内容得出md5
        public static string GetFileMD5(byte[] buffer)
        {
            string s = string.Empty;
            using (MD5 md5 = MD5.Create())
            {
                // BitConverter gives hyphenated uppercase pairs, so bytes 0xAB 0x01 become "AB-01"
                // and then "ab01"; an MD5 digest always ends up as 32 characters.
                s = BitConverter.ToString(md5.ComputeHash(buffer)).Replace("-", "").ToLower();
            }

            return s;
        }

        /// <summary>
        /// 检查文件的MD5值是否吻合
        /// </summary>
        /// <param name="aMD5">文件MD5</param>
        /// <param name="aFilePath">文件路径</param>
        public static bool CompareMD5WithFile(string aMD5, string aFilePath)
        {
            if (IO.File.Exists(aFilePath))
            {
                using (Stream stream = IO.File.OpenRead(aFilePath))
                {
                    using (BinaryReader reader = new BinaryReader(stream))
                    {
                        // Reads the entire file into memory before hashing.
                        string lFileMD5 = FilesUtils.GetFileMD5(reader.ReadBytes((int)stream.Length));
                        // The comparison is exact and case-sensitive, so an expected digest
                        // written in uppercase never matches the lowercase result.
                        if (lFileMD5 == aMD5)
                        {
                            return true;
                        }
                    }
                }
            }
            else
            {
                return false;
            }
            return false;
        }


        public static string GetFileMD5Editor(string filePath)
        {
            string s = string.Empty;
            using (MD5 md5 = MD5.Create())
            {
                using (FileStream fs = File.OpenRead(filePath))
                {
                    // Hashes straight from the stream instead of loading the file into memory
                    // first.
                    s = BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "").ToLower();
                }
            }
            return s;
        }


        public static string GetUnityFileMD5(string unityPath)
        {
            string s = string.Empty;
            using (MD5 md5 = MD5.Create())
            {
                // The path is resolved from the folder above Application.dataPath.
                using (FileStream fs = File.OpenRead(Application.dataPath + "/../" + unityPath))
                {
                    s = BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "").ToLower();
                }
            }

            using (MD5 md5 = MD5.Create())
            {
                using (FileStream fs = File.OpenRead(Application.dataPath + "/../" + unityPath + ".meta"))
                {
                    // Produces "<asset digest>-<meta digest>", 65 characters in all.
                    s = s + "-" + BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "").ToLower();
                }
            }


            return s;
        }
    }
}

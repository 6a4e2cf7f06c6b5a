using System;
using System.IO;

using Innovation.FWK.Common.CoreType;

namespace Innovation.FWK.Common.Util
{
    public class PathUtil
    {
        /// <summary>
        /// Determine if dir path is exist, if not, create it
        /// </summary>
        /// <param name="path">the absolute path of the folder</param>
        public static void PrepareDirectory(string path)
        {
            if (!Directory.Exists(path)) { Directory.CreateDirectory(path); }
        }

        /// <summary>
        /// Combine path that contains sub-dir
        /// </summary>
        /// <param name="basePath"></param>
        /// <param name="subPath"></param>
        /// <returns></returns>
        public static string Combine(string basePath, string subPath)
        {
            // Example: (@"C:\app", "data/x.txt") gives @"C:\app\data\x.txt". A rooted subPath
            // replaces basePath entirely.
            basePath = basePath.Replace(@"/", @"\"); subPath = subPath.Replace(@"/", @"\");
            return Path.Combine(basePath, subPath);
        }

        /// <summary>
        /// Combine the two path, the basePath will take the directory of ApplicationUtil as default.
        /// </summary>
        /// <param name="subPath"></param>
        /// <returns></returns>
        public static string Combine(string subPath)
        {
            return Combine(ApplicationUtil.GetBaseDirectory(), subPath);
        }

        /// <summary>
        /// Combine multi-part path
        /// </summary>
        /// <param name="paths"></param>
        /// <returns></returns>
        public static string CombinePath(params string[] paths)
        {
            // Starts from empty, so ("a", "b") gives "a\b". A rooted part discards everything
            // before it, and a null part throws.
            string result = string.Empty;
            foreach (string path in paths)
            {
                result = Path.Combine(result, path);
            }
            return result;
        }

        /// <summary>
        /// GetBaseDirectory
        /// </summary>
        /// <param name="paths"></param>
        /// <returns></returns>
        public static string GenerateAbsPath(params string[] paths)
        {
            string result = ApplicationUtil.GetBaseDirectory();

            foreach (string p in paths)
            {
                // Null parts are skipped. Example: ("Cache") gives the base directory plus
                // "\Cache".
                if (p != null) { result = Path.Combine(result, p); }
            }
            return result;
        }

    }
}

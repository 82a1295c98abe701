// Stand-in for the LonWorks resource-catalog library (LCADRF32Lib), which cannot be had here.
// The catalog is the plain-text file LDRF.CAT in the catalog folder: one resource folder a line,
// written as it was given. The return codes are those of InstallHelper's CATRETURNCODE.
using System;
using System.Collections.Generic;
using System.IO;

namespace LCADRF32Lib
{
    public class LdrfCatalogClass
    {
        private const int LDRF_ERR_NONE = 0;
        private const int LDRF_ERR_NOT_FOUND = 4;
        private const int LDRF_ERR_DUPLICATE = 15;

        private readonly Dictionary<int, string> catalogFiles = new Dictionary<int, string>();
        private readonly Dictionary<int, List<string>> catalogFolders = new Dictionary<int, List<string>>();
        private int lastHandle;

        private static string Local(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        public void OpenCatalog(string catalogFolder, int flags, out int handle)
        {
            string file = Path.Combine(Local(catalogFolder), "LDRF.CAT");
            if (!File.Exists(file))
                throw new FileNotFoundException("No resource catalog in " + catalogFolder, file);
            handle = ++lastHandle;
            catalogFiles[handle] = file;
            CatalogRefresh(handle);
        }

        public void CatalogRefresh(int handle)
        {
            List<string> folders = new List<string>();
            foreach (string line in File.ReadAllLines(catalogFiles[handle]))
                if (line.Trim() != "")
                    folders.Add(line);
            catalogFolders[handle] = folders;
        }

        public void CloseCatalog(int handle)
        {
            catalogFiles.Remove(handle);
            catalogFolders.Remove(handle);
        }

        private int IndexOf(int handle, string folder)
        {
            // Resource folders are Windows paths, which do not tell case apart.
            return catalogFolders[handle].FindIndex(f => string.Equals(f, folder, StringComparison.OrdinalIgnoreCase));
        }

        public int CatalogAddDir(int handle, string folder)
        {
            if (IndexOf(handle, folder) >= 0)
                return LDRF_ERR_DUPLICATE;
            catalogFolders[handle].Add(folder);
            File.WriteAllLines(catalogFiles[handle], catalogFolders[handle]);
            return LDRF_ERR_NONE;
        }

        public int CatalogRmvDir(int handle, string folder)
        {
            int index = IndexOf(handle, folder);
            if (index < 0)
                return LDRF_ERR_NOT_FOUND;
            catalogFolders[handle].RemoveAt(index);
            File.WriteAllLines(catalogFiles[handle], catalogFolders[handle]);
            return LDRF_ERR_NONE;
        }

        /// <summary>
        /// Looks through the listed folders for a resource file (.typ) whose first line holds the
        /// program ID and the scope.
        /// </summary>
        public int SearchCatalog(int handle, string programId, int scope, int scopeTag, int flags,
            out string resourceFilePath, out int resourceFileScope, out int resourceFileScopeTag)
        {
            foreach (string folder in catalogFolders[handle])
            {
                if (!Directory.Exists(Local(folder)))
                    continue;
                foreach (string file in Directory.GetFiles(Local(folder), "*.typ"))
                {
                    string[] words;
                    using (StreamReader reader = new StreamReader(file))
                        words = (reader.ReadLine() ?? "").Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (Array.IndexOf(words, programId) >= 0 && Array.IndexOf(words, scope.ToString()) >= 0)
                    {
                        resourceFilePath = folder + Path.GetFileName(file);
                        resourceFileScope = scope;
                        resourceFileScopeTag = scopeTag;
                        return LDRF_ERR_NONE;
                    }
                }
            }
            resourceFilePath = null;
            resourceFileScope = 0;
            resourceFileScopeTag = 0;
            return LDRF_ERR_NOT_FOUND;
        }
    }
}

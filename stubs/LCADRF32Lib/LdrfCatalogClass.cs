// Stand-in for the LonWorks resource-catalog library (LCADRF32Lib), which cannot be had here.
// The catalog is the plain-text file LDRF.CAT in the catalog folder: one resource folder a line,
// written as it was given, and under each folder its index as of the last CatalogRefresh: a line
// "<tab>PROGRAMID SCOPE FILE" for each resource file (.typ) whose first line starts with the program
// ID and the scope. A search answers from that index, not from the files as they are now.
// The return codes are those of InstallHelper's CATRETURNCODE.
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
        private readonly Dictionary<int, List<string>> catalogLines = new Dictionary<int, List<string>>();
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
            catalogLines[handle] = new List<string>(File.ReadAllLines(file));
            catalogLines[handle].RemoveAll(line => line.Trim() == "");
        }

        /// <summary>Indexes the resource files of the listed folders again and writes the catalog.</summary>
        public void CatalogRefresh(int handle)
        {
            List<string> lines = new List<string>();
            foreach (string folder in catalogLines[handle].FindAll(line => !line.StartsWith("\t")))
            {
                lines.Add(folder);
                if (!Directory.Exists(Local(folder)))
                    continue;
                foreach (string file in Directory.GetFiles(Local(folder), "*.typ"))
                {
                    string[] words;
                    using (StreamReader reader = new StreamReader(file))
                        words = (reader.ReadLine() ?? "").Split(new[] { ' ', '\t', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    if (words.Length >= 2)
                        lines.Add("\t" + words[0] + " " + words[1] + " " + Path.GetFileName(file));
                }
            }
            catalogLines[handle] = lines;
            File.WriteAllLines(catalogFiles[handle], lines);
        }

        public void CloseCatalog(int handle)
        {
            catalogFiles.Remove(handle);
            catalogLines.Remove(handle);
        }

        private int IndexOf(int handle, string folder)
        {
            // Resource folders are Windows paths, which do not tell case apart.
            return catalogLines[handle].FindIndex(f => string.Equals(f, folder, StringComparison.OrdinalIgnoreCase));
        }

        public int CatalogAddDir(int handle, string folder)
        {
            if (IndexOf(handle, folder) >= 0)
                return LDRF_ERR_DUPLICATE;
            catalogLines[handle].Add(folder);
            File.WriteAllLines(catalogFiles[handle], catalogLines[handle]);
            return LDRF_ERR_NONE;
        }

        public int CatalogRmvDir(int handle, string folder)
        {
            int index = IndexOf(handle, folder);
            if (index < 0)
                return LDRF_ERR_NOT_FOUND;
            // The folder goes with its index lines.
            do
                catalogLines[handle].RemoveAt(index);
            while (index < catalogLines[handle].Count && catalogLines[handle][index].StartsWith("\t"));
            File.WriteAllLines(catalogFiles[handle], catalogLines[handle]);
            return LDRF_ERR_NONE;
        }

        /// <summary>Finds the first indexed resource file with the program ID and the scope.</summary>
        public int SearchCatalog(int handle, string programId, int scope, int scopeTag, int flags,
            out string resourceFilePath, out int resourceFileScope, out int resourceFileScopeTag)
        {
            string folder = null;
            foreach (string line in catalogLines[handle])
            {
                if (!line.StartsWith("\t"))
                {
                    folder = line;
                    continue;
                }
                string[] record = line.Substring(1).Split(new[] { ' ' }, 3);
                if (record[0] == programId && record[1] == scope.ToString())
                {
                    resourceFilePath = folder + record[2];
                    resourceFileScope = scope;
                    resourceFileScopeTag = scopeTag;
                    return LDRF_ERR_NONE;
                }
            }
            resourceFilePath = null;
            resourceFileScope = 0;
            resourceFileScopeTag = 0;
            return LDRF_ERR_NOT_FOUND;
        }
    }
}

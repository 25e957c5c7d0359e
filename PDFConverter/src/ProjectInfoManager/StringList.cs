using System;
using System.Collections.Generic;
using System.IO;

namespace ProjectInfoManager
{
    /// <summary>
    /// The name=value lines of a text file.
    /// </summary>
    public class StringList : IDisposable
    {
        private Dictionary<string, string> values = new Dictionary<string, string>();

        public void LoadFromFile(string path)
        {
            values.Clear();
            foreach (string line in File.ReadAllLines(path))
            {
                int index = line.IndexOf('=');
                if (index > 0)
                {
                    values[line.Substring(0, index).Trim()] = line.Substring(index + 1).Trim();
                }
            }
        }

        /// <summary>
        /// The value of name, or an empty string when the file has no such line.
        /// </summary>
        public string GetValue(string name)
        {
            string value;
            return values.TryGetValue(name, out value) ? value : "";
        }

        public void Dispose()
        {
            values.Clear();
        }
    }
}

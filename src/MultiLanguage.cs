using System;
using System.Collections.Generic;
using System.IO;

namespace EIO12S
{
    /// <summary>
    /// Phrases of the selected language, read from Languages\XX.txt beside the program: one
    /// "key=phrase" line a phrase. A key the file lacks gives the caller's own text.
    /// </summary>
    public class MultiLanguage
    {
        public string selectedLanguage = "EN";
        string loadedLanguage;
        Dictionary<string, string> phrases = new Dictionary<string, string>();
        static readonly string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");

        public string[] getExistingLanguages()
        {
            return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.txt") : new string[0];
        }

        public string getPharase(string key, string text)
        {
            if (loadedLanguage != selectedLanguage)
            {
                loadedLanguage = selectedLanguage;
                phrases.Clear();
                string file = Path.Combine(folder, selectedLanguage + ".txt");
                if (File.Exists(file))
                    foreach (string line in File.ReadAllLines(file))
                        if (line.IndexOf('=') > 0)
                            phrases[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
            }
            string phrase;
            return phrases.TryGetValue(key, out phrase) ? phrase : text;
        }
    }
}

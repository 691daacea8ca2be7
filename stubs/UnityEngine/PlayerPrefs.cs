// Stand-in for Unity's PlayerPrefs (not the engine): whole numbers kept in a file, one "key=value" a line, at the path that the setting PLAYERPREFS_FILE gives (default playerprefs.txt in the working folder).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string Ruta
        {
            get { return System.Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt"; }
        }

        static Dictionary<string, int> Leer()
        {
            if (!File.Exists(Ruta))
            {
                return new Dictionary<string, int>();
            }
            return File.ReadAllLines(Ruta).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Leer().TryGetValue(key, out int valor) ? valor : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> valores = Leer();
            valores[key] = value;
            File.WriteAllLines(Ruta, valores.Select(p => p.Key + "=" + p.Value));
        }
    }
}

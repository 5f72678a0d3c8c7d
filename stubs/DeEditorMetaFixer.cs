// Stand-in for the editor library's meta fixer
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEditor;
using UnityEngine;

namespace DG.DemiEditor
{
    public static class DeEditorMetaFixer
    {
        public static string RetrieveMetaGuid(string metaFilePath)
        {
            return File.Exists(metaFilePath) ? File.ReadAllLines(metaFilePath).Where(l => l.StartsWith("guid: ")).Select(l => l.Substring(6)).FirstOrDefault() : null;
        }

        public static void FixComponentsGuidsInActiveScene(ComponentData[] components)
        {
            FixFile(EditorApplication.currentScene, components);
        }

        public static void FixComponentsGuidsInAllScenesAndPrefabs(ComponentData[] components)
        {
            foreach (string file in Directory.GetFiles(Application.dataPath, "*", SearchOption.AllDirectories)) {
                if (file.EndsWith(".unity") || file.EndsWith(".prefab")) FixFile(file, components);
            }
        }

        static void FixFile(string path, ComponentData[] components)
        {
            string[] objects = Regex.Split(File.ReadAllText(path), "(?=^--- !u!)", RegexOptions.Multiline);
            int fixedCount = 0;
            for (int i = 0; i < objects.Length; i++) {
                string text = objects[i];
                ComponentData component = components.FirstOrDefault(c => c.serializedIdentifiers.All(id => Regex.IsMatch(text, "^  " + id + ":", RegexOptions.Multiline)));
                if (component == null) continue;
                objects[i] = Regex.Replace(text, @"(m_Script: {fileID: -?\d+, guid: )\w+", "${1}" + component.guid);
                if (objects[i] != text) fixedCount++;
            }
            if (fixedCount == 0) return;
            File.WriteAllText(path, string.Concat(objects));
            Debug.Log(path + ": " + fixedCount + " components fixed");
        }

        public class ComponentData
        {
            public string guid;
            public string[] serializedIdentifiers;

            public ComponentData(string id, string guid, params string[] serializedIdentifiers)
            {
                this.guid = guid;
                this.serializedIdentifiers = serializedIdentifiers;
            }
        }
    }
}

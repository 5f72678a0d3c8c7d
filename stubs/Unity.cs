// Stand-in for the Unity Editor: the members this project calls, and the editor's start
using System;
using System.Runtime.CompilerServices;
using DG.DOTweenEditor.UI;

namespace UnityEngine
{
    public static class Application
    {
        public static string dataPath = Environment.CurrentDirectory + "/Assets";
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEditor
{
    public class InitializeOnLoadAttribute : Attribute
    {
    }

    public static class EditorApplication
    {
        public static string currentScene;

        /// <summary>
        /// Unity runs the static constructors of [InitializeOnLoad] classes itself when the editor
        /// loads; here Main does it by reflection, then requests the fix.
        /// </summary>
        static void Main(string[] args)
        {
            foreach (Type type in typeof(EditorApplication).Assembly.GetTypes()) {
                if (type.IsDefined(typeof(InitializeOnLoadAttribute), false)) RuntimeHelpers.RunClassConstructor(type.TypeHandle);
            }
            if (args.Length > 0) currentScene = args[0];
            DOTweenUtilityWindow.RequestMissingScriptsFix(args.Length > 0);
        }
    }
}

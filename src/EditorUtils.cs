/*
 * Holds the path of the DOTweenPro folder inside the project's Assets folder.
 */
using UnityEngine;

namespace DG.DOTweenEditor.Core
{
    static class EditorUtils
    {
        public static string dotweenProDir = Application.dataPath + "/DOTweenPro/";
    }
}

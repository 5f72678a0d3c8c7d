/*
 * Repairs DOTweenPro component references in scenes and prefabs when the utility window asks for
 * it. When the editor loads, the class registers a handler on the window's event. The handler
 * reads two GUIDs from .meta files in the DOTweenPro directory and pairs them with component names
 * and field names. It then hands that data to the meta fixer, for either the active scene or all
 * scenes and prefabs.
 */
using DG.DemiEditor;
using DG.DOTweenEditor.UI;
using UnityEditor;
using UnityEngine;

namespace DG.DOTweenEditor.Core
{
    /// <summary>
    /// Unity runs the static constructor on editor load and after each script recompile, so the
    /// handler is subscribed before the window can raise its event.
    /// </summary>
    [InitializeOnLoad]
    static class DOTweenProEditorManager
    {
        static DOTweenProEditorManager()
        {
            // Subscribe to utility window events
            DOTweenUtilityWindow.OnRequestDOTweenProMissingScriptsFix += OnRequestDOTweenProMissingScriptsFix;
        }

        #region Event Methods

        // Called by DOTweenUtilityWindow
        static void OnRequestDOTweenProMissingScriptsFix(bool currentSceneOnly)
        {
            // Retrieve DOTweenAnimation guid by parsing its .meta file
            string da = DeEditorMetaFixer.RetrieveMetaGuid(EditorUtils.dotweenProDir + "DOTweenAnimation.cs.meta");
            // Returning here means nothing is rewritten when a GUID lookup fails; the second
            // lookup below works the same way.
            if (da == null) {
                Debug.LogWarning("OnRequestDOTweenProMissingScriptsFix ► GUID for DOTweenAnimation.cs couldn't be found");
                return;
            }
            // Retrieve DOTweenPro guid by parsing its .meta file
            string dp = DeEditorMetaFixer.RetrieveMetaGuid(EditorUtils.dotweenProDir + "DOTweenPro.dll.meta");
            // DOTweenPath and DOTweenVisualManager both use this dll GUID, while DOTweenAnimation
            // uses the script GUID read above.
            if (dp == null) {
                Debug.LogWarning("OnRequestDOTweenProMissingScriptsFix ► GUID for DOTweenPro.dll couldn't be found");
                return;
            }

            // Define DOTweenAnimation and DOTweenPath components guid replacement data
            DeEditorMetaFixer.ComponentData[] components = new[] {
                new DeEditorMetaFixer.ComponentData(
                    "DOTweenAnimation", da,
                    "hasOnTweenCreated", "hasOnStepComplete",
                    "tweenTargetIsTargetGO", "autoKill", "animationType", "optionalScrambleMode"
                ),
                new DeEditorMetaFixer.ComponentData(
                    "DOTweenPath", dp,
                    "hasOnTweenCreated", "hasOnStepComplete",
                    "autoKill", "pathResolution", "tweenRigidbody", "wps", "fullWps", "path", "pathType"
                ),
                new DeEditorMetaFixer.ComponentData(
                    "DOTweenVisualManager", dp,
                    "preset", "onEnableBehaviour", "onDisableBehaviour"
                )
            };

            // Fix based on selection
            if (currentSceneOnly) DeEditorMetaFixer.FixComponentsGuidsInActiveScene(components);
            else DeEditorMetaFixer.FixComponentsGuidsInAllScenesAndPrefabs(components);
        }

        #endregion
    }
}

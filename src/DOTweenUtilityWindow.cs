/*
 * Forwards a missing-scripts fix request to any subscriber of a static event; with no subscriber,
 * the request is dropped.
 */
using System;

namespace DG.DOTweenEditor.UI
{
    class DOTweenUtilityWindow
    {
        public static event Action<bool> OnRequestDOTweenProMissingScriptsFix;

        // Called by the window's fix buttons
        public static void RequestMissingScriptsFix(bool currentSceneOnly)
        {
            if (OnRequestDOTweenProMissingScriptsFix != null) OnRequestDOTweenProMissingScriptsFix(currentSceneOnly);
        }
    }
}

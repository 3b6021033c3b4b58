// Stand-in for the FingerGestures touch plug-in: the scene's FingerGestures component and the
// ScreenRaycaster beside it. The scenes' managers take no presses or drags while it is disabled.
using UnityEngine;

public class FingerGestures : MonoBehaviour
{
    public static FingerGestures Instance => (FingerGestures)FindObjectOfType(typeof(FingerGestures));
}

public class ScreenRaycaster : MonoBehaviour
{
}

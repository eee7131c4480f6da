// Stand-in for 2D Toolkit (tk2dCamera, tk2dCameraResolutionOverride, tk2dButton): plain components
// that hold the values the scripts set. A button's press reaches its script through the host.
using UnityEngine;

public class tk2dCamera : MonoBehaviour
{
    public tk2dCameraResolutionOverride CurrentResolutionOverride = new tk2dCameraResolutionOverride();
}

public class tk2dCameraResolutionOverride
{
    public enum AutoScaleMode
    {
        None,
        StretchToFit
    }

    public AutoScaleMode autoScaleMode;
}

public class tk2dButton : MonoBehaviour
{
}

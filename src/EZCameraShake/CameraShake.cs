/*
 * Declares the same four camera-shake phases both globally and inside EZCameraShake.
 */
using UnityEngine;

public enum CameraShakeState { FadingIn, FadingOut, Sustained, Inactive };

namespace EZCameraShake
{
    public enum CameraShakeState { FadingIn, FadingOut, Sustained, Inactive };
}

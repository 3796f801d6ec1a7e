/*
 * Defines a camera-mode choice and a struct that pairs a raycast hit with its distances from the
 * camera and the target.
 */
using UnityEngine;

namespace ThirdPersonCamera
{
    public enum CameraMode { Always, Hold }

    public struct RayCastWithMags
    {
        public RaycastHit hit;
        public float distanceFromCamera;
        public float distanceFromTarget;
    }
}

/*
 * Eases the camera's field of view down to targetFOV or back up to the value captured in Start.
 * Each ZoomIn or ZoomOut call moves only one frame's step, so callers repeat it every frame.
 */
#region

using UnityEngine;

#endregion

public class AnimateFOV : MonoBehaviour
{
    private Camera cam;
    private float defaultFOV;
    public float speed = 3f;
    public float targetFOV = 30f;

    private void Start()
    {
        cam = GetComponent<Camera>();
        defaultFOV = cam.fov;
    }

    public void ZoomIn()
    {
        var fovStep = -1f*speed*Time.deltaTime;
        // Snaps to targetFOV instead of stepping past it.
        if (cam.fov + fovStep < targetFOV)
        {
            cam.fov = targetFOV;
            return;
        }
        cam.fov += fovStep;
    }

    public void ZoomOut()
    {
        var fovStep = speed*Time.deltaTime;
        if (cam.fov + fovStep > defaultFOV)
        {
            cam.fov = defaultFOV;
            return;
        }
        cam.fov += fovStep;
    }

    public void Reset()
    {
        cam.fov = defaultFOV;
    }
}

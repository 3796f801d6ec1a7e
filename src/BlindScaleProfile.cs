/*
 * Tweens a profile object's scale with LeanTween, relative to the X and Y scale cached in Start.
 * Pulse starts a timed sequence that Update advances. The object grows to 105 percent, then to 110
 * percent after tweenTime, then returns to its original scale after another tweenTime, and at that
 * point hasPulsed becomes true. The other methods each issue single tweens and leave the pulse
 * state alone, so a pulse in progress still issues its remaining steps.
 */
using UnityEngine;

public class BlindScaleProfile : MonoBehaviour
{
    public GameObject profileGO;
    public float tweenTime;
    public float origScaleY;
    public float origScaleX;
    public int scaleStatus;
    /// <summary>
    /// Set true when a pulse completes; nothing in this class clears it.
    /// </summary>
    public bool hasPulsed;

    /// <summary>
    /// pulseStatus is 0 when idle, 1 while growing to 105 percent and 2 while growing to 110
    /// percent. elapsedTimePulse measures the time spent in the current step.
    /// </summary>
    private float elapsedTimePulse;
    private int pulseStatus;

    // Use this for initialization
    void Start()
    {
        // The baseline for every tween is the scale the object has when Start runs.
        origScaleY = profileGO.transform.localScale.y;
        origScaleX = profileGO.transform.localScale.x;
    }

    public void Pulse()
    {
        pulseStatus = 1;
        elapsedTimePulse = 0;
        LeanTween.scaleX(profileGO, (origScaleX * 1.05f), tweenTime);
        LeanTween.scaleY(profileGO, (origScaleY * 1.05f), tweenTime);
    }

    public void PulseUp()
    {
        LeanTween.scaleX(profileGO, (origScaleX * 1.1f), tweenTime);
        LeanTween.scaleY(profileGO, (origScaleY * 1.1f), tweenTime);
    }

    public void PulseDown()
    {
        LeanTween.scaleX(profileGO, origScaleX, tweenTime);
        LeanTween.scaleY(profileGO, origScaleY, tweenTime);
    }

    /// <summary>
    /// Unlike ScaleDown, this also collapses X and Z; ScaleUp restores only Y.
    /// </summary>
    public void ScaleDownAll()
    {
        LeanTween.scaleX(profileGO, 0.0f, tweenTime);
        LeanTween.scaleY(profileGO, 0.0f, tweenTime);
        LeanTween.scaleZ(profileGO, 0.0f, tweenTime);
    }

    public void ScaleDown()
    {
        LeanTween.scaleY(profileGO, 0.0f, tweenTime);
    }

    public void ScaleUp()
    {
        LeanTween.scaleY(profileGO, origScaleY, tweenTime);
    }

    // Update is called once per frame
    void Update()
    {
        if (pulseStatus == 1)
        {
            elapsedTimePulse += Time.deltaTime;
            // With tweenTime 0.2, step 2 starts about 0.2 s after Pulse. The shrink back starts
            // about 0.4 s after Pulse, and hasPulsed is set then, before that tween ends near 0.6
            // s. Steps are checked once per frame, so each can start up to a frame late.
            if (elapsedTimePulse >= tweenTime)
            {
                pulseStatus = 2;
                elapsedTimePulse = 0;
                LeanTween.scaleX(profileGO, (origScaleX * 1.1f), tweenTime);
                LeanTween.scaleY(profileGO, (origScaleY * 1.1f), tweenTime);
            }
        }
        else if (pulseStatus == 2)
        {
            elapsedTimePulse += Time.deltaTime;
            if (elapsedTimePulse >= tweenTime)
            {
                LeanTween.scaleX(profileGO, origScaleX, tweenTime);
                LeanTween.scaleY(profileGO, origScaleY, tweenTime);
                pulseStatus = 0;
                elapsedTimePulse = 0;
                hasPulsed = true;
            }
        }
    }
}

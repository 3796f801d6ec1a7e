/*
 * Shows one or more coach messages in the scene's speech bubble, then, once all are displayed and
 * more than a second has passed, waits 1.5 seconds and requests the DisplayPopup state.
 */
using UnityEngine;

public class Bluetooth_CoachSpeak : FSMState
{
    private BluetoothSceneScript bluetoothScript;
    private float timeElapsed;
    /// <summary>
    /// Set once the delayed change is scheduled, so Reason does not queue another call during the
    /// 1.5-second wait.
    /// </summary>
    private bool activatedStateChange;

    private string[] speechBubbleMessages;

    private float MINIMUM_TIME_ELAPSED = 1f;

    /// <summary>
    /// Single-message form: wraps the string in a one-element array.
    /// </summary>
    public Bluetooth_CoachSpeak(BluetoothSceneScript argBluetoothScript, string speechMessage)
    {
        this.bluetoothScript = argBluetoothScript;

        this.speechBubbleMessages = new string[1];
        this.speechBubbleMessages[0] = speechMessage;
    }

    public Bluetooth_CoachSpeak(BluetoothSceneScript argBluetoothScript, string[] speechMessages)
    {
        this.bluetoothScript = argBluetoothScript;

        this.speechBubbleMessages = speechMessages;
    }

    public override void OnEnter()
    {
        Debug.Log("You got to the Bluetooth CoachSpeak State!!");

        this.timeElapsed = 0f;
        this.activatedStateChange = false;

        // shouldAnimateIn is true only while Initialize runs and is cleared right after.
        this.bluetoothScript.speechBubble.shouldAnimateIn = true;
        this.bluetoothScript.speechBubble.gameObject.SetActive(true);
        this.bluetoothScript.speechBubble.Initialize(this.speechBubbleMessages);
        this.bluetoothScript.speechBubble.shouldAnimateIn = false;
    }

    public override void Reason()
    {
        if(this.timeElapsed > this.MINIMUM_TIME_ELAPSED && !this.activatedStateChange && this.bluetoothScript.speechBubble.allMessagesDisplayed)
        {
            activatedStateChange = true;

            
            LeanTween.delayedCall(1.5f, () =>
            {
                ChangeState(BluetoothSceneScript.BluetoothSceneStateID.DisplayPopup);
            });
        }
    }

    public override void Act()
    {
        // Unscaled time keeps the timer running when Time.timeScale is 0.
        this.timeElapsed += Time.unscaledDeltaTime;
    }
}

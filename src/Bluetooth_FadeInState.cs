/*
 * Waits just over one second of unscaled time after entry, then requests the CoachSpeak state; the
 * timer restarts from zero on each entry.
 */
using UnityEngine;

public class Bluetooth_FadeInState : FSMState
{
    private BluetoothSceneScript bluetoothScript;
    private float timeElapsed;
    private float MINIMUM_TIME_ELAPSED = 1f;

    public Bluetooth_FadeInState(BluetoothSceneScript argBluetoothScript)
    {
        this.bluetoothScript = argBluetoothScript;
    }

    public override void OnEnter()
    {
        Debug.Log("You got to the Bluetooth FadeIn State!!");

        this.timeElapsed = 0f;
    }

    public override void Reason()
    {
        // Strict comparison, so exactly one second is not yet enough.
        if(this.timeElapsed > this.MINIMUM_TIME_ELAPSED)
        {
            ChangeState(BluetoothSceneScript.BluetoothSceneStateID.CoachSpeak);
        }
    }

    public override void Act()
    {
        this.timeElapsed += Time.unscaledDeltaTime;
    }
}

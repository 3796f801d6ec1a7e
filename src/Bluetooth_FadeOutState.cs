/*
 * Waits just over a quarter second of unscaled time, then requests the NONE state; on leaving, it
 * sets the scene to load and starts the loading display.
 */
using UnityEngine;

public class Bluetooth_FadeOutState : FSMState
{
    private BluetoothSceneScript bluetoothScript;
    private float timeElapsed;
    private float MINIMUM_TIME_ELAPSED = 0.25f;

    public Bluetooth_FadeOutState(BluetoothSceneScript argBluetoothScript)
    {
        this.bluetoothScript = argBluetoothScript;
    }

    public override void OnEnter()
    {
        Debug.Log("You got to the Bluetooth FadeOut State!!");

        this.timeElapsed = 0f;
    }

    public override void Reason()
    {
        if(this.timeElapsed > this.MINIMUM_TIME_ELAPSED)
        {
            ChangeState(BluetoothSceneScript.BluetoothSceneStateID.NONE);
        }
    }

    public override void Act()
    {
        this.timeElapsed += Time.unscaledDeltaTime;
    }

    /// <summary>
    /// sceneToLoad is written first because DisplayLoading is handed the value read back from that
    /// same field.
    /// </summary>
    public override void OnExit()
    {
        this.bluetoothScript.sceneToLoad = "Select Profile";
        this.bluetoothScript.loadPrefab.DisplayLoading(this.bluetoothScript.sceneToLoad, 4);
    }
}

/*
 * On entry, logs and hands control to the scene script's DisplayPopup; this state defines no
 * Reason or Act of its own.
 */
using UnityEngine;

public class Bluetooth_DisplayPopup : FSMState
{
    private BluetoothSceneScript bluetoothScript;

    public Bluetooth_DisplayPopup(BluetoothSceneScript argBluetoothScript)
    {
        this.bluetoothScript = argBluetoothScript;
    }

    public override void OnEnter()
    {
        Debug.Log("You got to the Bluetooth DisplayPopup State!!");

        this.bluetoothScript.DisplayPopup();
    }
}

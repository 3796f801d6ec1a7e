/*
 * Connects a Bluetooth button device to Unity on two mobile platforms. On Android each call
 * invokes a same-named method on the current Unity activity through JNI; on iOS it calls native
 * functions linked into the app. Init must run first on Android, because it caches the activity
 * object that the other methods dereference. On any other platform the calls do nothing, and the
 * queries return NONE or 0.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public class BTButtonDetector
{
    /// <summary>
    /// The "__Internal" library name binds these to symbols statically linked into the iOS player
    /// binary.
    /// </summary>
    [DllImport ("__Internal", EntryPoint = "_BTInit")]
    private static extern void _BTInit();
    [DllImport ("__Internal", EntryPoint = "_BTStartMonitoring")]
    private static extern void _BTStartMonitoring();
    [DllImport ("__Internal", EntryPoint = "_BTStopMonitoring")]
    private static extern void _BTStopMonitoring();
    [DllImport ("__Internal", EntryPoint = "_BTGetInput")]
    private static extern int _BTGetInput();
    [DllImport ("__Internal", EntryPoint = "_BTGetConnected")]
    private static extern int _BTGetConnected();

    static AndroidJavaClass ajc;
    static AndroidJavaObject jo;
    /// <summary>
    /// Android activity cached by Init; null until Init has run on Android.
    /// </summary>
    static AndroidJavaObject unityjo;

    public BTButtonDetector()
    {
    }

    public static void Init()
    {
        if(Application.platform == RuntimePlatform.Android)
        {
            Debug.Log("Android BTInit");
            // The currentActivity static field gives the running activity, where the BT* Java
            // methods are expected to live.
            var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            unityjo = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            unityjo.Call("BTInit");
        }
        else if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _BTInit();
        }
    }

    public static void StartMonitoring() 
    {
        if(Application.platform == RuntimePlatform.Android)
        {
            Debug.Log("Android BTStartMonitoring");
            unityjo.Call("BTStartMonitoring");
        }
        else if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _BTStartMonitoring();
        }
    }

    public static void StopMonitoring()
    {
        if(Application.platform == RuntimePlatform.Android)
        {
            Debug.Log("Android BTStopMonitoring");
            unityjo.Call("BTStopMonitoring");
        }
        else if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _BTStopMonitoring();
        }
    }

    public static BT_MAT_CODE GetInput()
    {
        if(Application.platform == RuntimePlatform.Android)
        {
            int i = unityjo.Call<int>("BTGetInput");
            // The native integer is cast straight to BT_MAT_CODE with no range check.
            return (BT_MAT_CODE)i;
        }
        else if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            int i = _BTGetInput();
            return (BT_MAT_CODE)i;
        }
        // Editor and desktop builds always report no input.
        return BT_MAT_CODE.NONE;
    }

    public static int IsConnected()
    {
        if(Application.platform == RuntimePlatform.Android)
        {
            // Passes the raw integer from the native side through unchanged.
            int connected = unityjo.Call<int>("BTGetConnected");
            Debug.Log("Android BTIsConnected = "+connected);
            return connected;
        }
        else if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            return _BTGetConnected();
        }
        // Non-mobile platforms always get 0.
        return 0;
    }
}

/*
 * Lazily created singleton that looks up the current Android activity once. It forwards each call
 * to a Java method of the same name on that activity, passing any title and body strings through.
 */
using UnityEngine; 
 
// SINGLETON Class to manage certain Android functions!!!
 
public class GDAndroidManager 
{
    private static GDAndroidManager instance = null;
 
    private AndroidJavaObject activity;
 
    // Make the constructor private so that this class cannot be instantiated 
    private GDAndroidManager()
    {
        activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
    }

    public static GDAndroidManager Instance
    {
        // The first access creates the instance and fetches the activity; later accesses reuse it.
        get { return instance ?? (instance = new GDAndroidManager()); }
    }
 
    public void BridgeFunction()
    {
        activity.Call("BridgeFunction");
    }

    public void SelectImageFromGallery() 
    {
        activity.Call("SelectImageFromGallery");
    }

    public void TakePictureFromCamera() 
    {
        activity.Call("TakePictureFromCamera");
    }

    public void CallRateMeNative() 
    {
        activity.Call("CallRateMeNative");
    }

    /// <summary>
    /// PurchaseScript shows the hold-on view before a purchase, and each purchase outcome handler
    /// hides it again.
    /// </summary>
    public void ShowHoldonView() 
    {
        activity.Call("ShowHoldonView");
    }

    public void HideHoldonView() 
    {
        activity.Call("HideHoldonView");
    }

    public void ShareGame(string title, string body) 
    {
        activity.Call("ShareGame", title, body);
    }
        
    public void ShowMessageAlert(string title, string body) 
    {
        activity.Call("ShowMessageAlert", title, body);
    }
        
    public void ExitGame() 
    {
        activity.Call("ExitGame");
    }
} 

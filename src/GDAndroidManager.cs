using UnityEngine; 
 
// SINGLETON Class to manage certain Android functions!!!
 
public class GDAndroidManager 
{
    /// <summary>
    /// Holds the one shared instance; the private constructor below means no other class can create
    /// one.
    /// </summary>
    private static GDAndroidManager instance = null;
 
    // Make the constructor private so that this class cannot be instantiated 
    private GDAndroidManager() {} 
 
    public void BridgeFunction()
    {
    }

    public void SelectImageFromGallery() 
    {    

    }

    public void TakePictureFromCamera() 
    {
    }

    public void CallRateMeNative() 
    {
    }

    public void ShowHoldonView() 
    {
    }

    public void HideHoldonView() 
    {
    }

    public void ShareGame(string title, string body) 
    {
    }
        
    public void ShowMessageAlert(string title, string body) 
    {
    }
        
    public void ExitGame() 
    {
    }
} 

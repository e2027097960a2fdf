/*
 * Debug helper: Start initialises the ad plugin with the current Android activity, and showWall
 * and showFull each ask the same Java class to show an ad view.
 */
using UnityEngine;

/// <summary>
/// デバッグ用のgamefeat表示クラス
/// </summary>
public class GameFeatDemo : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
        var gfClass = new AndroidJavaClass("com.rentracks.gamefeatplugin.MainActivity");
        gfClass.CallStatic("initGameFeat", context);
   
    }

    public void showWall()
    {
        // Nothing is kept between calls; the Java handles are looked up afresh each time, and the
        // plugin is initialised only in Start.
        var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
        var gfClass = new AndroidJavaClass("com.rentracks.gamefeatplugin.MainActivity");
        gfClass.CallStatic("showWallAds", context);
        
    }


    public void showFull()
    {
        var unityClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        var context = unityClass.GetStatic<AndroidJavaObject>("currentActivity");
        var gfClass = new AndroidJavaClass("com.rentracks.gamefeatplugin.MainActivity");
        gfClass.CallStatic("showFullAds", context);
        
    }

}

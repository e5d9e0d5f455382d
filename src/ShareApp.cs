/*
 * Shares a fixed subject and link through Android's share chooser. It builds an ACTION_SEND Intent
 * through Unity's Java bridge, fills in the text extras, and starts the Intent from the activity
 * that hosts the Unity player.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShareApp : MonoBehaviour {
    string subject = "Download and Play Now New Sniper Shooting 2019";
    /// <summary>
    /// Sent as the EXTRA_TEXT extra. The query part is already percent-encoded, so it goes out
    /// unchanged.
    /// </summary>
    string body = "https://play.google.com/store/apps/details?id=com.example.sniper.gun.shooter.free.apps&referrer=utm_source%3Dsniper";


    public void shareText()
    {
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // Intent's setAction, setType and putExtra each return the Intent itself. That is why they
        // are called with an AndroidJavaObject result, which is then ignored.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        // UnityPlayer exposes the running Android activity as a static field, and startActivity
        // must be called on an activity.
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }
}

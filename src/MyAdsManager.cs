/*
 * Passes ad, exit and more-games requests to Android Java code through the UnityPlayer class, and
 * routes the results back to the game. Ad outcomes arrive as numeric strings in OnAdsCompleted or
 * OnAdsRejected, are cast to eMyAdsTypes and handed to the single registered callback. OnAdSuccess
 * instead runs whichever success action the most recent ShowAdsWithID overload stored. Every show
 * call replaces both stored actions, so only the latest request's action can fire. Most Java calls
 * sit in try blocks, where a failure becomes false or a rejected callback.
 */
using UnityEngine;

/// <summary>
/// Receives the ad type and true when the ad completed, or false when it was rejected or failed to
/// show.
/// </summary>
public delegate void AdsCallBack( eMyAdsTypes adsType, bool result );

public class MyAdsManager : MonoBehaviour {

    /// <summary>
    /// Holds only one receiver, so SetCallback or a direct assignment replaces any earlier one
    /// instead of adding to it.
    /// </summary>
    public AdsCallBack callback;

    public static MyAdsManager instance;
    public static MyAdsManager Instance
    {
        get
        {
            
            // On first access this creates a GameObject named MyAdsManager that survives scene
            // loads, so the callback and the stored actions outlive scene changes.
            if ( null == instance )
            {
                GameObject go = new GameObject("MyAdsManager");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<MyAdsManager>();
            }
            return instance;
        }
    }

    public void SetCallback( AdsCallBack val )
    {
        callback = val;
    }

    /// <summary>
    /// Passes "unknown" as the id string, and ShowAdsWithID then clears both stored success
    /// actions.
    /// </summary>
    public void ShowAds(eMyAdsTypes adsType)
    {
        ShowAdsWithID(adsType, "unknown");
    }

    public void HideAds(eMyAdsTypes adsType)
    {
        Debug.Log("####################HideAds, adsType: " + adsType);
        
        // A failed Java call is only logged, and unlike the show methods, no callback result is
        // sent.
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                jc.CallStatic("hideAds", (int)adsType);
        }
        catch (System.Exception e)
        {
            Debug.Log("##: " + e.Message + ", " + e.StackTrace);
            Debug.Log("#No hideAds");
        }
    }

    public bool IsAdsAvailable(eMyAdsTypes adsType)
    {
        return IsAdsAvailableWithID(adsType, "unknown");
    }

    public bool RequestAds(eMyAdsTypes adsType)
    {
        return RequestAdsWithID(adsType, "unknown");
    }

    /// <summary>
    /// Parses a numeric string, so "3" becomes INTERSTIAL and the callback gets (INTERSTIAL, true).
    /// The cast does no range check, so "7" is passed on as an unnamed eMyAdsTypes value. Text that
    /// is not an integer is ignored and no callback is made.
    /// </summary>
    public void OnAdsCompleted(string adsType)
    {
        int id = -1;
        if (!int.TryParse(adsType, out id)) return;
        OnAdsResult((eMyAdsTypes)id, true);
    }

    /// <summary>
    /// Uses the same parsing as OnAdsCompleted but reports false.
    /// </summary>
    public void OnAdsRejected(string adsType)
    {
        int id = -1;
        if (!int.TryParse(adsType, out id)) return;
        OnAdsResult((eMyAdsTypes)id, false);
    }

    /// <summary>
    /// This is also the failure path of every ShowAdsWithID overload. With no callback registered,
    /// the result is dropped and only a log line is written.
    /// </summary>
    public void OnAdsResult(eMyAdsTypes adsType, bool result)
    {
        if (callback != null)
            callback(adsType, result);
        else
            Debug.Log("##RegisterCallback");
    }

    #region mono

    public void Update()
    {
        // Escape, which Unity maps to the Android back button, first requests an exit interstitial
        // and then asks the activity to exit through onExit, without waiting for any ad result.
        if (Input.GetKeyDown(KeyCode.Escape) ) {	
			
			ShowAdsWithID(eMyAdsTypes.INTERSTIAL,"intervalexitgame");
            Debug.Log ("####################OnReturnButtonClicked");
           
            //退出游戏
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
                jo.Call("onExit");
            }
        }
    }
    #endregion

    #region old function
    /// <summary>
    /// The stored actions are cleared only after showAd returns. If the Java call throws, the
    /// callback receives (adsType, false) and any previously stored actions stay in place.
    /// </summary>
    public void ShowAdsWithID(eMyAdsTypes adsType,string id)
    {
        try
        {
            Debug.LogError("广告点=>"+id);
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.CallStatic("showAd", (int)adsType, id);
            onAdSuccess = null;
            onAdSuccessWithId = null;
        }
        catch (System.Exception e)
        {
            Debug.LogError("##@@@@@@@@@@@@@@: " + e.Message + ", " + e.StackTrace);
            OnAdsResult(adsType, false);
        }
    }

    /// <summary>
    /// Returns the Java boolean for requestAds, and any exception gives false, so false can mean a
    /// refused request or a failed call.
    /// </summary>
    public bool RequestAdsWithID(eMyAdsTypes adsType,string id)
    {
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                return jc.CallStatic<bool>("requestAds", (int)adsType,id);
           
        }
        catch (System.Exception e)
        {
            Debug.Log("##: " + e.Message + ", " + e.StackTrace);
            return false;
        }
    }

    /// <summary>
    /// Follows the same pattern as RequestAdsWithID, where false covers both an ad that is not
    /// ready and a failed call.
    /// </summary>
    public bool IsAdsAvailableWithID(eMyAdsTypes adsType,string id)
    {
        try
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                return jc.CallStatic<bool>("isAdsAvailable", (int)adsType,id);
            
        }
        catch (System.Exception e)
        {
            Debug.Log("##: " + e.Message + ", " + e.StackTrace);
            return false;
        }
    }
    #endregion

    /// <summary>
    /// Any exception is swallowed silently, with no log line and no callback.
    /// </summary>
    public void moreGames()
    {
        
        try
        {
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("showMoreGames");
        }
        catch  {
            
        }
    }

    #region new function
    /// <summary>
    /// Set only by the Action overload and overwritten by every show overload. OnAdSuccess does not
    /// clear it, so a second OnAdSuccess runs it again.
    /// </summary>
    private System.Action onAdSuccess;
    /// <summary>
    /// Stores onSuccess for OnAdSuccess and clears the int-taking action, so only one kind of
    /// success action is pending. If the Java call throws, onSuccess is not stored and the callback
    /// receives (adsType, false).
    /// </summary>
    public void ShowAdsWithID(eMyAdsTypes adsType,string id,System.Action onSuccess)
    {
        try
        {
            Debug.LogError("广告点=>" + id);
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.CallStatic("showAd", (int)adsType, id);
            onAdSuccess = onSuccess;
            onAdSuccessWithId = null;
        }
        catch (System.Exception e)
        {
            Debug.LogError("##@@@@@@@@@@@@@@: " + e.Message + ", " + e.StackTrace);
            OnAdsResult(adsType, false);
        }
    }

    /// <summary>
    /// Runs whichever success action is stored, and because each show overload clears the other
    /// one, at most one runs per call. The int action receives the public id field, not the string
    /// id that was passed to ShowAdsWithID.
    /// </summary>
    public void OnAdSuccess()
    {
        Debug.Log("devlog:OnAdSuccess:" + onAdSuccess);
        Debug.Log("devlog:OnAdSuccess1:" + onAdSuccessWithId);
        
        if (onAdSuccess != null)
        {
            onAdSuccess();
        }
        if (onAdSuccessWithId != null)
        {
            onAdSuccessWithId(id);
        }
    }
    #endregion



    //------------------------
    private System.Action<int> onAdSuccessWithId;  
    /// <summary>
    /// OnAdSuccess passes this integer to the int-taking success action. Inside the overloads, the
    /// string parameter named id hides this field.
    /// </summary>
    public int id;   
    /// <summary>
    /// Works like the Action overload, but stores an Action&lt;int&gt; that OnAdSuccess calls with
    /// the id field.
    /// </summary>
    public void ShowAdsWithID(eMyAdsTypes adsType,string id,System.Action<int> onSuccess)
    {
        try
        {
            Debug.LogError("广告点=>" + id);
            using AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            using AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.CallStatic("showAd", (int)adsType, id);
            onAdSuccess = null;
            onAdSuccessWithId = onSuccess;
        }
        catch (System.Exception e)
        {
            Debug.LogError("##@@@@@@@@@@@@@@: " + e.Message + ", " + e.StackTrace);
            OnAdsResult(adsType, false);
        }
    }

    


}

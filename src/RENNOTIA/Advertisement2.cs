/*
 * Keeps one persistent ad controller that counts seconds and triggers a video ad whenever the
 * count passes the configured interval, and lets callers show ads on demand. Awake registers the
 * first instance, keeps it alive across scene loads and applies settings from an AdvertisementSO,
 * while later copies are destroyed; Instance creates one on first access if none exists. Ads shown
 * through ShowAd, and any check that finds a rewarded ad ready, reset the shared timer, so the
 * automatic interval restarts. MyAdsManager does the actual showing and availability checks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

namespace RENNOTIA
{
    public class Advertisement2 : MonoBehaviour
    {
        public AdvertisementSO ads;

        float m_adTimer = 0.0f;

        static Advertisement2 instance = null;

        bool testAdShowing;

        /// <summary>
        /// Returns the instance of this singleton.
        /// </summary>
        public static Advertisement2 Instance
        {
            get
            {
                if (instance == null)
                {
                    Debug.LogWarning("<color=green>RENNOTIA::Advertisement::Instance is null. Instantiate GameObject.</color>");
                    // AddComponent runs Awake immediately, so the new component registers itself
                    // and initializes before this assignment stores the same reference.
                    instance = new GameObject("Advertisement").AddComponent<Advertisement2>();
                }
                return instance;
            }
        }

        private void Awake()
        {
            if (instance == null)
            {
                instance = this;
                Initialize();
            }
            else
            {
                Debug.LogWarning("<color=green>RENNOTIA::Advertisement::instance is already created. Delete duplicate.</color>");
                Object.Destroy(gameObject);
            }
        }

        private void Initialize()
        {
            DontDestroyOnLoad(gameObject);
            // Created through Instance, no asset is assigned: the asset's defaults apply.
            if (ads == null)
                ads = ScriptableObject.CreateInstance<AdvertisementSO>();

            Debug.LogWarning("<color=green>RENNOTIA::Advertisement::Initialize()</color>");

            if (ads.isTest)
            {
                Debug.LogWarning("<color=green>RENNOTIA::Advertisement - Test Mode.</color>");
            }
            else
            {
                // Initialize the Ads service:
                Advertisement.Initialize(ads.gameId);
            }

            if (ads.showOnStart)
            {
                // Starts the timer five seconds short of the interval, so the first automatic ad
                // comes about five seconds after start; with the default 120 the timer begins at
                // 115.
                m_adTimer = ads.showAdAfter - 5.0f;
            }
            ads.isPro = true;
        }

        public void ShowAd()
        {
            Debug.LogWarning("<color=green>RENNOTIA::Advertisement::ShowAd()</color>");

            MyAdsManager.Instance.ShowAds(eMyAdsTypes.VIDEO);

            m_adTimer = 0.0f;
        }

        public bool ShowRewardedAd()
        {
            Debug.LogWarning("<color=green>RENNOTIA::Advertisement::ShowRewardedAd()</color>");

            if (RewardedAdIsReady())
            {
                MyAdsManager.Instance.ShowAds(eMyAdsTypes.VIDEO);
                return true;
            }
            return false;
        }

        private void Update()
        {
            m_adTimer += Time.deltaTime;

            if (m_adTimer > ads.showAdAfter)
            {
                ShowAd();
            }
        }

        private bool RewardedAdIsReady()
        {
            if (MyAdsManager.Instance.IsAdsAvailable(eMyAdsTypes.VIDEO))
            {
                // Finding a rewarded ad ready also restarts the automatic interval, pushing the
                // next timed ad a full interval away.
                m_adTimer = 0.0f;
                return true;
            }
            return false;
        }
    }
}

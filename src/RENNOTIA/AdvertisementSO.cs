/*
 * Holds the ad settings asset that Advertisement2 reads when it initializes: service id, test
 * mode, whether the first ad comes early, and the interval in seconds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

namespace RENNOTIA
{
    [CreateAssetMenu(fileName = "Advertisement", menuName = "RENNOTIA Team/Advertisement/AdvertisementSO", order = 1)]
    public class AdvertisementSO : ScriptableObject
    {
        public bool isPro = false;
        public string gameId = string.Empty;
        public bool isTest = true;

        public bool showOnStart = true;
        public float showAdAfter = 120.0f;
    }
}

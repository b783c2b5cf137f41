/*
 * Steps through the inspector's languages array with wraparound, applies the choice through
 * Localization and shows the matching flag sprite.
 */
using UnityEngine;
using UnityEngine.UI;
namespace RENNOTIA
{
	public class MainMenu : MonoBehaviour {

		public SystemLanguage[] languages;
		public Sprite[] langSprites;
		public Image langImage;
		public Image langImageMini;
		public GameObject btnRateApp;
		public GameObject btnMoreGames;
		private int langId;

		public void NextLanguage(){
			// With six languages, index 5 wraps to 0.
			if (langId < languages.Length - 1) {
				langId++;
			} else {
				langId = 0;
			}
			Localization.Instance.ChangeLanguage (languages[langId]);
			UpdateLangImage ();
		}

		public void PrevLanguage(){
			if (langId > 0) {
				langId--;
			} else {
				langId = languages.Length - 1;
			}
			Localization.Instance.ChangeLanguage (languages[langId]);
			UpdateLangImage ();
		}	

		void Start () {
			UpdateLangImage ();
		}

		/// <summary>
		/// Re-reads langId from Localization after every change, so langSprites, and languages for
		/// correct stepping, must be ordered by Localization's numbers 0 to 5.
		/// </summary>
		private void UpdateLangImage(){
			langId = Localization.Instance.langId;
			langImage.sprite = langSprites [langId];
			langImageMini.sprite = langSprites [langId];
		}

        public void OpenURL(string url) {
            Application.OpenURL(url);
        }

        
    }
}

/*
 * Holds the current language and a number for it in one instance that persists across scenes. In
 * Awake the first instance registers itself and reads the device language, unless isTest keeps the
 * inspector value, while any later instance destroys its GameObject. ChangeLanguage maps the new
 * language to its number and tells every LocalTranslate found to refresh its UI.
 */
using UnityEngine;
namespace RENNOTIA
{
	public class Localization:MonoBehaviour
	{
		
		private static Localization instance;
		public static Localization Instance {
			get{ 
				// Stays null until a Localization has run Awake, because nothing here creates one.
				return instance;
			}
		}

		public SystemLanguage language;

		public bool isTest;
		public int langId;
		private void Awake(){
			if (instance == null) {
				instance = this;
				DontDestroyOnLoad (this.gameObject);
				Init ();
			} else {
				Debug.LogWarning ("<color=green>RENNOTIA::Localization::instance is already created. Delete duplicate.</color>");
				Destroy (this.gameObject);
			}

		}

		private void Init(){
			if (!isTest) {

				language = Application.systemLanguage;
			}
			switch (language) {
				case SystemLanguage.Russian: langId = 1; break; //RU
				case SystemLanguage.Portuguese: langId = 2; break; //BR
                case SystemLanguage.German: langId = 3; break; //DE
                case SystemLanguage.Italian: langId = 4; break; //IT
				case SystemLanguage.Japanese: langId = 5; break; //JP
				// Languages not listed leave langId unchanged, whereas ChangeLanguage resets them
				// to 0.
				default: break;
			}
		}

		public void ChangeLanguage(SystemLanguage newLanguage){
			language = newLanguage;
			switch (language) {
				case SystemLanguage.Russian: langId = 1; break; //RU
				case SystemLanguage.Portuguese: langId = 2; break; //BR
                case SystemLanguage.German: langId = 3; break; //DE
                case SystemLanguage.Italian: langId = 4; break; //IT
				case SystemLanguage.Japanese: langId = 5; break; //JP
				default: langId = 0; break; //English
			}
			LocalTranslate[] arrLocalTranslate = FindObjectsOfType<LocalTranslate>();
			foreach(LocalTranslate lt in arrLocalTranslate){
				lt.TranslateUi();
			}
		}
		
	}
}

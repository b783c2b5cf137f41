using UnityEngine;
using UnityEngine.UI;
namespace RENNOTIA
{
	/// <summary>
	/// Shows the Text beside it in the current language: one text per Localization langId (English 0,
	/// Russian 1, Portuguese 2, German 3, Italian 4, Japanese 5).
	/// </summary>
	public class LocalTranslate : MonoBehaviour {

		public string[] texts;

		// UI created after a language change translates itself here.
		void Start () {
			TranslateUi ();
		}

		public void TranslateUi(){
			GetComponent<Text> ().text = texts [Localization.Instance.langId];
		}
	}
}

// Stands in for Unity Ads (UnityEngine.Advertisements): no ad service is reached here.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Initialize(string gameId)
		{
			Debug.Log("Unity Ads: initialized with game id " + gameId);
		}
	}
}

// Stands in for the game's Android side (its activity, reached as com.unity3d.player.UnityPlayer):
// no ad network is reached; each call is logged, and ads are answered through UnitySendMessage.
using UnityEngine;
using System.Collections.Generic;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static UnityPlayer currentActivity = new UnityPlayer();
		readonly HashSet<int> loadedAds = new HashSet<int>();

		/// <summary>A loaded ad of that type is used up and completes; with none it is rejected.</summary>
		public static void showAd(int type, string id)
		{
			Debug.Log("UnityPlayer.showAd(" + type + ", " + id + ")");
			if (currentActivity.loadedAds.Remove(type))
			{
				UnitySendMessage("MyAdsManager", "OnAdsCompleted", type.ToString());
				UnitySendMessage("MyAdsManager", "OnAdSuccess", "");
			}
			else
				UnitySendMessage("MyAdsManager", "OnAdsRejected", type.ToString());
		}

		public static void hideAds(int type)
		{
			Debug.Log("UnityPlayer.hideAds(" + type + ")");
		}

		public static bool requestAds(int type, string id)
		{
			Debug.Log("UnityPlayer.requestAds(" + type + ", " + id + "): loaded");
			currentActivity.loadedAds.Add(type);
			return true;
		}

		public static bool isAdsAvailable(int type, string id)
		{
			bool available = currentActivity.loadedAds.Contains(type);
			Debug.Log("UnityPlayer.isAdsAvailable(" + type + ", " + id + "): " + available);
			return available;
		}

		public void onExit()
		{
			Debug.Log("UnityPlayer.onExit: the activity finishes");
		}

		public void showMoreGames()
		{
			Debug.Log("UnityPlayer.showMoreGames");
		}

		/// <summary>The engine delivers the message at the start of the next frame.</summary>
		public static void UnitySendMessage(string gameObject, string methodName, string message)
		{
			PlayerLoop.QueueMessage(gameObject, methodName, message);
		}
	}
}

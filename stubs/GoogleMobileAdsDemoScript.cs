// Stand-in for the AdMob script that the menu calls, not AdMob: a shown interstitial is counted
// and logged.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public static int interstitialsShown;

	public void ShowInterstitial()
	{
		interstitialsShown++;
		Debug.Log("AdMob interstitial shown");
	}
}

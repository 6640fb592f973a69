// Stand-in for the ad plug-in's scripts on admob_banner, admob_inter and uad: each call logs the ad that was asked for.
using UnityEngine;

public class Ads : MonoBehaviour
{
	public virtual void RequestBanner ()
	{
		Debug.Log ("ad asked for: banner");
	}

	public virtual void RequestInterstitial ()
	{
		Debug.Log ("ad asked for: interstitial");
	}

	public virtual void call_uad ()
	{
		Debug.Log ("ad asked for: video");
	}
}

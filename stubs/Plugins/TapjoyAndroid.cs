// Stand-in for the Tapjoy ad-offer plug-in. No ad service is reached: each call is recorded in
// Calls and nothing is ever granted.
using System.Collections.Generic;

public class TapjoyAndroid
{
	public static List<string> Calls { get; } = new List<string>();

	public static void showOffers()
	{
		Calls.Add("showOffers");
	}

	public static void showFeaturedApp()
	{
		Calls.Add("showFeaturedApp");
	}

	public static void showDisplayAd()
	{
		Calls.Add("showDisplayAd");
	}
}

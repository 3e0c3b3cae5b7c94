using PreviewLabs;
using UnityEngine;

/// <summary>
/// The shop: level packs, potions and the King's health upgrade bought through the store's billing,
/// and free orbs through the Tapjoy offers. A bought item is kept in PlayerPrefs under its product
/// id with the value 1 ("levelPack2" unlocks Carlos and Pato in the skill window).
/// </summary>
public class ShopWindow
{
	private static readonly string[] PRODUCT_IDS = { "levelPack1", "levelPack2", "potions", "kingUp" };

	private bool purchaseFailed;

	/// <summary>
	/// Draws the shop and answers its taps; false once Back was tapped.
	/// </summary>
	public bool OnGUI()
	{
		string[] titles = { Language.LVLPACK1, Language.LVLPACK2, Language.POTION, Language.KING };
		string[] subtitles = { Language.LVLPACK1SUB1 + " " + Language.LVLPACK1SUB2, Language.LVLPACK2SUB1 + " " + Language.LVLPACK2SUB2, Language.POTIONSUB, Language.KINGSUB };

		GUI.Label(new Rect(Screen.width * 0.05f, Screen.height * 0.03f, Screen.width * 0.4f, Screen.height * 0.06f), Language.SHOPTAB);
		for (int i = 0; i < PRODUCT_IDS.Length; i++)
		{
			float y = Screen.height * (0.12f + i * 0.13f);
			GUI.Label(new Rect(Screen.width * 0.05f, y, Screen.width * 0.4f, Screen.height * 0.05f), titles[i]);
			GUI.Label(new Rect(Screen.width * 0.05f, y + Screen.height * 0.05f, Screen.width * 0.4f, Screen.height * 0.05f), subtitles[i]);
			if (GUI.Button(new Rect(Screen.width * 0.5f, y, Screen.width * 0.15f, Screen.height * 0.09f), Language.IAP))
			{
				purchaseFailed = !StoreBilling.Purchase(PRODUCT_IDS[i]);
				if (!purchaseFailed)
				{
					PlayerPrefs.SetInt(PRODUCT_IDS[i], 1);
					PlayerPrefs.Flush();
				}
			}
		}

		float offersY = Screen.height * (0.12f + PRODUCT_IDS.Length * 0.13f);
		GUI.Label(new Rect(Screen.width * 0.05f, offersY, Screen.width * 0.4f, Screen.height * 0.05f), Language.FREEORBS);
		GUI.Label(new Rect(Screen.width * 0.05f, offersY + Screen.height * 0.05f, Screen.width * 0.4f, Screen.height * 0.05f), Language.FREEORBSOFFERS);
		if (GUI.Button(new Rect(Screen.width * 0.5f, offersY, Screen.width * 0.15f, Screen.height * 0.09f), Language.FREE))
		{
			TapjoyAndroid.showOffers();
		}

		if (purchaseFailed)
		{
			GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.3f, Screen.width * 0.28f, Screen.height * 0.05f), Language.SHOPERROR_1);
			GUI.Label(new Rect(Screen.width * 0.7f, Screen.height * 0.35f, Screen.width * 0.28f, Screen.height * 0.05f), Language.SHOPERROR_2);
		}

		return !GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.88f, Screen.width * 0.15f, Screen.height * 0.09f), Language.BACKBTN);
	}
}

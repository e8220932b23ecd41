/*
 * Drives AdMob interstitial and banner ads from Inspector flags and BallControl.Pause. Start and
 * Update share start, so the interstitial is created before any Load, and Ban counts frames
 * between banner rebuilds.
 */
using UnityEngine;
using com.microeyes.admob;
using com.microeyes.admob.mini;

[ExecuteInEditMode]
public class AdmobTestUI : MonoBehaviour
{
	
	void Start ()
	{
		Ban = 0;
		if( Menu )
		{
			// With start at 0 both blocks run in one call: create, then load.
			if( start == 0 )
			{
				start = 1;
				var ad = AdmobManager.PrepareInterstitialAd("Interstitial_1");

				ad.AdUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

				ad.Create(); // need create function call first
			}
			if( start == 1 )
			{
				var ad = AdmobManager.Get<InterstitialAd>("Interstitial_1");
				

				ad.Load();
			}
		}
		
	}

	void MyCustom_OnAdLoadedEvent (string a_id)
	{
		Debug.LogError("MyCustom_OnAdLoadedEvent");
	}
	
	Rect m_rect = new Rect();
	
	public bool Menu;
	bool BannerTop = false;
	bool BannerBottom = false;
	public int Ban;
	int start;
	public bool Load;
	public static float BigAdv;
	public bool Level;

	// Update is called once per frame
	void Update ()
	{
		if (Level == true)
		{
			if (BigAdv < 2)
			{
				if( start == 0 )
				{
					start = 1;
					var ad = AdmobManager.PrepareInterstitialAd("Interstitial_1");

					ad.AdUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

					ad.Create(); // need create function call first
				}
				if( start == 1 )
				{
					// Resetting start lets a later frame create and load again, while BigAdv set
					// to 5 holds that back until BigAdv drops below 2.
					start = 0;
					var ad = AdmobManager.Get<InterstitialAd>("Interstitial_1");
					

					ad.Load();
					BigAdv = 5;
				}
			}

			if (BigAdv == 2 )
			{
				var ad = AdmobManager.Get<InterstitialAd>("Interstitial_1");
				ad.Show();
			}
		}


		if (Load == true || (BallControl.Pause == true && Level == true))
		{
			if (Load == true && Ban == 0)
			{
				Ban = 100;
				var ad = AdmobManager.Prepare<BannerAd>("banner_with_diff_unit_id");
				ad.AdUnitId = "YOUR_BANNER_AD_UNIT_ID";
				ad.SetPosition(EPosition.Top_Left, 0, 48);
				ad.Create(); // need create function call first
				ad.Load();
			}
			// Ban is set to 100 and then decremented here in the same frame, so while paused the
			// banner is rebuilt about every 100 frames.
			if (Ban > 0) Ban --;
			if (BallControl.Pause == true && Ban == 0)
			{
				Ban = 100;
				var ad = AdmobManager.Prepare<BannerAd>("banner_with_diff_unit_id");
				ad.AdUnitId = "YOUR_BANNER_AD_UNIT_ID";
				ad.SetPosition(EPosition.Top_Left, 0, 80);
				ad.Create(); // need create function call first
				ad.Load();
			}
		}

		if (Menu == true || (Level == true && BallControl.Pause == false) || Menu == true)
		{
			// Removing the banner and clearing Ban lets the Load or pause branch build it again at
			// once.
			AdmobManager.RemoveAdImmediately("banner_with_diff_unit_id");

			Ban = 0;
		}
		
		
		// Show is called every frame while Menu is set.
		if (Menu == true)
		{
			var ad = AdmobManager.Get<InterstitialAd>("Interstitial_1");
			ad.Show();
		}
	}
}

// Stand-in for the AdMob plug-in (com.microeyes.admob), which can't be had here: no network and no
// ads; it keeps the ads by id across scenes and reports on standard output what a phone would show.
using System.Collections.Generic;
using com.microeyes.admob.mini;

namespace com.microeyes.admob
{
	public enum EPosition
	{
		Top_Left
	}

	public static class AdmobManager
	{
		static Dictionary<string, Ad> ads = new Dictionary<string, Ad> ();

		public static InterstitialAd PrepareInterstitialAd (string id)
		{
			return Prepare<InterstitialAd> (id);
		}

		public static T Prepare<T> (string id) where T : Ad, new()
		{
			Ad ad;
			if (!ads.TryGetValue (id, out ad))
			{
				ad = new T ();
				ad.id = id;
				ads[id] = ad;
			}
			return (T)ad;
		}

		public static T Get<T> (string id) where T : Ad
		{
			Ad ad;
			ads.TryGetValue (id, out ad);
			return ad as T;
		}

		public static void RemoveAdImmediately (string id)
		{
			if (ads.Remove (id))
			{
				System.Console.WriteLine ("Ad removed " + id);
			}
		}
	}
}

namespace com.microeyes.admob.mini
{
	public class Ad
	{
		public string id;
		public string AdUnitId;
		protected bool loaded;

		public void Create ()
		{
		}

		public virtual void Load ()
		{
			loaded = true;
		}
	}

	public class InterstitialAd : Ad
	{
		/// <summary>
		/// Shows a loaded interstitial once; another Load is needed before it shows again.
		/// </summary>
		public void Show ()
		{
			if (loaded)
			{
				loaded = false;
				System.Console.WriteLine ("Interstitial shown " + id);
			}
		}
	}

	public class BannerAd : Ad
	{
		EPosition position;
		int x;
		int y;

		public void SetPosition (EPosition position, int x, int y)
		{
			this.position = position;
			this.x = x;
			this.y = y;
		}

		public override void Load ()
		{
			base.Load ();
			System.Console.WriteLine ("Banner shown " + id + " at " + position + " " + x + " " + y);
		}
	}
}

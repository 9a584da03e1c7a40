// Stand-in for the native ad SDK's banner: writes to the console what it is asked, no network.
namespace GoogleMobileAds.Common
{
	using System;
	using GoogleMobileAds.Api;

	internal class BannerClient : IBannerClient
	{
#pragma warning disable 67
		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore 67

		public void CreateBannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			Console.WriteLine ("Banner created: " + adUnitId + ", " + adSize.Width + "x" + adSize.Height + ", " + position);
		}

		public void LoadAd (AdRequest request)
		{
			Console.WriteLine ("Banner loaded");
			// Fires OnAdLoaded at once inside LoadAd; the real SDK fires it later, after a network
			// load.
			OnAdLoaded?.Invoke (this, EventArgs.Empty);
		}

		public void ShowBannerView () => Console.WriteLine ("Banner shown");
		public void HideBannerView () => Console.WriteLine ("Banner hidden");
		public void DestroyBannerView () => Console.WriteLine ("Banner destroyed");
	}
}

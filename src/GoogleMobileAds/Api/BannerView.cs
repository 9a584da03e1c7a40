/*
 * Wraps a banner client: the constructor creates the banner through it at once, and LoadAd hands
 * requests straight on.
 */
namespace GoogleMobileAds.Api
{
	using GoogleMobileAds.Common;

	public class BannerView
	{
		private IBannerClient client;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			client = new BannerClient ();
			client.CreateBannerView (adUnitId, adSize, position);
		}

		public void LoadAd (AdRequest request)
		{
			client.LoadAd (request);
		}
	}
}

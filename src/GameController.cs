using UnityEngine;

public class GameController : MonoBehaviour {

	// Use this for initialization
	void Start () {
		RequestBanner ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showMarker(){
		Application.OpenURL ("http://www.cardmarker.example/ios/namecard.jpg");  
	}

	private void RequestBanner()
	{
		string adUnitId = "ca-app-pub-0000000000000000/0000000000";
		// Create a 320x50 banner at the top of the screen.
		GoogleMobileAds.Api.BannerView bannerView = new GoogleMobileAds.Api.BannerView(
			adUnitId, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Top);
		// Create an empty ad request.
		GoogleMobileAds.Api.AdRequest request = new  GoogleMobileAds.Api.AdRequest.Builder().Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);           

	}
}

/*
 * Event data for a failed ad load, with nothing beyond EventArgs.
 */
namespace GoogleMobileAds.Api
{
	using System;

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}
}

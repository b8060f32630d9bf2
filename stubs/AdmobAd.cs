// A plain stand-in for the AdmobAd ad plug-in, a host that is not rebuilt: it shows no ad and keeps
// what it was last asked, for the example host to print.
public class AdmobAd {
	public enum BannerAdType { SMART_BANNER, SmartBanner }
	public enum AdLayout { CENTER, Center_Down }

	static AdmobAd instance = new AdmobAd ();
	public bool bannerShown;
	public BannerAdType bannerType;
	public AdLayout bannerLayout;
	public int interstitialsAsked;

	public static AdmobAd Instance () {
		return instance;
	}

	public void LoadBannerAd (BannerAdType type, AdLayout layout) {
		bannerShown = true;
		bannerType = type;
		bannerLayout = layout;
	}

	public void HideBannerAd () {
		bannerShown = false;
	}

	public void LoadInterstitialAd (bool display) {
		interstitialsAsked++;
	}
}

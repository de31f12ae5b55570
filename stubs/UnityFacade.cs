// Plain stand-in for the native ad bridge: it shows no ad, and keeps the last request.
public class UnityFacade {
	public enum BannerPos { Middle_Bottom }
	static UnityFacade one = new UnityFacade();
	public string asked;
	public static UnityFacade instance() => one;
	public void showInterstitial() => asked = "interstitial";
	public void showBanner(BannerPos pos) => asked = "banner " + pos;
}

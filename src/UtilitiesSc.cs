/// <summary>
/// The interstitial ad-unit ids handed to AdMob: placeholders.
/// </summary>
public class UtilitiesSc {

	public static string Interstitial_Android="interstitial-android-placeholder";
	public static string Interstitial_IOS="interstitial-ios-placeholder";
}

using UnityEngine;

/// <summary>
/// The menu's ads, through the AdMob plug-in.
/// </summary>
public class MenuHandler : MonoBehaviour {

	public void ShowAdmobAd(){
		if(AdMob.isInterstitalReady()){
			AdMob.displayInterstital();
		}
	}

	public void Destroy_Banner_ad(){
		AdMob.destroyBanner();
	}
}

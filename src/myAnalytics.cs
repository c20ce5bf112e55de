using UnityEngine;

/// <summary>
/// Records the chosen level as an analytics event. There is no analytics service here, so the
/// event is logged.
/// </summary>
public class myAnalytics : MonoBehaviour {

	public void TrackAna(int level){
		print("[analytics] level selected: "+level);
	}
}

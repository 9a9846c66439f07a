/*
 * Receives scheduler callbacks by GameObject name and logs their extra data.
 */
using UnityEngine;

public class NotificationReceiver : MonoBehaviour {

	#region non-static Methods 
	public void onNotificationReveived (string extra) {
		Debug.Log(" *** Unity: onNotificationReveived " + extra);
	}
	#endregion
}

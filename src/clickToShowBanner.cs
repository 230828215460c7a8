/*
 * Clicking this object's collider shows the AdmobVNTIS banner and shows a short toast.
 */
using UnityEngine;

public class clickToShowBanner : MonoBehaviour {

	void OnMouseDown(){
		AdmobVNTIS._showBanner();
		Toast.showText("You've just clicked showBanner", Toast.LENGTH_SHORT);
	}


}

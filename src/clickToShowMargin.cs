/*
 * On click, gets the AdmobVNTIS instance and, only if it exists, sets margins of 0.3 and 0.3 and
 * shows a toast.
 */
using UnityEngine;

public class clickToShowMargin : MonoBehaviour {
	
	void OnMouseDown(){
        AdmobVNTIS admobVnTis = AdmobVNTIS._get();
        if (admobVnTis != null)
        {
            admobVnTis.setMargins(0.3f,0.3f);
            Toast.showText("You've just clicked margin", Toast.LENGTH_SHORT);
        }
 
	}
}

/*
 * On click, when an AdmobVNTIS instance exists, sets margins of 0.1 and 0, then applies a single
 * bottom-align rule and shows a toast.
 */
using UnityEngine;

public class clickToShowMarginAndThenAlign : MonoBehaviour {

	
	void OnMouseDown(){
        AdmobVNTIS admobVnTis = AdmobVNTIS._get();
        if (admobVnTis != null)
        {
            admobVnTis.setMargins(0.1f,0f);
            AdmobVNTIS.Rules[] rules = new AdmobVNTIS.Rules[1] { AdmobVNTIS.Rules.ALIGN_PARENT_BOTTOM };
            // The count passed must match the array length, here 1.
            admobVnTis.setRules(rules, 1);
            Toast.showText("You've just clicked margin&align", Toast.LENGTH_SHORT);
        }
	}


}

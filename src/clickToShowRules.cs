/*
 * On click, when an AdmobVNTIS instance exists, applies two layout rules, aligning to the parent's
 * left and centering vertically, then shows a toast.
 */
using UnityEngine;

public class clickToShowRules : MonoBehaviour {

	void OnMouseDown(){
	    AdmobVNTIS admobVnTis = AdmobVNTIS._get();
        if (admobVnTis != null)
        {
            AdmobVNTIS.Rules[] rules = new AdmobVNTIS.Rules[2] { AdmobVNTIS.Rules.ALIGN_PARENT_LEFT, AdmobVNTIS.Rules.CENTER_VERTICAL };
            admobVnTis.setRules(rules, 2);
            Toast.showText("You've just clicked rules", Toast.LENGTH_SHORT);
        }
	}


}

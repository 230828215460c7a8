using UnityEngine;

public class Parked : MonoBehaviour {
	/// <summary>
	/// Static, so one flag is shared by every instance and keeps its value across scene loads.
	/// </summary>
	[HideInInspector] public static bool parkingdone;
	 void start () {

		parkingdone = false;
	}
	void OnTriggerEnter ( Collider other )
	{
			// Trigger events need a Rigidbody on one of the two colliders. Only colliders tagged
			// BackTires count.
			if (other.gameObject.tag == "BackTires"){
			parkingdone = true;
		}
		
	}
}

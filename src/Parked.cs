using UnityEngine;

public class Parked : MonoBehaviour {
	/// <summary>
	/// Static, so one flag is shared by every instance; Start clears it in each new scene.
	/// </summary>
	[HideInInspector] public static bool parkingdone;
	 void Start () {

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

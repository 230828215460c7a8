/*
 * Sets a static flag, cleared in Start, when this object hits anything tagged Lagage.
 */
using UnityEngine;

public class lagagefall : MonoBehaviour {
	[HideInInspector]
	public static bool collide;
	void Start() 
	{
		collide = false;
	}
	void OnCollisionEnter(Collision other) 
	{
		if (other.gameObject.tag == "Lagage")
		{
			collide = true;
		}
	}
}

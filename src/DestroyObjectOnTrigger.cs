/*
 * Destroys any object whose collider enters this object's trigger.
 */
using UnityEngine;

public class  DestroyObjectOnTrigger : MonoBehaviour {

	//修正版destroysphereや
	//useage: 使いたいところにアタッチして

	void OnTriggerEnter(Collider _collider)
	{
	Destroy(_collider.gameObject);
	}
}

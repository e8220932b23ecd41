/*
 * Draws floatingArea as a wire box at the object when selected.
 */
using UnityEngine;

public class FloatingObject : MonoBehaviour {

	public Vector3 floatingArea;							//動かすエリアのサイズ
	
	void OnDrawGizmosSelected()								//エリア視覚化
	{
		Gizmos.DrawWireCube (transform.position, floatingArea);
	}
}

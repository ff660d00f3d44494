/*
 * Die destroys the triangle's whole object for scripts that call it.
 */
using UnityEngine;

public class TriangleCS : MonoBehaviour
{
	public void Die()
	{
		Destroy(gameObject);
	}
}

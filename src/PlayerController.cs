using UnityEngine;

public class PlayerController : MonoBehaviour
{
	public float StunTime = 1.0f;
	public bool bStunned;
	private float stunLeft;

	public void Stun()
	{
		bStunned = true;
		stunLeft = StunTime;
	}

	void Update()
	{
		// The stun wears off once StunTime has passed.
		if (bStunned && (stunLeft -= Time.deltaTime) <= 0)
			bStunned = false;
	}
}

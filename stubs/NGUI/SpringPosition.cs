// Stands in for NGUI's SpringPosition: pulls the object's local position toward 'target' a little
// more each frame, then switches itself off there.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
	public Vector3 target = Vector3.zero;
	public float strength = 10f;

	void Update()
	{
		Vector3 pos = NGUIMath.SpringLerp(transform.localPosition, target, strength, Time.deltaTime);
		bool done = (pos - target).sqrMagnitude < 0.01f;
		if (done) pos = target;
		transform.localPosition = pos;
		if (done)
			enabled = false;
	}

}

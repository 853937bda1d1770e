/*
 * Slow motion moves the camera to the given x and scales game time down.
 */
using UnityEngine;

public class CamFollow : MonoBehaviour {
	public float slowMotionScale = 0.3f;

	public void SlowMotionEvent(float x) {
		transform.position = new Vector3(x, transform.position.y, transform.position.z);
		Time.timeScale = slowMotionScale;
	}
}

/*
 * Shakes the object in place with random x and y offsets each frame, for duration seconds of
 * scaled time.
 */
using System.Collections;
using UnityEngine;

public class ShakeObject : MonoBehaviour {
	public float duration = 0.2f;
	public float magnitude = 0.1f;

	public IEnumerator Shake() {
		Vector3 origin = transform.position;
		for(float time = 0; time < duration; time += Time.deltaTime) {
			transform.position = new Vector3(origin.x + Random.Range(-magnitude, magnitude), origin.y + Random.Range(-magnitude, magnitude), origin.z);
			yield return null;
		}
		// Always ends back at the starting position.
		transform.position = origin;
	}
}

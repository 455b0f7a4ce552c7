/*
 * Shakes the camera it sits on. Shake sets an intensity, and Update turns it into a random local
 * offset of up to shakeAmount times that intensity. The intensity decays by decreaseFactor per
 * second, and the camera then snaps back to (0, 0, -10).
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {

	private Camera camera;
	private Vector3 cameraPos;
	private Vector3 shakingPos;

	public float shakeAmount = 0.25f;
	public float decreaseFactor = 1f;

	private float shake;

	void Awake () {
		camera = GetComponent<Camera> ();
		if (camera == null)
			Debug.Log ("CameraShake: Unable to find 'Camera' component attached to GameObject.");
	}

	void Update () {
		if (shake > 0) {
			shakingPos = Random.insideUnitCircle * shakeAmount * shake;
			camera.transform.localPosition = new Vector3 (shakingPos.x, shakingPos.y, -10);

			shake -= Time.deltaTime * decreaseFactor;

			if (shake <= 0) {
				shake = 0f;
				camera.transform.localPosition = new Vector3 (0f, 0f, -10);
			}
		}

		
	}

	public void Shake(float amount){
		if (shake <= 0) {
			// cameraPos is recorded only when no shake is running, and is never read.
			cameraPos = camera.transform.position;
		}

		// Replaces any remaining shake instead of adding to it. With the defaults, Shake(1) starts
		// at a 0.25 offset and ends after one second.
		shake = amount;
	}
}

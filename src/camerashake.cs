using UnityEngine;

/// <summary>
/// Sits on each race camera. Shake(amount) moves the camera's local position by up to amount along
/// x and y every frame for shakeDuration seconds, then puts it back where it was.
/// </summary>
public class camerashake : MonoBehaviour {
	public float shakeDuration = 0.3f;
	private float shakeAmount;
	private float kalansure;
	private Vector3 ilkkonum;

	public void Shake(float amount) {
		// A shake that comes while one is running keeps the first resting position.
		if (kalansure <= 0) {
			ilkkonum = transform.localPosition;
		}
		shakeAmount = amount;
		kalansure = shakeDuration;
	}

	void Update () {
		if (kalansure > 0) {
			kalansure -= Time.deltaTime;
			if (kalansure > 0) {
				transform.localPosition = ilkkonum + new Vector3(Random.Range(-shakeAmount, shakeAmount), Random.Range(-shakeAmount, shakeAmount), 0);
			} else {
				transform.localPosition = ilkkonum;
			}
		}
	}
}

using UnityEngine;
using UnityEngine.UI;

public class Attack : MonoBehaviour {

	Image fillImage;
	float timer;
	float coldTime = 3f;
	bool isTimeCold = false;

	public KeyCode keyCode;

	// Use this for initialization
	void Start () {
		fillImage = transform.Find ("Fill").GetComponent<Image> ();
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (keyCode)) {
			isTimeCold = true;
		}

		if (isTimeCold) {
			timer += Time.deltaTime;
			// The fill shrinks from 1 to 0 over coldTime. With coldTime 3, one second in gives
			// (3-1)/3 ≈ 0.67.
			fillImage.fillAmount = (coldTime - timer)/coldTime;
		}

		// Runs after the fill update so the last cooldown frame ends at exactly 0 and the timer
		// restarts at 0.
		if (timer >= coldTime) {
			isTimeCold = false;
			fillImage.fillAmount = 0;
			timer = 0;
		}
	}

	public void OnClick(){                //search UI Button of unity(has Onclick command)
		isTimeCold = true;
	}
}

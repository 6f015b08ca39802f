using UnityEngine;
using UnityEngine.UI;

public class switch_scenes : MonoBehaviour {

	public string sceneName = "";

	// Use this for initialization
	void Start () {
		Button btn = this.GetComponent<Button> ();
		// Only wires the click when a Button exists and a scene name is set; otherwise clicking
		// does nothing.
		if (btn != null && sceneName != "") {
			btn.onClick.AddListener (delegate () {
				Application.LoadLevel (sceneName);
			});
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

using UnityEngine;
using UnityEngine.UI;

public class MySwitch : MonoBehaviour
{
	public GameObject isOnGameObject;
	public GameObject isOffGameObject;
	private Toggle toggle;

	// Use this for initialization
	void Start()
	{
		toggle = GetComponent<Toggle>();
		// Applies the toggle's starting state so exactly one visual shows before any click.
		SwitchChange(toggle.isOn);
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}
	/// <summary>
	/// The two objects are always set to opposite active states.
	/// </summary>
	public void SwitchChange(bool isOn)
	{
		isOnGameObject.SetActive(isOn);
		isOffGameObject.SetActive(!isOn);

	}
}

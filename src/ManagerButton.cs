using UnityEngine;
using UnityEngine.SceneManagement;

public class ManagerButton : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{

	}
	
	// Update is called once per frame
	void Update()
	{
	
	}
	/// <summary>
	/// Hooked to a Button's OnClick. SceneName must be a scene in the build settings.
	/// </summary>
	public void LoadScene(string SceneName)
	{
		SceneManager.LoadScene(SceneName);
	}	
}

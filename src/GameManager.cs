using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	/// <summary>
	/// Called from a Button's OnClick. SceneName must name a scene added to the build settings.
	/// </summary>
	public void StartGame(string SceneName)
	{
		//點擊Button，轉至Scene:Playing
		SceneManager.LoadScene(SceneName);
	}	
}

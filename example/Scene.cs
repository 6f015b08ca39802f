// Does the engine's part: builds a scene's objects, wired as the Inspector would, and plays it.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
	/// <summary>
	/// Every object made through Add, kept in creation order; the Start broadcast and each Frame's
	/// Update broadcast walk this list in that order.
	/// </summary>
	List<GameObject> objects = new List<GameObject> ();
	public Image fill;
	public Button skillButton, playButton, menuButton, levelsButton;
	public Player player;
	public Toggle switchToggle;
	public GameObject on, off;
	public ScrollRect scrollRect;
	public ManagerLevel managerLevel;
	public Toggle[] pages = new Toggle[3];

	public Scene ()
	{
		GameObject skill = Add ("Skill");
		fill = Add ("Fill").AddComponent<Image> ();
		fill.transform.SetParent (skill.transform);
		Attack attack = skill.AddComponent<Attack> ();
		attack.keyCode = KeyCode.Space;
		skillButton = skill.AddComponent<Button> ();
		skillButton.onClick.AddListener (attack.OnClick);

		player = Add ("Player").AddComponent<Player> ();

		switchToggle = Add ("Switch").AddComponent<Toggle> ();
		MySwitch mySwitch = switchToggle.gameObject.AddComponent<MySwitch> ();
		// The chained assignment stores each new object both in MySwitch and in this scene's own
		// field, so the tests can read activeSelf on the same objects the switch controls.
		mySwitch.isOnGameObject = on = Add ("On");
		mySwitch.isOffGameObject = off = Add ("Off");
		switchToggle.onValueChanged.AddListener (mySwitch.SwitchChange);

		scrollRect = Add ("Levels").AddComponent<ScrollRect> ();
		managerLevel = scrollRect.gameObject.AddComponent<ManagerLevel> ();
		// Creates objects named Page1 to Page3, one Toggle each.
		for (int i = 0; i < 3; i++) pages [i] = Add ("Page" + (i + 1)).AddComponent<Toggle> ();
		pages [0].onValueChanged.AddListener (managerLevel.ChangePage1);
		pages [1].onValueChanged.AddListener (managerLevel.ChangePage2);
		pages [2].onValueChanged.AddListener (managerLevel.ChangePage3);
		// ManagerLevel gets this same array rather than a copy, so pages[i].isOn read here or in
		// the tests is the state ManagerLevel sees.
		managerLevel.toggleArray = pages;

		playButton = Add ("Play").AddComponent<Button> ();
		GameManager gameManager = playButton.gameObject.AddComponent<GameManager> ();
		// onClick only takes parameterless listeners, so a lambda supplies the scene name that
		// StartGame needs.
		playButton.onClick.AddListener (() => gameManager.StartGame ("Playing"));
		menuButton = Add ("Menu").AddComponent<Button> ();
		ManagerButton managerButton = menuButton.gameObject.AddComponent<ManagerButton> ();
		menuButton.onClick.AddListener (() => managerButton.LoadScene ("Menu"));
		levelsButton = Add ("ToLevels").AddComponent<Button> ();
		// No onClick listener is added here; the test of this button calls it only after the Start
		// broadcast below.
		levelsButton.gameObject.AddComponent<switch_scenes> ().sceneName = "Levels";

		// Start is sent only after all objects exist and every field is wired, so each Start sees
		// a complete scene; it reaches every component on each object, in the order the components
		// were added.
		foreach (GameObject o in objects) o.SendMessage ("Start");
	}

	GameObject Add (string name)
	{
		GameObject o = new GameObject (name);
		objects.Add (o);
		return o;
	}

	public void Frame (float seconds)
	{
		// Set before the broadcast, so every Update in this frame reads the same step.
		Time.deltaTime = seconds;
		foreach (GameObject o in objects) o.SendMessage ("Update");
		// Clearing the key after the Updates makes a press last exactly one frame: Main sets
		// Space, then Frame(1) sees it, and any later Frame sees None.
		Input.keyDown = KeyCode.None;
	}

	// A drag released at that position.
	public void Drag (float position)
	{
		// The handlers get null event data, so they must not read it; the drag starts, the
		// position moves, and the end handler then sees the released position.
		managerLevel.OnBeginDrag (null);
		scrollRect.horizontalNormalizedPosition = position;
		managerLevel.OnEndDrag (null);
	}

	public static void Main ()
	{
		Scene scene = new Scene ();
		// The key is set before the first Frame so that frame's Updates see the press.
		Input.keyDown = KeyCode.Space;
		scene.Frame (1);
		Console.WriteLine ("Attack: fill " + scene.fill.fillAmount);
		// Tests.PlayerTurnsAtItsSpeed expects 45 degrees after this pair: speed 90, then a
		// half-second frame.
		scene.player.ChangeSpeed (90);
		scene.Frame (0.5f);
		Console.WriteLine ("Player: turned " + scene.player.transform.eulerAngles.y);
		// The Toggle starts off, so setting true is a change and fires onValueChanged, which calls
		// MySwitch.SwitchChange.
		scene.switchToggle.isOn = true;
		Console.WriteLine ("MySwitch: On " + scene.on.activeSelf + ", Off " + scene.off.activeSelf);
		// Released at 0.6, nearest page 2; the test expects the position to settle at 0.5 after
		// this one-second frame.
		scene.Drag (0.6f);
		scene.Frame (1);
		// FindIndex gives -1 when no page is on, which would print page 0.
		Console.WriteLine ("ManagerLevel: at " + scene.scrollRect.horizontalNormalizedPosition + ", page " + (Array.FindIndex (scene.pages, t => t.isOn) + 1));
		scene.playButton.onClick.Invoke ();
		scene.menuButton.onClick.Invoke ();
		scene.levelsButton.onClick.Invoke ();
	}
}

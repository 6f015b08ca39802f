/*
 * Each test drives a freshly built Scene through frames, clicks, toggles and drags, then checks
 * fill, scene names, object visibility, scroll position and rotation. The engine's statics, such
 * as the pressed key, the frame step and the last loaded scene name, persist between tests, so
 * tests reset any of them whose earlier value could affect an assert.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One class, as the engine's statics are shared.
public class Tests
{
	/// <summary>
	/// xUnit makes a new instance of this class for each test, so every test gets its own Scene.
	/// </summary>
	Scene scene = new Scene ();

	[Fact]
	public void AttackCoolsDown ()
	{
		Input.keyDown = KeyCode.Space;
		scene.Frame (1);
		Assert.Equal (2f / 3, scene.fill.fillAmount, 4);
		// These two frames bring the total to four seconds after the press, after which the fill
		// is back to 0.
		scene.Frame (2);
		scene.Frame (1);
		Assert.Equal (0, scene.fill.fillAmount);
		// A click restarts the same cooldown the key did, giving the same fill after one second.
		scene.skillButton.onClick.Invoke ();
		scene.Frame (1);
		Assert.Equal (2f / 3, scene.fill.fillAmount, 4);
	}

	[Fact]
	public void ButtonsLoadTheirScenes ()
	{
		scene.playButton.onClick.Invoke ();
		Assert.Equal ("Playing", SceneManager.loadedScene);
		scene.menuButton.onClick.Invoke ();
		Assert.Equal ("Menu", SceneManager.loadedScene);
		scene.levelsButton.onClick.Invoke ();
		Assert.Equal ("Levels", SceneManager.loadedScene);

		Button button = new GameObject ("NoScene").AddComponent<Button> ();
		button.gameObject.AddComponent<switch_scenes> ();
		button.gameObject.SendMessage ("Start");
		// The name is kept from earlier loads, so it is cleared first; the Null assert then shows
		// that this click, with no scene name set, loaded nothing.
		SceneManager.loadedScene = null;
		button.onClick.Invoke ();
		Assert.Null (SceneManager.loadedScene);
	}

	[Fact]
	public void SwitchShowsOneSide ()
	{
		// This is the state left by the Start broadcast with the toggle still off.
		Assert.False (scene.on.activeSelf);
		Assert.True (scene.off.activeSelf);
		scene.switchToggle.isOn = true;
		Assert.True (scene.on.activeSelf);
		Assert.False (scene.off.activeSelf);
	}

	[Fact]
	public void LevelSelectSnapsToNearestPage ()
	{
		scene.Drag (0.6f);
		Assert.True (scene.pages [1].isOn);
		scene.Frame (1);
		// After a one-second frame the position has settled exactly on page 2's spot.
		Assert.Equal (0.5f, scene.scrollRect.horizontalNormalizedPosition);
		scene.Drag (0.25f);
		Assert.True (scene.pages [0].isOn);
		scene.pages [1].isOn = false;
		scene.Frame (1);
		Assert.Equal (0, scene.scrollRect.horizontalNormalizedPosition);
	}

	[Fact]
	public void LevelSelectEasesOnlyWhenNotDragging ()
	{
		scene.managerLevel.OnBeginDrag (null);
		scene.scrollRect.horizontalNormalizedPosition = 0.3f;
		scene.Frame (1);
		// While a drag is in progress, a frame leaves the position where the drag put it.
		Assert.Equal (0.3f, scene.scrollRect.horizontalNormalizedPosition);
		scene.managerLevel.OnEndDrag (null);
		scene.pages [2].isOn = true;
		scene.Frame (0.1f);
		// After a tenth of a second the position is halfway from 0.3 to page 3's 1, and after one
		// more second it reaches 1.
		Assert.Equal (0.65f, scene.scrollRect.horizontalNormalizedPosition, 4);
		scene.Frame (1);
		Assert.Equal (1, scene.scrollRect.horizontalNormalizedPosition);
	}

	[Fact]
	public void PlayerTurnsAtItsSpeed ()
	{
		scene.Frame (1);
		// The speed starts at 0, so a frame without ChangeSpeed leaves the angle unchanged.
		Assert.Equal (0, scene.player.transform.eulerAngles.y);
		scene.player.ChangeSpeed (90);
		scene.Frame (0.5f);
		Assert.Equal (45, scene.player.transform.eulerAngles.y);
	}
}

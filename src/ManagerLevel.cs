/*
 * Snaps a horizontal scroll view to one of three page stops. While a drag is active, Update leaves
 * the position alone; when the drag ends, the nearest stop becomes the target and its toggle is
 * switched on. Update then eases toward the target every frame, and the toggle handlers set that
 * target directly.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class ManagerLevel : MonoBehaviour, IBeginDragHandler, IEndDragHandler
{

	private ScrollRect scrollRect;
	private float targetHorizontalNormalizedPosition;
	private float[] pageArray = new float[] { 0, 0.5f, 1 };
	private bool isScrolling;

	public Toggle[] toggleArray;

	// Use this for initialization
	void Start () {
		scrollRect = this.GetComponent<ScrollRect> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (isScrolling == false) {
			scrollRect.horizontalNormalizedPosition = Mathf.Lerp (
				scrollRect.horizontalNormalizedPosition,
				targetHorizontalNormalizedPosition, 
				Time.deltaTime * 5);
		}
	}

	//Scroll
	public void OnBeginDrag(PointerEventData eventData)
	{
		isScrolling = true;
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		isScrolling = false;
		float posX = this.scrollRect.horizontalNormalizedPosition;
		int index = 0;
		// Nearest-stop search: for posX 0.7 the distances are 0.7, 0.2 and 0.3, so index 1 (0.5)
		// wins; the strict < keeps the lower index on a tie.
		float offset = Mathf.Abs(this.pageArray[index] - posX);
		for (int i = 1; i < this.pageArray.Length; i++)
		{
			float temp = Mathf.Abs(this.pageArray[i] - posX);
			if (temp < offset)
			{
				index = i;
				offset = temp;
			}
		}
		this.targetHorizontalNormalizedPosition = this.pageArray[index];
		// toggleArray needs at least as many entries as pageArray, in the same order.
		this.toggleArray[index].isOn = true;
	}

	//Toggle
	public void ChangePage1(bool isOn)
	{
		if (isOn == true) {
			targetHorizontalNormalizedPosition = pageArray [0];
		}
	}
		
	public void ChangePage2(bool isOn)
	{
		if (isOn == true) {
			targetHorizontalNormalizedPosition = pageArray [1];
		}
	}

	public void ChangePage3(bool isOn)
	{
		if (isOn == true) {
			targetHorizontalNormalizedPosition = pageArray [2];
		}
	}

}

using UnityEngine;

public class Player : MonoBehaviour
{
	/// <summary>
	/// Degrees per second around the up axis. Stays 0, so no turning, until ChangeSpeed is called;
	/// a negative value turns the other way.
	/// </summary>
	private float Speed;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		//旋轉角色
		transform.Rotate(Vector3.up * Time.deltaTime * Speed);
	}

	//外部傳來新速度，覆蓋角色現有速度
	public void ChangeSpeed(float NewSpeed)
	{
		Speed = NewSpeed;
	}
}

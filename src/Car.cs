using UnityEngine;

/// <summary>
/// The script on the object tagged "car"; the level tells it when the run ends.
/// </summary>
public class Car : MonoBehaviour {

	public bool gameover;

	public void OutOfTime()
	{
		gameover=true;
	}

	/// <summary>
	/// The level is cleared, so the car's run is over.
	/// </summary>
	public void Clear()
	{
		gameover=true;
	}
}

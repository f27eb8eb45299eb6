using UnityEngine;

/// <summary>
/// A keeper; the players read where it stood when the match started.
/// </summary>
public class GoalKeeper : MonoBehaviour {
	public Vector3 initial_Position;

	void Awake () {
		initial_Position = transform.position;
	}
}

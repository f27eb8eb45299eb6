using UnityEngine;

/// <summary>
/// The ball, tagged "Ball", with a Rigidbody and a SphereCollider. It also carries the user's input for
/// the players: the arrow keys' axes, the on-screen pass button and the shoot button (on screen or key X).
/// While it has an owner it stays at the owner's feet.
/// </summary>
public class Ball : MonoBehaviour {
	public GameObject owner;
	public GameObject inputPlayer;
	public float fHorizontal;
	public float fVertical;
	public bool bPassButton;
	public bool bShootButton;
	public bool pressiPhonePassButton;
	public bool pressiPhoneShootButton;
	public bool pressiPhoneShootButtonEnded;
	public float timeShootButtonPressed;
	public GameObject playerPressing;
	public bool isPassing;
	public Transform passingDest;

	void Update () {
		fHorizontal = Input.GetAxis ("Horizontal");
		fVertical = Input.GetAxis ("Vertical");
		bPassButton = pressiPhonePassButton;
		bool shootHeld = pressiPhoneShootButton || Input.GetKey (KeyCode.X);
		// true on the one frame the shoot button is let go
		pressiPhoneShootButtonEnded = bShootButton && !shootHeld;
		bShootButton = shootHeld;
		if (bShootButton) {
			timeShootButtonPressed += Time.deltaTime;
			playerPressing = inputPlayer;
		}
		if (owner) {
			transform.position = owner.transform.position + owner.transform.forward * 0.6f + new Vector3 (0, GetComponent<SphereCollider> ().radius, 0);
			GetComponent<Rigidbody> ().velocity = Vector3.zero;
		}
	}
}

using UnityEngine;

///<summary>
/// This script is used to controll the camera at all times in the game.
/// From controling the cameras position, to the focus, to posible dynamic scripted events
/// for the case of the death or for the beggining of a round
///</summary>
public class CameraScript : MonoBehaviour {

	//Camera focus
	public Transform target;
	public bool shouldTrack;
	public Transform enemyPlayer;
	public Transform ownPlayer;
	public float distance = 10.0f;
	public float height  = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	private float countTimer = 100;	
	
	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start () {
	}
	
	/// <summary>
	/// Update is called once per frame, 
	/// Although we call User defined functions that are similar to the update built in Unity (Such as LevelManager.updateScore ()),
	/// calling it GameManager.update () would call this function, which at the same time updates this script's variables (Such as Camera)
	/// Therefore "LateUpdate" is called, which is called one last time before the frame is shown on screen.
	/// </summary>
	void LateUpdate () {
		// Every frame re-runs this switch, so each state keeps steering the camera until something
		// changes LevelManager.cameraState.
		switch (LevelManager.cameraState) {
		case LevelManager.GameCameraState.PLAYING:
			// PLAYING only hands over to OWN_FOCUS; the camera does not move on this frame.
			LevelManager.cameraState = LevelManager.GameCameraState.OWN_FOCUS;
			break;
		case LevelManager.GameCameraState.OWN_FOCUS: 
			smoothFollow(target, distance, height, heightDamping, rotationDamping);
			break;
		case LevelManager.GameCameraState.ENEMY_FOCUS:
			if(enemyPlayer == null) {
				// Looked up only once and then kept, so an object tagged EnemyCameraFocus must
				// exist by the time this state is reached.
				enemyPlayer = GameObject.FindGameObjectWithTag("EnemyCameraFocus").transform;
			}
			smoothFollow(enemyPlayer, 4.0f, height, heightDamping, rotationDamping);
			break;
		case LevelManager.GameCameraState.ROUND_BREAK:
			if(countTimer > 0) {
				if(enemyPlayer == null) {
					enemyPlayer = GameObject.FindGameObjectWithTag("EnemyCameraFocus").transform;
				}
				smoothFollow(enemyPlayer, distance-0.58f, height + 1.1f, heightDamping, rotationDamping);
				// Starting at 100 and dropping 15 per second, the pan stays on the enemy for about
				// 6.7 seconds before turning to ownPlayer.
				countTimer -= 15.0f * Time.deltaTime;
			}
			else {
				smoothFollow(ownPlayer, distance-0.58f, height + 1.1f, heightDamping, rotationDamping);
			}
			break;
		case LevelManager.GameCameraState.OWN_DEATH:
			smoothFollow(target, distance, height, heightDamping, rotationDamping);
			if(Time.timeScale > 0.1f) { 
				// Time.deltaTime is itself scaled, so the slowdown eases off as it goes: from 1.0
				// it takes about 4.6 real seconds to reach 0.1.
				Time.timeScale -= 0.5f * Time.deltaTime;
			}
			else {
				// Normal speed is restored before the state changes; otherwise play would carry on
				// in slow motion.
				Time.timeScale = 1.0f;
				LevelManager.cameraState = LevelManager.GameCameraState.ENEMY_FOCUS;
			}
			break;
		case LevelManager.GameCameraState.ENEMY_DEATH:
			if(enemyPlayer == null) {
				enemyPlayer = GameObject.FindGameObjectWithTag("EnemyCameraFocus").transform;
			}
			smoothFollow(enemyPlayer, 4.0f, height, heightDamping, rotationDamping);
			if(Time.timeScale > 0.1f) { 
				Time.timeScale -= 0.5f * Time.deltaTime;
			}
			else {
				Time.timeScale = 1.0f;
				LevelManager.cameraState = LevelManager.GameCameraState.OWN_FOCUS;
			}
			break;
		}
	}
	
	///<summary>
	/// Used to controll the position of the camera at all times.
	/// It is done by different camera angles so as to follow smoothly at all times the given Player that should be focused
	/// Different variables for the position of the camera are given so as to being able to play around with several camera heights.
	/// And a few more varaibles for fluidity and comfortability (heightDamping, rotationDamping)
	///</summary>
	void smoothFollow(Transform target, float distance, float height, float heightDamping, float rotationDamping) {
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// Each frame moves this share of the remaining gap, e.g. 3 × 0.016 ≈ 5% at 60 fps.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		transform.position = target.position;
		// Backs off only along the horizontal facing, so distance is horizontal and the height
		// comes from the damped value below.
		transform.position -= currentRotation * Vector3.forward * distance;
		transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
		transform.LookAt (target, Vector3.up);
	}
}

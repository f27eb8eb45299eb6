using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Runs the match, from the main camera whose axes the players steer by. The user's team (PlayerTeam1)
/// attacks the goal at +z and the opponents (OponentTeam) the one at -z; the pitch is centred on the
/// origin. The clock runs in match minutes, 45 a half, from the kick-off until the half ends.
/// </summary>
public class CoreGame : MonoBehaviour {
	public enum InGameState {
		PREPARE_KICK_OFF,
		KICK_OFF,
		PLAYING,
		GOAL,
		BREAK
	}

	public static float gameTime;
	public GameObject lastTouched;
	public float pitchHalfLength = 30.0f;
	public float pitchHalfWidth = 20.0f;
	public float goalHalfWidth = 4.0f;
	public float crossbarHeight = 2.44f;
	public float celebrationTime = 3.0f;

	InGameState state;
	Ball ball;
	List<Player> team = new List<Player>();
	List<Player> oponents = new List<Player>();
	List<Player> everyone = new List<Player>();
	List<Player> kickOffSide;
	float halfEnd = 45;
	float celebrationLeft;

	public void SetState (InGameState _state) {
		state = _state;
	}

	void Start () {
		ball = FindObjectOfType (typeof(Ball)) as Ball;
		foreach (GameObject g in GameObject.FindGameObjectsWithTag ("PlayerTeam1")) team.Add (g.GetComponent<Player> ());
		foreach (GameObject g in GameObject.FindGameObjectsWithTag ("OponentTeam")) oponents.Add (g.GetComponent<Player> ());
		everyone.AddRange (team);
		everyone.AddRange (oponents);
		gameTime = 0;
		GameStatsScript.resetStatsData ();
		SoundEffectManager.instance.stopMenuBackgroundSound ();
		SoundEffectManager.instance.playMatchBackgroundSound ();
		KickOff (team);
	}

	void Update () {
		switch (state) {
		case InGameState.KICK_OFF:
			// the kick-off is taken: everybody plays
			foreach (Player p in everyone) if (p.GetState () == Player.Player_State.PREPARE_TO_KICK_OFF) p.SetState (Player.Player_State.MOVE_AUTOMATIC);
			state = InGameState.PLAYING;
			break;
		case InGameState.PLAYING:
			gameTime = Mathf.Min (halfEnd, gameTime + Time.deltaTime * 45 / (ControllerScript.getGamePlayTimeFactor () * 60));
			if (gameTime >= halfEnd) {
				EndHalf ();
			} else if (!CheckBallOut ()) {
				SelectUserPlayer ();
				SelectChaser ();
			}
			break;
		case InGameState.GOAL:
			celebrationLeft -= Time.deltaTime;
			if (celebrationLeft <= 0) KickOff (kickOffSide);
			break;
		}
	}

	/// <summary>
	/// Everybody back home; the player of the given side nearest the centre spot holds the ball, facing
	/// his nearest mate, and passes when the user presses a button (the opponents after three seconds).
	/// </summary>
	void KickOff (List<Player> side) {
		state = InGameState.PREPARE_KICK_OFF;
		StopBall (Vector3.zero);
		foreach (Player p in everyone) PrepareKickOff (p);
		Player kicker = Nearest (side, Vector3.zero, null);
		kicker.transform.position = new Vector3 (0, kicker.transform.position.y, side == team ? -0.6f : 0.6f);
		kicker.transform.LookAt (Nearest (side, kicker.transform.position, p => p != kicker).transform.position);
		kicker.SetState (Player.Player_State.KICK_OFFER);
		ball.owner = kicker.gameObject;
		if (side == team) ball.inputPlayer = kicker.gameObject;
		SoundEffectManager.instance.playWhistleSound ();
	}

	void PrepareKickOff (Player p) {
		p.transform.position = p.initialPosition;
		p.currentAcceleration = 0;
		p.SetState (Player.Player_State.PREPARE_TO_KICK_OFF);
	}

	void StopBall (Vector3 position) {
		ball.owner = null;
		ball.isPassing = false;
		ball.passingDest = null;
		ball.transform.position = position;
		ball.GetComponent<Rigidbody> ().velocity = Vector3.zero;
	}

	/// <summary>
	/// Over a goal line between the posts and under the bar is a goal; elsewhere off the pitch the ball goes
	/// back in play to the side that did not touch it last. True when the ball was out.
	/// </summary>
	bool CheckBallOut () {
		Vector3 b = ball.transform.position;
		bool overGoalLine = Mathf.Abs (b.z) > pitchHalfLength;
		if (overGoalLine && Mathf.Abs (b.x) < goalHalfWidth && b.y < crossbarHeight) {
			Goal (b.z > 0);
		} else if (overGoalLine || Mathf.Abs (b.x) > pitchHalfWidth) {
			List<Player> side = lastTouched && lastTouched.tag == "PlayerTeam1" ? oponents : team;
			Vector3 spot = new Vector3 (Mathf.Clamp (b.x, 1 - pitchHalfWidth, pitchHalfWidth - 1), 0, Mathf.Clamp (b.z, 1 - pitchHalfLength, pitchHalfLength - 1));
			StopBall (spot);
			Player taker = Nearest (side, spot, null);
			taker.transform.position = new Vector3 (spot.x, taker.transform.position.y, spot.z);
			taker.transform.LookAt (new Vector3 (0, taker.transform.position.y, 0));
			ball.owner = taker.gameObject;
			if (side == team) {
				ball.inputPlayer = taker.gameObject;
				taker.SetState (Player.Player_State.CONTROLLING);
			} else {
				taker.SetState (Player.Player_State.OPONENT_ATTACK);
			}
		} else {
			return false;
		}
		return true;
	}

	void Goal (bool ownTeamScored) {
		if (ownTeamScored) {
			GameStatsScript.ownTeamGoals++;
		} else {
			GameStatsScript.otherTeamGoals++;
		}
		foreach (Player p in team) p.SetState (ownTeamScored ? Player.Player_State.CELEBRATION : Player.Player_State.SAD);
		foreach (Player p in oponents) p.SetState (ownTeamScored ? Player.Player_State.SAD : Player.Player_State.CELEBRATION);
		StopBall (ball.transform.position);
		SoundEffectManager.instance.playWhistleSound ();
		kickOffSide = ownTeamScored ? oponents : team;
		celebrationLeft = celebrationTime;
		state = InGameState.GOAL;
	}

	/// <summary>
	/// The user steers his player nearest the ball, once the pass in flight has arrived and his last
	/// pass, shot or tackle is over.
	/// </summary>
	void SelectUserPlayer () {
		if (ball.isPassing) return;
		Player current = ball.inputPlayer ? ball.inputPlayer.GetComponent<Player> () : null;
		if (current != null && (current.GetState () == Player.Player_State.PASSING || current.GetState () == Player.Player_State.SHOOTING || current.GetState () == Player.Player_State.TACKLE)) return;
		Player nearest = Nearest (team, ball.transform.position, p => !p.temporallyUnselectable);
		if (nearest == null || nearest.GetState () == Player.Player_State.CONTROLLING) return;
		ball.inputPlayer = nearest.gameObject;
		nearest.SetState (Player.Player_State.CONTROLLING);
	}

	/// <summary>
	/// While the opponents do not hold the ball, their player nearest to it chases it and the others keep
	/// their places.
	/// </summary>
	void SelectChaser () {
		if (ball.owner && ball.owner.tag == "OponentTeam") return;
		Player chaser = Nearest (oponents, ball.transform.position, p => p.GetState () != Player.Player_State.TACKLE);
		foreach (Player p in oponents) {
			Player.Player_State s = p.GetState ();
			if (p == chaser && (s == Player.Player_State.MOVE_AUTOMATIC || s == Player.Player_State.OPONENT_ATTACK)) {
				p.SetState (Player.Player_State.STOLE_BALL);
			} else if (p != chaser && (s == Player.Player_State.STOLE_BALL || s == Player.Player_State.OPONENT_ATTACK)) {
				p.SetState (Player.Player_State.MOVE_AUTOMATIC);
			}
		}
	}

	Player Nearest (List<Player> side, Vector3 point, System.Predicate<Player> allowed) {
		Player best = null;
		foreach (Player p in side) {
			if (allowed != null && !allowed (p)) continue;
			if (best == null || (p.transform.position - point).sqrMagnitude < (best.transform.position - point).sqrMagnitude) best = p;
		}
		return best;
	}

	/// <summary>
	/// Everybody stops. At half time the half-time screen opens; at full time the match is recorded and
	/// the same screen opens as the summary.
	/// </summary>
	void EndHalf () {
		state = InGameState.BREAK;
		StopBall (ball.transform.position);
		foreach (Player p in everyone) p.SetState (Player.Player_State.RESTING);
		if (halfEnd >= 90) {
			RecordMatch ();
		}
		Instantiate (Resources.Load ("SubMenus/RoundUpMenu"));
	}

	void RecordMatch () {
		bool won = GameStatsScript.ownTeamGoals > GameStatsScript.otherTeamGoals;
		GameConstants.recordAMatchPlay ();
		if (won) {
			GameConstants.recordAMatchWon ();
		}
		if (GameConstants.mode == GameConstants.GameMode.SUDDEN_DEATH) {
			GameConstants.isSuddenMatchWinner = won ? 1 : 0;
			PlayerPrefs.SetInt ("isSuddenMatchWinner", GameConstants.isSuddenMatchWinner);
			if (won) {
				GameConstants.suddenDeathMatchNumber++;
				GameConstants.saveSuddenDeathTournament ();
			}
		}
	}

	/// <summary>
	/// Called by the half-time screen: the second half starts with the opponents' kick-off.
	/// </summary>
	public void SetupGameAfterHalf () {
		halfEnd = 90;
		LevelManager.instance.currentRound = 2;
		LevelManager.cameraState = LevelManager.GameCameraState.PLAYING;
		KickOff (oponents);
	}
}

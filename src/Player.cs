/*
 * Drives one outfield footballer for either the human side (tag "PlayerTeam1") or the computer
 * side (tag "OponentTeam") as a per-frame state machine. Update decays acceleration, updates
 * stamina, then runs the behaviour for the current Player_State: stick control, AI runs at goal,
 * automatic positioning around a home spot, chasing a loose or stolen ball, tackles, passes and
 * shots. A pass, shot or tackle only starts an animation. The ball is launched later by
 * animation-event callbacks registered in Start. The shared Ball object holds the input flags,
 * owner and pass target that these methods, the collision handlers and OnGUI read and write;
 * OnGUI's shot-power bar also sets the value the shot strength is computed from.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Player : MonoBehaviour {
	public string Name;
	public enum TypePlayer	{ DEFENDER = 0,
							  MIDDLER	,
							  ATTACKER	};
	/// <summary>
	/// Per-second gain of currentAcceleration while moving. Update takes 1 per second off before
	/// the states add this, so with 3 the net gain is 2 per second and full acceleration is reached
	/// in half a second from rest.
	/// </summary>
	public float accelerationValue = 3.0f;
	public enum Player_State {
		PREPARE_TO_KICK_OFF  = 0 ,
		KICK_OFFER			 = 1 ,
		RESTING				 = 2 ,
		GO_ORIGIN			 = 3 ,
		CONTROLLING			 = 4 ,
		PASSING				 = 5 ,
		SHOOTING			 = 6 ,
		MOVE_AUTOMATIC		 = 7 ,
		ONE_STEP_BACK		 = 8 ,
		STOLE_BALL			 = 9 ,
		OPONENT_ATTACK		 = 10,
		PICK_BALL			 = 11,
		CHANGE_DIRECTION	 = 12,
		SAQUE_BANDA			 = 13,
		SAQUE_CORNER		 = 14,
		TACKLE				 = 15,
		WAITING_FOR_PASS     = 16,
		CELEBRATION			 = 17,
		CELEBRATION_WAITING  = 18,
		SAD					 = 19,
		CORNER_KICK 		 = 20,
		THROW_IN 			 = 21,
		WALK_OUT_GROUND		 = 22,
		WALK_IN_GROUND		 = 23,
	};


	public TypePlayer type;
	public float Speed ;
	/// <summary>
	/// Pixel width of the stamina bar at full stamina: stamina 1 draws 64 px and the floor of 0.3
	/// draws 19 px after the int cast.
	/// </summary>
	const float STAMINA_DIVIDER = 64;
	/// <summary>
	/// Every movement formula multiplies by stamina, so this floor keeps an exhausted player at no
	/// less than 30% of its speed.
	/// </summary>
	const float STAMINA_MIN = .3f;
	const float STAMINA_MAX = 1;
	public Ball Ball;
	
	List<GameObject> players;
	List<GameObject> oponents;
	
	Vector3 actualVelocityPlayer = Vector3.zero;
	Vector3 oldVelocityPlayer = Vector3.zero;
	[HideInInspector]
	public float timeToBeSelectable = 1.0f;
	/// <summary>
	/// Home anchor: MOVE_AUTOMATIC keeps the player within maxDistanceFromPosition of it, and
	/// GO_ORIGIN runs back to it.
	/// </summary>
	public Vector3 initialPosition;
	public Vector3 originalPosition;
	float inputSteer;
	const float TIME_TO_CHANGE_OWNER_ALLOWED = 2.0f;
	/// <summary>
	/// The same 20 is used as the upper clamp of pass distance, the divisor of shot intensity, the
	/// largest goal angle for an AI shot and the upward tackle impulse.
	/// </summary>
	const float initialDisplacement = 20.0f;
	public Transform goalPosition;
	public float stamina = 1.0f;
	public float maxDistanceFromPosition = 20.0f;
	public Transform headTransform;
	[HideInInspector]
	public bool temporallyUnselectable;
		
	float timeToRemove = 3.0f;
	/// <summary>
	/// Countdown between the AI attacker's checks for a teammate to pass to; rearmed to 1–3 seconds
	/// after each check.
	/// </summary>
	float timeToPass = 1.0f;
	
	/// <summary>
	/// Distance to goal under which the AI attacker shoots; redrawn in 7–10 after each shot so
	/// shots don't all come from one range.
	/// </summary>
	float randomDistanceToShoot;
	
	/// <summary>
	/// Read in Awake and written back whenever this player is not the ball owner, and after shots
	/// and tackles.
	/// </summary>
	public float originalCapsuleHeight;
	
	public float currentAcceleration;
	
	float periodTimeToFinishWaitForPass = 3.0f;
	/// <summary>
	/// The first wait for a pass lasts 1.5 s; each expiry rearms it from
	/// periodTimeToFinishWaitForPass, so later waits last 3 s.
	/// </summary>
	float timeToFinishWaitForPass = 1.5f;
	/// <summary>
	/// Once a STOLE_BALL chaser has stood within a unit of its target for longer than this, it aims
	/// straight at the ball.
	/// </summary>
	float periodTimeToWaitStole = 3.0f;
	float timeToChangeOwnerAgain = 2.0f;
	
	Player_State state;
	/// <summary>
	/// Only SetState updates prevState; the many direct writes to state do not, so prevState is the
	/// value replaced by the last SetState call. OnCollisionStay restores it when the ball reaches
	/// a player in WAITING_FOR_PASS.
	/// </summary>
	Player_State prevState;
	
	
	public Player_State GetState() {
		return state;
	}
	
	public void SetState( Player_State _state ){
		prevState = state;
		state = _state;
	}
	
	public Transform hand_bone;
	
	public CoreGame coreGame;
	public Texture barTexture;
	public Texture barstaminaTexture;
	/// <summary>
	/// Shot-power bar width in pixels, written by OnGUI as seconds held times 128 and capped at 72;
	/// _eventShoot turns it into ball speed and resets it.
	/// </summary>
	int barPosition;
	/// <summary>
	/// Body rotation combined with the head bone's rotation at Start; LateUpdate multiplies the
	/// look rotation by it to aim the head at the ball.
	/// </summary>
	Quaternion initialRotation;
	
	/// <summary>
	/// Takes the first CoreGame and Ball found in the scene. The player needs a child
	/// ParticleSystem and a CapsuleCollider, because smoke and the collider height are used without
	/// checks here and in every moving state.
	/// </summary>
	void Awake(){

		coreGame = FindObjectOfType(typeof(CoreGame)) as CoreGame;
		Ball = FindObjectOfType(typeof(Ball)) as Ball;
		// Stops any auto-played clip so that Start's rest clip is the first one shown.
		GetComponent<Animation>().Stop();
		temporallyUnselectable = false;
		smoke = gameObject.GetComponentInChildren<ParticleSystem>();
		smoke.Stop();
		// Cojo la altura original del capsulecollider para dejarlo seteado correctamente despues del salto al balon
		originalCapsuleHeight = GetComponent<CapsuleCollider>().height;	
	}
	
	/// <summary>
	/// Depth-first search by exact name that checks the node before its children and returns the
	/// first match, or null when no node in the subtree has the name.
	/// </summary>
	Transform SearchHierarchyForBone(Transform current, string name) {
	    if (current.name == name)
	        return current;
	
	    for (int i = 0; i < current.childCount; ++i) {
	        Transform found = SearchHierarchyForBone(current.GetChild(i), name);
	        if (found != null)
	            return found;
	    }
	
	    return null;
	}
	
	
	/// <summary>
	/// Set only when an object tagged GoalKeeper_Opponent exists; STOLE_BALL reads its
	/// initial_Position, so that state needs the tag in the scene.
	/// </summary>
	GoalKeeper goalKeeperOponent;//for getting initial goal position
	void Start() {
		
		if( GameObject.FindGameObjectWithTag("GoalKeeper_Opponent") != null ){
			goalKeeperOponent = GameObject.FindGameObjectWithTag("GoalKeeper_Opponent").GetComponent<GoalKeeper>();
		}
			
		// Same linear curve for both sides: each 10 points of the setting adds 0.3, and attack
		// speed is 0.4 below Speed. For example, a setting of 110 gives Speed 7 and attack speed
		// 6.6. Each side sets only its own attack-speed field.
		if( (this.gameObject.tag == "OponentTeam")){
			oponentAttackSpeed =( 43 + ( ((GameConstants.ENEMY_ATTACK_VALUE/10)-2) * 3) )/10 -.4f;
			Speed =( 43 + ( ((GameConstants.ENEMY_SPEED_VALUE/10)-2) * 3) )/10 ;
		}else{
			playerAttackSpeed = (43 + ( ((GameConstants.PLAYER_ATTACK_VALUE/10)-2) * 3) )/10 -.4f;
			Speed =( 43 + ( ((GameConstants.PLAYER_SPEED_VALUE/10)-2) * 3) )/10 ;
		}
		SetRandomDistanceToShoot();
		// LateUpdate forces the player back to this height every frame.
		altura = transform.position.y;
		
		hand_bone = SearchHierarchyForBone(transform, "Bip001 L Foot");
		headTransform = SearchHierarchyForBone(transform, "Bip001 Head");
	
		
		radiusCapsule = GetComponent<CapsuleCollider>().radius;
		capsuleCollider = GetComponent<CapsuleCollider>();
		
		// Team lists are snapshots taken at Start and include this player; _eventPass and
		// SomeoneInFront rely on them, so players spawned later are never pass targets.
		players = new List<GameObject>(GameObject.FindGameObjectsWithTag("PlayerTeam1"));
		oponents = new List<GameObject>(GameObject.FindGameObjectsWithTag("OponentTeam"));
		
		GetComponent<Animation>()["jump_backwards_bucle"].speed = 1.5f;
		GetComponent<Animation>()["running"].speed = 1.2f;
		GetComponent<Animation>()["pass"].speed = 2.8f;

		GetComponent<Animation>()["rest"].speed = 1;
		GetComponent<Animation>()["tackle"].speed = 2;
		// The clip events call these private methods by name through Unity's message lookup, so
		// renaming the methods silently breaks tackling, shooting and passing. The clips are assets
		// that every player of the model shares, so only the first player adds the events.
		bool clipsHaveEvents = GetComponent<Animation>()["pass"].clip.events.Length > 0;
		AnimationEvent tackleEvent =  new AnimationEvent();
		tackleEvent.time = 0.5f;
		tackleEvent.functionName="_eventTackle";
		if( !clipsHaveEvents ) GetComponent<Animation>()["tackle"].clip.AddEvent(tackleEvent);
		
		GetComponent<Animation>()["shoot"].speed = 1.5f;
		AnimationEvent shootEvent =  new AnimationEvent();
		shootEvent.time = 0.4f;
		shootEvent.functionName="_eventShoot";
		if( !clipsHaveEvents ) GetComponent<Animation>()["shoot"].clip.AddEvent(shootEvent);
		
		// This overwrites the 1.5 set above, so the shoot clip plays at 3; both events stay on the
		// clip, so _eventShoot runs twice per shot. After the first call the owner is cleared, so
		// the second call only resets barPosition; the attack is counted once, when the shot starts.
		GetComponent<Animation>()["shoot"].speed = 3;
		AnimationEvent secondShootEvent =  new AnimationEvent();
		secondShootEvent.time = 1.3f;
		secondShootEvent.functionName="_eventShoot";
		if( !clipsHaveEvents ) GetComponent<Animation>()["shoot"].clip.AddEvent(secondShootEvent);
		
		// Overwrites the 2.8 set above, so the pass clip plays at speed 2.
		GetComponent<Animation>()["pass"].speed=2;
		AnimationEvent passEvent =  new AnimationEvent();
		passEvent.time = 0.5f;
		passEvent.functionName="_eventPass";
		if( !clipsHaveEvents ) GetComponent<Animation>()["pass"].clip.AddEvent(passEvent);
		
		// Needs the Animation component already configured above, because it checks which rest
		// clip is playing.
		playRestAnimation();
		
		initialRotation = transform.rotation * headTransform.rotation;
	}
	
	/// <summary>
	/// Receiver of this player's last human pass; while shouldGetPass is true, Update sends it
	/// running at the ball.
	/// </summary>
	GameObject activePlayer;
	
	/// <summary>
	/// Runs from the pass clip's event. It chooses the teammate in front (positive local z) whose
	/// bearing is closest to this player's facing. For example, teammates 10° and 40° ahead give
	/// the 10° one. It then faces the receiver and lofts the ball to it.
	/// </summary>
	void _eventPass() {
		if( Ball.owner == gameObject ) {
			SoundEffectManager.instance.playPassSound();
			Ball.owner = null;
			GameObject bestPlayer = null;
			float angleBestPlayer = 1000.0f;
			if( this.gameObject.tag == "PlayerTeam1" ) {
				foreach( GameObject g in players ){
					if( g!=gameObject ){
						Vector3 pos = transform.InverseTransformPoint(g.transform.position);
						float angle = Vector3.Angle( transform.forward , g.transform.position - transform.position );
						if( pos.z > 0 && angle < angleBestPlayer ) {
							angleBestPlayer = angle;
							bestPlayer = g;
						}
					}
				}
			} else {
				foreach( GameObject g in oponents ){
					if( g!=gameObject ){
						Vector3 pos = transform.InverseTransformPoint(g.transform.position);
						float angle = Vector3.Angle( transform.forward , g.transform.position - transform.position );
						if( pos.z > 0 && angle < angleBestPlayer ) {
							angleBestPlayer = angle;
							bestPlayer = g;
						}
					}
				}
			}		
			// Still 1000 means nobody was ahead, so the else branch kicks the ball straight
			// forward at 10 units/s with 3 units/s of lift.
			if( angleBestPlayer != 1000.0f ){
				
				transform.LookAt(bestPlayer.transform.position);
				Player auxPlayer = bestPlayer.GetComponent<Player>();
				// Written directly, so the receiver's prevState stays as it was before.
				auxPlayer.state = Player_State.WAITING_FOR_PASS; 
				// Only the human side makes the passer steer the receiver toward the ball
				// afterwards.
				if(this.gameObject.tag == "PlayerTeam1"){
                    activePlayer = auxPlayer.gameObject;
					shouldGetPass = true;
				}
				
				Ball.inputPlayer = bestPlayer;
					Vector3 dir = (bestPlayer.transform.position - Ball.transform.position ).normalized;
					// Pass speed grows with distance. A receiver 6 units away gives 15, so 10
					// units/s along the ground and about 1.8 up. At 2 units the 5 is clamped to
					// 10, giving 6.7 along the ground. At 12 units the 30 is clamped to 20, giving
					// 13.3 along the ground and 2.4 up.
					float distance = (bestPlayer.transform.position - Ball.transform.position ).magnitude * 2.5f;
					distance = Mathf.Clamp( distance , 10, initialDisplacement );
					
					Ball.gameObject.GetComponent<Rigidbody>().velocity = new Vector3( dir.x * distance /1.5f , distance / 8.5f , dir.z * distance /1.5f );
					Ball.GetComponent<Rigidbody>().AddTorque(new Vector3(Random.Range(-1000.0f, 1000.0f), 
														 Random.Range(-1000.0f, 1000.0f), 
														 Random.Range(-1000.0f, 1000.0f)));
					// OnCollisionEnter reads these to release the receiver as soon as the ball
					// touches any player.
					Ball.isPassing = true;
					Ball.passingDest = bestPlayer.transform;
			}else{
				Ball.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(transform.forward.x, 0.3f, transform.forward.z) * 10f;
				Ball.GetComponent<Rigidbody>().AddTorque(new Vector3(Random.Range(-1000.0f, 1000.0f), 
													 Random.Range(-1000.0f, 1000.0f), 
													 Random.Range(-1000.0f, 1000.0f)));
				Ball.isPassing = false;
				Ball.passingDest = null;
			}
			
			
		}
	}
	/// <summary>
	/// Runs from the shoot clip's events. It only kicks when this player still owns the ball, and
	/// it turns the facing by up to 5° either way before launching.
	/// </summary>
	void _eventShoot() {
		if( Ball && Ball.owner == gameObject ) {
			SoundEffectManager.instance.playKickSound();
			Ball.owner = null;
			if (this.gameObject.tag == "PlayerTeam1") {
				// Human power comes from the bar. With kick value 50, a full bar of 72 gives
				// 72×5/20 = 18, while a bar of 40 gives 10, clamped up to 15. Lift is random
				// between 4 and half the intensity.
				float intensity = barPosition * (GameConstants.PLAYER_KICK_VALUE / 10) / initialDisplacement ;
				intensity = Mathf.Clamp( intensity , 15 , 34);
				float height = Random.Range(4, intensity / 2);
				transform.Rotate( new Vector3(0,Random.Range(-5.0f, 5.0f), 0));
				Ball.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(transform.forward.x * intensity, height, transform.forward.z * intensity);
				Ball.GetComponent<Rigidbody>().AddTorque(new Vector3(Random.Range(-1000.0f, 1000.0f), 
													 Random.Range(-1000.0f, 1000.0f), 
													 Random.Range(-1000.0f, 1000.0f)));
				barPosition = 0;
			}else{
				// The integer overload returns 40–71. With kick value 50 the intensity is 10 to
				// 17.75, and unlike the human side it is not clamped.
				float distanceFactor = Random.Range(40, 72);
				float intensity = distanceFactor * (GameConstants.ENEMY_KICK_VALUE / 10) / initialDisplacement;
				float height = Random.Range(4, intensity / 2);
				transform.Rotate( new Vector3(0,Random.Range(-5.0f, 5.0f), 0));
				Ball.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(transform.forward.x * intensity, height, transform.forward.z * intensity);
				Ball.GetComponent<Rigidbody>().AddTorque(new Vector3(Random.Range(-1000.0f, 1000.0f), 
													 Random.Range(-1000.0f, 1000.0f), 
													 Random.Range(-1000.0f, 1000.0f)));
			}
		}else if(Ball){
			barPosition = 0;
		}
	}

	/// <summary>
	/// Runs half a second into the tackle clip. If the tackler has gained the ball by then, the
	/// ball is knocked forward with an impulse of 25 and 20 upward.
	/// </summary>
	void _eventTackle() {
		if( Ball.owner == gameObject ) {
			Ball.owner = null;
			Ball.GetComponent<Rigidbody>().AddForce(transform.forward * 25 + new Vector3(0,initialDisplacement ,0), ForceMode.Impulse );
		}
	}
		
	/// <summary>
	/// Turns the facing toward the target at 15 times a quarter of the angle per second and brakes
	/// acceleration by that quarter-angle over 180. For example, a target 90° off gives a 22.5°
	/// step, a turn of 337.5°/s and an acceleration factor of 0.875 per frame. Because of the
	/// quarter, the factor never drops below 0.75.
	/// </summary>
	void TurnControlPlayer( Vector3 target ) {
		float angle  = Vector3.Angle(target - transform.position, transform.forward);
		angle /= 4;
		currentAcceleration *= 1-Mathf.Clamp(angle/180, 0 ,0.5f);
		
		if( transform.InverseTransformPoint(target).x > 0 )
			transform.Rotate(0, angle*Time.deltaTime*15, 0);
		else
			transform.Rotate(0, -angle*Time.deltaTime*15, 0 );
	}
	
	void Reposo(){
		GetComponent<Animation>().CrossFade(stamina < 0.6f ? "rest" : "rest");
	}
	/// <summary>
	/// Only the player the stick is attached to (Ball.inputPlayer) is steered here; any other
	/// player in this state is handed to MOVE_AUTOMATIC.
	/// </summary>
	void Case_Controlling() {
		
		if( Ball.inputPlayer == gameObject ) {		
		
			// Si hay aceleración
			if( Ball.fVertical != 0.0f || Ball.fHorizontal != 0.0f ) {
				// Emito particulas
				if( !smoke.isPlaying )
					smoke.Play();
				
				// Stick magnitude, so a full diagonal (about 1.41) accelerates faster than one
				// axis; Update clamps the result to 0..1.
				float result = Mathf.Sqrt(Ball.fHorizontal * Ball.fHorizontal + Ball.fVertical * Ball.fVertical);
				currentAcceleration += result * accelerationValue * Time.deltaTime;
				oldVelocityPlayer = actualVelocityPlayer;
				
				
				// Horizontal input moves along CoreGame's right axis and vertical input along its
				// forward axis. This makes the controls camera- or pitch-relative rather than
				// player-relative.
				Vector3 forwardDir = coreGame.transform.right;
				Vector3 rightDir = coreGame.transform.forward;
				
				forwardDir *= Ball.fHorizontal;
				rightDir *= Ball.fVertical;
				
				// A point one input-vector away; the player turns toward it and always moves along
				// its own forward axis.
				Vector3 target = transform.position + forwardDir + rightDir;
				target.y = transform.position.y;
				
				TurnControlPlayer(target);
				
				if(Ball.owner == gameObject){
					SelectWalkOrPlay(currentAcceleration);
				}else{
					SelectWalkOrPlay(currentAcceleration);
				}
		
				
				if( Ball.owner && Ball.owner == gameObject ) {

					actualVelocityPlayer = transform.forward*playerAttackSpeed*Time.deltaTime*stamina*currentAcceleration;
					
				} else {
					
					actualVelocityPlayer = transform.forward*playerAttackSpeed*Time.deltaTime*stamina*currentAcceleration;
				}
				
				transform.position += actualVelocityPlayer;
				
				// Hay inercia
			}
			else{
				// With no input the player coasts at 2×Speed×acceleration while Update removes 1
				// per second, so from full acceleration it stops within a second.
				if( currentAcceleration > 0 ) {
					actualVelocityPlayer = transform.forward*Time.deltaTime*2*Speed*currentAcceleration;
          			transform.position += actualVelocityPlayer;
					SelectWalkOrPlay(currentAcceleration);
				} else {
					Reposo();
					smoke.Stop();        
				}
			}
		
			// The pass button passes when this player owns the ball and tackles when it does not.
			// In both cases the button flag is cleared so one press acts once.
			if( Ball.bPassButton && Ball.owner == gameObject ) {	
				this.Ball.timeShootButtonPressed = 0;
				UpdateGameStatsPassValues();

				GetComponent<Animation>().Play("pass");
				timeToBeSelectable = 2.0f;
				state = Player_State.PASSING;
				this.Ball.pressiPhonePassButton = false;
			}
			// Shots fire when the shoot button is released, and only if this player both owns the
			// ball and is the one that pressed the button.
			if(Ball.pressiPhoneShootButtonEnded && Ball.owner == gameObject && Ball.playerPressing == gameObject ){
				GetComponent<Animation>().Play(barPosition>32 ? "shoot" : "shoot" );
				timeToBeSelectable = 2.0f;
				UpdateGameStatsAttackValues();
				state = Player_State.SHOOTING;
				this.Ball.pressiPhoneShootButtonEnded = false;
			}

			if( Ball.bPassButton && Ball.owner != gameObject ) {				
			
				SoundEffectManager.instance.playSkidSound();
				
				GetComponent<Animation>().Play("tackle");
				state = Player_State.TACKLE;
				this.Ball.pressiPhonePassButton = false;
			
			}
		} else {
			
			state = Player_State.MOVE_AUTOMATIC;
			
		}
	
	}
	
	/// <summary>
	/// True if any listed player lies in front of this player's local plane; this player itself
	/// sits at local z 0, so it never counts.
	/// </summary>
	bool SomeoneInFront( List<GameObject> team_players ) {
		// Devuelve true cuando hay algun player en el area
		foreach( GameObject g in team_players ) {
			if( transform.InverseTransformPoint(g.transform.position).z > 0)
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// The AI ball carrier accelerates every frame and runs at goalPosition, moving at its attack
	/// speed scaled by stamina.
	/// </summary>
	void Case_Oponent_Attack() {
		
		// Emito particulas
		if( !smoke.isPlaying )
				smoke.Play();
		
		currentAcceleration += accelerationValue * Time.deltaTime;
		SelectWalkOrPlay(currentAcceleration);
		
		// Gira en dirección a la porteria contraria
		TurnControlPlayer(goalPosition.position);
		
		if( Ball.owner && Ball.owner != null && Ball.owner == gameObject ) {
			transform.position += transform.forward*oponentAttackSpeed*Time.deltaTime*stamina*currentAcceleration;
		} else {
			transform.position += transform.forward*oponentAttackSpeed*Time.deltaTime*stamina*currentAcceleration;
		}

		timeToPass -= Time.deltaTime;
		
		// Busqueda de companyeros para hacer control y pase
		if( timeToPass < 0.0f ) {
			// Cuando ha pasado el tiempo de pase
			// compruebo si hay algun companyero en el area por delante y hago el pase
			if(SomeoneInFront(oponents)){
				timeToPass = Random.Range(1.0f, 3.0f);
				state = Player_State.PASSING;
					UpdateGameStatsPassValues();

				GetComponent<Animation>().Play("pass");
				timeToBeSelectable = 2.0f;
				
			}
			else{
				timeToPass  = Random.Range(1.0f,3.0f);
			}
		}
		
		// Comprueba distancia con la porteria
			
		float distance = (goalPosition.position - transform.position ).magnitude;
		Vector3 pos = transform.InverseTransformPoint(goalPosition.position);
		float angle = Vector3.Angle( transform.forward , goalPosition.position - transform.position );

		// Once within 1 unit of the goal transform's local z, the attacker passes at once,
		// whatever the pass timer says.
		if (goalPosition.InverseTransformPoint(transform.position).z < 1){ //Evitar que los jugadores se salgan del campo
			timeToPass = Random.Range(1.0f, 3.0f);
			UpdateGameStatsPassValues();
			GetComponent<Animation>().Play("pass");
			timeToBeSelectable = 1.0f;
			SetState(Player_State.PASSING);
		}

		// Shoots when closer than the random range, with the goal ahead and within 20° of its
		// facing, and more than 4 units out along the goal's local z.
		if( ( distance < randomDistanceToShoot ) && pos.z > 0 && angle < initialDisplacement ) {	
			if (goalPosition.InverseTransformPoint(transform.position).z > 4){ //Evitar que los jugadores se salgan del campo para chutar
				SetRandomDistanceToShoot();
				UpdateGameStatsAttackValues();
				state = Player_State.SHOOTING;
				
				GetComponent<Animation>().Play(randomDistanceToShoot>8 ? "shoot" : "shoot");
				timeToBeSelectable = 1.0f;
				temporallyUnselectable = true;
			}
		}

		// Records a replay while an AI attacker is within 15 units of goal with the goal ahead.
		if(distance< 15 && pos.z> 0){
			ReplayManager.startRecording();
		}else
			ReplayManager.stopRecording();
	}
	
	void SetRandomDistanceToShoot() {
		randomDistanceToShoot = Random.Range(7.0f, 10.0f);
	}
	
	void LateUpdate() {

		
		// Restores the collider height for every player that does not hold the ball.
		if( Ball ) {
			if( Ball.owner && Ball.owner != null && Ball.owner == gameObject ) {
				// Nothing
			} else {
				// Borro el cambio del collider si no soy inter
				GetComponent<CapsuleCollider>().height  = originalCapsuleHeight;				
			}
		}
		
		if( Ball ){
			// Turns the head toward a point 1 unit above the ball only when the ball is more than
			// 1 unit ahead, then forces the head's z Euler angle to -90.
			if( transform.InverseTransformPoint(Ball.gameObject.transform.position).z > 1 &&
				GetState() != Player_State.STOLE_BALL ) {
				Quaternion rotation = Quaternion.LookRotation( Ball.transform.position + new Vector3(0, 1, 0) - headTransform.position );
				headTransform.rotation = rotation * initialRotation;
				headTransform.eulerAngles= new Vector3( headTransform.eulerAngles.x , headTransform.eulerAngles.y , -90 );			
			}
		}
		
		// Pins height and keeps only yaw, undoing any tilt or drift that LookAt or physics push
		// give the body during the frame.
		transform.position = new Vector3(transform.position.x, altura, transform.position.z);
		transform.rotation = Quaternion.Euler(0,transform.rotation.eulerAngles.y ,0);
	}
	
	/// <summary>
	/// Places a point maxDistanceFromPosition from the home anchor, in the direction from this
	/// player to the ball. For example, with anchor at the origin, range 20 and the ball due north,
	/// the point is 20 north of the origin. The player runs to that point, or coasts and rests once
	/// within 1.5 of it.
	/// </summary>
	void MoveInsideLimits( float distBall) {
		Vector3 attractPoint = Ball.transform.position;
		Vector3 dirLimit = (attractPoint - transform.position).normalized;
		
		Vector3 limit = initialPosition + dirLimit*maxDistanceFromPosition;
		
		Vector3 inside = limit;
		
		// Beyond 5 units from the ball the player heads for that point. Above 2 and up to 5 it
		// targets its own position, which counts as arrived. At 2 or under, the point stays in world
		// coordinates, so the magnitude test below measures it from the origin.
		if( distBall > 5 ) {
			inside = transform.InverseTransformPoint(limit);
		} else if( distBall > 2 && distBall <= 5 ) {
			inside = transform.InverseTransformPoint(transform.position);
		} else if( distBall < 2 ) {
		}

		if( inside.magnitude < 1.5f ) {
			timeToRemove = 0;
			if( currentAcceleration > 0 ) {
				actualVelocityPlayer = transform.forward*Time.deltaTime*2*Speed*currentAcceleration;
          		transform.position += actualVelocityPlayer;
				SelectWalkOrPlay(currentAcceleration);
			} else {
				Reposo();
				smoke.Stop();
			}
		
		} else {
			
			
			// emito humo al correr
			TurnControlPlayer(transform.TransformPoint(inside));

			// Emito particulas
			if( !smoke.isPlaying )
					smoke.Play();
			currentAcceleration += accelerationValue * Time.deltaTime;
			SelectWalkOrPlay(currentAcceleration);
			transform.position += transform.forward*Time.deltaTime*stamina*Speed*currentAcceleration;
		}
		
		
	}
	
	/// <summary>
	/// Runs back toward the home anchor when the player has strayed too far. It plays the run clip
	/// directly rather than choosing between walk and run by acceleration.
	/// </summary>
	void PlayerComeBack() {
		currentAcceleration += accelerationValue * Time.deltaTime;
		TurnControlPlayer(initialPosition);
		
		if (ControllerScript.sprintEnabled){
			
			GetComponent<Animation>().Play("sprint_running");
			
		}else{
			
			GetComponent<Animation>().Play("running");
			
		}
		transform.position += transform.forward*Time.deltaTime*stamina*Speed*currentAcceleration;
	}
	
	// Para evitar el problema de atravesar los muros
	void CheckRayCollision( float distance ) {			
		ray = new Ray(transform.position + capsuleCollider.center + new Vector3(0, 0.5f, 0) + transform.forward * (radiusCapsule+0.3f), transform.forward );

		RaycastHit hit;
	
		if( Physics.Raycast( ray, out hit, distance, 1 << LayerMask.NameToLayer("Default") )) {
			if( currentAcceleration > 0 ){
				transform.position += hit.normal * (distance - hit.distance);
			}
			currentAcceleration = 0;
		}
	}
	
	Ray ray;
	float radiusCapsule ;
	CapsuleCollider capsuleCollider;
	
	ParticleSystem smoke;
	float altura;
	float oponentAttackSpeed;
	float playerAttackSpeed;
	Vector3 dirGeneral;

	
	float timeToWaitStole = 0; //Periodo de tiempo que espera antes de ir al balon robado

	string winAnimation;
	
	/// <summary>
	/// Set on the human passer by _eventPass and cleared by Update after 1.5 s or once the receiver
	/// owns the ball.
	/// </summary>
	public bool shouldGetPass;
    float timeSpan;
	
	/// <summary>
	/// Each frame: follow up a pass, handle replay recording, decay acceleration, update stamina,
	/// run the state behaviour, and finally refresh selectability.
	/// </summary>
	void Update() {
        if (shouldGetPass)
        {
            timeSpan += Time.deltaTime;
            activePlayerToMove();
            if (timeSpan > 1.5f || activePlayer == Ball.owner)
            {
                shouldGetPass = false;
                timeSpan = 0;
            }
        }
        if( state == Player_State.CONTROLLING 
		   && Ball.owner == gameObject
		   && gameObject.tag != "OponentTeam"){
			float distance = (goalPosition.position - transform.position ).magnitude;
			Vector3 pos = transform.InverseTransformPoint(goalPosition.position);
			if( distance < 30 && pos.z > 0){
				ReplayManager.startRecording();
			}else
				ReplayManager.stopRecording();
		}
		
		timeToChangeOwnerAgain -= Time.deltaTime;
		
		// Decay runs before the states add their gain, so the clamp keeps acceleration in 0..1
		// whatever the states add.
		currentAcceleration -= 1.0f * Time.deltaTime;
		currentAcceleration = Mathf.Clamp( currentAcceleration, 0, 1);
		
		
		// Nearly still players recover 1.09 per second, from 0.3 to 1 in about 0.64 s. Running at
		// full acceleration drains 0.02 per second, so a full bar lasts about 35 s before reaching
		// the floor.
		if( currentAcceleration < 0.1f ){
			
			stamina += 1.09f*Time.deltaTime;
		
		} else { 
			
			stamina -= currentAcceleration / 50 * Time.deltaTime;
		
		}
		stamina = Mathf.Clamp(stamina,  STAMINA_MIN, STAMINA_MAX );

		switch(state) {

			// Alternates with CELEBRATION_WAITING, so the player keeps choosing a new random clip
			// each time one ends.
			case Player_State.CELEBRATION:
				smoke.Stop();
				PlayCelebrationAnimation();
				state = Player_State.CELEBRATION_WAITING;
				
			break;

			case Player_State.CELEBRATION_WAITING:
				if( !GetComponent<Animation>().IsPlaying(winAnimation)){
					state = Player_State.CELEBRATION;
				}
				
			break;
			// Plays the rest clip every frame and leaves this state only when some other code
			// changes it.
			case Player_State.SAD:
				smoke.Stop();
				GetComponent<Animation>().Play("rest");


				
			break;
			case Player_State.PREPARE_TO_KICK_OFF:
			
				playRestAnimation();
			
				if(Ball){
					// Turns only around the vertical axis to face the ball.
					transform.LookAt(new Vector3(Ball.transform.position.x, transform.position.y, Ball.transform.position.z));
				}				

			break;

			
			case Player_State.KICK_OFFER:
			
				playRestAnimation();
			
				// The opponent takes the kick-off on its own once the 3-second wait has finished;
				// until then a waiting coroutine is started each frame. Taking it ends the waits, so
				// the next kick-off waits again.
				if( Ball.bPassButton || Ball.bShootButton || (this.gameObject.tag == "OponentTeam" && isWaitFor3SecondsComplete) ) {
					StopAllCoroutines();
					isWaitFor3SecondsComplete = false;
					UpdateGameStatsPassValues();

					GetComponent<Animation>().Play("pass");
					timeToBeSelectable = 2.0f;
					state = Player_State.PASSING;
					// Tells CoreGame the kick-off has been taken as soon as the pass starts; the
					// ball itself leaves on the pass clip's event.
					coreGame.SetState(CoreGame.InGameState.KICK_OFF);
				}
				else if (this.gameObject.tag == "OponentTeam") {
					StartCoroutine(WaitBeforeKickOff(3));
				}
				
			break;

			case Player_State.SAQUE_BANDA:
				break;

			case Player_State.SAQUE_CORNER:
				break;

			case Player_State.CHANGE_DIRECTION:
				break;
			
			case Player_State.CONTROLLING:
				// Opponents in CONTROLLING do nothing here.
				if( gameObject.tag == "PlayerTeam1" ) {
					Case_Controlling();
				}
			break;
				
			case Player_State.OPONENT_ATTACK:
				Case_Oponent_Attack();
			break;
			
			// Runs forward at 6 units/s. Unless the "entrada" clip is playing, it leaves this
			// state on its first frame. While a human passer's shouldGetPass is on,
			// activePlayerToMove sets the receiver back to this state and faces it at the ball
			// every frame.
			case Player_State.PICK_BALL:
				transform.position += transform.forward*Time.deltaTime*6;
				GetComponent<Animation>().CrossFade("running");
				if( !GetComponent<Animation>().IsPlaying("entrada") ) {
					state = gameObject.tag == "OponentTeam" ? Player_State.OPONENT_ATTACK : Player_State.MOVE_AUTOMATIC;
				}
			break;
			
			// Leaves the state when the shoot clip ends, which is after both shot events have
			// fired.
			case Player_State.SHOOTING:
				smoke.Stop();
				
				if( !GetComponent<Animation>().IsPlaying("shoot") && !GetComponent<Animation>().IsPlaying("shoot") ){
					this.Ball.timeShootButtonPressed = 0;
					state = Player_State.MOVE_AUTOMATIC;
					GetComponent<CapsuleCollider>().height = originalCapsuleHeight;
				}
			break;
			
			case Player_State.PASSING:
				smoke.Stop();
				if(!GetComponent<Animation>().IsPlaying("pass")){
					state = Player_State.MOVE_AUTOMATIC;
				}
				
			break;
			
			// Runs toward the home anchor; reaching it does not change the state here.
			case Player_State.GO_ORIGIN:
				currentAcceleration += accelerationValue*Time.deltaTime;
				
				SelectWalkOrPlay(currentAcceleration);

				Vector3 insideteamSituation = transform.InverseTransformPoint(initialPosition);
				
				
				TurnControlPlayer(initialPosition);
				
				transform.position += transform.forward*Time.deltaTime*stamina*Speed*currentAcceleration;
			
				if( insideteamSituation.magnitude < 1 ) {
				}
			
			break;
	
			// Resets the stole-wait timer so that a later STOLE_BALL chase starts fresh.
			case Player_State.MOVE_AUTOMATIC:
		
				timeToWaitStole = 0;
				timeToRemove += Time.deltaTime;
				
				float distInitialPos = (transform.position - initialPosition).magnitude;
				float distBall = (transform.position - Ball.transform.position).magnitude;
					
					if( distInitialPos > maxDistanceFromPosition ) {
						PlayerComeBack();
					} else {
						MoveInsideLimits( distBall );
					}
							
					
				
			break;
			
			case Player_State.RESTING:
				smoke.Stop();
				transform.LookAt(new Vector3(Ball.transform.position.x, transform.position.y, Ball.transform.position.z));
				Reposo();
				
			break;
			
			case Player_State.ONE_STEP_BACK:
				if( !GetComponent<Animation>().IsPlaying("jump_backwards_bucle") )
					state = Player_State.MOVE_AUTOMATIC;
			
				transform.position -= transform.forward*Time.deltaTime*4;
			break;
			
			case Player_State.STOLE_BALL:
			
				// Once a teammate owns the ball, stoleTime grows at twice real time, so an
				// opponent switches to attacking after 0.6 s.
				if( Ball.owner != null && Ball.owner.tag == "OponentTeam" && gameObject.tag == "OponentTeam") {
					stoleTime += Time.deltaTime*2;
					if(stoleTime > 1.2f){
						state = Player_State.OPONENT_ATTACK;
 						Debug.Log ("changing state of opponent to attack...");
						stoleTime = 0;
					}
				}
					
			
				// Rounded to whole units, so the arrival test below is coarse.
				Vector3 pos = new Vector3( Mathf.Round(transform.position.x) , transform.position.y , Mathf.Round(transform.position.z));
				
				dirGeneral = (goalKeeperOponent.initial_Position - transform.position).normalized;//Direccion donde esta el portero inicial
				
				currentAcceleration += accelerationValue * Time.deltaTime;
				
				// Para recuperar la altura del collider si soy un jugador interior
				GetComponent<CapsuleCollider>().height  = originalCapsuleHeight;

				Vector3 target;
				
				// When a human holds the ball, the chaser aims 4 units past the carrier along its
				// own direction toward the keeper's starting spot. Otherwise it aims at the ball.
				if(Ball.owner && Ball.owner.tag == "PlayerTeam1")
					target = Ball.owner.transform.position + dirGeneral*4;
				else
					target = Ball.transform.position;
				
				Vector3 attractPoint = transform.InverseTransformPoint(Ball.transform.position);
                
				if (timeToWaitStole > periodTimeToWaitStole ){
				    // Debe limpiar el vector y devolver siempre la posición de la pelota
					target = Ball.transform.position;
				}
				
				// More than a unit from the target, the chaser runs there. Closer than that it
				// waits. While waiting beside a human carrier it stops, regains 2 extra stamina
				// per second and turns to face the carrier over half a second.
				if( ( target - pos ).magnitude > 1 ) {
					
					if( smoke.isStopped ) {
						smoke.Play();
					}

					TurnControlPlayer(target);
					SelectWalkOrPlay(currentAcceleration);
					
					transform.position += transform.forward*Time.deltaTime*stamina*Speed*currentAcceleration;
				}
				else {
					
					smoke.Stop();
					timeToWaitStole += Time.deltaTime;
					
					if(Ball.owner && Ball.owner.tag == "PlayerTeam1") {
						
						currentAcceleration = 0;
						stamina += 2.0f*Time.deltaTime;
						GetComponent<Animation>().Play("rest_offensive");
						
                		iTween.LookTo(gameObject, Ball.owner.transform.position, 0.5f);
					}
					if(!Ball.owner){
						TurnControlPlayer(target);
						SelectWalkOrPlay(currentAcceleration);
						transform.position += transform.forward*Time.deltaTime*stamina*Speed*currentAcceleration;
					}
				}
				
				// Hago un tackle
				if( Ball.owner && Ball.owner != gameObject && Ball.owner.tag == "PlayerTeam1" 
				    && attractPoint.z > 0 && attractPoint.z<1.0f && attractPoint.x < 2.0f && attractPoint.x > -2.0f && attractPoint.magnitude<1) {
					// The integer overload returns 0–2, so each frame the carrier is within a unit
					// directly ahead there is a one-in-three chance of a tackle.
					int rnd = Random.Range(0, 3);
					if( rnd == 2 ) {
                        timeToWaitStole = 0;
						GetComponent<Animation>().Play("tackle");
						SoundEffectManager.instance.playSkidSound();
						state = Player_State.TACKLE;

					}
				}

			break;
			
			case Player_State.TACKLE:
				if( !smoke.isPlaying ) {
					smoke.Play();
				}
				
				
				if( GetComponent<Animation>().IsPlaying("tackle") ) {
					// Slide speed fades with the clip: at full acceleration it is 10 units/s at
					// the start and 0 at the end, and it never falls below half of that because
					// acceleration is floored at 0.5.
					transform.position += transform.forward*(Time.deltaTime*(1-GetComponent<Animation>()["tackle"].normalizedTime)*10*Mathf.Clamp(currentAcceleration,.5f,1));
					stamina -= Time.deltaTime* 0.2f;
				} else {
					GetComponent<CapsuleCollider>().height = originalCapsuleHeight;
					
					Reposo();
					temporallyUnselectable = false;
					// After a tackle, human players return to positioning and opponents go on
					// chasing the ball.
					state = gameObject.tag == "PlayerTeam1" ? Player_State.MOVE_AUTOMATIC : Player_State.STOLE_BALL;
					
				}
			break;
			
			case Player_State.WAITING_FOR_PASS:
				smoke.Stop();
				timeToFinishWaitForPass -= Time.deltaTime;
				
				if( timeToFinishWaitForPass < 0.0f ) {
					// Si el timepo a pasado te pones de default
					timeToFinishWaitForPass = periodTimeToFinishWaitForPass;
					state = Player_State.MOVE_AUTOMATIC;
				}

				Vector3 fromPlayer = transform.InverseTransformPoint(Ball.transform.position);
				
				// Turns 180° per second toward whichever side the ball is on.
				transform.Rotate( fromPlayer.x>0 ? new Vector3(0, 180*Time.deltaTime,0) : new Vector3(0, -180*Time.deltaTime,0));
				
				GetComponent<Animation>().Play("rest");
			break;
			
			case Player_State.WALK_OUT_GROUND:
				GetComponent<Animation>().Play("walking");
				gameObject.transform.LookAt(groundEntryGatePosition.transform);
				// Walks at 0.3 of Speed toward groundEntryGatePosition; WALK_IN_GROUND walks
				// straight ahead at the same pace.
				transform.position += transform.forward*Time.deltaTime*Speed*.2f*1.5f;
			break;
			
			case Player_State.WALK_IN_GROUND:
				GetComponent<Animation>().Play("walking");
				transform.position += transform.forward*Time.deltaTime*Speed*.2f*1.5f;
			break;
		}
		
		// Runs after the state code, so a timeToBeSelectable set this frame already blocks ball
		// pickup in this frame's collisions.
		timeToBeSelectable -= Time.deltaTime;
		if(timeToBeSelectable < 0)
			temporallyUnselectable = false;
		else
            temporallyUnselectable = true;
	}
	
	public GameObject ballPositionDurningThrow;
	public Transform goalTargetKickPosition;
	public GameObject groundEntryGatePosition;
	
	bool isWaitFor3SecondsComplete= false;
	
	float stoleTime;
	
	/// <summary>
	/// Ball contact, unless the player is temporarily unselectable, ends any pass in flight and
	/// records this player as the last to touch the ball. A tackling player pushes the ball a unit
	/// forward per contact frame. Ownership passes to this player only when the ball is low in its
	/// local space (y under 0.55).
	/// </summary>
	void OnCollisionStay(Collision coll) {

		if( coll.collider.transform.gameObject.tag == "Ball" && !temporallyUnselectable ) 
        {
			Ball.isPassing = false;
			Ball.passingDest = null;

            coreGame.lastTouched = gameObject;
				
			if( state == Player_State.TACKLE ) {
                Ball.transform.position += transform.forward;
			}
			
			Vector3 pos = transform.InverseTransformPoint(Ball.gameObject.transform.position);
			// A player waiting for a pass does not take the ball on this frame; it returns to its
			// previous state and can take the ball on a later contact frame.
			if(	GetState() != Player_State.WAITING_FOR_PASS )
            {
				if( pos.y < 0.55f) 
                {
					coll.rigidbody.rotation = Quaternion.identity;
					GameObject ballAux = coll.collider.transform.gameObject;
					ballAux.GetComponent<Ball>().owner = gameObject;
					
					if( gameObject.tag == "OponentTeam" && 
						 !GetComponent<Animation>().IsPlaying("tackle") && state != Player_State.CORNER_KICK ) 
                     {
						state = Player_State.OPONENT_ATTACK;
					}
					
				} 
                else 
                {
					
				}
			} 
            else {
				SetState( prevState);
			}
		}

	}

    /// <summary>
    /// Any player hit by the ball during a pass releases the pass receiver to MOVE_AUTOMATIC.
    /// Contacts with scenery or other players push this player out along the flat contact normal
    /// while it is moving.
    /// </summary>
    void OnCollisionEnter(Collision coll)
    {

        if (coll.collider.transform.gameObject.tag == "Ball" && Ball.passingDest)
        {
            Ball.passingDest.GetComponent<Player>().SetState(Player_State.MOVE_AUTOMATIC);
            Ball.isPassing = false;
            Ball.passingDest = null;
        }

        if (coll.collider.tag == "Scenary" || coll.collider.tag == "PlayerTeam1" || coll.collider.tag == "OponentTeam")
        {

            ContactPoint contact = coll.contacts[0];
            Vector3 normal = new Vector3(contact.normal.x, 0, contact.normal.z);
            Vector3 posContactCollider = new Vector3(transform.position.x + capsuleCollider.center.x, contact.point.y, transform.position.z + capsuleCollider.center.z);

            // Overlap push example: a capsule radius of 0.5 with the contact 0.45 from the axis
            // moves the player 0.15 units.
            float distancia = (contact.point - posContactCollider).magnitude;

            if (currentAcceleration > 0)
            {
                transform.position += normal * (radiusCapsule - distancia + .1f);
            }

            if (coll.collider.tag == "Scenary")
            {
                currentAcceleration = 0;

            }

            // Hitting scenery while holding the ball makes this player drop it.
            if (Ball.owner == gameObject && coll.collider.tag == "Scenary")
            { //para penalty
                Ball.owner = null;

            }
        }
    }
	
	
	/// <summary>
	/// Above 0.5 acceleration the player runs, otherwise it walks. With sprint enabled and stamina
	/// under 0.5 the sprint clip is used.
	/// </summary>
	void SelectWalkOrPlay( float result ) {
		if( result > .5f ){
			if (ControllerScript.sprintEnabled){
				
				GetComponent<Animation>().CrossFade(stamina < .5f ? "sprint_running" : "running" );
				
			}else{
				
				GetComponent<Animation>().CrossFade(stamina < .5f ? "running" : "running" );
				
			}
		}
		else{
			GetComponent<Animation>().CrossFade("walking");
		}
			
	}
	
	void OnGUI() {
		
		// While the shoot key or button is held, draws the bar with its previous width and then
		// updates it: 128 px per second held, capped at 72, so full power takes about 0.56 s.
		if( Ball && Ball.timeShootButtonPressed>0 && Ball.owner == gameObject && Ball.inputPlayer == gameObject){
			if( Ball.pressiPhoneShootButton || Input.GetKey(KeyCode.X) ){
				Vector3 posPlayer = Camera.main.WorldToScreenPoint( headTransform.position + new Vector3(0,0.8f,0));
				GUI.DrawTexture(new Rect( posPlayer.x-30, Screen.height-posPlayer.y, barPosition, 10 ), barTexture);
				barPosition =   (int)( Ball.timeShootButtonPressed * 128);
                if (barPosition >= 72)
				{
				    barPosition = 72;
				}
			}
		}
        if ((Ball.owner == gameObject) || (Ball.inputPlayer == gameObject))
		{
			Vector3 posPlayer = Camera.main.WorldToScreenPoint(headTransform.position + new Vector3(0, 1, 0));
            // Green above 0.7, yellow between 0.4 and 0.7, red below 0.4; exactly 0.7 or 0.4 keeps
            // whatever GUI.color was last set to.
            if (stamina > 0.7f)
			{
				GUI.color = Color.green;
			}
            else if (stamina < 0.7f && stamina > 0.4f)
			{
				GUI.color = Color.yellow;
			}
            else if (stamina < 0.4f)
			{
				GUI.color = Color.red;
			}
            GUI.DrawTexture(new Rect(posPlayer.x - 30, Screen.height - posPlayer.y, (int)(stamina * STAMINA_DIVIDER), 4), barstaminaTexture);
		}
	}
	
	/// <summary>
	/// Leaves a rest clip that is already playing alone; otherwise it starts either rest_offensive
	/// or rest with equal chance.
	/// </summary>
	void playRestAnimation() {
        if (GetComponent<Animation>().IsPlaying("rest_offensive") || GetComponent<Animation>().IsPlaying("rest")) { }
        else if (Random.Range(0, 2) == 0)
        {
            if (GetComponent<Animation>().IsPlaying("rest"))
            {
                GetComponent<Animation>().Play("rest");
            }
            else
            {
                GetComponent<Animation>().Play("rest_offensive");
                
            }
        }
        else if (GetComponent<Animation>().IsPlaying("rest_offensive"))
        {
            GetComponent<Animation>().Play("rest_offensive");
        }
        else
        {
            GetComponent<Animation>().Play("rest");
        }

	}
	
	void PlayCelebrationAnimation(){
		string[] celebrationClips = {"celeb_victory22", "celebideal_3", "celebideal_2", "celeb_victory2", "celeb_victory1",  "celeb_waving", "celeb_victory_idle" };
		
		
			// The integer overload excludes the upper bound, so each of the seven clips is equally
			// likely.
			winAnimation = celebrationClips[Random.Range(0, celebrationClips.Length)];
		
			GetComponent<Animation>().Play(winAnimation);
		
	}
	/// <summary>
	/// Sets the flag KICK_OFFER waits on; KICK_OFFER stops all coroutines and clears the flag when
	/// the kick-off is taken.
	/// </summary>
	IEnumerator WaitBeforeKickOff(int seconds) {
		
		yield return new WaitForSeconds(seconds);
		isWaitFor3SecondsComplete = true;
 		
	}

    /// <summary>
    /// Counts a pass for the side given by this player's tag; any tag other than PlayerTeam1 counts
    /// as the other team.
    /// </summary>
    void UpdateGameStatsPassValues()
    {
      if (this.gameObject.tag == "PlayerTeam1")
	  {
	    GameStatsScript.ownTeamPasses++;
      }
	  else
	  {
	    GameStatsScript.otherTeamPasses++;
      }
    }

    void UpdateGameStatsAttackValues()
    {
      if (gameObject.tag == "PlayerTeam1")
	  {
	    GameStatsScript.ownTeamAttacks++;
	  }
 	  else
	  {
	    GameStatsScript.otherTeamAttacks++;
      }
    }

    /// <summary>
    /// Each press moves Speed by 0.2 and sets both attack speeds equal to it.
    /// </summary>
    void speedvarybuttons()
    {
        if (GUI.Button(new Rect(200, Screen.height - 75, Screen.width - 400, 30), "increase speed" + Speed))
        {

            Speed += .2f;

            playerAttackSpeed = Speed;
            oponentAttackSpeed = Speed;
        }
        if (GUI.Button(new Rect(200, Screen.height - 50, Screen.width - 400, 30), "decrase speed " + Speed))
        {

            Speed -= .2f;

            playerAttackSpeed = Speed;
            oponentAttackSpeed = Speed;
        }
        if (GUI.Button(new Rect(200, Screen.height - 25, Screen.width - 400, 30), "Half"))
        {

        }
    }

    /// <summary>
    /// Needs activePlayer to have been set by a human pass.
    /// </summary>
    private void activePlayerToMove()
    {
        activePlayer.GetComponent<Player>().SetState(Player_State.PICK_BALL);
        activePlayer.transform.LookAt(Ball.transform.position);
    }
	
}

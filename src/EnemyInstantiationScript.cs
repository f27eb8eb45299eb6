using UnityEngine;

/// <summary>
/// Enemy instantiation script.
/// This script is called in the Hips for every gender and office worker, 
/// this is done specifically in the hips since we will be calling their animations during that
/// scene.
/// Therefore, since Hips is the parent node for all characters, it is called there
/// </summary>
public class EnemyInstantiationScript : MonoBehaviour {

	
	void Awake() {
		print (ControllerScript.team2);
		// The prefab path is built from ControllerScript.team2, so a prefab named Opponent_ plus
		// that value must exist under Resources.
		GameObject instance = Instantiate (Resources.Load ("Prefabs/Opponents/Opponent_"+ControllerScript.team2)) as GameObject;
		print (instance.name);
		// The copy is renamed "Hips" so anything that looks it up by that name finds it.
		instance.name = "Hips";
		instance.transform.parent = this.gameObject.transform;
		instance.transform.localScale = new Vector3(1f,1f,1f);
		instance.transform.localPosition = new Vector3(1f,0.99f,1f);
		instance.transform.eulerAngles = new Vector3(1f,14.8f,-1.52f);
		this.gameObject.SendMessage ("playIdleAnimation");
	}

	/// <summary>
	/// The placed model stands in its rest clip, the idle clip that Player plays.
	/// </summary>
	void playIdleAnimation () {
		gameObject.GetComponentInChildren<Animation> ().Play ("rest");
	}
}

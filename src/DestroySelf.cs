using UnityEngine;

/// <summary>
/// Removes its own object on its first Start, so it never shows during play.
/// </summary>
public class DestroySelf : MonoBehaviour {
	
	/// <summary>
	///  Use this for initialization
	/// </summary>
	void Start () {
		//When the object ends loading, it self-destructs itself, so that it's not seen anymore.
		Destroy(gameObject);
	}
	
	/// <summary>
	/// Update is called once per frame
	/// </summary>
	void Update () {
	}
}

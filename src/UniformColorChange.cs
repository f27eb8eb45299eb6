/*
 * Resets a slider to zero at start and copies that value into the static speedVal.
 */
using UnityEngine;

public class UniformColorChange : MonoBehaviour {
	public UISlider speedSet;
	public GameObject playerShortColor;
	Vector3 mPos;
	public static float 	speedVal = 0;
	
	void Start ()
	{
		speedSet.value = 0;
		speedVal = speedSet.value ;

	}

	void Update ()
	{

	}
}

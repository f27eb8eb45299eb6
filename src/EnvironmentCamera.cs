/*
 * Drives a camera that, while the beard, hair or moustache menu is open, follows a target from a
 * set distance with damped height, and otherwise eases back to the pose it had at Start. Update
 * forces a fixed rotation every frame. Because LateUpdate runs after Update, that fixed rotation
 * is what LateUpdate reads as the current angle before it replaces it.
 */
using UnityEngine;

public class EnvironmentCamera : MonoBehaviour
{
	public Transform target;
	public bool	shouldTrack;
	Vector3 initialCameraPosition;
	Vector3 initialCameraAngles;
	
	public float distance = 10.0f;
	
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	
	void Start()
	{
		initialCameraPosition = gameObject.transform.position;
		initialCameraAngles = transform.eulerAngles;
	}
	
	void LateUpdate(){
	if (editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.BEARD_MENU || 
		editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.HAIR_MENU || 
		editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.MOUSTACHE_MENU) 
		{
	
			float wantedRotationAngle = target.eulerAngles.y;
			float wantedHeight = target.position.y + height;
			Vector3 	currentAngle	= transform.eulerAngles;
			float currentHeight = transform.position.y;
			// The lerp factor is heightDamping times frame time, e.g. 2 × 0.02 s = 0.04, so the
			// height closes 4% of the remaining gap each frame.
			currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			Quaternion currentRotationAngle = Quaternion.Euler(currentAngle.x, currentAngle.y, currentAngle.z);
			transform.position = target.position;
			transform.position -= currentRotationAngle * Vector3.forward * distance;
			transform.position = new Vector3(0.0f,currentHeight,transform.position.z);
			transform.LookAt(target, Vector3.up);
		}
		else 
		{
			transform.position = Vector3.Lerp(gameObject.transform.position, initialCameraPosition, heightDamping * Time.deltaTime);
			transform.rotation = Quaternion.Euler(initialCameraAngles.x, initialCameraAngles.y, initialCameraAngles.z);
		}
	}

	void Update(){
		transform.rotation = Quaternion.Euler(0,-168,-3);
	}

}

/*
 * Sets the TextMesh text from the localized string for keyValue when the object wakes.
 */
using UnityEngine;

[RequireComponent(typeof(TextMesh))]
public class LocalizedTextMesh : MonoBehaviour {

	public string keyValue;

	public void Awake () {
		LocalizeTextMesh (keyValue);
	}

	public void LocalizeTextMesh (string keyValue) {
		// Only null is rejected; an empty key is still passed to Language.Get.
		if (keyValue == null) {
			Debug.LogError ("Please set the KeyValue that should be used for this TextMesh ("+gameObject.name+")");
			return;
		}
		
		TextMesh tm = gameObject.GetComponent<TextMesh>();
		
		tm.text = Language.Get(keyValue);
	}

}

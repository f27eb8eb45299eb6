using UnityEngine;

/// <summary>
/// The store menu; its openers say for whom it opens.
/// </summary>
public class StoreMenuListener : MonoBehaviour {
	public enum StoreMenuState {
		SELF_BUY
	}

	public static StoreMenuState state;
}

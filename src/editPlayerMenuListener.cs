using UnityEngine;

/// <summary>
/// The player customization menu; customMenuState is the item menu open in it.
/// </summary>
public class editPlayerMenuListener : MonoBehaviour {
	public enum customPlayerMenuState {
		BEARD_MENU,
		HAIR_MENU,
		MOUSTACHE_MENU,
		GLOVE_MENU,
		SHORTS_MENU,
		TATTOO_MENU,
		SKIN_MENU
	}

	public static customPlayerMenuState customMenuState;
}

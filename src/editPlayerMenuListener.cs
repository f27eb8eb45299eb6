using UnityEngine;

/// <summary>
/// The player customization menu, on the root of its prefab; customMenuState is the item menu open in it.
/// Previous and next step the open item menu's preview through its items and open the menu again, so that
/// the preview player inside it shows the item; buy pays the previewed item's price and saves it.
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

	// The price arrays in the order of customPlayerMenuState.
	static int[][] itemPrices = {
		itemsPriceMenu.beardPrice, itemsPriceMenu.hairPrice, itemsPriceMenu.moustachePrice, itemsPriceMenu.glovePrice,
		itemsPriceMenu.shortsPrice, itemsPriceMenu.tattoosPrice, itemsPriceMenu.skinPrice
	};

	// Set before the preview player inside the menu starts, so that it shows the previewed item.
	void Awake () {
		MenuManager.state = MenuManager.MenuState.PLAYER_POSTCUSTOM_MENU;
	}

	public void beardButtonClicked () {
		customMenuState = customPlayerMenuState.BEARD_MENU;
	}

	public void hairButtonClicked () {
		customMenuState = customPlayerMenuState.HAIR_MENU;
	}

	public void moustacheButtonClicked () {
		customMenuState = customPlayerMenuState.MOUSTACHE_MENU;
	}

	public void glovesButtonClicked () {
		customMenuState = customPlayerMenuState.GLOVE_MENU;
	}

	public void shortsButtonClicked () {
		customMenuState = customPlayerMenuState.SHORTS_MENU;
	}

	public void tattooButtonClicked () {
		customMenuState = customPlayerMenuState.TATTOO_MENU;
	}

	public void skinButtonClicked () {
		customMenuState = customPlayerMenuState.SKIN_MENU;
	}

	public void previousButtonClicked () {
		showItem (previewNumber () - 1);
	}

	public void nextButtonClicked () {
		showItem (previewNumber () + 1);
	}

	public void buyButtonClicked () {
		int price = itemPrices [(int)customMenuState] [previewNumber ()];
		if (GameConstants.getCoins () >= price) {
			GameConstants.updateCoins (GameConstants.getCoins () - price);
			GameObject.FindGameObjectWithTag ("Header").GetComponent<HeaderMenuListener> ().updateCoins ();
			saveItem (previewNumber ());
		} else {
			GameConstants.neededCoins = price - GameConstants.getCoins ();
			InsufficientAmountDialogListener.descriptionText = "InSufficient Coins";
			AlertDialogManager.enableCloseButton = true;
			Instantiate (Resources.Load ("SubMenus/InsufficientAmoutDialog"));
		}
	}

	/// <summary>
	/// Goes where the gym's back goes: the versus screen when the menu was opened from it, else the main menu.
	/// </summary>
	public void backButtonClicked () {
		if (MenuManager.subState == MenuManager.SubMenuState.VERSUS) {
			Instantiate (Resources.Load ("SubMenus/VersusMenu3d"));
		} else {
			MenuManager.state = MenuManager.MenuState.MAIN_MENU;
			Instantiate (Resources.Load ("Menus/MainMenu"));
		}
		Destroy (transform.root.gameObject);
	}

	/// <summary>
	/// Wraps at both ends of the item's price array, then opens the menu again.
	/// </summary>
	void showItem (int item) {
		int count = itemPrices [(int)customMenuState].Length;
		item = (item + count) % count;
		switch (customMenuState) {
		case customPlayerMenuState.BEARD_MENU: SetupMyPlayerScript.beardNo = item; break;
		case customPlayerMenuState.HAIR_MENU: SetupMyPlayerScript.hairNo = item; break;
		case customPlayerMenuState.MOUSTACHE_MENU: SetupMyPlayerScript.moustacheNo = item; break;
		case customPlayerMenuState.GLOVE_MENU: SetupMyPlayerScript.gloveNo = item; break;
		case customPlayerMenuState.SHORTS_MENU: SetupMyPlayerScript.shortNo = item; break;
		case customPlayerMenuState.TATTOO_MENU: SetupMyPlayerScript.tattooNo = item; break;
		case customPlayerMenuState.SKIN_MENU: SetupMyPlayerScript.skinNo = item; break;
		}
		Instantiate (Resources.Load ("Menus/PlayerCustomizationMenu"));
		Destroy (transform.root.gameObject);
	}

	int previewNumber () {
		switch (customMenuState) {
		case customPlayerMenuState.BEARD_MENU: return SetupMyPlayerScript.beardNo;
		case customPlayerMenuState.HAIR_MENU: return SetupMyPlayerScript.hairNo;
		case customPlayerMenuState.MOUSTACHE_MENU: return SetupMyPlayerScript.moustacheNo;
		case customPlayerMenuState.GLOVE_MENU: return SetupMyPlayerScript.gloveNo;
		case customPlayerMenuState.SHORTS_MENU: return SetupMyPlayerScript.shortNo;
		case customPlayerMenuState.TATTOO_MENU: return SetupMyPlayerScript.tattooNo;
		default: return SetupMyPlayerScript.skinNo;
		}
	}

	/// <summary>
	/// Saved under the name that SetupMyPlayerScript loads it by: Beard_3 for head items, 3 for the textures.
	/// </summary>
	void saveItem (int item) {
		switch (customMenuState) {
		case customPlayerMenuState.BEARD_MENU: GameConstants.setBeard ("Beard_" + item); break;
		case customPlayerMenuState.HAIR_MENU: GameConstants.setHair ("Hair_" + item); break;
		case customPlayerMenuState.MOUSTACHE_MENU: GameConstants.setMoustache ("Mustache_" + item); break;
		case customPlayerMenuState.GLOVE_MENU: GameConstants.setGloves ("" + item); break;
		case customPlayerMenuState.SHORTS_MENU: GameConstants.setShorts ("" + item); break;
		case customPlayerMenuState.TATTOO_MENU: GameConstants.setTattoo ("" + item); break;
		case customPlayerMenuState.SKIN_MENU: GameConstants.setSkin ("" + item); break;
		}
	}
}

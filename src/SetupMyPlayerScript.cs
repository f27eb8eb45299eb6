/*
 * Dresses the player model when it starts: head accessories are instantiated from Resources and
 * parented to the object tagged PlayerHead, and textures are set on four assigned materials. In
 * the post-customization menu state, the item for the customization submenu that is open is taken
 * from the static index fields as a preview, while the other accessories come from the saved
 * names. In any other state the whole look comes from saved choices.
 */
using UnityEngine;

public class SetupMyPlayerScript : MonoBehaviour {
	private GameObject PlayerHead;
	private GameObject childPrefab;
	private GameObject LeftHand;
	private GameObject RightHand;
	/// <summary>
	/// Saved prefab names read in Start; an empty string means nothing is worn in that slot.
	/// </summary>
	private string beard;
	private string moustache;
	private string hair;
	private string leftGloves;
	private string rightGloves;

	/// <summary>
	/// Indices of the items being previewed, appended to resource paths, e.g. beardNo 3 loads
	/// Prefabs/Beard/Beard_3.
	/// </summary>
	public static int beardNo,moustacheNo,hairNo,gloveNo,skinNo,tattooNo,shortNo;
	public Material OwnPlayerGlovesMaterial;
	public Material OwnPlayerBodyMaterial;
	public Material OwnPlayerTattooMaterial;
	public Material OwnPlayerShortsMaterial;
	
	void Start () {
		// FindGameObjectWithTag returns null when no object has the tag, and all of the accessory
		// parenting below depends on this result.
		PlayerHead = GameObject.FindGameObjectWithTag ("PlayerHead");
		beard = GameConstants.getBeard ();
		moustache = GameConstants.getMoustache (); 
		hair = GameConstants.getHair (); 
		
		if (MenuManager.state == MenuManager.MenuState.PLAYER_POSTCUSTOM_MENU) {
			GameObject accessoriesPrefab;
			if (editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.BEARD_MENU) {
				// The previewed beard takes the place of the saved one, so only the saved
				// moustache and hair are added alongside it, and no beard appears twice.
				accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Beard/Beard_"+beardNo)) as GameObject;
				accessoriesPrefab.transform.parent = PlayerHead.transform;
				if (moustache != string.Empty) {
					accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Mustache/" + moustache)) as GameObject;
					accessoriesPrefab.transform.parent = PlayerHead.transform;
				}
				if (hair != string.Empty) {
					accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Hair/" + hair)) as GameObject;
					accessoriesPrefab.transform.parent = PlayerHead.transform;
				} 

			}

			// Each accessory menu follows the same pattern: the previewed item plus the two other
			// saved accessories.
			if (editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.MOUSTACHE_MENU) {
				accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Mustache/Mustache_"+moustacheNo)) as GameObject;
				accessoriesPrefab.transform.parent = PlayerHead.transform;
				if (beard != string.Empty) {
					accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Beard/" + beard)) as GameObject;
					accessoriesPrefab.transform.parent = PlayerHead.transform;
				}
				if (hair != string.Empty) {
					accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Hair/" + hair)) as GameObject;
					accessoriesPrefab.transform.parent = PlayerHead.transform;
				} 
			}

			if (editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.HAIR_MENU) {
				accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Hair/Hair_"+hairNo)) as GameObject;
				accessoriesPrefab.transform.parent = PlayerHead.transform;
				if (beard != string.Empty) {
					accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Beard/" + beard)) as GameObject;
					accessoriesPrefab.transform.parent = PlayerHead.transform;
				}
				if (moustache != string.Empty) {
					accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Mustache/" + moustache)) as GameObject;
					accessoriesPrefab.transform.parent = PlayerHead.transform;
				} 
			}
			if (editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.GLOVE_MENU) {
				// Texture menus change only the chosen material; the assignment alters the
				// material asset itself, so every renderer using it shows the new texture.
				OwnPlayerGlovesMaterial.mainTexture = Resources.Load("Textures/Gloves/gloves_"+gloveNo) as Texture2D;
				

			}
			if (editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.SHORTS_MENU) {
				OwnPlayerShortsMaterial.mainTexture = Resources.Load("Textures/Shorts/Shorts_"+shortNo) as Texture2D;
				
			}
			if (editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.TATTOO_MENU) {
				OwnPlayerTattooMaterial.mainTexture = Resources.Load("Textures/BodyTattoos/BodyTattoos_"+tattooNo) as Texture2D;
				
			}
			
			if (editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.SKIN_MENU) {
				OwnPlayerBodyMaterial.mainTexture = Resources.Load("Textures/SkinColor/Skin_"+skinNo) as Texture2D;
			}
			// The texture menus add no head prefabs above, so the three saved accessories are
			// added here.
			if (editPlayerMenuListener.customMenuState == editPlayerMenuListener.customPlayerMenuState.GLOVE_MENU ||
				editPlayerMenuListener.customMenuState ==editPlayerMenuListener.customPlayerMenuState.SHORTS_MENU||
				editPlayerMenuListener.customMenuState ==editPlayerMenuListener.customPlayerMenuState.TATTOO_MENU||
				editPlayerMenuListener.customMenuState ==editPlayerMenuListener.customPlayerMenuState.SKIN_MENU)
			{
				if (beard != string.Empty) {
					accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Beard/" + beard)) as GameObject;
					accessoriesPrefab.transform.parent = PlayerHead.transform;
				}
				if (moustache != string.Empty) {
					accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Mustache/" + moustache)) as GameObject;
					accessoriesPrefab.transform.parent = PlayerHead.transform;
				}
				if (hair != string.Empty) {
					accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Hair/" + hair)) as GameObject;
					accessoriesPrefab.transform.parent = PlayerHead.transform;
				} 
			}

		} else {
			// Each accessory is instantiated only if a saved name exists, while all four textures
			// are always reloaded from the saved indices.
			if (beard != string.Empty) {
				GameObject accessoriesPrefab = Instantiate(Resources.Load("Prefabs/Beard/" + beard)) as GameObject;
				accessoriesPrefab.transform.parent = PlayerHead.transform;
			}
			if (moustache != string.Empty) {
				GameObject accessoriesPrefab  = Instantiate(Resources.Load("Prefabs/Mustache/" + moustache)) as GameObject;
				accessoriesPrefab.transform.parent = PlayerHead.transform;
			}
			if (hair != string.Empty) {
				GameObject accessoriesPrefab  = Instantiate(Resources.Load("Prefabs/Hair/" + hair)) as GameObject;
				accessoriesPrefab.transform.parent = PlayerHead.transform;
			} 
			OwnPlayerGlovesMaterial.mainTexture = Resources.Load("Textures/Gloves/gloves_"+GameConstants.getGloves()) as Texture2D;
			OwnPlayerShortsMaterial.mainTexture = Resources.Load("Textures/Shorts/Shorts_"+GameConstants.getShorts()) as Texture2D;
			OwnPlayerTattooMaterial.mainTexture = Resources.Load("Textures/BodyTattoos/BodyTattoos_"+GameConstants.getTattoo()) as Texture2D;
			OwnPlayerBodyMaterial.mainTexture = Resources.Load("Textures/SkinColor/Skin_"+GameConstants.getSkin()) as Texture2D;
		}

	}

	void Update () {

	}
}

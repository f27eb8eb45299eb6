using UnityEngine;

/// <summary>
/// The menus' header, tagged "Header": it shows the coins held.
/// </summary>
public class HeaderMenuListener : MonoBehaviour {
	public UILabel coinsLabel;

	void Start () {
		updateCoins ();
	}

	public void updateCoins () {
		coinsLabel.text = "" + GameConstants.getCoins ();
	}
}

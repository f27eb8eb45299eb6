/// <summary>
/// Tells how many more coins a purchase needs (GameConstants.neededCoins).
/// </summary>
public class InsufficientAmountDialogListener : DialogListener<InsufficientAmountDialogListener> {
	public UILabel neededCoinsLabel;

	protected override void Start () {
		base.Start ();
		neededCoinsLabel.text = "" + GameConstants.neededCoins;
	}
}

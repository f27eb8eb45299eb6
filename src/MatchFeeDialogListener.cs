/// <summary>
/// The entry fee dialog of a locked mode: the fee, the prize for winning it and the reward per match.
/// </summary>
public class MatchFeeDialogListener : DialogListener<MatchFeeDialogListener> {
	public static string winningPrizeValue;
	public static string rewardValue;
	public UILabel winningPrizeLabel;
	public UILabel rewardLabel;

	protected override void Start () {
		base.Start ();
		winningPrizeLabel.text = winningPrizeValue;
		rewardLabel.text = rewardValue;
	}
}

using UnityEngine;

/// <summary>
/// The yes/no dialog; it may also show the coins held.
/// </summary>
public class AlertDialogManager : DialogListener<AlertDialogManager> {
	public static bool shouldShowCoinWidget;
	public GameObject coinWidget;

	protected override void Start () {
		base.Start ();
		coinWidget.SetActive (shouldShowCoinWidget);
	}
}

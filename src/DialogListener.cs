using UnityEngine;

/// <summary>
/// What the dialogs share. Each dialog type has statics of its own: the texts that its opener sets before
/// instantiating it, and the confirm event that its opener listens to. Confirm raises the event and closes
/// the dialog; close only closes it.
/// </summary>
public class DialogListener<T> : MonoBehaviour where T : DialogListener<T> {
	public static string descriptionText;
	public static bool enableCloseButton;
	public static event System.Action AlertDialogConfirmButtonClicked;

	public UILabel descriptionLabel;
	public GameObject closeButton;

	protected virtual void Start () {
		descriptionLabel.text = descriptionText;
		closeButton.SetActive (enableCloseButton);
	}

	public void confirmButtonClicked () {
		if (AlertDialogConfirmButtonClicked != null) {
			AlertDialogConfirmButtonClicked ();
		}
		closeButtonClicked ();
	}

	public void closeButtonClicked () {
		Destroy (transform.root.gameObject);
	}
}

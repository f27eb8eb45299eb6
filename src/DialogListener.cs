using UnityEngine;

/// <summary>
/// What the dialogs share. Whether the close button shows is one setting for every dialog, set by whoever
/// opens one; the texts and the confirm event belong to each dialog type apart. Confirm raises the event
/// and closes the dialog; close closes it and drops the handlers it was opened for.
/// </summary>
public class DialogListener : MonoBehaviour {
	public static bool enableCloseButton;
	public GameObject closeButton;

	public virtual void closeButtonClicked () {
		Destroy (transform.root.gameObject);
	}
}

public class DialogListener<T> : DialogListener where T : DialogListener<T> {
	public static string descriptionText;
	public static event System.Action AlertDialogConfirmButtonClicked;

	public UILabel descriptionLabel;

	protected virtual void Start () {
		descriptionLabel.text = descriptionText;
		closeButton.SetActive (enableCloseButton);
	}

	public override void closeButtonClicked () {
		AlertDialogConfirmButtonClicked = null;
		base.closeButtonClicked ();
	}

	public void confirmButtonClicked () {
		if (AlertDialogConfirmButtonClicked != null) {
			AlertDialogConfirmButtonClicked ();
		}
		base.closeButtonClicked ();
	}
}

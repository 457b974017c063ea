/*
 * Shows a progress popup that follows the status events raised by the ad library, and an exit
 * dialog on back press. Start fills in blank status texts, spawns the popup and subscribes. From
 * then on ChangeUpdateStatus sets the popup's text and spin speed, and EndStatus closes it with
 * the last status.
 */
using UnityEngine;


public class InterstitialManager : MonoBehaviour {
	public string[] statuses = new string[4];

	public GameObject updateDialogPrefab;
	public GameObject exitDialogPrefab;

	public GameObject dialogRoot;

	public float windowWidthKoef = 0.4f;
	
	private UIUpdatePopup uDialog = null;
	private UIExitPopup eDialog = null;

	public static bool uShown = false;
	public static bool uShowRightNow = false;

	void Start () {
		if (statuses.Length > 4)
		{
			Debug.LogWarning("MAD TEMPLATE WARNING: not recommended to use more than 3 statuses");
		}

		for (int i = 0; i < statuses.Length; i++)
		{
			if (string.IsNullOrEmpty(statuses[i]))
			{
				// Blank entries become Loading, except the last one, which becomes Complete; e.g.
				// four blanks give Loading, Loading, Loading, Complete.
				if (i != statuses.Length - 1)
				{
					statuses[i] = "Loading";
				}
				else
				{
					statuses[i] = "Complete";
				}
			}
		}

		if (updateDialogPrefab)
		{
			// A width fraction outside the open range 0 to 1 falls back to 0.4.
			if (windowWidthKoef <= 0f || windowWidthKoef >= 1f)
			{
				windowWidthKoef = 0.4f;
			}

			uDialog = NGUITools.AddChild(dialogRoot, updateDialogPrefab).GetComponent<UIUpdatePopup>();
			uDialog.koef = windowWidthKoef;

			AlraTec.AlraTec.ChangeStatus += ChangeUpdateStatus;
			AlraTec.AlraTec.EndShowStatus += EndStatus;

			AlraTec.AlraTec.SetStatus(statuses, true);
			// A speed of 0.5 gives the spinner a 2 second tween duration.
			ChangeUpdateStatus(statuses[0], 0.5f);
		}

		if (AlraTec.AlraTec.isShowExitPopup() && exitDialogPrefab)
		{
			BackButton.AddAction(delegate {
				ShowExitDialog();
			});
		}
	}
	
	void OnDestroy()
	{
		AlraTec.AlraTec.ChangeStatus -= ChangeUpdateStatus;
		AlraTec.AlraTec.EndShowStatus -= EndStatus;
	}

	void ChangeUpdateStatus(string status, float speed)
	{
		uDialog.SetMessage(status);
		uDialog.SetProgressSpinTime(speed);
	}

	void EndStatus()
	{
		uDialog.Close(statuses[statuses.Length-1]);
	}

	public void ShowExitDialog()
	{
		if (exitDialogPrefab)
		{
			eDialog = NGUITools.AddChild(dialogRoot, exitDialogPrefab).GetComponent<UIExitPopup>();

			EventDelegate.Add(eDialog.mNo.onClick, delegate {
				// With the offer toggle on, No requests exit interstitials with false before
				// closing, and Yes requests them with true instead of quitting.
				if (eDialog.mShowOffer.value)
				{
					AlraTec.AlraTec.ShowExitInterstitials(false);
					eDialog.Close();
				}
				else
				{
					eDialog.Close();
				}
			});

			EventDelegate.Add(eDialog.mYes.onClick, delegate {
				if (eDialog.mShowOffer.value)
				{
					AlraTec.AlraTec.ShowExitInterstitials(true);
				}
				else
				{
					Application.Quit();
				}
			});
		}
	}

}   

/*
 * Runs the upgrade-screen tutorial. Start shows every hint arrow and image and makes both cancel
 * buttons non-interactable. Update hides the buy arrow once the confirm panel becomes active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UpgradeTutorial : MonoBehaviour {

	public GameObject IgonreButton;
	public GameObject UpgradeTopTutorialImage;
	public GameObject BottomPanelBG;
	public GameObject RecommendedArrow;
	public GameObject RecommendedImage;
	public GameObject RecommendedImage_cancel;
	public GameObject BuyArrow;
	public GameObject BuyImage;
	public GameObject ConfirmBuyArrow;
	public GameObject ConfirmBuyImage;
	public GameObject ConfirmCancelButton;
	public GameObject ConfirmPanel;

	public bool flag;
	// Use this for initialization
	void Start () 
	{
		UpgradeTopTutorialImage.SetActive(true);
		BottomPanelBG.SetActive(true);
		RecommendedArrow.SetActive(true);
		RecommendedImage.SetActive(true);
		BuyArrow.SetActive(true);
		BuyImage.SetActive(true);
		ConfirmBuyArrow.SetActive(true);
		ConfirmBuyImage.SetActive(true);

		ConfirmCancelButton.GetComponent<Button>().interactable=false;
		RecommendedImage_cancel.GetComponent<Button>().interactable=false;
	}

	void Update () 
	{

		// flag makes this run only once, so the buy arrow stays hidden even if the confirm panel
		// closes again.
		if(flag==false && ConfirmPanel.activeInHierarchy==true)
		{
			flag=true;
			BuyArrow.SetActive(false);
		}
	}
}

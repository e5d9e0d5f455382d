/*
 * Sets up the weapon view for the current level from saved PlayerPrefs values. Start runs once and
 * picks the zoom slider's maximum and whether the red dot shows. It decides from the user value,
 * tutorial progress, selected gun, scope upgrade and level number. Update re-reads the saved
 * scope, muzzle and magazine indexes each frame and shows the matching attachment objects on the
 * first gun while it is active in the hierarchy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UpgradationWorkOnLevels : MonoBehaviour
{

	public GameObject[] Guns;
	public GameObject ZoomSlider;
	public GameObject RedDot;

	public GameObject Gun1Scope1;
	public GameObject Gun1Scope2;
	public GameObject Gun1Scope3;
	public GameObject Gun1Scope4;

	public GameObject Gun2Scope1;
	public GameObject Gun2Scope2;
	public GameObject Gun2Scope3;
	public GameObject Gun2Scope4;

	public GameObject Gun3Scope1;
	public GameObject Gun3Scope2;
	public GameObject Gun3Scope3;
	public GameObject Gun3Scope4;

	public GameObject Gun4Scope1;
	public GameObject Gun4Scope2;
	public GameObject Gun4Scope3;
	public GameObject Gun4Scope4;

	[Header("<-----Gun 1 Parts------>")]
	public GameObject[] Gun1Scopes;
	public GameObject[] Gun1Muzzles;
	public GameObject[] Gun1Magazines;

	[Header("<-----Gun 2 Parts------>")]
	public GameObject[] Gun2Scopes;
	public GameObject[] Gun2Muzzles;
	public GameObject[] Gun2Magazines;

	[Header("<-----Gun 3 Parts------>")]
	public GameObject[] Gun3Scopes;
	public GameObject[] Gun3Muzzles;
	public GameObject[] Gun3Magazines;

	[Header("<-----Gun 4 Parts------>")]
	public GameObject[] Gun4Scopes;
	public GameObject[] Gun4Muzzles;
	public GameObject[] Gun4Magazines;

	public level_loading Scr;

	public GameObject BulletImage;

	public GameObject RangeCubeLevel7;
	public GameObject RangeCubeLevel15;
	public GameObject Level10Enemy1;
	public GameObject Level10Enemy2;
	public GameObject Level17Enemy1;
	public GameObject Level17Enemy2;


	void Start()
	{
		// Invoke finds the method by its name string, so this string has to be kept in step with
		// the method's name.
		Invoke("BulletCountWork",1f);

		// GetInt returns 0 for a missing key, so a fresh install takes the tutorial branch.
		if(PlayerPrefs.GetInt("user")==0)
		{
			//for tutorial
			if(PlayerPrefs.GetInt("Tutorial_lvl1")==0)
			{
				ZoomSlider.GetComponent<Slider>().maxValue=1;
			}
			else if((PlayerPrefs.GetInt("Tutorial_lvl1")==1) && (PlayerPrefs.GetInt("Tutorial_lvl2")==0))
			{
				ZoomSlider.GetComponent<Slider>().maxValue=2;
			}
			else if((PlayerPrefs.GetInt("Tutorial_lvl1")==1) && (PlayerPrefs.GetInt("Tutorial_lvl2")==1) && (PlayerPrefs.GetInt("Tutorial_lvl3")==0))
			{
				ZoomSlider.GetComponent<Slider>().maxValue=3;
			}
		}
		
		else if(PlayerPrefs.GetInt("user")==1)
		{
			//for gun 1
			if(PlayerPrefs.GetInt("gun")==0)
			{
				// The first gun's zoom follows its scope upgrade: 0 gives 1, 1 gives 3, 2 gives 4
				// and 3 gives 5. Only scope 1 from level 10 onward hides the red dot, so GunScope1
				// 1 with level_num 12 gives a maximum of 3 and no red dot.
				if(PlayerPrefs.GetInt("GunScope1")==0)
				{
					ZoomSlider.GetComponent<Slider>().maxValue=1;
					RedDot.SetActive(true);
				}
				else if((PlayerPrefs.GetInt("GunScope1")==1) && (PlayerPrefs.GetInt("level_num")<10) ) 
				{
					ZoomSlider.GetComponent<Slider>().maxValue=3;
					RedDot.SetActive(true);
				}
				else if((PlayerPrefs.GetInt("GunScope1")==1) && (PlayerPrefs.GetInt("level_num")>=10))
				{
					ZoomSlider.GetComponent<Slider>().maxValue=3;
					RedDot.SetActive(false);
				}
				else if(PlayerPrefs.GetInt("GunScope1")==2)
				{
					ZoomSlider.GetComponent<Slider>().maxValue=4;
					RedDot.SetActive(true);
				}
				else if(PlayerPrefs.GetInt("GunScope1")==3)
				{
					ZoomSlider.GetComponent<Slider>().maxValue=5;
					RedDot.SetActive(true);
				}
			}

			//for gun 2
			else if(PlayerPrefs.GetInt("gun")==1)
			{
				ZoomSlider.GetComponent<Slider>().maxValue=5;
				RedDot.SetActive(true);
			}

			//for gun 3
			else if(PlayerPrefs.GetInt("gun")==2)
			{
				ZoomSlider.GetComponent<Slider>().maxValue=7;
				RedDot.SetActive(true);
			}


		}
		

	}

	void Update()
	{
		// Guns is indexed up to 3, so the array needs at least four entries. PlayerPrefs is read
		// every frame, so a value saved elsewhere shows on the next frame.
		if(Guns[0].activeInHierarchy)
		{
			// A scope value above 3 matches no branch and leaves the objects as they were.
			if (PlayerPrefs.GetInt("GunScope1") == 0) 
			{
				Gun1Scopes[0].SetActive(true);
				Gun1Scopes[1].SetActive(false);
			} 
			else if (PlayerPrefs.GetInt("GunScope1") == 1) 
			{
				Gun1Scopes[0].SetActive(false);
				Gun1Scopes[1].SetActive(true);
			}
			else if (PlayerPrefs.GetInt("GunScope1") == 2) 
			{
				Gun1Scopes[0].SetActive(false);
				Gun1Scopes[1].SetActive(false);
				Gun1Scopes[2].SetActive(true);
			}
			else if (PlayerPrefs.GetInt("GunScope1") == 3) 
			{
				Gun1Scopes[0].SetActive(false);
				Gun1Scopes[1].SetActive(false);
				Gun1Scopes[2].SetActive(false);
				Gun1Scopes[3].SetActive(true);
			}

			// Muzzle and magazine use three slots: 0 and 1 switch the first two against each
			// other, and 2 hides both and shows the third.
			if (PlayerPrefs.GetInt("GunMuzzle1") == 0) 
			{
				Gun1Muzzles[0].SetActive(true);
				Gun1Muzzles[1].SetActive(false);
				
			} 
			else if (PlayerPrefs.GetInt("GunMuzzle1") == 1) 
			{
				Gun1Muzzles[0].SetActive(false);
				Gun1Muzzles[1].SetActive(true);
			}  

			else if (PlayerPrefs.GetInt("GunMuzzle1") == 2) 
			{
				Gun1Muzzles[0].SetActive(false);
				Gun1Muzzles[1].SetActive(false);
				Gun1Muzzles[2].SetActive(true);
			}

			
			if (PlayerPrefs.GetInt("GunMagazine1") == 0) 
			{
				Gun1Magazines[0].SetActive(true);
				Gun1Magazines[1].SetActive(false);
				
			} 
			else if (PlayerPrefs.GetInt("GunMagazine1") == 1) 
			{
				Gun1Magazines[0].SetActive(false);
				Gun1Magazines[1].SetActive(true);
			}  
			
			else if (PlayerPrefs.GetInt("GunMagazine1") == 2) 
			{
				Gun1Magazines[0].SetActive(false);
				Gun1Magazines[1].SetActive(false);
				Gun1Magazines[2].SetActive(true);
			}
		}

		if(Guns[1].activeInHierarchy)
		{
		}

		if(Guns[2].activeInHierarchy)
		{
		}

		if(Guns[3].activeInHierarchy)
		{
		}

	}

	void BulletCountWork()
	{
	}


		
}

/*
 * Drives a gun-selection and attachment screen. One entry of guns is shown at a time, chosen by
 * the stored "gun" value, and that gun's object tagged "gun_in" supplies scope, muzzle, magazine
 * and ammo children, which are rebuilt into the four Transform arrays. Switching guns (Left_gun,
 * Right_gun, Escape) rewrites "gun", finds gun_in again, rebuilds the arrays and refreshes the
 * stat bars and buy button. The static follow_camera flags pick which attachment kind Left_Parts,
 * Right_Parts and Buy_Parts act on, and part_index with parts_count hold the position inside that
 * kind. Coins, prices and purchase flags all live in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class gun_upgrade : MonoBehaviour {
	public GameObject[] guns;
	/// <summary>
	/// The active gun's "gun_in" object, reassigned after every gun switch because the attachment
	/// lookups read its children.
	/// </summary>
	GameObject gun_in ;
	public Transform[] scope;
	public Transform[] muzzle;
	public Transform[] magazine;
	public Transform[] ammo;
	public GameObject spawn_point;
	public GameObject left_btn;
	public GameObject right_btn;
	public GameObject back_btn;
	public GameObject buy_btn;
	public GameObject parts_buy_btn;
	public int IDi;
	/// <summary>
	/// Position within the selected attachment kind; once inside the range, Left_Parts and
	/// Right_Parts keep it between 0 and parts_count - 1.
	/// </summary>
	int part_index;
	int parts_count;
	public follow_camera foc;
	public GameObject Damage;
	public GameObject Range;
	public GameObject Zoom;
	public GameObject Stability;
	public Text Name;
	/// <summary>
	/// Static, so its value is shared across instances; Start clears it so the next Update reloads
	/// part_index for the selected kind.
	/// </summary>
	public static bool parts_loaded=false;
	void Start(){
		IDi = PlayerPrefs.GetInt("gun");
		parts_loaded = false;
		// Gun 0 is marked owned on every Start, so its buy button stays hidden.
		PlayerPrefs.SetInt("gun_purchase_0", 1);
		GameObject.FindGameObjectWithTag("coins_text").GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();
		All_Upgrade_bars ();
		// The stored index must lie inside guns; a missing "gun" key reads as 0.
		guns[PlayerPrefs.GetInt("gun")].SetActive(true);
		// Looked up only after the gun is activated, since FindGameObjectWithTag returns active
		// objects only.
		gun_in = GameObject.FindGameObjectWithTag ("gun_in");
         // Prices are rewritten on each Start, replacing whatever was stored; Buy_Gun and the buy
         // label read these keys.
         PlayerPrefs.SetInt("Gun_money_0",1000);
        PlayerPrefs.SetInt("Gun_money_1", 2000);
        PlayerPrefs.SetInt("Gun_money_2", 10000);
        PlayerPrefs.SetInt("Gun_money_3", 20000);
		// Needs gun_in set first, because every attachment array is rebuilt from its children.
		Get_gun_refrences();
		// The first true flag wins, in the order scope, muzzle, magazine, ammo; if none is set,
		// part_index and parts_count keep their previous values (0 on a fresh component).
		if (follow_camera.scope_bool) {
			part_index = scope.Length;
			parts_count = scope.Length;
		}

		else if (follow_camera.muzzle_bool) {
			part_index = muzzle.Length;
			parts_count = muzzle.Length;
		}

		else if (follow_camera.magazine_bool) {
			part_index = magazine.Length;
			parts_count = magazine.Length;
		}

		else if (follow_camera.ammo_bool) {
			part_index = ammo.Length;
			parts_count = ammo.Length;
		}
		// A static request from pause_game is consumed once: the flag is cleared before stepping
		// one gun left.
		if (pause_game.gun_up)
        {
            pause_game.gun_up = false;
            Left_gun();
        }
	}

	/// <summary>
	/// The buy button, upgrade button and price follow the stored gun's purchase flag.
	/// </summary>
	public void check_Gun_purchase()
	{
		// The loop body reads only the stored gun, not i, so each pass sets the same state; an
		// empty guns array leaves the buttons as they are.
		for(int i=0;i<guns.Length;i++)
		{
			// Flag 0, which is also what a missing key reads as, means unowned; values other than
			// 0 and 1 change nothing.
			if(PlayerPrefs.GetInt("gun_purchase_" + PlayerPrefs.GetInt("gun").ToString())==0)
			{
				GameObject.FindGameObjectWithTag ("upgrade").GetComponent<Button> ().interactable = false;
				buy_btn.SetActive (true);
				buy_btn.transform.GetChild (0).gameObject.GetComponent<Text> ().text = ""+PlayerPrefs.GetInt ("Gun_money_" + PlayerPrefs.GetInt ("gun").ToString ());
			}
			else if(PlayerPrefs.GetInt("gun_purchase_" + PlayerPrefs.GetInt("gun").ToString())==1)
			{
				GameObject.FindGameObjectWithTag ("upgrade").GetComponent<Button> ().interactable = true;
				buy_btn.SetActive (false);
			}
		}
	}
	public void Left_Right_btns_on()
	{
		left_btn.SetActive (true);
		right_btn.SetActive (true);
		back_btn.SetActive (true);
	}
	public void Left_Right_btns_off()
	{
		left_btn.SetActive (false);
		right_btn.SetActive (false);
		back_btn.SetActive (false);
	}

	/// <summary>
	/// Rebuilds the four attachment arrays from the named children of gun_in, hides every child,
	/// and shows the one whose index is stored under "gun_&lt;kind&gt;_purchase&lt;gun&gt;". A
	/// missing key reads as 0, so the first child is shown. Each child group must exist, and the
	/// stored index must be below its child count.
	/// </summary>
	public void Get_gun_refrences()
	{
	///////////////////////scope////////////////////////////////
		if (guns != null) {
			scope = new Transform[gun_in.transform.Find ("scope").childCount];
					for (int i = 0; i < (gun_in.transform.Find ("scope").childCount); i++) {
						scope [i] = gun_in.transform.Find ("scope").GetChild (i);
						scope [i].gameObject.SetActive (false);
				// Stores each scope index under "gun_scope_" followed by the gun and the index;
				// for example gun 2, child 3 writes "gun_scope_23" = 3.
				PlayerPrefs.SetInt ("gun_scope_" + PlayerPrefs.GetInt ("gun").ToString() + i.ToString(), i);
					}
				scope [PlayerPrefs.GetInt ("gun_scope_purchase" + PlayerPrefs.GetInt ("gun").ToString ())].gameObject.SetActive (true);
		///////////////////////muzzle////////////////////////////////
			muzzle = new Transform[gun_in.transform.Find ("muzzle").childCount];
					for (int i = 0; i < (gun_in.transform.Find ("muzzle").childCount); i++) {
						muzzle [i] = gun_in.transform.Find ("muzzle").GetChild (i);
						muzzle [i].gameObject.SetActive (false);
					}
				muzzle [PlayerPrefs.GetInt ("gun_muzzle_purchase" + PlayerPrefs.GetInt ("gun").ToString ())].gameObject.SetActive (true);
		//////////////////////magazine///////////////////////////
			magazine = new Transform[gun_in.transform.Find ("magazine").childCount];
					for (int i = 0; i < (gun_in.transform.Find ("magazine").childCount); i++) {
						magazine [i] = gun_in.transform.Find ("magazine").GetChild (i);
						magazine [i].gameObject.SetActive (false);
					}
				magazine [PlayerPrefs.GetInt ("gun_magazine_purchase" + PlayerPrefs.GetInt ("gun").ToString ())].gameObject.SetActive (true);
			ammo = new Transform[gun_in.transform.Find ("ammo").childCount];
					for (int i = 0; i < (gun_in.transform.Find ("ammo").childCount); i++) {
						ammo [i] = gun_in.transform.Find ("ammo").GetChild (i);
						ammo [i].gameObject.SetActive (false);
					}
				ammo [PlayerPrefs.GetInt ("gun_ammo_purchase" + PlayerPrefs.GetInt ("gun").ToString ())].gameObject.SetActive (true);
						
				if(PlayerPrefs.GetInt("gun_purchase_" + PlayerPrefs.GetInt("gun").ToString())==1){
				}
			}
	}


	
	
	/// <summary>
	/// Stops at gun 0, but the buy button and upgrade button are refreshed even when nothing moved;
	/// the stat bars follow the gun shown.
	/// Escape also calls this.
	/// </summary>
	public void Left_gun(){
		IDi = PlayerPrefs.GetInt("gun");
		if (IDi > 0) {
			IDi--;
			// Order matters: the old gun is hidden under the old index before "gun" is rewritten,
			// then the new gun is shown and gun_in is found while it is active. Example: at gun 2,
			// gun 2 is hidden, "gun" becomes 1 and gun 1 is shown.
			guns [PlayerPrefs.GetInt ("gun")].SetActive (false);
			PlayerPrefs.SetInt ("gun", IDi);
			guns [PlayerPrefs.GetInt ("gun")].SetActive (true);
			gun_in = GameObject.FindGameObjectWithTag ("gun_in");
			Get_gun_refrences ();	
			All_Upgrade_bars ();
		}
		if(PlayerPrefs.GetInt("gun_purchase_" + IDi.ToString())==0)
		{
			GameObject.FindGameObjectWithTag ("upgrade").GetComponent<Button> ().interactable = false;
			buy_btn.SetActive (true);
			buy_btn.transform.GetChild (0).gameObject.GetComponent<Text> ().text = ""+PlayerPrefs.GetInt ("Gun_money_" + PlayerPrefs.GetInt ("gun").ToString ());
		}
		else if(PlayerPrefs.GetInt("gun_purchase_" + IDi.ToString())==1)
		{
			GameObject.FindGameObjectWithTag ("upgrade").GetComponent<Button> ().interactable = true;
			buy_btn.SetActive (false);
		}
	}

	/// <summary>
	/// part_index is lowered before showing. With 3 parts and part_index left at 3 by Start, the
	/// first press shows index 2.
	/// </summary>
	public void Left_Parts(){
		// Only moves while part_index is above 0; the kind is chosen by the first set
		// follow_camera flag, in the same order as Start.
		if (part_index > 0) {
			part_index--;
			Debug.Log (IDi);
				// parts_count must not exceed the selected array's length, or the hide loop
				// indexes past its end.
				for (int i = 0; i < parts_count; i++) {
					if(follow_camera.scope_bool){
					Debug.Log(i);
							scope [i].gameObject.SetActive (false);

					}

					else if(follow_camera.muzzle_bool){
						muzzle [i].gameObject.SetActive (false);
					}
					else if(follow_camera.magazine_bool){
						magazine [i].gameObject.SetActive (false);
					}
					else if(follow_camera.ammo_bool){
						ammo [i].gameObject.SetActive (false);
					}
				}


						if(follow_camera.scope_bool){
					Debug.Log(scope[part_index].gameObject.name);
					scope [part_index].gameObject.SetActive (true);
						}
						
						else if(follow_camera.muzzle_bool){
							muzzle [part_index].gameObject.SetActive (true);
						}
						else if(follow_camera.magazine_bool){
							magazine [part_index].gameObject.SetActive (true);
						}
						else if(follow_camera.ammo_bool){
							ammo [part_index].gameObject.SetActive (true);
						}
	
			}
	}

	/// <summary>
	/// Mirror of Left_gun that stops at the last gun: with 4 guns, at index 3 nothing moves and
	/// only the buy and upgrade buttons are refreshed.
	/// </summary>
	public void Right_gun(){
		IDi = PlayerPrefs.GetInt("gun");
		if(PlayerPrefs.GetInt("gun") <guns.Length-1){
			IDi++;
			guns [PlayerPrefs.GetInt ("gun")].SetActive (false);
			PlayerPrefs.SetInt ("gun", IDi);
			guns [PlayerPrefs.GetInt ("gun")].SetActive (true);
			gun_in = GameObject.FindGameObjectWithTag ("gun_in");
			Get_gun_refrences ();	
			All_Upgrade_bars ();
		}
		if(PlayerPrefs.GetInt("gun_purchase_" + IDi.ToString())==0)
		{
			GameObject.FindGameObjectWithTag ("upgrade").GetComponent<Button> ().interactable = false;
			buy_btn.SetActive (true);
			buy_btn.transform.GetChild (0).gameObject.GetComponent<Text> ().text = ""+PlayerPrefs.GetInt ("Gun_money_" + PlayerPrefs.GetInt ("gun").ToString ());
		}
		else if(PlayerPrefs.GetInt("gun_purchase_" + IDi.ToString())==1)
		{
			GameObject.FindGameObjectWithTag ("upgrade").GetComponent<Button> ().interactable = true;
			buy_btn.SetActive (false);
		}
	}

	/// <summary>
	/// Hides every part of the kind, then shows the next one.
	/// </summary>
	public void Right_Parts()
	{
		// If part_index still equals the part count set in Start, this does nothing until Update or
		// Left_Parts lowers it.
		if(part_index < (parts_count-1)){
			// Example: with 3 parts, part_index 1 becomes 2, all three are hidden and index 2 is
			// shown; at 2 the guard stops further presses.
			part_index++;
			for (int i = 0; i < parts_count; i++) {
				if(follow_camera.scope_bool){
					scope [i].gameObject.SetActive (false);
				}
				else if(follow_camera.muzzle_bool){
					muzzle [i].gameObject.SetActive (false);
				}
				else if(follow_camera.magazine_bool){
					magazine [i].gameObject.SetActive (false);
				}
				else if(follow_camera.ammo_bool){
					ammo [i].gameObject.SetActive (false);
				}
			}
			if(follow_camera.scope_bool){
				Debug.Log(scope[part_index].gameObject.name);
				scope [part_index].gameObject.SetActive (true);
			}
			
			else if(follow_camera.muzzle_bool){
				muzzle [part_index].gameObject.SetActive (true);
			}
			else if(follow_camera.magazine_bool){
				magazine [part_index].gameObject.SetActive (true);
			}
			else if(follow_camera.ammo_bool){
				ammo [part_index].gameObject.SetActive (true);
			}

		}
	} 

	/// <summary>
	/// Hands the view to foc's scope_follow, shows the scope at the index stored under
	/// "Scope_purchased" (a different key from the per-gun purchase keys) and raises
	/// follow_camera.stop_cam.
	/// </summary>
	public void Scope_Upgrade()
	{
		foc.scope_follow ();
		scope [PlayerPrefs.GetInt ("Scope_purchased")].gameObject.SetActive (true);
		follow_camera.stop_cam = true;
	}

	/// <summary>
	/// Same pattern as Scope_Upgrade for muzzles, keyed by "Muzzle_purchased".
	/// </summary>
	public void Muzzle_Upgrade(){
		foc.muzzle_follow ();
		muzzle [PlayerPrefs.GetInt ("Muzzle_purchased")].gameObject.SetActive (true);
		follow_camera.stop_cam = true;
	}
	/// <summary>
	/// Same pattern for magazines, and below for ammo, whose camera call is bullet_follow.
	/// </summary>
	public void Magazine_Upgrade(){
		foc.magazine_follow ();
		magazine [PlayerPrefs.GetInt ("Magazine_purchased")].gameObject.SetActive (true);
		follow_camera.stop_cam = true;
	}
	public void Ammo_Upgrade(){
		foc.bullet_follow ();
		ammo [PlayerPrefs.GetInt ("Ammo_purchased")].gameObject.SetActive (true);
		follow_camera.stop_cam = true;
	}
	/// <summary>
	/// Price and purchase flag both use the stored gun index. Coins equal to the price are enough,
	/// e.g. 2500 coins on gun 1 leaves 500, which the coins label then shows.
	/// </summary>
	public void Buy_Gun()
	{
		if (PlayerPrefs.GetInt ("coins") >= PlayerPrefs.GetInt ("Gun_money_" + PlayerPrefs.GetInt ("gun").ToString ())) {
			// The stored coins are reduced first, then the label is rewritten from storage so it
			// shows the new balance.
			PlayerPrefs.SetInt("coins",(PlayerPrefs.GetInt("coins")-PlayerPrefs.GetInt ("Gun_money_" + PlayerPrefs.GetInt ("gun").ToString ())));
			GameObject.FindGameObjectWithTag("coins_text").GetComponent<Text>().text = PlayerPrefs.GetInt("coins").ToString();
			GameObject.FindGameObjectWithTag ("upgrade").GetComponent<Button> ().interactable = true;
			buy_btn.SetActive (false);
			// The flag written here is what check_Gun_purchase, Left_gun and Right_gun test to
			// keep the buy button hidden.
			PlayerPrefs.SetInt ("gun_purchase_" + PlayerPrefs.GetInt ("gun").ToString (), 1);
		} else {
			// When coins fall short, nothing is stored and the buttons keep their state.
			Debug.Log ("not enough coins");
		}
	}

	/// <summary>
	/// Only ever shows parts_buy_btn, and only when the current gun's stored purchase index for the
	/// selected kind is above 0; it never hides the button, and with no kind flag set it does
	/// nothing.
	/// </summary>
	public void Buy_Parts()
	{
		if(follow_camera.scope_bool)
		{
			if(PlayerPrefs.GetInt("gun_scope_purchase" + PlayerPrefs.GetInt("gun").ToString())>0){
				parts_buy_btn.SetActive(true);
			}
		}
		else if(follow_camera.muzzle_bool)
		{
			if(PlayerPrefs.GetInt("gun_muzzle_purchase" + PlayerPrefs.GetInt("gun").ToString())>0){
				parts_buy_btn.SetActive(true);
			}
		}
		else if(follow_camera.magazine_bool)
		{
			if(PlayerPrefs.GetInt("gun_magazine_purchase" + PlayerPrefs.GetInt("gun").ToString())>0){
				parts_buy_btn.SetActive(true);
			}
		}
		else if(follow_camera.ammo_bool)
		{
			if(PlayerPrefs.GetInt("gun_ammo_purchase" + PlayerPrefs.GetInt("gun").ToString())>0){
				parts_buy_btn.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Each slider value is a tenth of its label's percent, or of its label's feet for Range; for
	/// example gun 1 Damage 7.3 shows "73%" and Range 6.4 shows "640ft". Zoom's value equals its
	/// magnification. Child 4 of each bar must hold the Text label. A stored gun outside 0 to 3
	/// leaves the bars as they were.
	/// </summary>
	public void All_Upgrade_bars()
	{
		if (PlayerPrefs.GetInt("gun")==0) {
			Damage.GetComponent<Slider>().value=6f;
			Damage.transform.GetChild(4).gameObject.GetComponent<Text>().text="60%";
			Range.GetComponent<Slider>().value=5f;
			Range.transform.GetChild(4).gameObject.GetComponent<Text>().text="500ft";
			Zoom.GetComponent<Slider>().value=4f;
			Zoom.transform.GetChild(4).gameObject.GetComponent<Text>().text="4x";
			Stability.GetComponent<Slider>().value=6.4f;
			Stability.transform.GetChild(4).gameObject.GetComponent<Text>().text="64%";
		}
		else if(PlayerPrefs.GetInt("gun")==1) {
			Damage.GetComponent<Slider>().value=7.3f;
			Damage.transform.GetChild(4).gameObject.GetComponent<Text>().text="73%";
			Range.GetComponent<Slider>().value=6.4f;
			Range.transform.GetChild(4).gameObject.GetComponent<Text>().text="640ft";
			Zoom.GetComponent<Slider>().value=4f;
			Zoom.transform.GetChild(4).gameObject.GetComponent<Text>().text="4x";
			Stability.GetComponent<Slider>().value=7f;
			Stability.transform.GetChild(4).gameObject.GetComponent<Text>().text="70%";
		}
		else if(PlayerPrefs.GetInt("gun")==2) {
			Damage.GetComponent<Slider>().value=7.8f;
			Damage.transform.GetChild(4).gameObject.GetComponent<Text>().text="78%";
			Range.GetComponent<Slider>().value=7.5f;
			Range.transform.GetChild(4).gameObject.GetComponent<Text>().text="750ft";
			Zoom.GetComponent<Slider>().value=6f;
			Zoom.transform.GetChild(4).gameObject.GetComponent<Text>().text="6x";
			Stability.GetComponent<Slider>().value=7.8f;
			Stability.transform.GetChild(4).gameObject.GetComponent<Text>().text="78%";
		}
		else if(PlayerPrefs.GetInt("gun")==3) {
			Damage.GetComponent<Slider>().value=9f;
			Damage.transform.GetChild(4).gameObject.GetComponent<Text>().text="90%";
			Range.GetComponent<Slider>().value=8f;
			Range.transform.GetChild(4).gameObject.GetComponent<Text>().text="800ft";
			Zoom.GetComponent<Slider>().value=9f;
			Zoom.transform.GetChild(4).gameObject.GetComponent<Text>().text="9x";
			Stability.GetComponent<Slider>().value=9.2f;
			Stability.transform.GetChild(4).gameObject.GetComponent<Text>().text="92%";
		}
	}
	void Update(){
		// Escape steps one gun left on each press.
		if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			Left_gun();
		}
		// These are separate ifs, but parts_loaded lets only the first matching block load
		// part_index. It stays latched until parts_loaded is reset to false, for example by Start.
		if (follow_camera.scope_bool) {
			if (!parts_loaded) {
					part_index = scope.Length;
					// The length assigned on the line above is overwritten at once: part_index
					// comes from "gun_scope_<gun>", which reads as 0 when the key is missing,
					// while parts_count takes the array length.
					part_index = PlayerPrefs.GetInt ("gun_scope_" + PlayerPrefs.GetInt ("gun").ToString ());
					parts_count = scope.Length;
					parts_loaded = true;
			}
				}
				if (follow_camera.muzzle_bool) {
						if (!parts_loaded) {
								part_index = muzzle.Length;
								part_index = PlayerPrefs.GetInt ("gun_muzzle_" + PlayerPrefs.GetInt ("gun").ToString ());
								parts_count = muzzle.Length;
								parts_loaded = true;
						}
				}
		
				if (follow_camera.magazine_bool) {
						if (!parts_loaded) {
								part_index = magazine.Length;
								part_index = PlayerPrefs.GetInt ("gun_magazine_" + PlayerPrefs.GetInt ("gun").ToString ());
								parts_count = magazine.Length;
								parts_loaded = true;
						}
				}
		
				if (follow_camera.ammo_bool) {
						if (!parts_loaded) {
								part_index = ammo.Length;
								part_index = PlayerPrefs.GetInt ("gun_ammo_" + PlayerPrefs.GetInt ("gun").ToString ());
								parts_count = ammo.Length;
								parts_loaded = true;
						}
				}
		// The label follows IDi, which Start, Left_gun and Right_gun set; an IDi outside 0 to 3
		// leaves the last text in place.
		if(IDi == 0){
			Name.text="HUNTING RIFLE";
		}
		if(IDi == 1){
			Name.text="DSR 50";
		}
		if(IDi == 2){
			Name.text="KM50";
		}
		if(IDi == 3){
			Name.text="PKM";
		}
	}
	
}

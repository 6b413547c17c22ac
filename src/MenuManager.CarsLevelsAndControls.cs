/*
 * Drives the main menu's car browser, level pages and control-scheme picker, keeping all of their
 * state in PlayerPrefs rather than in fields. The keys used are CarToShow (the browsed car, 1 to
 * 5), CarNTexture (a colour index from 0 to 12), CarNDuration, Oil, Coin, ChosenCar, LevelN unlock
 * flags, LevelToOpen and Control (1 to 6). Each button handler plays a click, writes the new value
 * to PlayerPrefs and then calls refresh methods that read it back and rewrite the UI. For that
 * reason the write must always come before the refreshes. Starting a level checks oil and the
 * chosen car's duration, stores LevelToOpen and loads the Game scene after a short delay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public partial class MenuManager : MonoBehaviour {

	/// <summary>
	/// Shows the swatch colour for the browsed car's saved colour index. Indexes 0 to 12 map to a
	/// fixed palette, which ChangeColorRight steps through in the same order. An index outside 0 to
	/// 12, or a CarToShow outside 1 to 5, leaves carColorImage unchanged. A missing key reads as 0
	/// through PlayerPrefs.GetInt, so it shows black.
	/// </summary>
	private void UpdateColorSprites (){
		// The six custom palette fields are rebuilt on every call, so they hold these values only
		// after this method has run at least once.
		lightGreen = new Color32 (135,255,146,255);
		lightMetallic = new Color32 (211, 211, 211, 255);
		mint = new Color32 (17,255,225,255);
		orange = new Color32 (255,121,0,255);
		pink = new Color32 (248,7,72,255);
		purple = new Color32 (117,51,255,255);

		// Each branch reads the colour key of the car being browsed, CarToShow, and not ChosenCar.
		// For example, CarToShow 3 with Car3Texture 7 paints the swatch orange.
		switch (PlayerPrefs.GetInt ("CarToShow")) {

		case 1: 
			switch (PlayerPrefs.GetInt ("Car1Texture")) {
			case 0: 
				carColorImage.color = Color.black;
				break;
			case 1: 
				carColorImage.color = Color.blue;
				break;
			case 2: 
				carColorImage.color = Color.green;
				break;
			case 3:
				carColorImage.color = lightGreen;
				break;
			case 4:
				carColorImage.color = lightMetallic;
				break;
			case 5:
				carColorImage.color = Color.grey;
				break;
			case 6:
				carColorImage.color = mint;
				break;
			case 7:
				carColorImage.color = orange;
				break;
			case 8:
				carColorImage.color = pink;
				break;
			case 9:
				carColorImage.color = purple;
				break;
			case 10:
				carColorImage.color = Color.red;
				break;
			case 11:
				carColorImage.color = Color.white;
				break;
			case 12:
				carColorImage.color = Color.yellow;
				break;
			}
			break;
		case 2: 
			switch (PlayerPrefs.GetInt ("Car2Texture")) {
			case 0: 
				carColorImage.color = Color.black;
				break;
			case 1: 
				carColorImage.color = Color.blue;
				break;
			case 2: 
				carColorImage.color = Color.green;
				break;
			case 3:
				carColorImage.color = lightGreen;
				break;
			case 4:
				carColorImage.color = lightMetallic;
				break;
			case 5:
				carColorImage.color = Color.grey;
				break;
			case 6:
				carColorImage.color = mint;
				break;
			case 7:
				carColorImage.color = orange;
				break;
			case 8:
				carColorImage.color = pink;
				break;
			case 9:
				carColorImage.color = purple;
				break;
			case 10:
				carColorImage.color = Color.red;
				break;
			case 11:
				carColorImage.color = Color.white;
				break;
			case 12:
				carColorImage.color = Color.yellow;
				break;
			}
			break;
		case 3: 
			switch (PlayerPrefs.GetInt ("Car3Texture")) {
			case 0: 
				carColorImage.color = Color.black;
				break;
			case 1: 
				carColorImage.color = Color.blue;
				break;
			case 2: 
				carColorImage.color = Color.green;
				break;
			case 3:
				carColorImage.color = lightGreen;
				break;
			case 4:
				carColorImage.color = lightMetallic;
				break;
			case 5:
				carColorImage.color = Color.grey;
				break;
			case 6:
				carColorImage.color = mint;
				break;
			case 7:
				carColorImage.color = orange;
				break;
			case 8:
				carColorImage.color = pink;
				break;
			case 9:
				carColorImage.color = purple;
				break;
			case 10:
				carColorImage.color = Color.red;
				break;
			case 11:
				carColorImage.color = Color.white;
				break;
			case 12:
				carColorImage.color = Color.yellow;
				break;
			}
			break;
		case 4: 
			switch (PlayerPrefs.GetInt ("Car4Texture")) {
			case 0: 
				carColorImage.color = Color.black;
				break;
			case 1: 
				carColorImage.color = Color.blue;
				break;
			case 2: 
				carColorImage.color = Color.green;
				break;
			case 3:
				carColorImage.color = lightGreen;
				break;
			case 4:
				carColorImage.color = lightMetallic;
				break;
			case 5:
				carColorImage.color = Color.grey;
				break;
			case 6:
				carColorImage.color = mint;
				break;
			case 7:
				carColorImage.color = orange;
				break;
			case 8:
				carColorImage.color = pink;
				break;
			case 9:
				carColorImage.color = purple;
				break;
			case 10:
				carColorImage.color = Color.red;
				break;
			case 11:
				carColorImage.color = Color.white;
				break;
			case 12:
				carColorImage.color = Color.yellow;
				break;
			}
			break;
		case 5: 
			switch (PlayerPrefs.GetInt ("Car5Texture")) {
			case 0: 
				carColorImage.color = Color.black;
				break;
			case 1: 
				carColorImage.color = Color.blue;
				break;
			case 2: 
				carColorImage.color = Color.green;
				break;
			case 3:
				carColorImage.color = lightGreen;
				break;
			case 4:
				carColorImage.color = lightMetallic;
				break;
			case 5:
				carColorImage.color = Color.grey;
				break;
			case 6:
				carColorImage.color = mint;
				break;
			case 7:
				carColorImage.color = orange;
				break;
			case 8:
				carColorImage.color = pink;
				break;
			case 9:
				carColorImage.color = purple;
				break;
			case 10:
				carColorImage.color = Color.red;
				break;
			case 11:
				carColorImage.color = Color.white;
				break;
			case 12:
				carColorImage.color = Color.yellow;
				break;
			}
			break;
		}
	}

	/// <summary>
	/// Moves the browsed car's colour index one step forward and wraps 12 back to 0. For example,
	/// 11 becomes 12, and 12 becomes 0. A stored value outside 0 to 12 is left as it is.
	/// </summary>
	public void ChangeColorRight (){
		PlayClick ();

		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1: 
			switch (PlayerPrefs.GetInt ("Car1Texture")) {
			case 0: 
				PlayerPrefs.SetInt ("Car1Texture", 1);
				break;
			case 1: 
				PlayerPrefs.SetInt ("Car1Texture", 2);
				break;
			case 2: 
				PlayerPrefs.SetInt ("Car1Texture", 3);
				break;
			case 3: 
				PlayerPrefs.SetInt ("Car1Texture", 4);
				break;
			case 4: 
				PlayerPrefs.SetInt ("Car1Texture", 5);
				break;
			case 5: 
				PlayerPrefs.SetInt ("Car1Texture", 6);
				break;
			case 6: 
				PlayerPrefs.SetInt ("Car1Texture", 7);
				break;
			case 7: 
				PlayerPrefs.SetInt ("Car1Texture", 8);
				break;
			case 8: 
				PlayerPrefs.SetInt ("Car1Texture", 9);
				break;
			case 9: 
				PlayerPrefs.SetInt ("Car1Texture", 10);
				break;
			case 10: 
				PlayerPrefs.SetInt ("Car1Texture", 11);
				break;
			case 11: 
				PlayerPrefs.SetInt ("Car1Texture", 12);
				break;
			case 12: 
				PlayerPrefs.SetInt ("Car1Texture", 0);
				break;
			}
			break;
		case 2: 
			switch (PlayerPrefs.GetInt ("Car2Texture")) {
			case 0: 
				PlayerPrefs.SetInt ("Car2Texture", 1);
				break;
			case 1: 
				PlayerPrefs.SetInt ("Car2Texture", 2);
				break;
			case 2: 
				PlayerPrefs.SetInt ("Car2Texture", 3);
				break;
			case 3: 
				PlayerPrefs.SetInt ("Car2Texture", 4);
				break;
			case 4: 
				PlayerPrefs.SetInt ("Car2Texture", 5);
				break;
			case 5: 
				PlayerPrefs.SetInt ("Car2Texture", 6);
				break;
			case 6: 
				PlayerPrefs.SetInt ("Car2Texture", 7);
				break;
			case 7: 
				PlayerPrefs.SetInt ("Car2Texture", 8);
				break;
			case 8: 
				PlayerPrefs.SetInt ("Car2Texture", 9);
				break;
			case 9: 
				PlayerPrefs.SetInt ("Car2Texture", 10);
				break;
			case 10: 
				PlayerPrefs.SetInt ("Car2Texture", 11);
				break;
			case 11: 
				PlayerPrefs.SetInt ("Car2Texture", 12);
				break;
			case 12: 
				PlayerPrefs.SetInt ("Car2Texture", 0);
				break;
			}
			break;
		case 3: 
			switch (PlayerPrefs.GetInt ("Car3Texture")) {
			case 0: 
				PlayerPrefs.SetInt ("Car3Texture", 1);
				break;
			case 1: 
				PlayerPrefs.SetInt ("Car3Texture", 2);
				break;
			case 2: 
				PlayerPrefs.SetInt ("Car3Texture", 3);
				break;
			case 3: 
				PlayerPrefs.SetInt ("Car3Texture", 4);
				break;
			case 4: 
				PlayerPrefs.SetInt ("Car3Texture", 5);
				break;
			case 5: 
				PlayerPrefs.SetInt ("Car3Texture", 6);
				break;
			case 6: 
				PlayerPrefs.SetInt ("Car3Texture", 7);
				break;
			case 7: 
				PlayerPrefs.SetInt ("Car3Texture", 8);
				break;
			case 8: 
				PlayerPrefs.SetInt ("Car3Texture", 9);
				break;
			case 9: 
				PlayerPrefs.SetInt ("Car3Texture", 10);
				break;
			case 10: 
				PlayerPrefs.SetInt ("Car3Texture", 11);
				break;
			case 11: 
				PlayerPrefs.SetInt ("Car3Texture", 12);
				break;
			case 12: 
				PlayerPrefs.SetInt ("Car3Texture", 0);
				break;
			}
			break;
		case 4: 
			switch (PlayerPrefs.GetInt ("Car4Texture")) {
			case 0: 
				PlayerPrefs.SetInt ("Car4Texture", 1);
				break;
			case 1: 
				PlayerPrefs.SetInt ("Car4Texture", 2);
				break;
			case 2: 
				PlayerPrefs.SetInt ("Car4Texture", 3);
				break;
			case 3: 
				PlayerPrefs.SetInt ("Car4Texture", 4);
				break;
			case 4: 
				PlayerPrefs.SetInt ("Car4Texture", 5);
				break;
			case 5: 
				PlayerPrefs.SetInt ("Car4Texture", 6);
				break;
			case 6: 
				PlayerPrefs.SetInt ("Car4Texture", 7);
				break;
			case 7: 
				PlayerPrefs.SetInt ("Car4Texture", 8);
				break;
			case 8: 
				PlayerPrefs.SetInt ("Car4Texture", 9);
				break;
			case 9: 
				PlayerPrefs.SetInt ("Car4Texture", 10);
				break;
			case 10: 
				PlayerPrefs.SetInt ("Car4Texture", 11);
				break;
			case 11: 
				PlayerPrefs.SetInt ("Car4Texture", 12);
				break;
			case 12: 
				PlayerPrefs.SetInt ("Car4Texture", 0);
				break;
			}
			break;
		case 5: 
			switch (PlayerPrefs.GetInt ("Car5Texture")) {
			case 0: 
				PlayerPrefs.SetInt ("Car5Texture", 1);
				break;
			case 1: 
				PlayerPrefs.SetInt ("Car5Texture", 2);
				break;
			case 2: 
				PlayerPrefs.SetInt ("Car5Texture", 3);
				break;
			case 3: 
				PlayerPrefs.SetInt ("Car5Texture", 4);
				break;
			case 4: 
				PlayerPrefs.SetInt ("Car5Texture", 5);
				break;
			case 5: 
				PlayerPrefs.SetInt ("Car5Texture", 6);
				break;
			case 6: 
				PlayerPrefs.SetInt ("Car5Texture", 7);
				break;
			case 7: 
				PlayerPrefs.SetInt ("Car5Texture", 8);
				break;
			case 8: 
				PlayerPrefs.SetInt ("Car5Texture", 9);
				break;
			case 9: 
				PlayerPrefs.SetInt ("Car5Texture", 10);
				break;
			case 10: 
				PlayerPrefs.SetInt ("Car5Texture", 11);
				break;
			case 11: 
				PlayerPrefs.SetInt ("Car5Texture", 12);
				break;
			case 12: 
				PlayerPrefs.SetInt ("Car5Texture", 0);
				break;
			}
			break;
		}
		// Both refreshes read the saved index, so they must run after the write above to show the
		// new colour.
		UpdateCarTexture ();
		UpdateColorSprites ();
	}

	/// <summary>
	/// Steps CarToShow backward through cars 1 to 5, so 1 wraps to 5. Any other value, including a
	/// missing key read as 0, resets to car 1.
	/// </summary>
	public void LeftCar (){
		PlayClick ();
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1: PlayerPrefs.SetInt ("CarToShow", 5);
			break;
		case 2: PlayerPrefs.SetInt ("CarToShow", 1);
			break;
		case 3: PlayerPrefs.SetInt ("CarToShow", 2);
			break;
		case 4: PlayerPrefs.SetInt ("CarToShow", 3);
			break;
		case 5: PlayerPrefs.SetInt ("CarToShow", 4);
			break;
		default: PlayerPrefs.SetInt ("CarToShow", 1);
			break;
		}
		// Every refresh below reads CarToShow, so it must run after it is saved. Together they
		// redraw the model, texture, damage bar, colour swatch and acquired/buy state.
		VisibleCarToShow ();
		UpdateCarTexture ();
		UpdateDamageBar ();
		UpdateColorSprites ();
		UpdateAcquiredAndBuy ();
	}

	/// <summary>
	/// Shows the browsed car's service cost and duration. The cost is 3 coins per missing point
	/// below 100, so a duration of 40 shows " + 180". A duration of 99 or more shows "FULL"
	/// instead; note that 99 would otherwise cost 3. A duration under 10 turns the text red on a
	/// translucent white background. Values outside 1 to 5 for CarToShow leave the texts untouched.
	/// </summary>
	private void UpdateDamageBar (){
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1: 
			// Declared in the first case block but in scope for the whole switch, so the later
			// cases assign it without declaring it again.
			int cost;
			if (PlayerPrefs.GetInt ("Car1Duration") < 99) {
				cost = (100 - PlayerPrefs.GetInt ("Car1Duration")) * 3;
				serviceText.text = " + " + cost.ToString ();
			} else {
				serviceText.text = "FULL";
			}

			damageStatus.text = PlayerPrefs.GetInt ("Car1Duration").ToString () + "/100";
			if (PlayerPrefs.GetInt ("Car1Duration") < 10) {
				damageStatusImage.color = new Color32 (255, 255, 255, 132);
				damageStatus.color = Color.red;
			} else {
				damageStatusImage.color = new Color32 (0, 0, 0, 255);
				damageStatus.color = Color.white;
			}
			break;
		case 2: 
			if (PlayerPrefs.GetInt ("Car2Duration") < 99) {
				cost = (100 - PlayerPrefs.GetInt ("Car2Duration")) * 3;
				serviceText.text = " + " + cost.ToString ();
			} else {
				serviceText.text = "FULL";
			}

			damageStatus.text = PlayerPrefs.GetInt ("Car2Duration").ToString () + "/100";
			if (PlayerPrefs.GetInt ("Car2Duration") < 10) {
				damageStatusImage.color = new Color32 (255, 255, 255, 132);
				damageStatus.color = Color.red;
			} else {
				damageStatusImage.color = new Color32 (0, 0, 0, 255);
				damageStatus.color = Color.white;
			}
			break;
		case 3: 
			if (PlayerPrefs.GetInt ("Car3Duration") < 99) {
				cost = (100 - PlayerPrefs.GetInt ("Car3Duration")) * 3;
				serviceText.text = " + " + cost.ToString ();
			} else {
				serviceText.text = "FULL";
			}

			damageStatus.text = PlayerPrefs.GetInt ("Car3Duration").ToString () + "/100";
			if (PlayerPrefs.GetInt ("Car3Duration") < 10) {
				damageStatusImage.color = new Color32 (255, 255, 255, 132);
				damageStatus.color = Color.red;
			} else {
				damageStatusImage.color = new Color32 (0, 0, 0, 255);
				damageStatus.color = Color.white;
			}
			break;
		case 4: 
			if (PlayerPrefs.GetInt ("Car4Duration") < 99) {
				cost = (100 - PlayerPrefs.GetInt ("Car4Duration")) * 3;
				serviceText.text = " + " + cost.ToString ();
			} else {
				serviceText.text = "FULL";
			}

			damageStatus.text = PlayerPrefs.GetInt ("Car4Duration").ToString () + "/100";
			if (PlayerPrefs.GetInt ("Car4Duration") < 10) {
				damageStatusImage.color = new Color32 (255, 255, 255, 132);
				damageStatus.color = Color.red;
			} else {
				damageStatusImage.color = new Color32 (0, 0, 0, 255);
				damageStatus.color = Color.white;
			}
			break;
		case 5: 
			if (PlayerPrefs.GetInt ("Car5Duration") < 99) {
				cost = (100 - PlayerPrefs.GetInt ("Car5Duration")) * 3;
				serviceText.text = " + " + cost.ToString ();
			} else {
				serviceText.text = "FULL";
			}

			damageStatus.text = PlayerPrefs.GetInt ("Car5Duration").ToString () + "/100";
			if (PlayerPrefs.GetInt ("Car5Duration") < 10) {
				damageStatusImage.color = new Color32 (255, 255, 255, 132);
				damageStatus.color = Color.red;
			} else {
				damageStatusImage.color = new Color32 (0, 0, 0, 255);
				damageStatus.color = Color.white;
			}
			break;
		}
	}

	/// <summary>
	/// Steps CarToShow forward through cars 1 to 5, so 5 wraps to 1. Any other stored value resets
	/// to car 1, the same fallback as LeftCar.
	/// </summary>
	public void RightCar (){
		PlayClick ();
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		case 1: PlayerPrefs.SetInt ("CarToShow", 2);
			break;
		case 2: PlayerPrefs.SetInt ("CarToShow", 3);
			break;
		case 3: PlayerPrefs.SetInt ("CarToShow", 4);
			break;
		case 4: PlayerPrefs.SetInt ("CarToShow", 5);
			break;
		case 5: PlayerPrefs.SetInt ("CarToShow", 1);
			break;
		default: PlayerPrefs.SetInt ("CarToShow", 1);
			break;
		}
		// The refresh order matches LeftCar, and all of these read the CarToShow value just saved.
		VisibleCarToShow ();
		UpdateCarTexture ();
		UpdateDamageBar ();
		UpdateColorSprites ();
		UpdateAcquiredAndBuy ();
	}

	/// <summary>
	/// Sets the target state first because CheckMenuState reads menuState to decide what to show.
	/// </summary>
	public void SettingsButton (){
		PlayClick ();
		menuState = MenuStates.Settings;
		CheckMenuState ();
	}

	/// <summary>
	/// Opens the highest level page the player has unlocked. A Level21 flag of 1 wins over Level11,
	/// and with neither flag set the 1 to 10 page opens.
	/// </summary>
	public void PlayButton (){
		PlayClick ();
		if (PlayerPrefs.GetInt ("Level21") == 1) {
			menuState = MenuStates.Level_21_25;
		} else if (PlayerPrefs.GetInt ("Level11") == 1) {
			menuState = MenuStates.Level_11_20;
		} else {
			menuState = MenuStates.Level_1_10;
		}
		CheckMenuState ();
	}

	/// <summary>
	/// Coin cost of topping oil and the chosen car's duration back up to 100, at 3 coins per missing
	/// point of each. With Oil 70 and a duration of 40 this is 30*3 + 60*3 = 270.
	/// </summary>
	public int neededCoinsToRepairAndOil (){
		int cost = (100 - PlayerPrefs.GetInt ("Oil")) * 3;
		// The key is built from ChosenCar, the car taken into a level, and not from CarToShow. For
		// example, ChosenCar 3 reads "Car3Duration".
		cost += (100 - PlayerPrefs.GetInt ("Car" + PlayerPrefs.GetInt ("ChosenCar") + "Duration")) * 3;
		return cost;
	}

	public void SelectLevel (int levelID){
		// A level starts only when CheckIfCanOpen passes or the coin balance is below
		// neededCoinsToRepairAndOil; CheckIfCanOpen runs first and shows its own warning and
		// sound whenever it fails.
		if (!CheckIfCanOpen () && PlayerPrefs.GetInt ("Coin") >= neededCoinsToRepairAndOil ()) {
			return;
		}
		// A Level<id> flag of 1 means unlocked, so SelectLevel(12) checks "Level12".
		PlayClick ();
		if (PlayerPrefs.GetInt ("Level" + levelID) == 1) {
			loadingScreen.SetActive (true);
			AdmobPlugin.ShowInterstitial ();
			// LevelToOpen is saved before the Game scene loads, so it is already stored when that
			// scene starts.
			PlayerPrefs.SetInt ("LevelToOpen", levelID);
			// Invoke calls OpenGame by its string name, so renaming that method breaks level
			// loading without a compile error. The delay is half a second.
			Invoke ("OpenGame", 0.5f);
		} else {
			ShowNegativeInfo ("YOU HAVE NOT UNLOCKED THIS LEVEL YET! ", "level");
			PlayNegative ();
		}
	}

	/// <summary>
	/// Loads the scene named "Game" through the older Application.LoadLevel API. Its only caller
	/// here is the delayed Invoke in SelectLevel.
	/// </summary>
	void OpenGame (){
		Application.LoadLevel ("Game");
	}

	/// <summary>
	/// Returns true only when Oil is above 5 and the chosen car's duration is above 5. Each failure
	/// shows its own message and sound before returning. Oil is checked first, so with both too low
	/// only the oil warning appears. For example, Oil 6 with Car2Duration 5 and ChosenCar 2 gives
	/// the repair warning and false.
	/// </summary>
	private bool CheckIfCanOpen (){
		if (PlayerPrefs.GetInt ("Oil") <= 5) {
			ShowNegativeInfo ("YOU DON'T HAVE ENOUGH OIL!", "oil");
			PlayNegative ();
			return false;
		} else {
			switch (PlayerPrefs.GetInt ("ChosenCar")) {
			case 1:
				if (PlayerPrefs.GetInt ("Car1Duration") <= 5) {
					ShowNegativeInfo ("YOU MUST REPAIR YOUR CAR!", "damage");
					PlayNegative ();
					return false;
				} else {
					return true;
				}
			case 2:
				if (PlayerPrefs.GetInt ("Car2Duration") <= 5) {
					ShowNegativeInfo ("YOU MUST REPAIR YOUR CAR!", "damage");
					PlayNegative ();
					return false;
				} else {
					return true;
				}
			case 3:
				if (PlayerPrefs.GetInt ("Car3Duration") <= 5) {
					ShowNegativeInfo ("YOU MUST REPAIR YOUR CAR!", "damage");
					PlayNegative ();
					return false;
				} else {
					return true;
				}
			case 4:
				if (PlayerPrefs.GetInt ("Car4Duration") <= 5) {
					ShowNegativeInfo ("YOU MUST REPAIR YOUR CAR!", "damage");
					PlayNegative ();
					return false;
				} else {
					return true;
				}
			case 5:
				if (PlayerPrefs.GetInt ("Car5Duration") <= 5) {
					ShowNegativeInfo ("YOU MUST REPAIR YOUR CAR!", "damage");
					PlayNegative ();
					return false;
				} else {
					return true;
				}
			// A ChosenCar outside 1 to 5, including a missing key read as 0, is treated like a
			// worn-out car and blocks the level.
			default:
				ShowNegativeInfo ("YOU MUST REPAIR YOUR CAR!", "damage");
				PlayNegative ();
				return false;
			}
		}
	}


	/// <summary>
	/// Shows the "rewardedVideo" placement only when Unity Ads reports it ready, with
	/// HandleShowResult receiving the outcome. If the ad is not ready, nothing is shown and only
	/// the log and coin refresh run.
	/// </summary>
	public void WatchVideoButton (){
		PlayClick ();
		if (Advertisement.IsReady ("rewardedVideo")) {
			var options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		}
		Debug.Log ("VideoReklam");
		// This runs right after Advertisement.Show returns, whether or not an ad was shown, so any
		// coins granted by HandleShowResult must be displayed from there.
		UpdateCoinText ();
	}

	/// <summary>
	/// The level pages form the chain main menu, then 1 to 10, then 11 to 20, then 21 to 25. The
	/// Back and Forward handlers move one step along it by setting menuState and then calling
	/// CheckMenuState.
	/// </summary>
	public void Level_1_10_Back (){
		PlayClick ();
		menuState = MenuStates.MainMenu;
		CheckMenuState ();
	}

	public void Level_1_10_Forward (){
		PlayClick ();
		menuState = MenuStates.Level_11_20;
		CheckMenuState ();
	}

	public void Level_11_20_Back (){
		PlayClick ();
		menuState = MenuStates.Level_1_10;
		CheckMenuState ();
	}

	public void Level_11_20_Forward (){
		PlayClick ();
		menuState = MenuStates.Level_21_25;
		CheckMenuState ();
	}

	/// <summary>
	/// Going back from this page leads to the 11 to 20 page.
	/// </summary>
	public void Level_21_30_Back (){
		PlayClick ();
		menuState = MenuStates.Level_11_20;
		CheckMenuState ();
	}

	/// <summary>
	/// Cycles the Control setting forward through 1 to 6 and wraps 6 back to 1. A value outside 1
	/// to 6, such as 0 from a missing key, is left unchanged. UpdateControlSection then changes
	/// nothing either.
	/// </summary>
	public void ControlRight () {
		PlayClick ();
		switch (PlayerPrefs.GetInt ("Control")) {
		case 1:
			PlayerPrefs.SetInt ("Control", 2);
			break;
		case 2:
			PlayerPrefs.SetInt ("Control", 3);
			break;
		case 3:
			PlayerPrefs.SetInt ("Control", 4);
			break;
		case 4:
			PlayerPrefs.SetInt ("Control", 5);
			break;
		case 5:
			PlayerPrefs.SetInt ("Control", 6);
			break;
		case 6:
			PlayerPrefs.SetInt ("Control", 1);
			break;
		}
		UpdateControlSection ();
	}

	/// <summary>
	/// Mirror of ControlRight: 1 wraps to 6, and values outside 1 to 6 stay as they are.
	/// </summary>
	public void ControlLeft () {
		PlayClick ();
		switch (PlayerPrefs.GetInt ("Control")) {
		case 1:
			PlayerPrefs.SetInt ("Control", 6);
			break;
		case 2:
			PlayerPrefs.SetInt ("Control", 1);
			break;
		case 3:
			PlayerPrefs.SetInt ("Control", 2);
			break;
		case 4:
			PlayerPrefs.SetInt ("Control", 3);
			break;
		case 5:
			PlayerPrefs.SetInt ("Control", 4);
			break;
		case 6:
			PlayerPrefs.SetInt ("Control", 5);
			break;
		}
		UpdateControlSection ();
	}

	/// <summary>
	/// Activates exactly one of the six control previews to match the saved Control value and
	/// deactivates the other five. A value outside 1 to 6 leaves all six as they were.
	/// </summary>
	private void UpdateControlSection (){
		switch (PlayerPrefs.GetInt ("Control")) {
		case 1: 
			control1.SetActive (true);
			control2.SetActive (false);
			control3.SetActive (false);
			control4.SetActive (false);
			control5.SetActive (false);
			control6.SetActive (false);
			break;
		case 2: 
			control1.SetActive (false);
			control2.SetActive (true);
			control3.SetActive (false);
			control4.SetActive (false);
			control5.SetActive (false);
			control6.SetActive (false);
			break;
		case 3: 
			control1.SetActive (false);
			control2.SetActive (false);
			control3.SetActive (true);
			control4.SetActive (false);
			control5.SetActive (false);
			control6.SetActive (false);
			break;
		case 4: 
			control1.SetActive (false);
			control2.SetActive (false);
			control3.SetActive (false);
			control4.SetActive (true);
			control5.SetActive (false);
			control6.SetActive (false);
			break;
		case 5: 
			control1.SetActive (false);
			control2.SetActive (false);
			control3.SetActive (false);
			control4.SetActive (false);
			control5.SetActive (true);
			control6.SetActive (false);
			break;
		case 6: 
			control1.SetActive (false);
			control2.SetActive (false);
			control3.SetActive (false);
			control4.SetActive (false);
			control5.SetActive (false);
			control6.SetActive (true);
			break;
		}
	}
}

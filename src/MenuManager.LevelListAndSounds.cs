/*
 * Refreshes the menu's level-select grid and car-shop controls from values saved in PlayerPrefs,
 * and plays short UI sounds through this GameObject's AudioSource. UpdateLevels and UpdateStars
 * each walk levels 1 to 25 in the same fixed order, reading one key per level and setting the
 * matching image, label or star sprite. Neither keeps state of its own beyond PlayerPrefs and the
 * UI references, so each can be called again whenever progress changes. UpdateAcquiredAndBuy reads
 * which car is on display and toggles the bought and buy objects. The three Play methods share one
 * AudioSource, so a new sound cuts off the previous one.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MenuManager : MonoBehaviour {
	
	/// <summary>
	/// Colours each level tile and its label white when its saved LevelN value is exactly 1 and
	/// grayColor otherwise. Each of the 25 blocks writes both colours in both branches, so a call
	/// fully overwrites whatever an earlier call set and repeating it after progress changes leaves
	/// no stale colour.
	/// </summary>
	void UpdateLevels() {
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so Level1 shows gray until
		// the key is written as 1. Values such as 2 or -1 also fall to the gray branch, because
		// the test is equality with 1, not greater than zero.
		if (PlayerPrefs.GetInt("Level1") == 1) {
			level1.color = Color.white;
			level1text.color = Color.white;
		} else {
			// grayColor goes on the image and the text alike, so a locked tile and its label
			// always match.
			level1.color = grayColor;
			level1text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level2") == 1) {
			level2.color = Color.white;
			level2text.color = Color.white;
		} else {
			level2.color = grayColor;
			level2text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level3") == 1) {
			level3.color = Color.white;
			level3text.color = Color.white;
		} else {
			level3.color = grayColor;
			level3text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level4") == 1) {
			level4.color = Color.white;
			level4text.color = Color.white;
		} else {
			level4.color = grayColor;
			level4text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level5") == 1) {
			level5.color = Color.white;
			level5text.color = Color.white;
		} else {
			level5.color = grayColor;
			level5text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level6") == 1) {
			level6.color = Color.white;
			level6text.color = Color.white;
		} else {
			level6.color = grayColor;
			level6text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level7") == 1) {
			level7.color = Color.white;
			level7text.color = Color.white;
		} else {
			level7.color = grayColor;
			level7text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level8") == 1) {
			level8.color = Color.white;
			level8text.color = Color.white;
		} else {
			level8.color = grayColor;
			level8text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level9") == 1) {
			level9.color = Color.white;
			level9text.color = Color.white;
		} else {
			level9.color = grayColor;
			level9text.color = grayColor;
		}
		// Keys are the level number appended to "Level" with no padding, so Level10 follows
		// Level9. A mistyped key here would read 0 and show the tile as locked without any error.
		if (PlayerPrefs.GetInt("Level10") == 1) {
			level10.color = Color.white;
			level10text.color = Color.white;
		} else {
			level10.color = grayColor;
			level10text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level11") == 1) {
			level11.color = Color.white;
			level11text.color = Color.white;
		} else {
			level11.color = grayColor;
			level11text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level12") == 1) {
			level12.color = Color.white;
			level12text.color = Color.white;
		} else {
			level12.color = grayColor;
			level12text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level13") == 1) {
			level13.color = Color.white;
			level13text.color = Color.white;
		} else {
			level13.color = grayColor;
			level13text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level14") == 1) {
			level14.color = Color.white;
			level14text.color = Color.white;
		} else {
			level14.color = grayColor;
			level14text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level15") == 1) {
			level15.color = Color.white;
			level15text.color = Color.white;
		} else {
			level15.color = grayColor;
			level15text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level16") == 1) {
			level16.color = Color.white;
			level16text.color = Color.white;
		} else {
			level16.color = grayColor;
			level16text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level17") == 1) {
			level17.color = Color.white;
			level17text.color = Color.white;
		} else {
			level17.color = grayColor;
			level17text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level18") == 1) {
			level18.color = Color.white;
			level18text.color = Color.white;
		} else {
			level18.color = grayColor;
			level18text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level19") == 1) {
			level19.color = Color.white;
			level19text.color = Color.white;
		} else {
			level19.color = grayColor;
			level19text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level20") == 1) {
			level20.color = Color.white;
			level20text.color = Color.white;
		} else {
			level20.color = grayColor;
			level20text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level21") == 1) {
			level21.color = Color.white;
			level21text.color = Color.white;
		} else {
			level21.color = grayColor;
			level21text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level22") == 1) {
			level22.color = Color.white;
			level22text.color = Color.white;
		} else {
			level22.color = grayColor;
			level22text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level23") == 1) {
			level23.color = Color.white;
			level23text.color = Color.white;
		} else {
			level23.color = grayColor;
			level23text.color = grayColor;
		}
		if (PlayerPrefs.GetInt("Level24") == 1) {
			level24.color = Color.white;
			level24text.color = Color.white;
		} else {
			level24.color = grayColor;
			level24text.color = grayColor;
		}
		// Level25 is the last slot handled. Adding a level needs another block here with its own
		// image and text references, plus a matching StarN block in UpdateStars.
		if (PlayerPrefs.GetInt("Level25") == 1) {
			level25.color = Color.white;
			level25text.color = Color.white;
		} else {
			level25.color = grayColor;
			level25text.color = grayColor;
		}
	}


	/// <summary>
	/// Shows each level's star rating by loading one of four sprites from a Resources path chosen
	/// by the saved StarN value. A value of 0, including the 0 that GetInt returns for an unsaved
	/// key, maps to the nostar sprite, and 1 to 3 pick the matching count. Any other value matches
	/// no case, so the star image keeps its current sprite; for example, a saved 4 leaves the
	/// previous picture in place.
	/// </summary>
	void UpdateStars() {
		switch (PlayerPrefs.GetInt("Star1")) {
		case 0:
			// Resources.Load returns null when no asset exists at the path, which would leave the
			// star image without a sprite. Paths are relative to a Resources folder and carry no
			// file extension.
			level1star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level1star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level1star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level1star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star2")) {
		case 0:
			level2star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level2star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level2star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level2star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star3")) {
		case 0:
			level3star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level3star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level3star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level3star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star4")) {
		case 0:
			level4star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level4star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level4star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level4star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star5")) {
		case 0:
			level5star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level5star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level5star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level5star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star6")) {
		case 0:
			level6star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level6star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level6star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level6star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star7")) {
		case 0:
			level7star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level7star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level7star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level7star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star8")) {
		case 0:
			level8star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level8star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level8star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level8star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star9")) {
		case 0:
			level9star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level9star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level9star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level9star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		// Star10 uses the same four-way mapping as every other level. A full call makes one
		// Resources.Load call per level whose value is 0 to 3, so up to 25 in all.
		switch (PlayerPrefs.GetInt("Star10")) {
		case 0:
			level10star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level10star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level10star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level10star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star11")) {
		case 0:
			level11star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level11star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level11star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level11star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star12")) {
		case 0:
			level12star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level12star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level12star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level12star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star13")) {
		case 0:
			level13star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level13star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level13star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level13star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star14")) {
		case 0:
			level14star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level14star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level14star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level14star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star15")) {
		case 0:
			level15star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level15star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level15star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level15star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star16")) {
		case 0:
			level16star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level16star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level16star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level16star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star17")) {
		case 0:
			level17star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level17star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level17star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level17star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star18")) {
		case 0:
			level18star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level18star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level18star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level18star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star19")) {
		case 0:
			level19star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level19star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level19star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level19star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star20")) {
		case 0:
			level20star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level20star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level20star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level20star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star21")) {
		case 0:
			level21star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level21star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level21star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level21star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star22")) {
		case 0:
			level22star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level22star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level22star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level22star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star23")) {
		case 0:
			level23star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level23star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level23star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level23star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		switch (PlayerPrefs.GetInt("Star24")) {
		case 0:
			level24star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level24star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level24star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level24star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
		// Star25 closes the list, so levels here run 1 through 25 exactly as in UpdateLevels. The
		// two methods must stay in step when levels are added or removed.
		switch (PlayerPrefs.GetInt("Star25")) {
		case 0:
			level25star.sprite = Resources.Load<Sprite> ("Hud/nostar");
			break;
		case 1:
			level25star.sprite = Resources.Load<Sprite> ("Hud/1star");
			break;
		case 2:
			level25star.sprite = Resources.Load<Sprite> ("Hud/2star");
			break;
		case 3:
			level25star.sprite = Resources.Load<Sprite> ("Hud/3star");
			break;
		}
	}
	
	/// <summary>
	/// Assigns the click clip to the AudioSource on this GameObject and starts it. Because Play
	/// restarts that source, any clip still sounding from another Play method is cut off.
	/// </summary>
	void PlayClick() {
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play ();
	}
	
	/// <summary>
	/// Same pattern as PlayClick with the negative clip. The clip must be assigned before Play, or
	/// the source would replay whichever clip was set last.
	/// </summary>
	void PlayNegative() {
		GetComponent<AudioSource>().clip = negative;
		GetComponent<AudioSource>().Play ();
	}
	
	/// <summary>
	/// Plays the positive clip through the same single AudioSource. Calling PlayPositive right
	/// after PlayClick replaces the click sound instead of layering over it.
	/// </summary>
	void PlayPositive() {
		GetComponent<AudioSource>().clip = positive;
		GetComponent<AudioSource>().Play ();
	}

	/// <summary>
	/// Sets the shop view for the car number saved under CarToShow. When that car is owned, bought
	/// is shown and buy is hidden; otherwise the reverse, with the price written into buyCoinText.
	/// Only values 1 to 5 are handled. A value of 0, which GetInt gives for a missing key, or any
	/// value of 6 or above changes nothing, so bought and buy keep their earlier state.
	/// </summary>
	void UpdateAcquiredAndBuy() {
		switch (PlayerPrefs.GetInt ("CarToShow")) {
		// Car 1 has no ownership key and always shows as bought, so the buy option never appears
		// for it.
		case 1:
			bought.SetActive(true);
			buy.SetActive (false);
			break;
		case 2:
			// Ownership uses the same exact-equals-1 test as level unlocks. A missing Car2 key
			// reads as 0 and shows the purchase option.
			if (PlayerPrefs.GetInt("Car2") == 1) {
				bought.SetActive(true);
				buy.SetActive (false);
			} else {
				bought.SetActive (false);
				buy.SetActive (true);
				// The price is only display text set here. It is left unchanged in the owned
				// branch, so buyCoinText may still hold an earlier car's price while buy is
				// hidden.
				buyCoinText.text = "1000";
			}
			break;
		case 3:
			if (PlayerPrefs.GetInt("Car3") == 1) {
				bought.SetActive(true);
				buy.SetActive (false);
			} else {
				bought.SetActive (false);
				buy.SetActive (true);
				// Prices rise by 1000 per car: Car2 is 1000, Car3 2000, Car4 3000 and Car5 4000.
				// So the text for car n is (n - 1) * 1000.
				buyCoinText.text = "2000";
			}
			break;
		case 4:
			if (PlayerPrefs.GetInt("Car4") == 1) {
				bought.SetActive(true);
				buy.SetActive (false);
			} else {
				bought.SetActive (false);
				buy.SetActive (true);
				buyCoinText.text = "3000";
			}
			break;
		// Car5 is the highest case. Showing a sixth car needs a new case here, or bought and buy
		// would keep the previous car's state.
		case 5:
			if (PlayerPrefs.GetInt("Car5") == 1) {
				bought.SetActive(true);
				buy.SetActive (false);
			} else {
				bought.SetActive (false);
				buy.SetActive (true);
				buyCoinText.text = "4000";
			}
			break;
		}
	}
}

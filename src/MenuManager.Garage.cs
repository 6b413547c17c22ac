/*
 * Runs the garage screen of the menu. All game state lives in PlayerPrefs integer keys: coins,
 * oil, and for each of five cars an ownership flag, a duration value and a texture index.
 * "CarToShow" picks which car the handlers act on, and "ChosenCar" records the car that is
 * selected. Each public handler plays a sound, reads and writes those keys, and then calls the
 * Update* methods so the labels match the stored values. Refusals go through ShowNegativeInfo,
 * which fills a shared popup and hides it again after a timed Invoke.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MenuManager : MonoBehaviour
{
    /// <summary>
    /// Shows the visual for CarToShow (1 to 5) and hides the other four. The lock image appears
    /// when that car's "CarN" flag is not 1. An owned car is also stored as ChosenCar at once, so
    /// browsing onto a locked car leaves ChosenCar on the last owned car that was shown. Any other
    /// CarToShow value leaves every visual and the lock as they were. That includes 0, which GetInt
    /// returns when the key is missing.
    /// </summary>
    private void VisibleCarToShow()
    {
        switch (PlayerPrefs.GetInt("CarToShow"))
        {
            case 1:
                visual1.SetActive(true);
                visual2.SetActive(false);
                visual3.SetActive(false);
                visual4.SetActive(false);
                visual5.SetActive(false);
                // A car counts as owned only when its flag is exactly 1; a missing key reads as 0,
                // which shows the lock.
                if (PlayerPrefs.GetInt("Car1") == 1)
                {
                    // Selection happens as a side effect of displaying an owned car; there is no
                    // separate confirm step in this method.
                    PlayerPrefs.SetInt("ChosenCar", 1);
                    lockImage.SetActive(false);
                }
                else
                {
                    lockImage.SetActive(true);
                }
                break;
            case 2:
                visual1.SetActive(false);
                visual2.SetActive(true);
                visual3.SetActive(false);
                visual4.SetActive(false);
                visual5.SetActive(false);
                if (PlayerPrefs.GetInt("Car2") == 1)
                {
                    PlayerPrefs.SetInt("ChosenCar", 2);
                    lockImage.SetActive(false);
                }
                else
                {
                    lockImage.SetActive(true);
                }
                break;
            case 3:
                visual1.SetActive(false);
                visual2.SetActive(false);
                visual3.SetActive(true);
                visual4.SetActive(false);
                visual5.SetActive(false);
                if (PlayerPrefs.GetInt("Car3") == 1)
                {
                    PlayerPrefs.SetInt("ChosenCar", 3);
                    lockImage.SetActive(false);
                }
                else
                {
                    lockImage.SetActive(true);
                }
                break;
            case 4:
                visual1.SetActive(false);
                visual2.SetActive(false);
                visual3.SetActive(false);
                visual4.SetActive(true);
                visual5.SetActive(false);
                if (PlayerPrefs.GetInt("Car4") == 1)
                {
                    PlayerPrefs.SetInt("ChosenCar", 4);
                    lockImage.SetActive(false);
                }
                else
                {
                    lockImage.SetActive(true);
                }
                break;
            case 5:
                visual1.SetActive(false);
                visual2.SetActive(false);
                visual3.SetActive(false);
                visual4.SetActive(false);
                visual5.SetActive(true);
                if (PlayerPrefs.GetInt("Car5") == 1)
                {
                    PlayerPrefs.SetInt("ChosenCar", 5);
                    lockImage.SetActive(false);
                }
                else
                {
                    lockImage.SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// Sets the state first, because CheckMenuState acts on whatever menuState holds when it runs.
    /// </summary>
    public void BackToMainMenu()
    {
        this.PlayClick();
        this.menuState = MenuManager.MenuStates.MainMenu;
        this.CheckMenuState();
    }

    /// <summary>
    /// Fills oil to 100 at 3 coins for each missing unit. Example: with Oil 70 the cost is (100 -
    /// 70) * 3 = 90. With 100 coins, that leaves Coin 10 and Oil 100. With 89 coins the refill is
    /// refused and nothing is written.
    /// </summary>
    public void OilRefill()
    {
        // The cost is worked out before the range check. At 100 or above it comes out as 0 or
        // negative, but it is only used inside the below-100 branch.
        int cost = (100 - PlayerPrefs.GetInt("Oil")) * 3;
        if (PlayerPrefs.GetInt("Oil") < 100)
        {
            // Having exactly the cost is enough here; BuyCar instead needs strictly more coins
            // than the price.
            if (PlayerPrefs.GetInt("Coin") >= cost)
            {
                this.PlayPositive();
                // Coins are taken and oil is set to 100 in full, so a partial refill is not
                // possible.
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - cost);
                PlayerPrefs.SetInt("Oil", 100);
            }
            else
            {
                this.PlayNegative();
                // The "coin" type loads the coin icon into the popup next to this message.
                this.ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
            }
        }
        else
        {
            this.PlayNegative();
            // The "null" type makes the popup icon fully transparent, so only the text shows.
            this.ShowNegativeInfo("IT IS ALREADY FULL!", "null");
        }
        // Both refreshes run after every outcome, including refusals, so the fuel price, the oil
        // status and the coin label always show the stored values.
        this.UpdateOilSprites();
        this.UpdateCoinText();
    }

    /// <summary>
    /// Writes the message into the Text found at Panel/Image/Text under negativeInfo, then picks
    /// the icon at Panel/Image/Image by type. "coin", "damage", "level" and "oil" load a sprite
    /// from Resources under NegativeInfo and tint it opaque black. "null" and any unmatched string
    /// set alpha 0 and keep whatever sprite was there. The lookups go by child name, so renaming
    /// those objects in the hierarchy breaks every call.
    /// </summary>
    private void ShowNegativeInfo(string _text, string _type)
    {
        negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Text").GetComponent<Text>().text = _text;
        switch (_type)
        {
            case "coin":
                // The opaque black tint is set again on each typed case, because an earlier "null"
                // call may have left the icon at alpha 0.
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("NegativeInfo/coinError");
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
                break;
            case "damage":
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("NegativeInfo/damageError");
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
                break;
            case "level":
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("NegativeInfo/levelError");
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
                break;
            case "oil":
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>().sprite = Resources.Load<Sprite>("NegativeInfo/oilError");
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>().color = new Color(0f, 0f, 0f, 1f);
                break;
            case "null":
                // Only the alpha changes; the sprite from an earlier typed call stays assigned but
                // invisible.
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
                break;
            default:
                negativeInfo.transform.FindChild("Panel").FindChild("Image").FindChild("Image").GetComponent<Image>().color = new Color(0f, 0f, 0f, 0f);
                break;
        }
        negativeInfo.SetActive(true);
        // Every call restarts the close, 3 seconds from now. Close is called by name through
        // Invoke, so renaming CloseNegativeInfo stops the popup from hiding.
        this.CancelInvoke("CloseNegativeInfo");
        this.Invoke("CloseNegativeInfo", 3f);
    }

    /// <summary>
    /// Reached through the Invoke that ShowNegativeInfo schedules; it only hides the popup and
    /// leaves its text and icon in place for the next call.
    /// </summary>
    private void CloseNegativeInfo()
    {
        negativeInfo.SetActive(false);
    }

    /// <summary>
    /// Refreshes the fuel price label, the oil count and the low-oil warning from the stored "Oil"
    /// value.
    /// </summary>
    private void UpdateOilSprites()
    {
        // The label reads FULL from 100 upward, where OilRefill charges nothing.
        if (PlayerPrefs.GetInt("Oil") < 100)
        {
            // This uses the same formula as OilRefill, so the price shown is what a refill will
            // charge; Oil 70 shows " + 90".
            int cost = (100 - PlayerPrefs.GetInt("Oil")) * 3;
            fuelText.text = " + " + cost.ToString();
        }
        else
        {
            fuelText.text = " FULL";
        }
        // The count always reads against 100, for example "70/100"; values above 100 are shown as
        // stored.
        oilStatus.text = PlayerPrefs.GetInt("Oil").ToString() + "/100";
        // Below 10 units the status turns to a warning look: white image at alpha 132 of 255 and
        // red text. Oil 9 warns, Oil 10 shows the normal opaque black image with white text.
        if (PlayerPrefs.GetInt("Oil") < 10)
        {
            oilStatusImage.color = new Color32(255, 255, 255, 132);
            oilStatus.color = Color.red;
        }
        else
        {
            oilStatusImage.color = new Color32(0, 0, 0, 255);
            oilStatus.color = Color.white;
        }
    }

    /// <summary>
    /// Called after each handler that can change coins, so the label never lags behind the stored
    /// total.
    /// </summary>
    private void UpdateCoinText()
    {
        coinText.text = PlayerPrefs.GetInt("Coin").ToString();
    }

    /// <summary>
    /// Restores the shown car's "CarNDuration" to 100 at 3 coins per missing point, the same
    /// pricing as oil. Example: Car3Duration 40 costs (100 - 40) * 3 = 180 coins; with 200 coins
    /// that leaves 20. A CarToShow outside 1 to 5 matches no case, and only the refresh at the end
    /// runs.
    /// </summary>
    public void DamageRepair()
    {
        switch (PlayerPrefs.GetInt("CarToShow"))
        {
            // Each case has its own braces so it can declare its own local named cost.
            case 1:
                {
                    int cost = (100 - PlayerPrefs.GetInt("Car1Duration")) * 3;
                    // At 100 or above the repair is refused with the "already full" popup and no
                    // icon, and coins stay unchanged.
                    if (PlayerPrefs.GetInt("Car1Duration") < 100)
                    {
                        // As in OilRefill, exactly the cost is enough to pay.
                        if (PlayerPrefs.GetInt("Coin") >= cost)
                        {
                            this.PlayPositive();
                            // Duration is set before coins are taken. Both writes happen together
                            // in this branch, so neither is left half done.
                            PlayerPrefs.SetInt("Car1Duration", 100);
                            PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - cost);
                        }
                        else
                        {
                            this.PlayNegative();
                            this.ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                        }
                    }
                    else
                    {
                        this.PlayNegative();
                        this.ShowNegativeInfo("IT IS ALREADY FULL!", "null");
                    }
                    break;
                }
            // Cars 2 to 5 repeat the car 1 logic with their own "CarNDuration" key, so a price
            // change has to be made in all five cases.
            case 2:
                {
                    int cost = (100 - PlayerPrefs.GetInt("Car2Duration")) * 3;
                    if (PlayerPrefs.GetInt("Car2Duration") < 100)
                    {
                        if (PlayerPrefs.GetInt("Coin") >= cost)
                        {
                            this.PlayPositive();
                            PlayerPrefs.SetInt("Car2Duration", 100);
                            PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - cost);
                        }
                        else
                        {
                            this.PlayNegative();
                            this.ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                        }
                    }
                    else
                    {
                        this.PlayNegative();
                        this.ShowNegativeInfo("IT IS ALREADY FULL!", "null");
                    }
                    break;
                }
            case 3:
                {
                    int cost = (100 - PlayerPrefs.GetInt("Car3Duration")) * 3;
                    if (PlayerPrefs.GetInt("Car3Duration") < 100)
                    {
                        if (PlayerPrefs.GetInt("Coin") >= cost)
                        {
                            this.PlayPositive();
                            PlayerPrefs.SetInt("Car3Duration", 100);
                            PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - cost);
                        }
                        else
                        {
                            this.PlayNegative();
                            this.ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                        }
                    }
                    else
                    {
                        this.PlayNegative();
                        this.ShowNegativeInfo("IT IS ALREADY FULL!", "null");
                    }
                    break;
                }
            case 4:
                {
                    int cost = (100 - PlayerPrefs.GetInt("Car4Duration")) * 3;
                    if (PlayerPrefs.GetInt("Car4Duration") < 100)
                    {
                        if (PlayerPrefs.GetInt("Coin") >= cost)
                        {
                            this.PlayPositive();
                            PlayerPrefs.SetInt("Car4Duration", 100);
                            PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - cost);
                        }
                        else
                        {
                            this.PlayNegative();
                            this.ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                        }
                    }
                    else
                    {
                        this.PlayNegative();
                        this.ShowNegativeInfo("IT IS ALREADY FULL!", "null");
                    }
                    break;
                }
            case 5:
                {
                    int cost = (100 - PlayerPrefs.GetInt("Car5Duration")) * 3;
                    if (PlayerPrefs.GetInt("Car5Duration") < 100)
                    {
                        if (PlayerPrefs.GetInt("Coin") >= cost)
                        {
                            this.PlayPositive();
                            PlayerPrefs.SetInt("Car5Duration", 100);
                            PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - cost);
                        }
                        else
                        {
                            this.PlayNegative();
                            this.ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                        }
                    }
                    else
                    {
                        this.PlayNegative();
                        this.ShowNegativeInfo("IT IS ALREADY FULL!", "null");
                    }
                    break;
                }
        }
        // Both refreshes run on success, on refusal and on an unmatched CarToShow alike.
        this.UpdateDamageBar();
        this.UpdateCoinText();
    }

    /// <summary>
    /// Buys the shown car for 1000, 2000, 3000 or 4000 coins (cars 2 to 5). The player needs
    /// strictly more coins than the price. On success it takes the coins, sets the "CarN" flag to
    /// 1, makes the car ChosenCar and hides the lock. An already owned car returns at once. Car 1
    /// and any other value have no case, so only the refreshes at the end run for them.
    /// </summary>
    public void BuyCar()
    {
        switch (PlayerPrefs.GetInt("CarToShow"))
        {
            case 2:
                if (PlayerPrefs.GetInt("Car2") == 1)
                {
                    // This early return also skips every refresh call at the end of the method.
                    return;
                }
                // Example: 1500 coins buys car 2 and leaves 500. Exactly 1000 coins is refused
                // with the coin popup, because the test is greater-than.
                if (PlayerPrefs.GetInt("Coin") > 1000)
                {
                    // The lock is hidden here directly, since VisibleCarToShow is not run again
                    // after a purchase.
                    lockImage.SetActive(false);
                    this.PlayPositive();
                    PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - 1000);
                    PlayerPrefs.SetInt("Car2", 1);
                    // The new car is selected at once, matching what VisibleCarToShow does for
                    // owned cars.
                    PlayerPrefs.SetInt("ChosenCar", 2);
                }
                else
                {
                    this.PlayNegative();
                    this.ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                }
                break;
            case 3:
                if (PlayerPrefs.GetInt("Car3") == 1)
                {
                    return;
                }
                // Each later car repeats the same pattern with its own price, 1000 coins higher
                // than the car before it.
                if (PlayerPrefs.GetInt("Coin") > 2000)
                {
                    lockImage.SetActive(false);
                    this.PlayPositive();
                    PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - 2000);
                    PlayerPrefs.SetInt("Car3", 1);
                    PlayerPrefs.SetInt("ChosenCar", 3);
                }
                else
                {
                    this.PlayNegative();
                    this.ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                }
                break;
            case 4:
                if (PlayerPrefs.GetInt("Car4") == 1)
                {
                    return;
                }
                if (PlayerPrefs.GetInt("Coin") > 3000)
                {
                    lockImage.SetActive(false);
                    this.PlayPositive();
                    PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - 3000);
                    PlayerPrefs.SetInt("Car4", 1);
                    PlayerPrefs.SetInt("ChosenCar", 4);
                }
                else
                {
                    this.PlayNegative();
                    this.ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                }
                break;
            case 5:
                if (PlayerPrefs.GetInt("Car5") == 1)
                {
                    return;
                }
                if (PlayerPrefs.GetInt("Coin") > 4000)
                {
                    lockImage.SetActive(false);
                    this.PlayPositive();
                    PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") - 4000);
                    PlayerPrefs.SetInt("Car5", 1);
                    PlayerPrefs.SetInt("ChosenCar", 5);
                }
                else
                {
                    this.PlayNegative();
                    this.ShowNegativeInfo("YOU DON'T HAVE ENOUGH COIN! \n WATCH VIDEO AD AND EARN! ", "coin");
                }
                break;
        }
        // A purchase can change coins, ownership and which controls apply, so every garage panel
        // is refreshed; a refused purchase refreshes them too.
        this.UpdateDamageBar();
        this.UpdateOilSprites();
        this.UpdateCoinText();
        this.UpdateColorSprites();
        this.UpdateAcquiredAndBuy();
    }

    /// <summary>
    /// Steps the shown car's "CarNTexture" index down by one within 0 to 12, 13 choices, and wraps
    /// 0 back to 12. Example: 3 becomes 2, and 0 becomes 12. A stored value outside 0 to 12 matches
    /// no case and stays as it is. The click sound plays even when nothing changes.
    /// </summary>
    public void ChangeColorLeft()
    {
        this.PlayClick();
        switch (PlayerPrefs.GetInt("CarToShow"))
        {
            case 1:
                switch (PlayerPrefs.GetInt("Car1Texture"))
                {
                    // This is the wrap point; every other case simply writes its own value minus
                    // one.
                    case 0:
                        PlayerPrefs.SetInt("Car1Texture", 12);
                        break;
                    case 1:
                        PlayerPrefs.SetInt("Car1Texture", 0);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("Car1Texture", 1);
                        break;
                    case 3:
                        PlayerPrefs.SetInt("Car1Texture", 2);
                        break;
                    case 4:
                        PlayerPrefs.SetInt("Car1Texture", 3);
                        break;
                    case 5:
                        PlayerPrefs.SetInt("Car1Texture", 4);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("Car1Texture", 5);
                        break;
                    case 7:
                        PlayerPrefs.SetInt("Car1Texture", 6);
                        break;
                    case 8:
                        PlayerPrefs.SetInt("Car1Texture", 7);
                        break;
                    case 9:
                        PlayerPrefs.SetInt("Car1Texture", 8);
                        break;
                    case 10:
                        PlayerPrefs.SetInt("Car1Texture", 9);
                        break;
                    case 11:
                        PlayerPrefs.SetInt("Car1Texture", 10);
                        break;
                    case 12:
                        PlayerPrefs.SetInt("Car1Texture", 11);
                        break;
                }
                break;
            // Cars 2 to 5 use the same 13-step cycle on their own texture keys, so changing the
            // range means changing every inner switch.
            case 2:
                switch (PlayerPrefs.GetInt("Car2Texture"))
                {
                    case 0:
                        PlayerPrefs.SetInt("Car2Texture", 12);
                        break;
                    case 1:
                        PlayerPrefs.SetInt("Car2Texture", 0);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("Car2Texture", 1);
                        break;
                    case 3:
                        PlayerPrefs.SetInt("Car2Texture", 2);
                        break;
                    case 4:
                        PlayerPrefs.SetInt("Car2Texture", 3);
                        break;
                    case 5:
                        PlayerPrefs.SetInt("Car2Texture", 4);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("Car2Texture", 5);
                        break;
                    case 7:
                        PlayerPrefs.SetInt("Car2Texture", 6);
                        break;
                    case 8:
                        PlayerPrefs.SetInt("Car2Texture", 7);
                        break;
                    case 9:
                        PlayerPrefs.SetInt("Car2Texture", 8);
                        break;
                    case 10:
                        PlayerPrefs.SetInt("Car2Texture", 9);
                        break;
                    case 11:
                        PlayerPrefs.SetInt("Car2Texture", 10);
                        break;
                    case 12:
                        PlayerPrefs.SetInt("Car2Texture", 11);
                        break;
                }
                break;
            case 3:
                switch (PlayerPrefs.GetInt("Car3Texture"))
                {
                    case 0:
                        PlayerPrefs.SetInt("Car3Texture", 12);
                        break;
                    case 1:
                        PlayerPrefs.SetInt("Car3Texture", 0);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("Car3Texture", 1);
                        break;
                    case 3:
                        PlayerPrefs.SetInt("Car3Texture", 2);
                        break;
                    case 4:
                        PlayerPrefs.SetInt("Car3Texture", 3);
                        break;
                    case 5:
                        PlayerPrefs.SetInt("Car3Texture", 4);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("Car3Texture", 5);
                        break;
                    case 7:
                        PlayerPrefs.SetInt("Car3Texture", 6);
                        break;
                    case 8:
                        PlayerPrefs.SetInt("Car3Texture", 7);
                        break;
                    case 9:
                        PlayerPrefs.SetInt("Car3Texture", 8);
                        break;
                    case 10:
                        PlayerPrefs.SetInt("Car3Texture", 9);
                        break;
                    case 11:
                        PlayerPrefs.SetInt("Car3Texture", 10);
                        break;
                    case 12:
                        PlayerPrefs.SetInt("Car3Texture", 11);
                        break;
                }
                break;
            case 4:
                switch (PlayerPrefs.GetInt("Car4Texture"))
                {
                    case 0:
                        PlayerPrefs.SetInt("Car4Texture", 12);
                        break;
                    case 1:
                        PlayerPrefs.SetInt("Car4Texture", 0);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("Car4Texture", 1);
                        break;
                    case 3:
                        PlayerPrefs.SetInt("Car4Texture", 2);
                        break;
                    case 4:
                        PlayerPrefs.SetInt("Car4Texture", 3);
                        break;
                    case 5:
                        PlayerPrefs.SetInt("Car4Texture", 4);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("Car4Texture", 5);
                        break;
                    case 7:
                        PlayerPrefs.SetInt("Car4Texture", 6);
                        break;
                    case 8:
                        PlayerPrefs.SetInt("Car4Texture", 7);
                        break;
                    case 9:
                        PlayerPrefs.SetInt("Car4Texture", 8);
                        break;
                    case 10:
                        PlayerPrefs.SetInt("Car4Texture", 9);
                        break;
                    case 11:
                        PlayerPrefs.SetInt("Car4Texture", 10);
                        break;
                    case 12:
                        PlayerPrefs.SetInt("Car4Texture", 11);
                        break;
                }
                break;
            case 5:
                switch (PlayerPrefs.GetInt("Car5Texture"))
                {
                    case 0:
                        PlayerPrefs.SetInt("Car5Texture", 12);
                        break;
                    case 1:
                        PlayerPrefs.SetInt("Car5Texture", 0);
                        break;
                    case 2:
                        PlayerPrefs.SetInt("Car5Texture", 1);
                        break;
                    case 3:
                        PlayerPrefs.SetInt("Car5Texture", 2);
                        break;
                    case 4:
                        PlayerPrefs.SetInt("Car5Texture", 3);
                        break;
                    case 5:
                        PlayerPrefs.SetInt("Car5Texture", 4);
                        break;
                    case 6:
                        PlayerPrefs.SetInt("Car5Texture", 5);
                        break;
                    case 7:
                        PlayerPrefs.SetInt("Car5Texture", 6);
                        break;
                    case 8:
                        PlayerPrefs.SetInt("Car5Texture", 7);
                        break;
                    case 9:
                        PlayerPrefs.SetInt("Car5Texture", 8);
                        break;
                    case 10:
                        PlayerPrefs.SetInt("Car5Texture", 9);
                        break;
                    case 11:
                        PlayerPrefs.SetInt("Car5Texture", 10);
                        break;
                    case 12:
                        PlayerPrefs.SetInt("Car5Texture", 11);
                        break;
                }
                break;
        }
        // UpdateCarTexture is called after the new index is stored so it can apply it;
        // UpdateColorSprites then refreshes the colour controls. Both run even when no index
        // changed.
        this.UpdateCarTexture();
        this.UpdateColorSprites();
    }
}

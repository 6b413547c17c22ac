/*
 * Plays the game through Play. Each test sets prefs with the tuples given to Play, starts a level,
 * feeds a script to Run, then checks the car, cameras, HUD sprites, texts and bar scales, prefs,
 * and the printed lines for sounds, ads and scene loads. Script steps are button names, with Down
 * and Up for held ones, "wait" in seconds, touches at screen points, and tilt.
 * GameManager.hitCount is static, so tests set it directly. Three tests build a bare object with
 * one script and run frames on it without a level.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>From the start line straight into the bay, stopping there.</summary>
    static readonly string[] DriveIntoBay = { "GasDown", "wait 2.7", "GasUp", "BrakeDown", "wait 1", "BrakeUp" };

    /// <summary>With the arrow controls: a curve to the right that meets the obstacle.</summary>
    static readonly string[] SteerTowardsObstacle = { "GasDown", "wait 1.5", "RightArrowDown", "wait 0.3", "RightArrowUp" };

    /// <summary>
    /// A lamp counts as lit when the LensFlare on its child under Lights is enabled.
    /// </summary>
    static bool Lit(string light) => Play.Car.transform.FindChild("Lights").FindChild(light).GetComponent<LensFlare>().enabled;

    /// <summary>
    /// The order is chase, driver, hood, ground, top, matching Camera pref values 1 to 5; Camera 2
    /// turns on the second entry.
    /// </summary>
    static GameObject[] Views => new[] { Play.Manager.cameraMain, Play.Manager.driverCam, Play.Manager.hoodCam, Play.Manager.groundCam, Play.Manager.topCam };

    /// <summary>
    /// 1 means the info canvas is shown and 0 hidden.
    /// </summary>
    static float Alpha(string canvas) => Play.Find(canvas).GetComponent<CanvasGroup>().alpha;

    [Fact]
    public void ALevelStartsWithTheChosenCarCameraAndControls()
    {
        // Car1Texture 3 gives material "03", Camera 2 the driver view, and Control 2 the Control2
        // panel. Oil 60 sets the oil bar to 0.6 and Car1Duration 80 sets the damage bar to 0.8.
        using var game = new Play(("Level2", 1), ("Car1Texture", 3), ("Camera", 2), ("Control", 2), ("Oil", 60), ("Car1Duration", 80));
        string printed = game.StartLevel(2);
        Assert.Contains("sound: ignition", printed);
        Assert.Contains("sound: city_ambiance", printed);
        Transform start = Play.Find("Level2(Clone)/StartPosition").transform;
        Assert.Equal("Car1(Clone)", Play.Car.name);
        // Only x and z are compared, so the car's height at the start is left free.
        Assert.Equal(start.position.x, Play.Car.transform.position.x, 3);
        Assert.Equal(start.position.z, Play.Car.transform.position.z, 3);
        Assert.Equal("03", Play.Materials(Play.Car, "body")[0]);
        Assert.Equal("03", Play.Materials(Play.Car, "tailGate")[0]);
        Assert.Equal(new[] { false, true, false, false, false }, Views.Select(v => v.activeSelf));
        Assert.True(Play.Shown("Canvas/Control2"));
        Assert.False(Play.Shown("Canvas/Control1"));
        Assert.Equal("Level 2", Play.Text("Canvas/LevelInfo"));
        Assert.False(Play.Shown("Canvas/LevelInfo2"));
        Assert.Equal("Hit: 0/3", Play.Text("Canvas/HUD/HitCount"));
        Assert.Equal(0.6f, Play.Find("Canvas/HUD/OilBar/Bar").transform.localScale.y, 3);
        Assert.Equal(0.8f, Play.Find("Canvas/HUD/DamageBar/Bar").transform.localScale.y, 3);
        // The big label starts fading after 1 s and is gone 0.8 s later; the small one stays.
        game.Run("wait 0.6");
        // Between the two waits the big label is partway through its fade.
        Assert.InRange(Play.Find("Canvas/LevelInfo").GetComponent<UnityEngine.UI.Text>().canvasRenderer.GetAlpha(), 0.01f, 0.99f);
        game.Run("wait 0.8");
        Assert.False(Play.Shown("Canvas/LevelInfo"));
        Assert.Equal("Level 2", Play.Text("Canvas/LevelInfo2"));
    }

    [Fact]
    public void PedalsMoveAndStopTheCarAndHeldGasDrinksOil()
    {
        using var game = new Play();
        game.StartLevel();
        game.Run("GasDown");
        // A press swaps the Gas sprite on all six control panels, not only on the one shown.
        for (int panel = 1; panel <= 6; panel++) Assert.Equal("gasDown", Play.Sprite("Canvas/Control" + panel + "/Gas"));
        // The oil pref drops to 99 on the press itself and to 98 within 3.5 s of held gas. The
        // bar's y scale reads oil / 100, 0.98 here.
        Assert.Equal(99, game.Pref("Oil"));
        game.Run("wait 3.5");
        Assert.Equal(98, game.Pref("Oil"));
        Assert.Equal(0.98f, Play.Find("Canvas/HUD/OilBar/Bar").transform.localScale.y, 3);
        Assert.True(Play.Vehicle.speed > 5);
        Assert.True(Play.Car.transform.position.z > 10);
        game.Run("GasUp", "BrakeDown");
        Assert.Equal("gas", Play.Sprite("Canvas/Control1/Gas"));
        Assert.Equal("brakeDown", Play.Sprite("Canvas/Control1/Brake"));
        // Braking lights all four red lamps.
        Assert.True(new[] { "red1", "red2", "red3", "red4" }.All(Lit));
        game.Run("wait 3");
        Assert.Equal(0, Play.Vehicle.speed);
        // Braking to a stop costs no oil.
        Assert.Equal(98, game.Pref("Oil"));
        game.Run("BrakeUp");
        Assert.Equal("brake", Play.Sprite("Canvas/Control1/Brake"));
        Assert.False(Lit("red1"));
    }

    [Fact]
    public void ReverseGearBacksUpWithTheBackCameraAndTheHandbrakeHoldsTheCar()
    {
        using var game = new Play(("Camera", 2));
        game.StartLevel();
        // Gear toggles between the gearD and gearR sprites. In reverse the white lamps light, and
        // the back camera replaces the driver view chosen with Camera 2.
        game.Run("Gear");
        Assert.Equal("gearR", Play.Sprite("Canvas/Control1/Gear"));
        Assert.True(Lit("white1") && Lit("white2"));
        Assert.True(Play.Manager.backCamera.activeSelf);
        Assert.False(Play.Manager.driverCam.activeSelf);
        game.Run("GasDown", "wait 1", "GasUp");
        // In reverse, gas gives a negative speed and moves the car behind its start.
        Assert.True(Play.Vehicle.speed < 0);
        Assert.True(Play.Car.transform.position.z < -1);
        game.Run("BrakeDown", "wait 1", "BrakeUp", "Gear");
        Assert.Equal("gearD", Play.Sprite("Canvas/Control1/Gear"));
        Assert.False(Lit("white1"));
        Assert.True(Play.Manager.driverCam.activeSelf);
        Assert.False(Play.Manager.backCamera.activeSelf);

        game.Run("Handbrake");
        Assert.Equal("handbrakeOn", Play.Sprite("Canvas/Control1/Handbrake"));
        // With the handbrake on, held gas leaves speed at 0 and the position exactly unchanged.
        Vector3 held = Play.Car.transform.position;
        game.Run("GasDown", "wait 1");
        Assert.Equal(0, Play.Vehicle.speed);
        Assert.Equal(held, Play.Car.transform.position);
        game.Run("GasUp", "Handbrake");
        Assert.Equal("handbrakeOff", Play.Sprite("Canvas/Control1/Handbrake"));
        Assert.Equal(0, Play.Car.GetComponent<CarInput>().handBrake);
    }

    [Fact]
    public void TheTouchWheelTurnsTheCarAndSpringsBack()
    {
        using var game = new Play();
        game.StartLevel();
        // The Steer image sits at (160, 160). Pressing 100 above it and dragging to 100 right of
        // it is a quarter turn clockwise, so the wheel angle is 90 and the image's z reads 270.
        // The car's wheel mesh turns by 0.18 × 270 = 48.6°, read as 311.4.
        game.Run("touch down 160 260", "touch drag 260 160", "wait 0.1");
        Assert.Equal(90, Play.Manager.wheelAngle, 3);
        Assert.Equal(270, Play.Find("Canvas/Control1/Steer").transform.eulerAngles.z, 1);
        Assert.Equal(0.18f, Play.Vehicle.steerInput, 3);
        Assert.Equal(360 - 0.18f * 270, Play.Car.transform.FindChild("Body").FindChild("BodyMesh").FindChild("steeringWheel").localEulerAngles.z, 1);
        game.Run("GasDown", "wait 1");
        // A yaw between 1° and 90° means the car turned right while driving.
        Assert.True(Play.Car.transform.eulerAngles.y > 1 && Play.Car.transform.eulerAngles.y < 90);
        game.Run("touch up 260 160", "wait 0.2");
        // Letting go springs the wheel back to 0 within 0.2 s, and steering with it.
        Assert.Equal(0, Play.Manager.wheelAngle);
        Assert.Equal(0, Play.Vehicle.steerInput);
        // A tap with no drag lets go as well, so the wheel goes on springing back.
        game.Run("touch down 160 260", "touch drag 260 160", "wait 0.1", "touch up 260 160", "touch down 260 160", "touch up 260 160", "wait 0.3");
        Assert.Equal(0, Play.Manager.wheelAngle);
    }

    [Fact]
    public void TiltAndArrowControlsSteer()
    {
        using var game = new Play(("Control", 3));
        game.StartLevel();
        game.Run("tilt 0.3", "wait 0.1");
        // With Control 3, a tilt of 0.3 steers 0.6, and 0.8 tops out at 1; the touch wheel is
        // disabled.
        Assert.Equal(0.6f, Play.Vehicle.steerInput, 3);
        Assert.False(Play.Image("Canvas/Control1/Steer").enabled);
        game.Run("tilt 0.8", "wait 0.1");
        Assert.Equal(1, Play.Vehicle.steerInput, 3);

        // The new control pref takes effect on the reloaded level, which is ready by 1.5 s. The
        // left arrow ramps the steer to -0.5 within 0.1 s and -1 by 0.6 s, and back to 0 within
        // 0.5 s of release.
        PlayerPrefs.SetInt("Control", 5);
        game.Run("RetryButton", "wait 1.5", "LeftArrowDown", "wait 0.1");
        Assert.Equal(-0.5f, Play.Vehicle.steerInput, 1);
        game.Run("wait 0.5");
        Assert.Equal(-1, Play.Vehicle.steerInput, 3);
        game.Run("LeftArrowUp", "wait 0.5");
        Assert.Equal(0, Play.Vehicle.steerInput, 3);
    }

    [Fact]
    public void TheCameraButtonCyclesTheViews()
    {
        using var game = new Play();
        game.StartLevel();
        for (int press = 2; press <= 6; press++)
        {
            game.Run("CameraButton");
            // Presses two to five pick views 2 to 5, and the sixth wraps to 1; each pick is saved
            // to the Camera pref.
            int view = press > 5 ? 1 : press;
            Assert.Equal(view, game.Pref("Camera"));
            Assert.Equal(view, Play.Manager.chosenCamera);
            Assert.Equal(Enumerable.Range(1, 5).Select(v => v == view), Views.Select(v => v.activeSelf));
        }
    }

    [Fact]
    public void LeavingTheGroundViewInReverseTurnsTheBackCameraOff()
    {
        // Camera 4 is the ground view. Reverse turns the back camera on, and leaving that view for
        // the top view turns it off.
        using var game = new Play(("Camera", 4));
        game.StartLevel();
        game.Run("Gear");
        Assert.True(Play.Manager.backCamera.activeSelf);
        game.Run("CameraButton", "wait 0.1");
        Assert.False(Play.Manager.backCamera.activeSelf);
        Assert.True(Play.Manager.topCam.activeSelf);
    }

    [Fact]
    public void ParkingForThreeSecondsWins()
    {
        using var game = new Play();
        game.StartLevel();
        // Gas for 2.7 s ends in the bay. After 0.2 s there the chase view shows InfoCanvas at 0%,
        // and Info2D stays hidden.
        game.Run("GasDown", "wait 2.7", "GasUp", "BrakeDown", "wait 0.2");
        Assert.Equal(1, Alpha("InfoCanvas"));
        Assert.Equal(0, Alpha("Info2D"));
        Assert.Equal("0%", Play.Text("InfoCanvas/Percent"));
        game.Run("wait 0.8", "BrakeUp");
        // After a second in the bay the percent reads with one decimal, such as 33.3%.
        Assert.Matches(new Regex(@"^\d+\.\d%$"), Play.Text("InfoCanvas/Percent"));
        Assert.Equal(0, Play.Vehicle.brakeInput);
        // Past 2.25 s in the bay without gas the car brakes by itself.
        game.Run("wait 1.9");
        Assert.Equal(1, Play.Vehicle.brakeInput);
        // The automatic brake leaves the Brake sprite unpressed.
        Assert.Equal("brake", Play.Sprite("Canvas/Control1/Brake"));
        string printed = game.Run("wait 1");
        Assert.Contains("ad: interstitial", printed);
        // Winning level 1 unlocks Level2, shows the win screen and an ad, and hides the controls.
        Assert.Equal(1, game.Pref("Level2"));
        Assert.True(Play.Shown("Canvas/WinScreen"));
        Assert.False(Play.Shown("Canvas/Control1"));
        game.Run("wait 2.5");
        Assert.False(Play.Shown("Canvas/WinScreen"));
        // No hits give 3 stars and 100 coins. The damage bar is full and the oil bar shows the one
        // point spent on gas (0.99).
        Assert.Equal(3, game.Pref("Star1"));
        Assert.Equal("3star", Play.Sprite("Canvas/WinMenu/Left/Star"));
        Assert.Equal(100, game.Pref("Coin"));
        Assert.Equal("100", Play.Text("Canvas/WinMenu/Left/CoinText"));
        Assert.Equal(1, Play.Find("Canvas/WinMenu/Left/DamageBarBG/DamageBarIn").transform.localScale.x, 3);
        Assert.Equal(0.99f, Play.Find("Canvas/WinMenu/Left/OilBarBG/OilBarIn").transform.localScale.x, 3);
        Assert.True(Play.Shown("Canvas/WinMenu/Right"));
    }

    [Theory]
    [InlineData(1, 2, 75)]
    [InlineData(2, 1, 50)]
    public void HitsCostStarsAndCoinsAndOtherViewsUseTheFlatInfo(int hits, int stars, int coins)
    {
        // Camera 3, the hood view, uses Info2D instead of InfoCanvas.
        using var game = new Play(("Camera", 3));
        game.StartLevel();
        // Hits are set directly, without collisions: one gives 2 stars and 75 coins, two give 1
        // star and 50.
        GameManager.hitCount = hits;
        game.Run(DriveIntoBay);
        Assert.Equal(0, Alpha("InfoCanvas"));
        Assert.Equal(1, Alpha("Info2D"));
        game.Run("wait 6");
        Assert.Equal(stars, game.Pref("Star1"));
        Assert.Equal(coins, game.Pref("Coin"));
    }

    [Fact]
    public void ThreeHitsLose()
    {
        using var game = new Play(("Control", 5));
        game.StartLevel();
        // The arrow-driven curve meets the obstacle within about a second.
        string printed = game.Run(SteerTowardsObstacle.Concat(new[] { "wait 1" }).ToArray());
        Assert.Contains("vibrate", printed);
        Assert.Contains("sound: hit", printed);
        // Each hit costs 5 points of Car1Duration, 95 after the first and 85 after the third; the
        // damage bar follows at 0.95.
        Assert.Equal(95, game.Pref("Car1Duration"));
        Assert.Equal("Hit: 1/3", Play.Text("Canvas/HUD/HitCount"));
        Assert.Equal(Color.yellow, Play.Find("Canvas/HUD/HitCount").GetComponent<UnityEngine.UI.Text>().color);
        Assert.Equal(0.95f, Play.Find("Canvas/HUD/DamageBar/Bar").transform.localScale.y, 3);
        // Back through the obstacle, then forward through it again.
        game.Run("GasUp", "BrakeDown", "wait 2", "BrakeUp", "Gear", "GasDown", "wait 3");
        Assert.Equal("Hit: 2/3", Play.Text("Canvas/HUD/HitCount"));
        Assert.Equal(Color.red, Play.Find("Canvas/HUD/HitCount").GetComponent<UnityEngine.UI.Text>().color);
        printed = game.Run("GasUp", "BrakeDown", "wait 2", "BrakeUp", "Gear", "GasDown", "wait 2");
        Assert.Equal("Hit: 3/3", Play.Text("Canvas/HUD/HitCount"));
        Assert.Equal(85, game.Pref("Car1Duration"));
        // The third hit loses: an ad, the lose screen for a second, then the lose menu with the
        // HUD hidden and time slowed to 0.01.
        Assert.Contains("ad: interstitial", printed);
        Assert.True(Play.Shown("Canvas/LoseScreen"));
        game.Run("wait 1");
        Assert.False(Play.Shown("Canvas/LoseScreen"));
        Assert.True(Play.Shown("Canvas/LoseMenu"));
        Assert.False(Play.Shown("Canvas/HUD"));
        Assert.Equal(0.01f, Time.timeScale, 4);
    }

    [Fact]
    public void TheSameObstacleCountsOnceWithinASecond()
    {
        using var game = new Play(("Control", 5));
        game.StartLevel();
        game.Run(SteerTowardsObstacle);
        GameObject obstacle = Play.Find("Level1(Clone)/Obstacle");
        while (obstacle.tag == "Accident") game.Run("wait 0.05");
        Assert.Equal("hitted", obstacle.tag);
        Assert.Equal(1, GameManager.hitCount);
        // Out of the obstacle and into it again while it is marked: no second hit.
        Vector3 inside = Play.Car.transform.position;
        Play.Car.transform.position = inside + new Vector3(-10, 0, 0);
        game.Run("wait 0.05");
        Play.Car.transform.position = inside;
        game.Run("wait 0.05");
        Assert.Equal(1, GameManager.hitCount);
        Assert.Equal(95, game.Pref("Car1Duration"));
        // About a second later the tag is back to "Accident", and a new entry counts again.
        game.Run("wait 1");
        Assert.Equal("Accident", obstacle.tag);
        Play.Car.transform.position = inside + new Vector3(-10, 0, 0);
        game.Run("wait 0.05");
        Play.Car.transform.position = inside;
        game.Run("wait 0.05");
        Assert.Equal(2, GameManager.hitCount);
    }

    [Fact]
    public void NearTheObstacleOneWarningCanvasShowsAndHidesOnLeaving()
    {
        using var game = new Play(("Control", 5), ("Camera", 2));
        game.StartLevel();
        string printed = game.Run(SteerTowardsObstacle);
        Transform obstacle = Play.Find("Level1(Clone)/Obstacle").transform;
        // The warning canvas is created as a child of the obstacle.
        Transform canvas = obstacle.FindChild("DangerCanvas(Clone)");
        Assert.NotNull(canvas);
        Assert.True(canvas.gameObject.activeSelf);
        Assert.True(Play.Manager.DangerIcon.enabled);
        Assert.Contains("sound: warning", printed);
        // The canvas faces the chosen view.
        game.Run("wait 0.05");
        Assert.Equal(Play.Manager.driverCam.transform.GetChild(0).rotation.eulerAngles, canvas.rotation.eulerAngles);
        // Two more seconds of gas take the car out of the zone, which hides the canvas and the
        // icon.
        game.Run("wait 2");
        Assert.False(canvas.gameObject.activeSelf);
        Assert.False(Play.Manager.DangerIcon.enabled);
        game.Run("GasUp", "BrakeDown", "wait 3", "BrakeUp", "Gear", "GasDown", "wait 2");
        // A second approach reuses the same canvas instead of creating another.
        Assert.Single(Enumerable.Range(0, obstacle.childCount).Where(i => obstacle.GetChild(i).name == "DangerCanvas(Clone)"));
    }

    [Fact]
    public void InTheChaseViewTheWarningIconStaysHidden()
    {
        // With the default chase view the warning canvas shows, but the HUD icon does not.
        using var game = new Play(("Control", 5));
        game.StartLevel();
        game.Run(SteerTowardsObstacle);
        Assert.True(Play.Find("Level1(Clone)/Obstacle/DangerCanvas(Clone)").activeSelf);
        Assert.False(Play.Manager.DangerIcon.enabled);
    }

    [Fact]
    public void PauseHidesThePlayAndSlowsTime()
    {
        using var game = new Play();
        game.StartLevel();
        game.Run("PauseButton");
        Assert.True(Play.Shown("Canvas/PauseMenu"));
        Assert.False(Play.Shown("Canvas/Control1"));
        Assert.False(Play.Shown("Canvas/HUD"));
        // Pause slows time to 0.01 instead of stopping it; resume restores 1.
        Assert.Equal(0.01f, Time.timeScale, 4);
        game.Run("ResumeButton");
        Assert.False(Play.Shown("Canvas/PauseMenu"));
        Assert.True(Play.Shown("Canvas/Control1"));
        Assert.True(Play.Shown("Canvas/HUD"));
        Assert.Equal(1, Time.timeScale);
        // A pedal held when pausing is let go, as its button is hidden.
        game.Run("GasDown", "PauseButton", "ResumeButton", "wait 0.1");
        Assert.Equal("gas", Play.Sprite("Canvas/Control1/Gas"));
        Assert.Equal(0, Play.Vehicle.throttleInput);
    }

    [Fact]
    public void RetryReloadsTheLevelAfterAnAdAndASecond()
    {
        using var game = new Play();
        game.StartLevel();
        // Retry shows Loading, mutes the listener and shows an ad. The scene loads between 0.9 and
        // 1.1 s later, and the volume is restored to 1.
        string printed = game.Run("RetryButton");
        Assert.True(Play.Shown("Loading"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Contains("ad: interstitial", printed);
        Assert.DoesNotContain("scene:", game.Run("wait 0.9"));
        Assert.Contains("scene: Game", game.Run("wait 0.2"));
        Assert.Equal(1, game.Pref("LevelToOpen"));
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void NextLevelAndMainMenuLeaveTheLevel()
    {
        using var game = new Play();
        game.StartLevel();
        // Next level saves LevelToOpen 2 and loads the Game scene with Level2.
        Assert.Contains("scene: Game", game.Run("NextLevelButton", "wait 1.1"));
        Assert.Equal(2, game.Pref("LevelToOpen"));
        Assert.NotNull(Play.Find("Level2(Clone)"));
        PlayerPrefs.SetInt("LevelToOpen", 25);
        // At level 25 next goes to the menu and leaves LevelToOpen at 25.
        Assert.Contains("scene: Menu", game.Run("NextLevelButton", "wait 1.1"));
        Assert.Equal(25, game.Pref("LevelToOpen"));
        game.StartLevel();
        Assert.Contains("scene: Menu", game.Run("MainMenuButton", "wait 1.1"));
        Assert.True(Play.Shown("MainMenuCanvas"));
    }

    [Fact]
    public void NegativeDamageAndOilAreSetBackToZero()
    {
        using var game = new Play();
        game.StartLevel();
        // Negative values are set back to 0 within a frame, even for a car not being driven.
        PlayerPrefs.SetInt("Car3Duration", -5);
        PlayerPrefs.SetInt("Oil", -1);
        game.Run("wait 0.05");
        Assert.Equal(0, game.Pref("Car3Duration"));
        Assert.Equal(0, game.Pref("Oil"));
    }

    [Fact]
    public void ReverseIsRefusedAboveHalfAMetreASecond()
    {
        using var game = new Play();
        game.StartLevel();
        // After a second of gas the car is above 0.5 m/s, so Gear leaves gear 0, reverse off and
        // the gearD sprite.
        game.Run("GasDown", "wait 1", "Gear");
        CarInput input = Play.Car.GetComponent<CarInput>();
        Assert.Equal(0, input.gear);
        Assert.False(input.reverse);
        Assert.Equal("gearD", Play.Sprite("Canvas/Control1/Gear"));
    }

    [Fact]
    public void TheSteeringWheelTurnsWithTheSteerAngle()
    {
        using var game = new Play();
        // A bare car with only the controller and visuals, no level.
        var car = new GameObject("car");
        EVP.VehicleController vehicle = car.AddComponent<EVP.VehicleController>();
        EVP.VehicleVisuals visuals = car.AddComponent<EVP.VehicleVisuals>();
        visuals.steeringWheel = new GameObject("wheel").transform;
        vehicle.steerInput = 0.5f;
        game.Run("wait 0.05");
        // Worked: 360 − 0.5 × 420 × 0.5 = 255.
        Assert.Equal(360 - 0.5f * 420 * 0.5f, visuals.steeringWheel.localEulerAngles.z, 2);
    }

    [Fact]
    public void TheOverheadCameraSitsAboveItsTargetLookingDown()
    {
        using var game = new Play();
        var target = new GameObject("target").transform;
        target.position = new Vector3(1, 2, 3);
        target.rotation = Quaternion.Euler(0, 30, 0);
        Camera2 camera = new GameObject("camera").AddComponent<Camera2>();
        camera.target = target;
        game.Run("wait 0.05");
        // The camera sits 9.15 above the target (2 + 9.15 = 11.15) and looks straight down, with
        // its up along the target's forward.
        Assert.Equal(new Vector3(1, 11.15f, 3), camera.transform.position);
        Assert.Equal(Vector3.down, camera.transform.rotation * Vector3.forward);
        Assert.Equal(target.forward, camera.transform.rotation * Vector3.up);
    }

    [Fact]
    public void TheTopCameraTakesItsTargetsRollAsItsYaw()
    {
        using var game = new Play();
        var target = new GameObject("target").transform;
        target.localEulerAngles = new Vector3(0, 0, 30);
        Camera3 camera = new GameObject("camera").AddComponent<Camera3>();
        camera.transform.localEulerAngles = new Vector3(90, 0, 0);
        camera.target = target;
        game.Run("wait 0.05");
        // Pitch stays at 90 while yaw takes the target's 30° roll.
        Assert.Equal(90, camera.transform.localEulerAngles.x, 2);
        Assert.Equal(30, camera.transform.localEulerAngles.y, 2);
    }

    [Fact]
    public void TheChaseCameraFollowsBehindAndAboveTheCar()
    {
        using var game = new Play();
        game.StartLevel();
        // The top view's child camera follows the car.
        Assert.Same(Play.Car.transform, Play.Manager.topCam.transform.GetChild(0).GetComponent<Camera3>().target);
        game.Run("GasDown", "wait 2", "GasUp", "BrakeDown", "wait 3");
        Transform chase = Play.Manager.cameraMain.transform, car = Play.Car.transform;
        // After driving and stopping, the chase camera is more than 5 behind and 2 above the car,
        // and looks straight at it (dot product 1).
        Assert.True(chase.position.z < car.position.z - 5);
        Assert.True(chase.position.y > car.position.y + 2);
        Assert.Equal(1, Vector3.Dot(chase.forward, (car.position - chase.position).normalized), 3);
    }
}

// Stand-in for the Unity engine's scene files (Menu and Game): builds the objects, names, tags and
// components that the project's scripts look up, with the inspector values a scene would carry.
// Not the game's scenes; written from the scripts' lookups.
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    static class Scenes
    {
        internal static void Build(string scene)
        {
            switch (scene)
            {
                case "Menu":
                    Menu();
                    break;
                case "Game":
                    Game();
                    break;
                default:
                    Debug.LogError("Scene '" + scene + "' couldn't be loaded.");
                    break;
            }
        }

        internal static GameObject Node(string name, GameObject parent, Vector3 position = default(Vector3))
        {
            var go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent.transform, false);
            go.transform.localPosition = position;
            return go;
        }

        static GameObject UI(string name, GameObject parent, string tag = null)
        {
            var go = new GameObject(name, typeof(RectTransform));
            if (parent != null) go.transform.SetParent(parent.transform, false);
            if (tag != null) go.tag = tag;
            return go;
        }

        static GameObject Canvas(string name, string tag = null)
        {
            GameObject go = UI(name, null, tag);
            go.AddComponent<Canvas>();
            return go;
        }

        static Image Image(string name, GameObject parent, string tag = null, string sprite = null)
        {
            Image image = UI(name, parent, tag).AddComponent<Image>();
            if (sprite != null) image.sprite = Resources.Load<Sprite>(sprite);
            return image;
        }

        static Text Text(string name, GameObject parent, string tag = null, string text = "")
        {
            Text label = UI(name, parent, tag).AddComponent<Text>();
            label.text = text;
            return label;
        }

        static void Menu()
        {
            GameObject manager = Node("MenuManager", null);
            manager.AddComponent<AudioSource>().playOnAwake = false;
            MenuManager menu = manager.AddComponent<MenuManager>();
            menu.Car1Type = 1;
            menu.Car2Type = 2;
            menu.Car3Type = 4;
            menu.Car4Type = 11;
            menu.Car5Type = 12;

            GameObject scene = Node("Scene", null);
            Node("CarPos", scene);
            Node("Main Camera", null, new Vector3(0, 2, -7)).AddComponent<Camera>();

            GameObject main = Canvas("MainMenuCanvas", "MainMenuCanvas");
            GameObject top = UI("Top", main);
            Text("CoinText", top, "CoinText");
            Image("WatchVideo", top, "reklamtik");
            GameObject middle = UI("Middle", main);
            Image("Lock", middle);
            Image("CarTexture", middle, "CarTexture");
            Image("Acquired", middle, "Acquired");
            Text("BuyCoinText", Image("Buy", middle, "Buy").gameObject, "BuyCoinText");
            GameObject bottom = UI("Bottom", main);
            Text("OilStatus", Image("OilBar", bottom).gameObject, "OilStatus");
            Text("FuelText", bottom, "FuelText");
            Text("DamageStatus", Image("DamageBar", bottom).gameObject, "DamageStatus");
            Text("ServiceText", bottom, "ServiceText");

            GameObject control = UI("Control", UI("SettingsPanel", Canvas("SettingsCanvas", "SettingsCanvas")));
            for (int i = 1; i <= 6; i++) Image("Control" + i, control);

            LevelPage("Level_1_10", 1, 10);
            LevelPage("Level_11_20", 11, 20);
            LevelPage("Level_21_30", 21, 25);

            GameObject info = UI("Image", Image("Panel", Canvas("NegativeInfo")).gameObject);
            info.AddComponent<Image>();
            Text("Text", info);
            Image("Image", info);

            Canvas("Loading").AddComponent<Image>();
        }

        static void LevelPage(string tag, int first, int last)
        {
            GameObject panel = UI("Panel", Canvas(tag, tag));
            for (int i = first; i <= last; i++)
            {
                Text("Text", Image("Level" + i, panel).gameObject, null, i.ToString());
                Image("Star" + i, panel);
            }
        }

        static void Game()
        {
            GameObject manager = Node("GameManager", null);
            manager.tag = "GameManager";
            manager.AddComponent<GameManager>();

            GameObject mainCamera = Node("MainCamera", null, new Vector3(0, 3, -7));
            mainCamera.tag = "MainCamera";
            mainCamera.AddComponent<Camera>();
            mainCamera.AddComponent<CamSmoothFollowJS>();

            GameObject danger = Node("DangerCheck", null);
            danger.tag = "DangerCheck";
            BoxCollider zone = danger.AddComponent<BoxCollider>();
            zone.isTrigger = true;
            zone.size = new Vector3(6, 2, 9);
            danger.AddComponent<DangerCheck>();
            GameObject back = Node("BackCamera", danger, new Vector3(0, 0.5f, -2.5f));
            back.transform.localRotation = Quaternion.Euler(10, 180, 0);
            back.AddComponent<Camera>();

            GameObject canvas = Canvas("Canvas");
            Text("LevelInfo", canvas);
            Text("LevelInfo2", canvas);
            GameObject hud = UI("HUD", canvas);
            Image("DangerIcon", hud);
            Image("Bar", Image("OilBar", hud).gameObject);
            Image("Bar", Image("DamageBar", hud).gameObject);
            Text("HitCount", hud);
            for (int i = 1; i <= 6; i++) ControlPanel(canvas, i);
            Image("LoseMenu", canvas);
            GameObject win = UI("WinMenu", canvas);
            Text("SuccessText", win);
            GameObject left = UI("Left", win);
            Image("Star", left);
            Image("Coin", left);
            Text("CoinText", left);
            Image("DamageIcon", left);
            Image("DamageBarIn", Image("DamageBarBG", left).gameObject);
            Image("OilIcon", left);
            Image("OilBarIn", Image("OilBarBG", left).gameObject);
            Image("Right", win);
            Image("WinScreen", canvas);
            Image("LoseScreen", canvas);
            Image("PauseMenu", canvas);
            Canvas("Loading").AddComponent<Image>();

            GameObject info = Canvas("InfoCanvas", "InfoCanvas");
            info.AddComponent<CanvasGroup>();
            Slider(info);
            Text("Percent", info);
            GameObject info2D = Canvas("Info2D", "Info2D");
            info2D.AddComponent<CanvasGroup>();
            GameObject panel = UI("Panel", info2D);
            Slider(panel);
            Text("Percent", panel);
        }

        static void Slider(GameObject parent)
        {
            GameObject slider = UI("Slider", parent);
            slider.AddComponent<Slider>();
            Image("Fill", UI("Fill Area", slider));
        }

        static void ControlPanel(GameObject canvas, int number)
        {
            GameObject panel = UI("Control" + number, canvas, "Control" + number);
            Image steer = Image("Steer", panel);
            steer.transform.localPosition = new Vector3(160, 160, 0);
            steer.gameObject.AddComponent<CanvasGroup>();
            steer.gameObject.AddComponent<EventTrigger>();
            Image("Gear", panel, null, "Hud/gearD");
            Image("Handbrake", panel, null, "Hud/handbrakeOff");
            Image("Gas", panel, null, "Hud/gas");
            Image("Brake", panel, null, "Hud/brake");
        }
    }
}

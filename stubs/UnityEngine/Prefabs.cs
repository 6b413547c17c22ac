// Stand-in for the Unity engine's prefab assets under Resources (Levels/LevelN, Cars/CarN,
// Cars/Visual/VisualN, DangerCanvas): each is built when first loaded and lives only once
// instantiated. Not the game's prefabs; written from the scripts' lookups.
using EVP;
using UnityEngine.UI;

namespace UnityEngine
{
    static class Prefabs
    {
        internal static Object Build(string path)
        {
            int n;
            if (path == "DangerCanvas") return DangerCanvas();
            if (path.StartsWith("Levels/Level") && int.TryParse(path.Substring(12), out n) && n >= 1 && n <= 25) return Level(n);
            if (path.StartsWith("Cars/Visual/Visual") && int.TryParse(path.Substring(18), out n) && n >= 1 && n <= 12) return Visual(n);
            if (path.StartsWith("Cars/Car") && int.TryParse(path.Substring(8), out n) && n >= 1 && n <= 12) return Car(n);
            return null;
        }

        static GameObject Node(string name, GameObject parent, Vector3 position = default(Vector3), string tag = "Untagged")
        {
            GameObject go = Scenes.Node(name, parent, position);
            go.tag = tag;
            return go;
        }

        static BoxCollider Box(GameObject go, Vector3 center, Vector3 size, bool trigger = false)
        {
            BoxCollider box = go.AddComponent<BoxCollider>();
            box.center = center;
            box.size = size;
            box.isTrigger = trigger;
            return box;
        }

        /// <summary>The bay's centre is 15 units straight ahead of StartPosition. Each check stands
        /// one unit beyond its side of a car parked there, so that all four 2-unit rays reach
        /// their own check only while the car stands in the bay.</summary>
        static GameObject Level(int number)
        {
            GameObject level = Node("Level" + number, null);
            Node("StartPosition", level);
            Box(Node("Ground", level), new Vector3(0, -0.5f, 10), new Vector3(60, 1, 80));
            GameObject park = Node("ParkArea", level, new Vector3(0, 0, 15));
            Node("ParkInfoCanvas", park, new Vector3(0, 3, 0));
            Box(Node("Entered", park, default(Vector3), "Entered"), Vector3.zero, new Vector3(3.2f, 0.04f, 5));
            Box(Node("FrontCheck", park, new Vector3(0, 0.6f, 3.1f), "FrontCheck"), Vector3.zero, new Vector3(2.4f, 1.2f, 0.4f), true);
            Box(Node("BackCheck", park, new Vector3(0, 0.6f, -3.1f), "BackCheck"), Vector3.zero, new Vector3(2.4f, 1.2f, 0.4f), true);
            Box(Node("LeftCheck", park, new Vector3(-1.95f, 0.6f, 0), "LeftCheck"), Vector3.zero, new Vector3(0.4f, 1.2f, 5), true);
            Box(Node("RightCheck", park, new Vector3(1.95f, 0.6f, 0), "RightCheck"), Vector3.zero, new Vector3(0.4f, 1.2f, 5), true);
            GameObject obstacle = Node("Obstacle", level, new Vector3(4, 0, 8), "Accident");
            Box(Node("Box", obstacle), new Vector3(0, 0.75f, 0), new Vector3(1.5f, 1.5f, 1.5f));
            return level;
        }

        static GameObject Car(int model)
        {
            GameObject car = Node("Car" + model, null);
            Box(car, new Vector3(0, 0.9f, 0), new Vector3(1.8f, 1f, 4.2f));
            car.AddComponent<VehicleController>();
            car.AddComponent<CarInput>();
            car.AddComponent<GameLogic>();
            Wheel(car, "WheelFL", -0.8f, 1.3f);
            Wheel(car, "WheelFR", 0.8f, 1.3f);
            Wheel(car, "WheelRL", -0.8f, -1.3f);
            Wheel(car, "WheelRR", 0.8f, -1.3f);
            Node("FrontRay", car, new Vector3(0, 0.6f, 2.15f));
            Node("BackRay", car, new Vector3(0, 0.6f, -2.15f)).transform.localRotation = Quaternion.Euler(0, 180, 0);
            Node("LeftRay", car, new Vector3(-0.95f, 0.6f, 0)).transform.localRotation = Quaternion.Euler(0, 270, 0);
            Node("RightRay", car, new Vector3(0.95f, 0.6f, 0)).transform.localRotation = Quaternion.Euler(0, 90, 0);

            // The flares GameManager.InitLights names for this model.
            GameObject lights = Node("Lights", car);
            for (int i = 1; i <= (model >= 11 ? 4 : 2); i++) Node("white" + i, lights).AddComponent<LensFlare>();
            int[] reds = model == 12 ? new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 } : model == 11 ? new[] { 1, 4 }
                : model == 3 || model == 7 || model == 8 || model == 9 ? new[] { 1, 2 } : new[] { 1, 2, 3, 4 };
            foreach (int i in reds) Node("red" + i, lights).AddComponent<LensFlare>();

            Node("steeringWheel", BodyMesh(car, model), new Vector3(-0.4f, 1.1f, 0.6f));
            View("DriverCam", car, new Vector3(-0.4f, 1.3f, 0.2f), 0);
            View("HoodCam", car, new Vector3(0, 1.4f, 1.6f), 5);
            View("GroundCam", car, new Vector3(0, 0.4f, 2.3f), 0);
            View("TopCam", car, new Vector3(0, 9, 0), 90).AddComponent<Camera3>();
            return car;
        }

        static void Wheel(GameObject car, string name, float x, float z)
        {
            WheelCollider wheel = Node(name, car, new Vector3(x, 0.35f, z)).AddComponent<WheelCollider>();
            wheel.radius = 0.35f;
            wheel.suspensionDistance = 0.2f;
        }

        /// <summary>A view holder with one child camera object, as GameManager and LookAtCamera expect.</summary>
        static GameObject View(string name, GameObject car, Vector3 position, float pitch)
        {
            GameObject view = Node(name, car, position);
            view.transform.localRotation = Quaternion.Euler(pitch, 0, 0);
            GameObject camera = Node("Camera", view);
            camera.AddComponent<Camera>();
            return camera;
        }

        /// <summary>Body/BodyMesh/body, with enough material slots for every model's painted slot,
        /// and tailGate for models 1 and 4.</summary>
        static GameObject BodyMesh(GameObject root, int model)
        {
            GameObject mesh = Node("BodyMesh", Node("Body", root));
            Paint(Node("body", mesh), 6);
            if (model == 1 || model == 4) Paint(Node("tailGate", mesh), 2);
            return mesh;
        }

        static void Paint(GameObject part, int slots)
        {
            var materials = new Material[slots];
            for (int i = 0; i < slots; i++) materials[i] = Resources.Load<Material>("CarMaterial/base");
            part.AddComponent<Renderer>().materials = materials;
        }

        static GameObject Visual(int model)
        {
            GameObject visual = Node("Visual" + model, null);
            BodyMesh(visual, model);
            return visual;
        }

        static GameObject DangerCanvas()
        {
            var canvas = new GameObject("DangerCanvas", typeof(RectTransform));
            canvas.AddComponent<Canvas>();
            canvas.AddComponent<LookAtCamera>();
            var icon = new GameObject("Icon", typeof(RectTransform));
            icon.transform.SetParent(canvas.transform, false);
            icon.AddComponent<Image>();
            return canvas;
        }
    }
}

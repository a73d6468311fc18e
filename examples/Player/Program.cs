// The host's part (what Unity's player does): it loads the game's scene by name, makes the scene objects
// that the game looks up by name, adds GameMain to the root object, steps frames and reads typed commands
// from standard input.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using PathCreation;
using SampleView;

public static class Program
{
    // Floors of each factory, as the factory table has them.
    private const int FLOOR_COUNT = 5;

    /// <summary>
    /// The scene: the camera, the UI canvas and the root object that carries GameMain.
    /// </summary>
    public static GameObject BuildScene()
    {
        new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<RectTransform>();
        canvas.AddComponent<Canvas>();
        GameObject topSpace = new GameObject("TopSpacePlayControl");
        new GameObject("forwardPos").transform.SetParent(topSpace.transform);
        new GameObject("TopSaleParent").transform.SetParent(topSpace.transform);
        new GameObject("TutorialCeo").transform.SetParent(topSpace.transform);
        topSpace.AddComponent<TopSpacePlayControl>();
        // The factories: one child of "Factory" per factory, named by its id, with its map, the path the
        // animals come in by and its floors stacked from the ground up; and the drawers the factory
        // manager hides.
        GameObject factory = new GameObject("Factory");
        foreach (string id in new[] { "1001", "1002", "1201" })
        {
            GameObject view = new GameObject(id);
            view.transform.SetParent(factory.transform);
            view.AddComponent<SampleView.FactoryView>();
            view.AddComponent<MapView2>();
            GameObject path = new GameObject("Path");
            path.transform.SetParent(view.transform);
            path.transform.localPosition = new Vector3(-2, 0, 0);
            path.AddComponent<PathCreator>();
            // Its points: from the entrance, where the animals start, to the ground floor (two units, walked in two seconds).
            foreach (float x in new[] { 0f, 2f })
            {
                GameObject point = new GameObject("Point");
                point.transform.SetParent(path.transform);
                point.transform.localPosition = new Vector3(x, 0, 0);
            }
            for (int i = 0; i < FLOOR_COUNT; i++)
            {
                GameObject floor = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Prefabs/Floor"), view.transform);
                floor.name = "Floor" + (i + 1);
                floor.transform.localPosition = new Vector3(0, i * FactoryViewMgr.FLOOR_HEIGHT, 0);
            }
        }
        new GameObject("DrawerFactoryStand").AddComponent<FactoryStand>().gameObject.AddComponent<FadeInOut>();
        new GameObject("DrawerPlayer").AddComponent<PlayerDrawer>().gameObject.AddComponent<FadeInOut>();
        new GameObject("LogManager").AddComponent<LorraVia.Bundles.LogManager>();
        // The gold panel and the holes of the learning steps that the tips look up, hidden until a
        // guide tip shows one.
        new GameObject("GoldTrans");
        GameObject operatorTrans = new GameObject("OperatorTrans");
        foreach (string path in new[] { "Hole", "FortuneTrans/Hole", "HosepipeTrans/Wheel/Hole", "ItemTrans/Hole", "ShipTrans/Hole" })
        {
            Transform parent = operatorTrans.transform;
            foreach (string name in path.Split('/'))
            {
                Transform child = parent.Find(name);
                if (child == null)
                {
                    child = new GameObject(name).transform;
                    child.SetParent(parent);
                }
                parent = child;
            }
            parent.gameObject.SetActive(false);
        }
        new GameObject("Player").AddComponent<PlayerEntity>();
        GameObject root = new GameObject("GameMain");
        root.AddComponent<GameMain>();
        return root;
    }

    public static int Main()
    {
        SceneManager.LoadScene(ConstString.GameScene1);
        BuildScene();
        EngineLoop.Step();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] parts = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) continue;
            string arg = parts.Length > 1 ? parts[1] : "";
            switch (parts[0])
            {
                case "tick":
                    EngineLoop.Step(int.Parse(arg));
                    break;
                case "click":
                    Button button = Find(arg)?.GetComponent<Button>();
                    if (button == null) Console.WriteLine($"no button at {arg}");
                    else button.onClick.Invoke();
                    break;
                case "text":
                    Text text = Find(arg)?.GetComponent<Text>();
                    Console.WriteLine(text == null ? $"no text at {arg}" : text.text);
                    break;
                case "quit":
                    Application.Quit();
                    return 0;
                default:
                    Console.WriteLine($"unknown command: {parts[0]}");
                    break;
            }
        }
        return 0;
    }

    private static GameObject Find(string path)
    {
        GameObject go = GameObject.Find(path);
        if (go == null) Console.WriteLine($"nothing at {path}");
        return go;
    }
}

// The console player: plays the Unity engine's part for the game's three scenes. It builds each
// scene in code, wired as the Unity editor would, runs the frames (Start, then Update) and turns
// typed commands into button clicks, printing what the screen shows after each frame.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Runs the game's scenes in the console by standing in for the engine's frame loop. Load rebuilds
/// a scene's objects into SceneManager.liveObjects and records each clickable Button under a typed
/// command in buttons. Frame runs Start once and Update on every behaviour, drops expired objects
/// and loads any requested scene. Step looks up a command, invokes that button's listeners and runs
/// one frame, and Screen reads the board back from piece positions and cell colours.
/// </summary>
public class Player
{
    /// <summary>
    /// Screen builds a piece's label from its first letter and the character at index 6, so
    /// "Black_R" shows as bR and "white_G" as wG.
    /// </summary>
    public static readonly string[] pieceNames = { "Black_R", "Black_B", "Black_Y", "Black_G", "white_R", "white_B", "white_Y", "white_G" };
    public string sceneName;
    public Dictionary<string, Button> buttons = new Dictionary<string, Button>();
    /// <summary>
    /// Behaviours that have already had Start called; a HashSet so Add reports a first sighting,
    /// and cleared on each Load.
    /// </summary>
    HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    public Player()
    {
        // quitRequested is static, so a fresh player must reset it or an earlier Quit would end
        // the loop at once.
        Application.quitRequested = false;
    }

    public static void Main()
    {
        Player player = new Player();
        player.Load("Lobby");
        Console.WriteLine(player.Screen());
        string command;
        // The loop ends on a quit request or when input runs out, as ReadLine returns null at end
        // of input.
        while (!Application.quitRequested && (command = Console.ReadLine()) != null)
        {
            Console.WriteLine(player.Step(command));
        }
    }

    // One command is one click, then one frame.
    public string Step(string command)
    {
        // Surrounding spaces are trimmed, so " 2 3 " matches cell 2 3; an unknown command runs no
        // frame.
        if (!buttons.TryGetValue(command.Trim(), out Button button))
        {
            return "unknown command: " + command;
        }
        button.onClick.Invoke();
        Frame();
        return Screen();
    }

    public void Load(string name)
    {
        sceneName = name;
        // The old scene's objects, commands and started set are all dropped, so nothing carries
        // over between scenes.
        SceneManager.liveObjects.Clear();
        buttons.Clear();
        started.Clear();
        if (name == "Lobby")
        {
            TitleControl title = Make("TitleControl").AddComponent<TitleControl>();
            MakeButton("start", "start").onClick.AddListener(title.GameStart);
            MakeButton("exit", "exit").onClick.AddListener(title.exit);
        }
        else if (name == "ChoosetheMap")
        {
            choosetheMap chooser = Make("choosetheMap").AddComponent<choosetheMap>();
            for (int i = 1; i <= 7; i++)
            {
                // Binds the chooser's method named choose_Map1 to choose_Map7 by name;
                // CreateDelegate throws if no such method exists.
                MakeButton("map " + i, "map " + i).onClick.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), chooser, "choose_Map" + i));
            }
            MakeButton("random", "random").onClick.AddListener(chooser.choose_Ramdom);
            MakeButton("back", "back").onClick.AddListener(chooser.BackToMenu);
        }
        else if (name == "MainGameScene")
        {
            GameEngine game = Make("GameEngine").AddComponent<GameEngine>();
            for (int x = 1; x <= 4; x++)
            {
                for (int y = 1; y <= 4; y++)
                {
                    Button cell = MakeButton(x + " " + y, "B" + x + "_" + y);
                    cell.gameObject.AddComponent<Image>();
                    // Each cell is stored in the GameEngine field of the same name, B1_1 to B4_4,
                    // found by reflection.
                    typeof(GameEngine).GetField(cell.gameObject.name).SetValue(game, cell);
                }
            }
            game.Restart = MakeButton("restart", "Restart");
            MakeButton("back", "back").onClick.AddListener(game.BackToChooseMap);
            game.pointer.piece = Make("pointer");
            foreach (string pieceName in pieceNames)
            {
                typeof(GameEngine).GetField(pieceName).SetValue(game, new GameEngine.Piece { piece = Make(pieceName) });
            }
            game.canvas = Make("canvas");
            game.canvasText = game.canvas.AddComponent<Text>();
            // Made without Make, so this object stays out of liveObjects: Instantiate copies it
            // into the scene, and only the copies are run by Frame and counted by SoundObjects.
            game.sound = new GameObject("sound");
            game.sound.AddComponent<destroymusicself>();
        }
        Frame();
    }

    // Start once on each behaviour before its first Update, then Update; destroyed objects leave
    // the scene, and a requested scene replaces this one.
    public void Frame()
    {
        // Behaviours are gathered into a list first, so objects that Start or Update instantiate
        // join liveObjects without disturbing this loop and are first run next frame.
        List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        foreach (GameObject gameObject in SceneManager.liveObjects)
        {
            foreach (Component component in gameObject.components)
            {
                if (component is MonoBehaviour behaviour)
                {
                    behaviours.Add(behaviour);
                }
            }
        }
        foreach (MonoBehaviour behaviour in behaviours)
        {
            if (started.Add(behaviour))
            {
                Call(behaviour, "Start");
            }
        }
        foreach (MonoBehaviour behaviour in behaviours)
        {
            Call(behaviour, "Update");
        }
        // Objects never passed to Destroy have a null destroyTime, and a comparison with null is
        // false, so they stay.
        SceneManager.liveObjects.RemoveAll(gameObject => gameObject.destroyTime <= DateTime.Now);
        if (SceneManager.sceneToLoad != null)
        {
            string next = SceneManager.sceneToLoad;
            SceneManager.sceneToLoad = null;
            // Load ends by calling Frame, so the new scene gets its first frame within this one.
            Load(next);
        }
    }

    static void Call(MonoBehaviour behaviour, string method)
    {
        // Private Start and Update methods are found too; a behaviour without the method is
        // skipped.
        MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (info != null)
        {
            info.Invoke(behaviour, null);
        }
    }

    GameObject Make(string name)
    {
        GameObject gameObject = new GameObject(name);
        SceneManager.liveObjects.Add(gameObject);
        return gameObject;
    }

    Button MakeButton(string command, string name)
    {
        Button button = Make(name).AddComponent<Button>();
        buttons[command] = button;
        return button;
    }

    // The board cell under a position: x and y from -150 to 150 are cells 1 to 4.
    public static (int x, int y) Cell(GameObject gameObject)
    {
        Vector3 position = gameObject.transform.position;
        // Worked example: x = -50 gives floor(100 / 100) + 1 = 2, x = 150 gives 4, and x = 250
        // gives 5, which Screen reports as off the board.
        return ((int)Math.Floor((position.x + 150) / 100) + 1, (int)Math.Floor((position.y + 150) / 100) + 1);
    }

    // A cell's colour, read back from its button's Image as change_color sets it.
    public static char Colour(Button button)
    {
        Color32 color = button.GetComponent<Image>().color;
        // Alpha is ignored; e.g. (0, 80, 255) becomes "0,80,255" and maps to 'B', while any other
        // colour, including an unset black, gives '?'.
        switch (color.r + "," + color.g + "," + color.b)
        {
            case "255,0,0":
                return 'R';
            case "0,80,255":
                return 'B';
            case "249,255,0":
                return 'Y';
            case "0,245,29":
                return 'G';
        }
        return '?';
    }

    // The move sounds in the scene: the copies of the sound prefab.
    public static List<GameObject> SoundObjects()
    {
        return SceneManager.liveObjects.FindAll(gameObject => gameObject.GetComponent<destroymusicself>() != null);
    }

    public string Screen()
    {
        string screen = "[" + sceneName + "]";
        if (sceneName != "MainGameScene")
        {
            return screen + " commands: " + string.Join(", ", buttons.Keys);
        }
        // Rows print from y = 4 down to 1, so row 1 is at the bottom as on the board.
        for (int y = 4; y >= 1; y--)
        {
            screen += "\n" + y + " ";
            for (int x = 1; x <= 4; x++)
            {
                string piece = "--";
                foreach (string pieceName in pieceNames)
                {
                    // If two pieces share a cell, the later name in pieceNames is the one shown.
                    if (Cell(GameObject.Find(pieceName)) == (x, y))
                    {
                        piece = char.ToLower(pieceName[0]) + pieceName.Substring(6);
                    }
                }
                screen += " " + Colour(buttons[x + " " + y]) + ":" + piece;
            }
        }
        screen += "\n   1    2    3    4    (cell colour:piece, bR = black's red piece)";
        (int x, int y) pointer = Cell(GameObject.Find("pointer"));
        bool onBoard = pointer.x >= 1 && pointer.x <= 4 && pointer.y >= 1 && pointer.y <= 4;
        screen += "\npointer: " + (onBoard ? "(" + pointer.x + "," + pointer.y + ")" : "off the board");
        GameObject canvas = GameObject.Find("canvas");
        // The canvas text is printed only while the canvas object is active.
        if (canvas.activeSelf)
        {
            screen += "\ncanvas: " + canvas.GetComponent<Text>().text;
        }
        return screen + "\nsounds: " + SoundObjects().Count + "\ncommands: X Y (column row, 1 to 4), restart, back";
    }
}

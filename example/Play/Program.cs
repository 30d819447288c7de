// The host's part, which Unity's player would do: create the GameRoot object, step frames, and
// turn commands read from standard input into input and pointer events.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

// One simulated frame is 1/30 s, and each Step advances the engine by exactly this amount.
const float Frame = 1f / 30f;

// Creating the object only adds the component, and its Start is left to the stepped frames, so two
// frames run before any command is read.
new GameObject("GameRoot").AddComponent<GameRoot>();
Steps(2);
string line;
// Reading stops at end of input, when ReadLine returns null, or once the game asks to quit.
while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    Console.WriteLine("> " + line);
    // The second word, if present, names a GameObject to find; when none is found, click and drag
    // fail their when clauses and fall to the unknown-command branch.
    GameObject target = words.Length > 1 ? GameObject.Find(words[1]) : null;
    switch (words[0])
    {
        case "click" when target != null:
            Engine.PointerDown(target);
            Engine.PointerUp(target);
            // Down, up and click are sent in the order a tap produces them, then one frame lets
            // their handlers run.
            Engine.PointerClick(target);
            Steps(1);
            break;
        case "drag" when target != null:
            float dx = float.Parse(words[2], CultureInfo.InvariantCulture);
            Engine.SetMouse(true, 500f);
            Engine.PointerDown(target);
            // The second mouse value moves from 500 to 500 + dx in five equal frames, e.g. dx 100
            // gives 520, 540, 560, 580, 600, and only then is the pointer released.
            for (int i = 1; i <= 5; i++)
            {
                Engine.SetMouse(true, 500f + dx * i / 5);
                Steps(1);
            }
            Engine.SetMouse(false, 500f + dx);
            Engine.PointerUp(target);
            Steps(1);
            break;
        case "key":
            Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
            Steps(1);
            break;
        case "wait":
            // Seconds become whole frames: "wait 0.5" steps Math.Round(0.5 / (1/30)) = 15 frames.
            Steps((int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Frame));
            break;
        case "show":
            Show();
            break;
        default:
            Console.WriteLine("unknown command or object: " + line);
            break;
    }
}

static void Steps(int count)
{
    // Stops early if a frame requests quit.
    for (int i = 0; i < count && !Engine.QuitRequested; i++) Engine.Step(Frame);
}

static void Show()
{
    // Prints each top-level UI child tree, then the tagged player's position, the camera position
    // and the time scale if a player exists.
    Transform ui = UIManager.Instance.transform;
    for (int i = 0; i < ui.childCount; i++) Print(ui.GetChild(i), ui.GetChild(i).name);
    GameObject player = GameObject.FindGameObjectWithTag("Player");
    if (player != null) Console.WriteLine("player at " + player.transform.position + ", camera at " + Camera.main.transform.position + ", time scale " + Time.timeScale);
}

static void Print(Transform t, string path)
{
    // An inactive object hides its whole subtree; Text content is appended after a colon only when
    // it is non-empty.
    if (!t.gameObject.activeSelf) return;
    Text text = t.GetComponent<Text>();
    Console.WriteLine(path + (text != null && text.text.Length > 0 ? ": " + text.text : ""));
    for (int i = 0; i < t.childCount; i++) Print(t.GetChild(i), path + "/" + t.GetChild(i).name);
}

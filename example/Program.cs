// The start: does the host's part that Unity would. It builds one scene holding every script, reads
// typed commands (press KEY, release KEY, click OBJECT METHOD, wait SECONDS) and prints the scene.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The car pairs a Rigidbody with Run, and the Follow camera below uses that object as its target.
var car = Add<Rigidbody>("Car").gameObject;
car.AddComponent<Run>();
var camera = Add<Follow>("Camera");
camera.objTarget = car;
camera.v3Pos = new Vector3(0, 2, -5);
Add<Rigidbody>("Pusher").gameObject.AddComponent<PushPlayer>();
Add<Turn>("Turner");
Add<Tilt>("Tilter");

// The prefab is kept out of the running scene; the spawner faces the target 3 units ahead.
var prefab = new GameObject("Ball");
// The GameObject constructor adds each object to Engine.scene, so the prefab is taken back out.
// This way it gets no Start or Update calls and no contacts; only its Instantiate copies run.
Engine.scene.Remove(prefab);
prefab.AddComponent<ball>();
prefab.AddComponent<Collider>();
var spawner = Add<SpawnBall>("Spawner");
spawner.transform.position = new Vector3(10, 0, 0);
spawner.fSpeed = 1;
spawner.goBall = prefab;
var target = Add<Target>("Target");
target.transform.position = new Vector3(10, 0, 3);
target.gameObject.AddComponent<Collider>();
// Contacts reports a touch only when at least one of the two objects has a Rigidbody. The ball
// prefab has only a Collider, so this body is what lets a ball hit the target.
target.gameObject.AddComponent<Rigidbody>();

var mover1 = Add<LRMove1>("Mover1");
mover1.txtSpeed = Add<Text>("Mover1 Speed");
mover1.txtMargin = Add<Text>("Mover1 Margin");
var mover2 = Add<LRMove2>("Mover2");
mover2.txtSpeed = Add<Text>("Mover2 Speed");
mover2.txtMargin = Add<Text>("Mover2 Margin");
(mover2.btnLeft, mover2.spLeft) = (NewButton("Mover2 Left"), Sprites("Left"));
(mover2.btnRight, mover2.spRight) = (NewButton("Mover2 Right"), Sprites("Right"));
var buttons = Add<TwoStepBtn>("Buttons");
(buttons.btnLeft, buttons.spLeft) = (NewButton("Buttons Left"), Sprites("Left"));
(buttons.btnRight, buttons.spRight) = (NewButton("Buttons Right"), Sprites("Right"));
var dice = Add<TimeRandom>("Dice");
dice.txtNum = Add<Text>("Dice Num");
// Four digit texts, Dice 1 to Dice 4, each on its own object.
dice.txtR = Enumerable.Range(1, 4).Select(i => Add<Text>("Dice " + i)).ToArray();

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Enum.IsDefined is needed because TryParse also accepts a number such as "7", which names no
    // key.
    if (words.Length == 2 && words[0] is "press" or "release" && Enum.TryParse(words[1], out KeyCode key) && Enum.IsDefined(key))
    {
        if (words[0] == "press")
            Engine.Press(key);
        else
            Engine.Release(key);
    }
    else if (words.Length == 3 && words[0] == "click" && Click(words[1], words[2]))
    {
    }
    else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
    {
        // Frames runs Math.Round(seconds * 60) frames of 1/60 s. For example, "wait 0.5" gives 30
        // frames, while "wait 0.005" rounds to 0 and only prints.
        Engine.Frames(seconds);
        foreach (var o in Engine.scene)
        {
            // A Text's string wins over an Image's sprite name; objects with neither print only
            // their pose.
            var shown = o.GetComponent<Text>()?.text ?? o.GetComponent<Image>()?.sprite?.name;
            Console.WriteLine($"{o.name} at {o.transform.position} turned {o.transform.eulerAngles}{(shown == null ? "" : " shows " + shown)}");
        }
    }
    else if (words.Length > 0)
        Console.WriteLine("can't read: " + line);
}

static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

static Button NewButton(string name)
{
    var button = Add<Button>(name);
    button.gameObject.AddComponent<Image>();
    return button;
}

// Index 0 is the idle sprite and index 1 the lit one.
static Sprite[] Sprites(string side) => new[] { new Sprite(side + " idle"), new Sprite(side + " lit") };

// Calls a public method of the script on the named object, as a UI button's click does.
static bool Click(string name, string method)
{
    // GetComponent takes the object's first MonoBehaviour: for a button object that is the Button,
    // added before its Image.
    var script = Engine.scene.FirstOrDefault(o => o.name == name)?.GetComponent<MonoBehaviour>();
    // With Type.EmptyTypes, GetMethod finds only a public instance method that takes no
    // parameters. It runs at once, between frames.
    var found = script?.GetType().GetMethod(method, Type.EmptyTypes);
    found?.Invoke(script, null);
    return found != null;
}

// The start: loads scene 0 and plays it from commands on standard input (see README), which stand in
// for the mouse, the UI buttons and the physics contacts. The first argument is the save folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

// Invariant culture, so "0.5" parses alike under any locale; integer arguments are truncated, so
// "2.9" means 2.
var culture = CultureInfo.InvariantCulture;
// Both of Unity's data folders point at one absolute folder: the first argument, or ./save when
// none is given. Files the game keeps under either path land together.
Application.persistentDataPath = Application.dataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "save");
// Must be set before Host.Load, whose build step calls SceneBuilder with the scene index.
Host.SceneBuilder = GameScene.Build;
Host.Load(0);
// Refilled only by list: touch picks its two bodies by the numbers the last list printed.
var bodies = new List<GameObject>();
string line;
while ((line = Console.ReadLine()) != null)
{
    var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (w.Length == 0)
        continue;
    float Arg(int i) => float.Parse(w[i], culture);
    // Frames run after the command: one of 1/60 s by default, N for frames N, and none more for
    // touch, which runs its own.
    int frames = 1;
    switch (w[0])
    {
        case "frames": frames = (int)Arg(1); break;
        case "down": Host.Press(Arg(1), Arg(2)); break;
        case "move": Host.Move(Arg(1), Arg(2)); break;
        case "up": Host.Release(); break;
        case "list":
            bodies = Host.Objects.Where(o => o.GetComponent<Rigidbody2D>() != null).ToList();
            for (int i = 0; i < bodies.Count; i++)
            {
                var block = bodies[i].GetComponent<Block>();
                Console.WriteLine($"{i} {bodies[i].name} {bodies[i].tag} {(Vector2)bodies[i].transform.position}" + (block != null ? $" safe={block.isSafe} blood={block.blood}" : ""));
            }
            break;
        case "touch":
            // Enter goes to both sides, one frame runs, then exit goes to both, so the pair
            // touches for exactly one frame.
            var (a, b) = (bodies[(int)Arg(1)], bodies[(int)Arg(2)]);
            Host.Contact(a, b);
            Host.Frame(1 / 60f);
            Host.Part(a, b);
            frames = 0;
            break;
        case "button": GameObject.Find(w[1])?.SendMessage(w[2]); break;
        case "hero":
            if (!GameScene.ClickHero((int)Arg(1)))
                Console.WriteLine("hero " + w[1] + " is locked");
            break;
        default:
            Console.WriteLine("unknown command: " + w[0]);
            // An unknown command advances no frame and prints no status line.
            continue;
    }
    for (int i = 0; i < frames; i++)
        Host.Frame(1 / 60f);
    var move = GameObject.Find("Canvas").GetComponent<PlayerMove>();
    Console.WriteLine(string.Format(culture, "time={0:F2} score={1} best={2} power={3:F1} blocks={4} hero={5} money={6} timeScale={7:F2} over={8}",
        Time.time, GameManager.corse, GameManager.maxCorse, move.redusPower, Born.blicksList.Count(o => o != null),
        GameManager.currentHero, GameManager.money, Time.timeScale, GameManager.gamenotBegin));
}

/*
 * Drives the game from text. Main opens a scene and passes each line of standard input to Run
 * until input ends or Run returns false. Start resets the engine, registers the scene factories,
 * loads one scene and runs a frame. Run turns a command into an action, prints any refusal through
 * Say, and then runs one frame unless it returned early.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The start: plays the part of the engine's player. It registers the scenes, loads the first one
/// and reads typed commands, one a line, from standard input.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "MainMenu");
        string line;
        while ((line = Console.ReadLine()) != null && Run(line)) { }
    }

    public static void Start(string scene, bool keepPrefs = false)
    {
        Engine.Reset(keepPrefs);
        Engine.RegisterScene("MainMenu", MainMenuScene.Create);
        Engine.RegisterScene("gameplay1", GameplayScene.Create);
        Engine.RegisterScene("Demo01", DemoScenes.Demo01);
        Engine.RegisterScene("Demo02", DemoScenes.Demo02);
        Engine.RegisterScene("Demo04", DemoScenes.Demo04);
        Engine.LoadScene(scene);
        // Running a frame here lets the new scene update once before any command is read.
        Engine.Frame();
    }

    /// <summary>Runs one typed command, then one frame; false on quit.</summary>
    public static bool Run(string line)
    {
        // The line splits into at most two parts: 'drag Egg Plate 1' gives cmd drag and rest 'Egg
        // Plate 1', so spaces inside rest are kept.
        var parts = line.Trim().Split(' ', 2);
        string cmd = parts[0], rest = parts.Length > 1 ? parts[1].Trim() : "";
        switch (cmd)
        {
            case "": return true;
            case "quit": return false;
            case "click":
                var clicked = Find(rest);
                Say(clicked == null ? "no object named " + rest : UICamera.Click(clicked));
                break;
            case "drag":
                // The first word is the item and the rest is the target, so only the target's name
                // may contain spaces.
                var names = rest.Split(' ', 2);
                if (names.Length < 2) { Say("drag NAME TARGET"); break; }
                GameObject item = Find(names[0]), target = Find(names[1].Trim());
                Say(item == null ? "no object named " + names[0] : target == null ? "no object named " + names[1].Trim() : UICamera.Drag(item, target));
                break;
            case "type":
                var typed = rest.Split(' ', 2);
                var found = Find(typed[0]);
                // A missing object and an object without a UILabel give the same message.
                var label = found == null ? null : found.GetComponent<UILabel>();
                if (label == null) Say("no label named " + typed[0]);
                else label.text = typed.Length > 1 ? typed[1] : "";
                break;
            case "key":
                if (rest == "escape") { Engine.PressKey(KeyCode.Escape); return true; }
                Say("unknown key " + rest);
                break;
            case "background": Engine.Background(); return true;
            // This returns before the frame below because Start has already run one; restart
            // always goes back to MainMenu.
            case "restart": Start("MainMenu", keepPrefs: true); return true;
            case "wait":
                // The invariant culture parses '0.5' the same way in any locale; a bad number
                // prints the usage and still gets a frame.
                if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)) { Engine.RunFor(seconds); return true; }
                Say("wait SECONDS");
                break;
            case "show": Console.Write(Show()); break;
            default: Say("unknown command " + cmd); break;
        }
        Engine.Frame();
        return true;
    }

    static void Say(string refusal)
    {
        // Null means the action was taken, so nothing is printed; Click and Drag give null on
        // success.
        if (refusal != null) Engine.Print(refusal);
    }

    /// <summary>The object of that name or a/b path: an active one first, else any, so a refusal can say why.</summary>
    public static GameObject Find(string name)
    {
        var go = GameObject.Find(name);
        if (go != null) return go;
        // The fallback matches only the last part of a path: 'Menu/Play' takes the first object
        // named Play, whatever its parents are.
        var last = name.Split('/').Last();
        return Engine.Objects().FirstOrDefault(o => o.name == last);
    }

    /// <summary>What is on screen: the shown panels (with their own sprite, or where Demo 2's dialog came
    /// in from) and their labels and sprites, then the kitchen.</summary>
    public static string Show()
    {
        var sb = new StringBuilder();
        // Only the m_Dialog of the first Demo02_NGUI gets the note of the edge it moves in from.
        var demo2 = Engine.Objects().Select(o => o.GetComponent<Demo02_NGUI>()).FirstOrDefault(d => d != null);
        foreach (var go in Engine.Objects())
        {
            var anim = go.GetComponent<GUIAnimNGUI>();
            if (anim == null || !go.activeInHierarchy || !GUIAnimNGUI.IsShown(go)) continue;
            var own = go.GetComponent<UISprite>();
            // The sprite name is added only when it differs from the object's name, e.g.
            // [Panel:Frame].
            sb.Append("[" + go.name + (own != null && own.spriteName != go.name ? ":" + own.spriteName : "")
                + (demo2 != null && anim == demo2.m_Dialog ? " from " + anim.m_MoveIn.MoveFrom : "") + "]");
            // OwnWidgets stops at nested animators, so a child panel's widgets appear on that
            // panel's own line.
            foreach (var w in GUIAnimNGUI.OwnWidgets(go.transform))
            {
                if (!w.gameObject.activeInHierarchy || w.gameObject == go) continue;
                if (w is UILabel l) sb.Append(" " + w.name + "=\"" + l.text + "\"");
                else if (w is UISprite s && w.enabled) sb.Append(" " + w.name + (s.spriteName != w.name ? ":" + s.spriteName : ""));
            }
            sb.AppendLine();
        }
        foreach (var go in Engine.Objects())
        {
            if (!go.activeInHierarchy) continue;
            var plate = go.GetComponent<PlateScript>();
            if (plate != null) sb.AppendLine(go.transform.parent.name + "/Plate (" + plate.usedPosition.name + ") asks: " + string.Join(", ", plate.items.Where(i => i != null).Select(i => i.ItemName)));
            var stove = go.GetComponent<StoveScript>();
            if (stove != null)
            {
                // The food is the first child of the pan, and the pan is the stove's first child.
                var food = go.transform.GetChild(0).childCount > 0 ? go.transform.GetChild(0).GetChild(0).GetComponent<CookedScript>() : null;
                // Locked needs both the pan collider off and no food; burned is checked before
                // cooked.
                sb.AppendLine(go.name + ": " + (!stove.panCollider.enabled && food == null ? "locked" : food == null ? "free" :
                    food.name + (food.isBurn ? " burned" : food.isReady ? " cooked" : " cooking")));
            }
            var list = go.GetComponent<ItemsList>();
            if (list != null) sb.AppendLine(go.name + " items: " + string.Join(", ", list.items.Where(i => i != null && i.activeInHierarchy).Select(i => i.name)));
        }
        return sb.ToString();
    }
}

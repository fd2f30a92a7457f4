// Plays the host's part: registers the scenes, loads the menu and plays it from typed commands,
// printing the screen after each one.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
    const string Usage = "usage: click NAME | click X Y | touch X Y N | key A|D|Space|Escape [N] | wait N";

    public static void Main()
    {
        Scenes.Register();
        Engine.Load("menu");
        Print();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Command(line);
            Print();
        }
    }

    public static void Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var numbers = words.Skip(1).Select(word => int.TryParse(word, out var n) && n >= 0 ? n : -1).ToArray();
        var texture = words.Length == 2 ? GameObject.Find(words[1])?.GetComponent<GUITexture>() : null;
        string verb = words.FirstOrDefault();
        if (verb == "click" && texture != null)
            Click(texture.transform.position.x * Screen.width, texture.transform.position.y * Screen.height);
        else if (verb == "click" && words.Length == 3 && numbers.Min() >= 0)
            Click(numbers[0], numbers[1]);
        else if (verb == "touch" && words.Length == 4 && numbers.Min() >= 0)
        {
            // The finger lands in the first frame and rests in the others.
            for (int i = 0; i < numbers[2]; i++)
            {
                Input.touches = new[] { new Touch { position = new Vector2(numbers[0], numbers[1]), phase = i == 0 ? TouchPhase.Began : TouchPhase.Stationary } };
                Engine.Frame();
            }
            Input.touches = new Touch[0];
        }
        else if (verb == "key" && words.Length is 2 or 3 && Enum.GetNames<KeyCode>().Contains(words[1]) && numbers.Skip(1).All(n => n >= 0))
        {
            var key = Enum.Parse<KeyCode>(words[1]);
            Input.held.Add(key);
            Frames(words.Length == 3 ? numbers[1] : 1);
            Input.held.Remove(key);
        }
        else if (verb == "wait" && words.Length == 2 && numbers[0] >= 0)
            Frames(numbers[0]);
        else
            Console.WriteLine(Usage);
    }

    // A press for one frame, then a frame with the button up, so that the next click is a new press.
    static void Click(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        Input.mouseHeld = true;
        Frames(1);
        Input.mouseHeld = false;
        Frames(1);
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    // The stand-in renderer: a line for each live object and what its components show.
    static void Print()
    {
        Console.WriteLine("scene: " + Engine.scene);
        foreach (var go in Engine.live)
        {
            var shown = go.name + " " + go.transform.position;
            foreach (var component in go.components)
                shown += component switch
                {
                    GUIText text => " \"" + text.text + "\"",
                    SpriteRenderer sprite => sprite.enabled ? " shown" : " hidden",
                    Animator animator => " " + animator.trigger,
                    Rigidbody2D body => " velocity " + body.velocity,
                    _ => "",
                };
            if (go.transform.localScale.x != 1) shown += " scale.x " + go.transform.localScale.x;
            Console.WriteLine(shown);
        }
    }
}

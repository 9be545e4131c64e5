// Does the engine's part: builds the scene and runs it on the input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        // sXoc shares the game's GameObject, and all these fields are set before Start is sent.
        var game = new GameObject().AddComponent<playGame>();
        game.sXoc = game.gameObject.AddComponent<AudioSource>();
        game.txtShake = new GameObject().AddComponent<Text>();
        var dice = Enumerable.Range(0, 3).Select(_ => new GameObject().AddComponent<SpriteRenderer>()).ToArray();
        (game.obj1, game.obj2, game.obj3) = (dice[0].gameObject, dice[1].gameObject, dice[2].gameObject);
        // Six sprites that carry only a face name, which is what the final output prints for each
        // die.
        game.listImage = "NAI BAU GA TOM CA CUA".Split(' ').Select(face => new Sprite { name = face }).ToArray();
        // Each object's SendMessage reaches every component on it, including components added
        // later.
        var scene = new Component[] { game, game.txtShake }.Concat(dice).ToArray();
        void Send(string message) { foreach (var part in scene) part.gameObject.SendMessage(message); }
        Input.acceleration = new Vector3(0, 0, -1); // at rest, face up
        Send("Start");
        // This is read after Start, so it uses targetFrameRate as Start leaves it; the stub starts
        // it at -1.
        Time.deltaTime = 1f / Application.targetFrameRate;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line == "tap")
                game.move();
            else
            {
                // Any other line must hold three space-separated floats for x, y and z, and fewer
                // values or bad text throws.
                var v = line.Split(' ').Select(float.Parse).ToArray();
                Input.acceleration = new Vector3(v[0], v[1], v[2]);
            }
            Send("Update");
        }
        // At 60 frames a second this runs 120 frames of 1/60 s, giving two simulated seconds after
        // the last input.
        for (int frame = 0; frame < 2 * Application.targetFrameRate; frame++)
            Send("Update");
        foreach (var die in dice)
        {
            var t = die.gameObject.transform;
            Console.WriteLine($"{die.sprite?.name ?? "-"} {t.position.x} {t.position.y} {t.eulerAngles.z}");
        }
        Console.WriteLine($"hint shown: {game.txtShake.gameObject.activeSelf}, sound playing: {game.sXoc.isPlaying}");
    }
}

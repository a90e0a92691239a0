// The host's part: the scene the Unity editor would load, its frames, typed clicks and moves.
using System;
using TMPro;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.UI;

public static class Scene
{
    static GameObject player;
    static Button startButton, retryButton;
    static TMP_Text timer;

    public static void Build()
    {
        // Empties the shared object list so that a second Build, which every test makes, starts
        // from an empty scene instead of adding to the old one.
        GameObject.all.Clear();
        player = new GameObject();
        player.transform.position = new Vector3(0, 1.06f, 4.9f);
        player.AddComponent<CapsuleCollider>();
        // The same Rigidbody is stored in movment.rb and kept in body, which bombforce.rb receives
        // below.
        var body = player.AddComponent<movment>().rb = player.AddComponent<Rigidbody>();
        startButton = new GameObject().AddComponent<Button>();
        retryButton = new GameObject().AddComponent<Button>();
        retryButton.gameObject.AddComponent<retry>().button = retryButton;
        var bomb = new GameObject();
        // While inactive it gets no messages, physics or collisions from the frame loop.
        bomb.SetActive(false);
        bomb.AddComponent<Rigidbody>();
        bomb.AddComponent<Collider>();
        var force = bomb.AddComponent<bombforce>();
        (force.rb, force.button) = (body, retryButton);
        var fall = new GameObject();
        fall.AddComponent<Collider>();
        timer = new GameObject().AddComponent<TMP_Text>();
        timer.text = "0";
        var holder = new GameObject();
        var drops = holder.AddComponent<NewMonoBehaviourScript>();
        (drops.character, drops.bombi, drops.Knopf, drops.fall) = (player, bomb, startButton.gameObject, fall);
        (drops.button, drops.retrybutton) = (startButton, retryButton);
        var clock = holder.AddComponent<text>();
        (clock.mytext, clock.button, clock.character, clock.retrybutton) = (timer, startButton, player, retryButton);
        holder.AddComponent<ShowPath>();
        // This frame runs Start on the active scripts before any command is read.
        MonoBehaviour.Frame();
    }

    public static string Do(string line)
    {
        // A click is invoked only when the line names a button whose object is active and still in
        // the scene; otherwise it is dropped.
        var button = line == "click start" ? startButton : line == "click retry" ? retryButton : null;
        if (button?.gameObject.alive == true) button.onClick.Invoke();
        var words = line.Split(' ');
        if (words is ["move", var x, var y] && float.TryParse(x, out var mx) && float.TryParse(y, out var my))
            player.GetComponent<movment>().Onkkooe(new InputAction.CallbackContext(new Vector2(mx, my)));
        // Runs 0.02 s frames until no more than 0.01 s is left, so "wait 1" runs 50 frames and
        // "wait 2.5" runs 125; the margin absorbs float drift.
        if (words is ["wait", var s] && float.TryParse(s, out var seconds))
            for (; seconds > .01f; seconds -= Time.deltaTime) MonoBehaviour.Frame();
        var p = player.transform.position;
        // The parts are separated by spaces, so word 1 is the timer text, words 3 and 4 are the
        // player's x and z, and word 7 is the number of active bombclone objects.
        return $"time {timer.text} player {p.x:F1} {p.z:F1} {(player.activeSelf ? "alive" : "hit")} bombs {GameObject.FindGameObjectsWithTag("bombclone").Length} retry {retryButton.gameObject.activeSelf}";
    }

    public static void Main()
    {
        Build();
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Do(line));
    }
}

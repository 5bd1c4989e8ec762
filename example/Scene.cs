// The start: builds a scene and plays the engine's and GUI's part.
using System.Collections.Generic;
using UnityEngine;

// Stands in for the jukebox's and game manager's scripts.
public class Listener : MonoBehaviour {
    /// <summary>
    /// Static: every Listener, whatever its tag, adds to this one list in arrival order.
    /// </summary>
    public static readonly List<string> heard = new();
    void Hear(string message) {
        print(gameObject.tag + " heard " + message);
        heard.Add(message);
    }
    /// <summary>
    /// Reached by name through the stub's SendMessage, which finds private instance methods by
    /// reflection.
    /// </summary>
    void tuneIsOn() => Hear("tuneIsOn");
    void tuneIsOff() => Hear("tuneIsOff");
    void hit() => Hear("hit");
}
public static class Scene {
    /// <summary>
    /// The new object joins the stub's scene list, so a tag lookup can find it until it is
    /// destroyed.
    /// </summary>
    public static GameObject Tagged(string tag) => new GameObject { tag = tag }.AddComponent<Listener>().gameObject;
    public static AudioManager LoadMenu() {
        var menu = new GameObject();
        var audio = menu.AddComponent<AudioManager>();
        audio.buttons = new[] { menu.AddComponent<dfButton>(), menu.AddComponent<dfButton>() };
        audio.btn_1 = menu.AddComponent<dfEventBinding>();
        audio.btn_1_2 = menu.AddComponent<dfEventBinding>();
        audio.btn_1.enabled = audio.btn_1_2.enabled = false;
        audio.musicOnOff = audio.soundOnOff = true;
        audio.jukeBox = Tagged("JukeBox");
        Object.Destroy(audio.jukeBox); // a prefab is not in the scene
        // Start is sent by hand, after every field is set, since the stub runs no frame loop.
        menu.SendMessage("Start");
        return audio;
    }
    public static playerLimit Player() => new GameObject().AddComponent<playerLimit>();
    public static CamFollow2D Cam(Transform target) {
        var cam = new GameObject().AddComponent<CamFollow2D>();
        cam.gameObject.AddComponent<Camera>();
        cam.target = target;
        (cam.leftLimit, cam.rightLimit) = (-5, 15);
        return cam;
    }
    static void Main() {
        var menu = LoadMenu();
        Tagged("GameManager");
        var player = Player();
        var cam = Cam(player.transform);
        player.Start();
        menu.music();
        menu.sound();
        LoadMenu();
        cam.hasStarted();
        // By now the list holds the music toggle's message, so [^1] has an entry; the loop ends
        // once the last message is hit.
        for (var frame = 1; Listener.heard[^1] != "hit"; frame++) {
            // x moves 0.05 a frame and reaches 10 at the flip on frame 200; y stays 0 until frame
            // 400, then falls 0.1 a frame and reaches -2 on frame 420.
            var at = player.transform.position = new Vector3(frame / 20f, frame < 400 ? 0 : (400 - frame) / 10f, 0);
            if (frame == 200) cam.flipCamera();
            player.Update();
            cam.Update();
            if (frame % 60 == 0) MonoBehaviour.print($"frame {frame}: player ({at.x}, {at.y}), camera {cam.transform.position.x:F1}");
        }
    }
}

/*
 * Checks the menu, camera and fall-limit scripts with xUnit through the Scene helpers.
 * PlayerPrefs, the scene list and Listener.heard persist between tests, so each test sets the keys
 * it relies on and clears heard just before the calls it counts.
 */
using UnityEngine;
using Xunit;

// One class: shared static state.
public class SceneTests {
    [Fact]
    public void MenuStartRestoresSavedOffSwitchesAndKeepsOneJukeBox() {
        PlayerPrefs.SetInt("noMusic", 1);
        PlayerPrefs.SetInt("noSound", 1);
        Listener.heard.Clear();
        var menu = Scene.LoadMenu();
        Assert.Equal((false, false, true, true), (menu.buttons[0].IsEnabled, menu.buttons[1].IsEnabled, menu.btn_1.enabled, menu.btn_1_2.enabled));
        Assert.Equal(new[] { "tuneIsOff" }, Listener.heard);
        // Destroy took the prefab out of the scene list, so the lookup cannot return it; the first
        // JukeBox-tagged object must be the clone the second menu holds.
        Assert.Same(Scene.LoadMenu().cloneJBox, GameObject.FindGameObjectWithTag("JukeBox"));
    }

    [Fact]
    public void SwitchesSaveGreyTheirButtonAndTellTheJukeBox() {
        PlayerPrefs.SetInt("noMusic", 0);
        PlayerPrefs.SetInt("noSound", 0);
        var menu = Scene.LoadMenu();
        Listener.heard.Clear();
        // The first pass turns both switches off (saved 1, button greyed, binding enabled); the
        // second turns them back on.
        foreach (var (saved, on) in new[] { (1, false), (0, true) }) {
            menu.sound();
            menu.music();
            Assert.Equal((saved, on, !on), (PlayerPrefs.GetInt("noSound"), menu.buttons[1].IsEnabled, menu.btn_1_2.enabled));
            Assert.Equal((saved, on, !on), (PlayerPrefs.GetInt("noMusic"), menu.buttons[0].IsEnabled, menu.btn_1.enabled));
        }
        // The sound toggles are expected to send nothing any Listener hears.
        Assert.Equal(new[] { "tuneIsOff", "tuneIsOn" }, Listener.heard);
    }

    [Fact]
    public void CameraFramesFlipsStopsAndKeepsItsLimits() {
        var target = Scene.Player().transform;
        var cam = Scene.Cam(target);
        float ViewportX() {
            for (var frame = 0; frame < 300; frame++) cam.Update();
            return cam.camera.WorldToViewportPoint(target.position).x;
        }
        cam.hasStarted();
        // With the target at 0 and a 16-unit view, 0.2 puts the camera at x 4.8 and 0.7 at -3.2,
        // inside the limits -5 to 15.
        foreach (var framing in new[] { 0.2, 0.7, 0.2 }) {
            Assert.Equal(framing, ViewportX(), 2);
            cam.flipCamera();
        }
        cam.hasEnded();
        var stopped = cam.transform.position;
        target.position = new Vector3(50, 0, 0);
        ViewportX();
        Assert.Equal(stopped, cam.transform.position);
        // One Update from 150 must clamp x to rightLimit, which Scene.Cam sets to 15.
        cam.transform.position = new Vector3(150, 0, 0);
        cam.Update();
        Assert.Equal(cam.rightLimit, cam.transform.position.x);
    }

    [Fact]
    public void FallLimitSendsHitAtMinusTwoAndNotAbove() {
        Scene.Tagged("GameManager");
        var player = Scene.Player();
        player.Start();
        Listener.heard.Clear();
        player.transform.position = new Vector3(0, -1.99f, 0);
        player.Update();
        Assert.Empty(Listener.heard);
        player.transform.position = new Vector3(0, -2, 0);
        player.Update();
        Assert.Equal(new[] { "hit" }, Listener.heard);
    }
}

/*
 * Drives the example's scene through Play's touches and frames and checks, feature by feature,
 * what a player would hear, read or see move: the memory games' scoring, the store buttons, the
 * soundboard's queue and saved slots, the panels, the auto-advance switches, the random sounds,
 * the camera sway and the bobble. Each test gets a new instance and so its own empty PlayerPrefs
 * file, and saved values carry over only across the Restart calls inside one test.
 */
using System;
using System.Linq;

using UnityEngine;

using Xunit;

/// <summary>
/// One test for each job in the jobs list, run through the example's scene.
/// </summary>
public class JobTests : Play
{
    [Theory]
    [InlineData("Classic", "ClassicScore", "Classic current")]
    [InlineData("Says", "BestScore", "Says current")]
    public void MemoryGameScoresARightAnswerAndPlaysALongerPattern(string game, string bestKey, string current)
    {
        // GetComponent returns the first MonoBehaviour on the object, which is the core script the
        // scene added first; dynamic lets both core types be read through the same field names.
        dynamic core = scene.Find(game).GetComponent<MonoBehaviour>();
        Material[] keys = core.keyMaterial;
        Color onColor = core.onColor;
        Assert.True(scene.Touch(game, "newPattern"));
        scene.Frame();
        // One frame after newPattern, the key showing onColor is the one being played; FindIndex
        // gives its index, or -1 when no key is lit.
        int lit = Array.FindIndex(keys, key => key.GetColor("_Color").Equals(onColor));
        Assert.Equal(-40, Z(game + " start"));

        string[] played = Touch();
        // Keys are named with a two-digit number one above their index, so a lit index of 2
        // expects the clip of Button03.
        Assert.Equal(new[] { $"{game} Button{lit + 1:00}" }, played);
        Assert.Equal((Color)core.offColor, keys[lit].GetColor("_Color"));

        // Answering that key should give three clips, the answered key and then a pattern of two,
        // because auto-advance is on with a fresh PlayerPrefs file.
        played = Answer(game, played, 1);
        Assert.Equal(3, played.Length);
        Assert.Equal("1", Text(current));
        Assert.Equal("1", Text(game + " best"));
        Assert.Equal(1, PlayerPrefs.GetInt(bestKey));
    }

    [Fact]
    public void StoreLinksOpenTheirAddresses()
    {
        Touch("Says RemoveAds", "Says MoreGames");
        // printed holds every line of the last Touch, so the two opened addresses come in the
        // order the buttons were touched.
        string[] opened = printed.Where(line => line.StartsWith("opens ")).ToArray();
        Assert.Equal(2, opened.Length);
        Assert.Contains("viewSoftware", opened[0]);
        Assert.EndsWith("gamestudio.example/iphone.htm", opened[1]);
    }

    [Fact]
    public void SoundboardSoundsTheKeysInTheOrderPressedAndShowsTheQueue()
    {
        // Two presses before any frame; after one frame the display lists each queued key's number
        // minus one, each followed by a comma: Button12 gives 11 and Button03 gives 2.
        Assert.True(scene.Touch("Board", "Button12"));
        Assert.True(scene.Touch("Board", "Button03"));
        scene.Frame();
        Assert.Equal("11,2,", Text("Board display"));

        Assert.Equal(new[] { "Board Button12", "Board Button03" }, Touch());
        // Once both tones have played, the queue and with it the display are empty.
        Assert.Equal("", Text("Board display"));
    }

    [Fact]
    public void SavedPatternIsRecalledAfterARestart()
    {
        Touch("Board Button05", "Board Button54", "Board SavePatternTwo");
        Assert.Equal(new[] { "Board Button05", "Board Button54" }, Touch("Board RecallPatternTwo"));

        // Restart rereads the same PlayerPrefs file, so the second recall can only come from what
        // was saved, not from the old scene.
        Restart();
        Assert.Equal(new[] { "Board Button05", "Board Button54" }, Touch("Board RecallPatternTwo"));

        // Recalled while the third of three keys sounds, the pattern still plays from its start.
        Assert.True(scene.Touch("Board", "Button01") && scene.Touch("Board", "Button02") && scene.Touch("Board", "Button03"));
        // 70 frames of 0.02 s are 1.4 s; with each clip half a second long, the keys sound until
        // 0.5, 1.0 and 1.5 s, so the third still sounds when the slot is recalled.
        for (int frame = 0; frame < 70; frame++)
        {
            scene.Frame();
        }
        // The three key clips were printed after the last Touch, so they lead the list, followed
        // by the whole recalled pattern.
        Assert.Equal(new[] { "Board Button01", "Board Button02", "Board Button03", "Board Button05", "Board Button54" },
            Touch("Board RecallPatternTwo"));
    }

    [Fact]
    public void PanelsShowOneAndHideTheOther()
    {
        // Panel one starts at z 0 and the other two at z -40; each move should send the shown
        // panel to -40 and bring the next one to 0.
        Vector3 start = scene.Find("Panel two").transform.localPosition;
        Touch("Panels FromOneTwo");
        Assert.Equal((-40f, 0f), (Z("Panel one"), Z("Panel two")));
        Touch("Panels FromTwoThree");
        Assert.Equal((-40f, 0f), (Z("Panel two"), Z("Panel three")));
        Touch("Panels FromThreeTwo");
        Assert.Equal((-40f, 0f), (Z("Panel three"), Z("Panel two")));
        Touch("Panels FromTwoOne");
        Assert.Equal((-40f, 0f), (Z("Panel two"), Z("Panel one")));
        Vector3 end = scene.Find("Panel two").transform.localPosition;
        // Only z may change: after the round trip panel two keeps its x and y.
        Assert.Equal((start.x, start.y), (end.x, end.y));
    }

    [Fact]
    public void AutoAdvanceSwitchesToggleAndAreKept()
    {
        // Both switches read as on with a fresh PlayerPrefs file.
        Assert.Equal(("Yes", "Yes"), (Text("Says auto"), Text("Classic auto")));

        Touch("Auto SwitchSays", "Auto SwitchClas");
        Assert.Equal(("No", "No"), (Text("Says auto"), Text("Classic auto")));
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("saysAuto"), PlayerPrefs.GetInt("clasAuto")));
        Assert.Equal(0, Script<GameCore>("Says").autoNext);

        // After the restart both switches are read back as off, and one more touch turns Classic's
        // on again with autoNext 1.
        Restart();
        Assert.Equal(("No", "No"), (Text("Says auto"), Text("Classic auto")));
        Touch("Auto SwitchClas");
        Assert.Equal(1, Script<ClassicCore>("Classic").autoNext);
        Assert.Equal("Yes", Text("Classic auto"));
    }

    [Fact]
    public void RandomSoundsPlayAClipOfTheListAndTheRentatroClip()
    {
        // Single fails unless exactly one clip played for the touch.
        Assert.Contains(Touch("Random RandomSound").Single(), new[] { "Random one", "Random two", "Random three" });
        Assert.Equal("Rentatro", Touch("Random PlayRentatro").Single());
    }

    [Fact]
    public void CameraSwaysWithTheMeanOfTwoReadingsAndFacesItsTarget()
    {
        Transform camera = scene.Find("Camera").transform;
        float startX = camera.position.x;
        Input.acceleration = new Vector3(0.2f, 0, 0);
        scene.Frame();
        Input.acceleration = new Vector3(0.4f, 0, 0);
        scene.Frame();
        // 0.3 is the mean of the readings 0.2 and 0.4; scaled by 0.2 and subtracted, it moves the
        // camera 0.06 towards negative x, checked to five decimals.
        Assert.Equal(startX - 0.2f * 0.3f, camera.position.x, 5);

        // The camera's rotation applied to the forward axis must give the unit vector towards its
        // target, to four decimals.
        Vector3 facing = camera.rotation * Vector3.forward;
        Vector3 toTarget = scene.Find("Camera target").transform.position - camera.position;
        float length = MathF.Sqrt(toTarget.x * toTarget.x + toTarget.y * toTarget.y + toTarget.z * toTarget.z);
        Assert.Equal(toTarget.x / length, facing.x, 4);
        Assert.Equal(toTarget.y / length, facing.y, 4);
        Assert.Equal(toTarget.z / length, facing.z, 4);
    }

    [Fact]
    public void BobbleTiltsWithinItsClampAndItsHeadSwaysWithItsX()
    {
        Transform bobble = scene.Find("Bobble").transform;
        Input.acceleration = new Vector3(0, 0.1f, 0);
        scene.Frame();
        // A tilt of 0.1 in y sets the rotation's z field to -0.1; the larger tilts stop at -0.15
        // and 0.15, which is why the next two checks compare exactly.
        Assert.Equal(-0.1f, bobble.rotation.z, 5);
        Input.acceleration = new Vector3(0, 0.5f, 0);
        scene.Frame();
        Assert.Equal(-0.15f, bobble.rotation.z);
        Input.acceleration = new Vector3(0, -0.5f, 0);
        scene.Frame();
        Assert.Equal(0.15f, bobble.rotation.z);

        // The scene placed the bobble at z 2; after the frames its local z must be 0.
        Assert.Equal(0, bobble.localPosition.z);
        // The head's rotation y field must be the negative of the bobble's local x.
        Assert.Equal(-bobble.localPosition.x, scene.Find("Bobble head").transform.localRotation.y);
    }
}

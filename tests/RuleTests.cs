/*
 * Checks the rules the games keep over several touches: a wrong key ends a Classic round without
 * ever lowering the saved best score, Says with auto-advance off goes on for exactly one
 * NextPattern after each success, presses during the computer's tones count for nothing while a
 * replay asks for the whole pattern again, and an empty soundboard slot stays silent.
 */
using UnityEngine;

using Xunit;

/// <summary>
/// The rules that the memory games and the soundboard rest on.
/// </summary>
public class RuleTests : Play
{
    [Fact]
    public void WrongKeyEndsTheRoundAndTheBestScoreIsNeverLowered()
    {
        string[] played = Answer("Classic", Touch("Classic newPattern"), 1);
        played = Answer("Classic", played, 2);
        // After two answered keys the next pattern is three long, so played[^3] is its first clip,
        // and the wrong key is chosen to differ from it.
        string wrong = played[^3] == "Classic Button01" ? "Classic Button02" : "Classic Button01";

        Assert.Equal(new[] { wrong, "Classic wrong" }, Touch(wrong));
        Assert.Equal(0, Z("Classic start"));
        // The round had reached 2, and that best is already saved when the round ends.
        Assert.Equal(2, PlayerPrefs.GetInt("ClassicScore"));

        Answer("Classic", Touch("Classic newPattern"), 1);
        Assert.Equal(("1", "2"), (Text("Classic current"), Text("Classic best")));
        Assert.Equal(2, PlayerPrefs.GetInt("ClassicScore"));

        Restart();
        Assert.Equal("2", Text("Classic best"));
    }

    [Fact]
    public void WithAutoNextOffSaysGoesOnOnlyOnceAfterASuccess()
    {
        Touch("Auto SwitchSays");
        string[] played = Touch("Says newPattern");
        Assert.Equal(0, Z("Says next"));
        Assert.Empty(Touch("Says NextPattern"));

        Assert.Single(Answer("Says", played, 1));
        played = Touch("Says NextPattern");
        Assert.Equal(2, played.Length);
        Assert.Empty(Touch("Says NextPattern"));

        string wrong = played[0] == "Says Button01" ? "Says Button02" : "Says Button01";
        Assert.Equal(new[] { wrong, "Says wrong" }, Touch(wrong));
        Assert.Equal((0f, -40f), (Z("Says start"), Z("Says next")));
    }

    [Fact]
    public void PressesWhileTheComputerPlaysAreIgnoredAndAReplayIsNotCountedAndAsksForTheWholePattern()
    {
        Touch("Auto SwitchClas");
        string[] played = Touch("Classic newPattern", "Classic Button01", "Classic Button02");
        // Only the pattern's clip plays: the two presses made before any frame sound no tone.
        Assert.Single(played);

        Assert.Equal(played, Touch("Classic NextPattern", "Classic Button01"));
        Answer("Classic", played, 1);
        Assert.Equal("1", Text("Classic current"));

        // A second NextPattern replays the longer pattern; after it the whole pattern is answered anew.
        played = Touch("Classic NextPattern");
        Assert.Equal(played, Touch("Classic NextPattern"));
        Touch(played[0]);
        // Answer takes the last two played keys, the whole pattern, and the score reaches 2.
        Answer("Classic", Touch("Classic NextPattern"), 2);
        Assert.Equal("2", Text("Classic current"));
    }

    [Fact]
    public void RecallingAnEmptySlotPlaysNothing()
    {
        Assert.Empty(Touch("Board RecallPatternThree"));
        Assert.Equal("", Text("Board display"));
    }
}

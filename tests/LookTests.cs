/*
 * Checks GamePlay's aim stick, move stick and help button through Player's pitch and the printed
 * lines.
 */
using Xunit;

public class LookTests
{
    [Fact]
    public void AimStickPitchesAtTheDefaultSpeedUpTo80DegreesAndTheMoveStickWalksThenIdles()
    {
        Play.Run("click LoadLevel 1", "click SelectGun 1", "stick Vertical2 1", "wait 1", "stick Vertical2 0");
        // One second of full stick pitches to about 310, that is -50 degrees; two more seconds
        // stop at 280, which is -80.
        Assert.InRange(Scenes.Player.localEulerAngles.x, 309.5f, 310.5f);
        Play.More("stick Vertical2 1", "wait 2", "stick Vertical2 0");
        Assert.InRange(Scenes.Player.localEulerAngles.x, 279.5f, 280.5f);

        Assert.Contains("Gun 1 plays walk", Play.More("stick Horizontal 1", "wait 0.1"));
        Assert.Contains("Gun 1 plays idle", Play.More("stick Horizontal 0", "wait 0.1"));
    }

    [Fact]
    public void HelpKeepsTheObjectiveShownForFourSecondsAfterThePress()
    {
        Play.Run("click LoadLevel 1", "click SelectGun 1", "wait 3", "click helpBtn");
        // Pressed at 3 s, the objective hides 4 s after the press.
        Assert.DoesNotContain("Objective 1 hidden", Play.More("wait 3.9"));
        Assert.Contains("Objective 1 hidden", Play.More("wait 0.2"));
    }
}

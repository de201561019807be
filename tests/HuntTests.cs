/*
 * Plays GamePlay runs and checks earnings, unlocks and dialog timing through PlayerPrefs and the
 * printed lines.
 */
using UnityEngine;
using Xunit;

public class HuntTests
{
    [Fact]
    public void KillMeetingTheGoalCompletesTheLevelOnceAndReplayPaysWithoutUnlocking()
    {
        // 40 off the first ZEBRA's 100 life leaves 60, so there is no kill and no pay.
        Play.Run("click LoadLevel 1", "click SelectGun 1", "hit ZEBRA BodyShot 40");
        Assert.Equal(0, PlayerPrefs.GetInt("TotalEarning"));

        // 60 more kills it: level 1 pays 50 and unlocks level 2.
        Play.More("hit ZEBRA HeadShot 60");
        Assert.Equal(50, PlayerPrefs.GetInt("TotalEarning"));
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevel"));
        // A second kill after the goal is met pays nothing more.
        Play.More("hit ZEBRA HeadShot 100 2");
        Assert.Equal(50, PlayerPrefs.GetInt("TotalEarning"));
        // The dialog comes 5 s after the kill: 147 frames fall short of it and 6 more pass it.
        Assert.DoesNotContain("Level complete dialog shown", Play.More("wait 4.9"));
        string shown = Play.More("wait 0.2");
        Assert.Contains("Level earning: \"$ 50\"", shown);
        Assert.Contains("Level complete dialog shown", shown);

        // Replaying level 1 pays 50 again but unlocks nothing new.
        Play.More("click nextBtn", "click LoadLevel 1", "click SelectGun 1", "hit ZEBRA HeadShot 100");
        Assert.Equal(100, PlayerPrefs.GetInt("TotalEarning"));
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevel"));
    }

    [Fact]
    public void WrongZoneOnAShotZoneLevelFailsItAndTheAnimalTakesNoMoreHits()
    {
        Play.Run("click LoadLevel 5", "click SelectGun 1");
        // On level 5 a BodyShot is the wrong zone: loading and an interstitial show at once, and
        // the fail dialog appears about 12 s later.
        string shown = Play.More("hit ZEBRA BodyShot 40");
        Assert.Contains("Loading shown", shown);
        Assert.Contains("ad: interstitial", shown);
        Assert.DoesNotContain("Level fail dialog shown", Play.More("wait 11.9"));
        shown = Play.More("wait 0.2");
        Assert.Contains("Level earning: \"$ 0\"", shown);
        Assert.Contains("Level fail dialog shown", shown);

        Play.More("hit ZEBRA HeadShot 100");
        // 60 is 100 less 40, so the HeadShot was refused.
        Assert.Equal(60f, Scenes.Animals.Find(animal => animal.name == "ZEBRA").GetComponent<AnimalDetectionController>().lifeTime);
        Assert.Equal(0, PlayerPrefs.GetInt("TotalEarning"));
    }

    [Fact]
    public void TwoKillGoalCountsADeadAnimalOnce()
    {
        // The second hit on the dead first FOX is refused, so one kill stays short of the two
        // needed.
        Play.Run("click LoadLevel 4", "click SelectGun 1", "hit FOX HeadShot 100", "hit FOX HeadShot 100");
        Assert.Equal(0, PlayerPrefs.GetInt("TotalEarning"));

        Play.More("hit FOX HeadShot 100 2");
        Assert.Equal(100, PlayerPrefs.GetInt("TotalEarning"));
    }

    [Fact]
    public void PauseHoldsTheFailTimerUntilResume()
    {
        Play.Run("click LoadLevel 5", "click SelectGun 1", "hit ZEBRA BodyShot 40", "click pauseBtn");
        // The 20 s waited while paused do not count toward the 12 s.
        Assert.DoesNotContain("Level fail dialog shown", Play.More("wait 20", "click resumeeBtn", "wait 11.9"));
        Assert.Contains("Level fail dialog shown", Play.More("wait 0.2"));
    }
}

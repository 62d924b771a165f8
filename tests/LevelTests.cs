/*
 * Checks loading, saving, medals, reset and the timer on the small level. Play.Resume saves a
 * record first so the next start reads it, and other starts begin with an empty save folder.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void LevelSavedWithACheckpointPutsThePlayerThereOnTheNextStart()
    {
        // Slot 2 with PlayerPrefs level 2, so the start reads this record and its checkpoint [5,
        // 3].
        SmallLevel level = Play.Resume(new Level(false, Medals.None, new[] { 5, 3 }, false, 7), 2);

        Assert.Equal(new Vector3(5, 3, 0), level.player.transform.position);
        Assert.Equal(new Vector2(5, 3), PlayerMovement.Instance.checkpoint);

        level = Play.Resume(new Level(false, Medals.None, new[] { 5, 0 }, false, 7), 2);
        Assert.Equal(new Vector3(5, 0, 0), level.player.transform.position);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void LoadingShowsCollectablesUncollectedAndTheObjectsOfTheMode(bool easy)
    {
        Play.Start(easy: easy);

        foreach (GameObject collectable in LevelLoader.instance.collectables)
        {
            Assert.Equal("Uncollected", collectable.GetComponent<SpriteRenderer>().sprite.name);
        }
        Assert.Equal(!easy, Play.Named("EasyDeath")[0].activeSelf);
        Assert.Equal(easy, Play.Named("EasyPlatform")[0].activeSelf);
    }

    [Fact]
    public void SaveRecordsOfACheckpointAFinishAndTheAlternativeExit()
    {
        Play.Resume(new Level(false, Medals.Bronze, new int[2], false, 0));
        PlayerMovement.Instance.checkpoint = new Vector2(4.6f, 2.2f);
        Timer.instance.time = 12.5f;

        // The checkpoint (4.6, 2.2) is saved rounded to [5, 2], with the saved Bronze and the
        // running time.
        Assert.Equal("""{"completed":false,"medal":1,"checkpoint":[5,2],"hiddenCompleted":false,"time":12.5}""", JsonUtility.ToJson(LevelLoader.instance.SaveLevel(saveCheckpoint: true)));
        // A finish saves completed with medal 2, Silver, and clears the checkpoint and time.
        Assert.Equal("""{"completed":true,"medal":2,"checkpoint":[0,0],"hiddenCompleted":false,"time":0}""", JsonUtility.ToJson(LevelLoader.instance.SaveLevel()));
        // With Gold saved, the alternative exit keeps medal 3 and sets hiddenCompleted while
        // completed stays false.
        SaveLoadSystem.instance.Save(1, new Level(false, Medals.Gold, new int[2], false, 0));
        Assert.Equal("""{"completed":false,"medal":3,"checkpoint":[0,0],"hiddenCompleted":true,"time":0}""", JsonUtility.ToJson(LevelLoader.instance.SaveLevel(altExit: true)));
    }

    /// <summary>
    /// Limits from SmallLevel are 30, 60 and 120 s and 0, 3 and 10 deaths: 119 s with 10 deaths
    /// still earns Bronze, 120 s with 11 deaths nothing.
    /// </summary>
    [Theory]
    [InlineData(10, 0, 3, Medals.Gold)]
    [InlineData(30, 3, 2, Medals.Silver)]
    [InlineData(119, 10, 1, Medals.Bronze)]
    [InlineData(120, 11, 0, Medals.None)]
    public void MedalComesFromTimeDeathsAndCollectables(float time, int deaths, int collected, Medals medal)
    {
        Play.Start();
        Timer.instance.time = time;
        // Adds that many (0, 0) positions; only their number is set.
        PlayerMovement.Instance.deathPositions.AddRange(new Vector2[deaths]);
        for (int i = 0; i < collected; i++)
        {
            LevelLoader.instance.collectables[i].GetComponent<Collectable>().collected = true;
        }

        Assert.Equal(medal, LevelLoader.instance.CalculateMedal());
    }

    [Fact]
    public void ResetClearsTheTimerAndTheCheckpointAndTheirSave()
    {
        Play.Resume(new Level(true, Medals.Gold, new[] { 5, 3 }, false, 9));

        // Reset must zero the time and checkpoint and save them, keeping completed and Gold.
        LevelLoader.instance.ResetLevel();

        Assert.Equal((0f, Vector2.zero), (Timer.instance.time, PlayerMovement.Instance.checkpoint));
        Assert.Equal("""{"completed":true,"medal":3,"checkpoint":[0,0],"hiddenCompleted":false,"time":0}""", JsonUtility.ToJson(SaveLoadSystem.instance.Load(1)));
    }

    [Fact]
    public void TimerCountsFromTheTimeSavedAtTheCheckpoint()
    {
        Play.Resume(new Level(false, Medals.None, new[] { 5, 3 }, false, 7));

        // Two frames of 0.25 s add 0.5 to the saved 7.
        Play.Frames(2, 0.25f);

        Assert.Equal(7.5f, Timer.instance.time);
    }
}

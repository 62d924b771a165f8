/*
 * Loads and saves progress for the level index stored in PlayerPrefs under "level". Awake resets
 * every collectable to uncollected and applies easy-mode visibility, and Start moves the player to
 * a saved checkpoint. SaveLevel only builds a Level record for the caller to store, CalculateMedal
 * scores the run, and ResetLevel clears the saved time and checkpoint and writes them back.
 */
using UnityEngine;
using System;

public class LevelLoader : MonoBehaviour
{
    public static LevelLoader instance;
    public GameObject[] collectables;
    public GameObject[] showOnEasyMode;
    public GameObject[] hideOnEasyMode;

    private void Awake()
    {
        instance = this;

        int level = PlayerPrefs.GetInt("level");
        SaveLoadSystem.instance.Load(level);
        for (int i = 0; i < collectables.Length; i++)
        {
            collectables[i].GetComponent<Collectable>().SetCollected(false);
        }

        if (SaveLoadSystem.instance.IsEasyMode())
        {
            foreach (var item in hideOnEasyMode)
            {
                item.SetActive(false);
            }

            foreach (var item in showOnEasyMode)
            {
                item.SetActive(true);
            }
        }
    }

    private void Start()
    {
        int level = PlayerPrefs.GetInt("level");
        Level data = SaveLoadSystem.instance.Load(level);
        print(data.checkpoint[0] + ", " + data.checkpoint[1]);
        // A saved checkpoint of (0, 0) means none, so a checkpoint at the origin is not restored.
        if (data.checkpoint[0] != 0 || data.checkpoint[1] != 0)
        {
            PlayerMovement.Instance.transform.position = new Vector3(data.checkpoint[0], data.checkpoint[1], 0);
            PlayerMovement.Instance.checkpoint = new Vector3(data.checkpoint[0], data.checkpoint[1], 0);
        }
    }

    public Level SaveLevel(bool altExit = false, bool saveCheckpoint = false)
    {
        Level data = SaveLoadSystem.instance.Load(PlayerPrefs.GetInt("level"));
        // The checkpoint is rounded to whole units: (12.6, -3.2) becomes (13, -3), and anything
        // that rounds to (0, 0) reads back as no checkpoint.
        int[] checkpoint = new int[] { Mathf.RoundToInt(PlayerMovement.Instance.checkpoint.x), Mathf.RoundToInt(PlayerMovement.Instance.checkpoint.y) };

        try
        {
            if (altExit)
            {
                // The alternate exit keeps the stored completion flag, upgrades the medal only if
                // this run's is better, and clears the checkpoint and time. It passes true where
                // the other branches pass data.hiddenCompleted.
                return new Level(data.completed, IsMedalHigher(CalculateMedal(), data.medal) ? CalculateMedal() : data.medal, new int[2], true, 0);
            }
            else if (saveCheckpoint)
            {
                // A checkpoint save keeps completion, medal and data.hiddenCompleted as stored,
                // and records the rounded checkpoint and the current timer.
                return new Level(data.completed, data.medal, checkpoint, data.hiddenCompleted, Timer.instance.time);
            }
            else
            {
                // A normal finish marks the level completed, upgrades the medal if this run's is
                // better, and clears the checkpoint and time.
                return new Level(true, IsMedalHigher(CalculateMedal(), data.medal) ? CalculateMedal() : data.medal, new int[2], data.hiddenCompleted, 0);
            }
        }
        catch (IndexOutOfRangeException)
        {
            // This fallback marks the level completed, upgrades the medal if better, keeps the
            // checkpoint only for a checkpoint save, and passes false for the fourth value.
            return new Level(true, IsMedalHigher(CalculateMedal(), data.medal) ? CalculateMedal() : data.medal, saveCheckpoint ? checkpoint : new int[2], false, 0);
        }
    }

    /// <summary>
    /// Time, deaths and collectables each add 100, 50 or 20 points for their gold, silver or bronze
    /// tier, and the total gives Gold at 300, Silver at 150 and Bronze at 60. For example, a time
    /// under silver but not gold (50), deaths within gold (100) and two collectables (50) give 200,
    /// which is Silver.
    /// </summary>
    public Medals CalculateMedal()
    {
        int points = 0;

        // Time tiers use strict less-than, while death tiers use less-or-equal.
        if (Timer.instance.time < LevelData.instance.goldTime)
        {
            points += 100;
        }
        else if (Timer.instance.time < LevelData.instance.silverTime)
        {
            points += 50;
        }
        else if (Timer.instance.time < LevelData.instance.bronzeTime)
        {
            points += 20;
        }

        int deaths = PlayerMovement.Instance.deathPositions.Count;
        if (deaths <= LevelData.instance.goldDeaths)
        {
            points += 100;
        }
        else if (deaths <= LevelData.instance.silverDeaths)
        {
            points += 50;
        }
        else if (deaths <= LevelData.instance.bronzeDeaths)
        {
            points += 20;
        }

        int collectablesCollected = 0;
        foreach (GameObject collectable in collectables)
        {
            if (collectable.GetComponent<Collectable>().collected)
            {
                collectablesCollected++;
            }
        }
        // Only counts of exactly 1, 2 or 3 score; any other count adds nothing.
        if (collectablesCollected == 3)
        {
            points += 100;
        }
        else if (collectablesCollected == 2)
        {
            points += 50;
        }
        else if (collectablesCollected == 1)
        {
            points += 20;
        }

        print(string.Format("Points calculated: {0}", points));
        if (points >= 300)
        {
            return Medals.Gold;
        }
        else if (points >= 150)
        {
            return Medals.Silver;
        }
        else if (points >= 60)
        {
            return Medals.Bronze;
        }
        else
        {
            return Medals.None;
        }
    }

    public void ResetLevel()
    {
        Level data = SaveLoadSystem.instance.Load(PlayerPrefs.GetInt("level"));
        Timer.instance.time = 0;
        PlayerMovement.Instance.checkpoint = new Vector2(0, 0);
        data.time = 0;
        data.checkpoint = new int[2];
        SaveLoadSystem.instance.Save(PlayerPrefs.GetInt("level"), data);
    }

    /// <summary>
    /// The comparison is strictly greater, so an equal medal keeps the stored one.
    /// </summary>
    public bool IsMedalHigher(Medals medal1, Medals medal2)
    {
        int medal1Number = GetMedalNumber(medal1);
        int medal2Number = GetMedalNumber(medal2);

        return medal1Number > medal2Number;
    }

    /// <summary>
    /// Any value other than Gold, Silver or Bronze ranks 0.
    /// </summary>
    public int GetMedalNumber(Medals medal)
    {
        switch (medal)
        {
            case Medals.Gold:
                return 3;
            case Medals.Silver:
                return 2;
            case Medals.Bronze:
                return 1;
            default:
                return 0;
        }
    }
}

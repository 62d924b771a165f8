/// <summary>
/// The record saved for one level and written to JSON field by field: completed, medal, checkpoint
/// as two whole numbers, hiddenCompleted and time.
/// </summary>
[System.Serializable]
public class Level
{
    public bool completed;
    public Medals medal;
    public int[] checkpoint;
    public bool hiddenCompleted;
    public float time;

    public Level(bool completed, Medals medal, int[] checkpoint, bool hiddenCompleted, float time)
    {
        this.completed = completed;
        this.medal = medal;
        this.checkpoint = checkpoint;
        this.hiddenCompleted = hiddenCompleted;
        this.time = time;
    }
}

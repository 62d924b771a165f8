// Stand-in for Unity's WaitForSeconds: what a coroutine yields to wait.
namespace UnityEngine;

public class WaitForSeconds
{
    internal readonly float seconds;

    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

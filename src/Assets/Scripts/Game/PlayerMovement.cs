/*
 * Player state as fields behind a static Instance set in Awake: the checkpoint, two Collectable
 * lists and the positions of deaths.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public static PlayerMovement Instance;

    [HideInInspector] public Vector2 checkpoint;
    [HideInInspector] public List<Collectable> collectedAfterCheck = new();
    [HideInInspector] public List<Collectable> collectedBeforeCheck = new();
    [HideInInspector] public List<Vector2> deathPositions = new();

    private void Awake()
    {
        Instance = this;
    }
}

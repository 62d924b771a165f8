using System;
using System.Linq;
using UnityEngine;

// The start: plays the engine's part on the small level, and calls the jobs as the rest of the game would.
PlayerPrefs.SetInt("level", 1);
SmallLevel level = new SmallLevel();
Engine.Start();
Console.WriteLine($"Level 1 loaded, the player at {level.player.transform.position}");

// The player picks two collectables on the way and touches the checkpoint.
GameObject[] collectables = LevelLoader.instance.collectables;
// The player's collider goes as the argument, as Unity passes the other collider to
// OnTriggerEnter2D.
collectables[0].SendMessage("OnTriggerEnter2D", level.player);
collectables[1].SendMessage("OnTriggerEnter2D", level.player);
level.player.transform.position = level.checkpoint.transform.position;
level.checkpoint.gameObject.SendMessage("OnTriggerEnter2D", level.player);
// Twenty frames of 0.1 s add 2 seconds to Timer.time.
Frames(20);
Console.WriteLine($"Checkpoint {PlayerMovement.Instance.checkpoint}, {PlayerMovement.Instance.collectedBeforeCheck.Count} collectables kept, camera at {level.camera.transform.position}");
Save(LevelLoader.instance.SaveLevel(saveCheckpoint: true), "Saved at the checkpoint");

Particles.instance.PlayParticle(ParticleType.Dasher, level.player.transform.position);
Environment.instance.snowing = true;
Frames(10);
Console.WriteLine($"Snowflakes: {Count("Snow(Clone)")}");

Earthquake.instance.Destruction();
Frames(20);
Console.WriteLine($"Earthquake: {Count("StoneBrick(Clone)")} bricks, {Count("Spike(Clone)")} spikes, the death area at y = {level.deathArea.transform.position.y}");

PlayerMovement.Instance.deathPositions.Add(level.player.transform.position);
Particles.instance.PlayParticle(ParticleType.Death, level.player.transform.position);
Earthquake.instance.PlayerDead();
Console.WriteLine($"The player died: {Count("StoneBrick(Clone)")} bricks, {Count("Ground")} Ground, the death area at y = {level.deathArea.transform.position.y}");
DrawDeaths.instance.Draw();
Console.WriteLine($"Death map at the checkpoint: {DrawDeaths.instance.GetComponent<UnityEngine.Tilemaps.Tilemap>().GetColor(new Vector3Int(5, 3, 0))}");

Save(LevelLoader.instance.SaveLevel(), "Finished");

void Frames(int count)
{
    for (int i = 0; i < count; i++)
    {
        Engine.Frame(0.1f);
    }
}

// Destroyed objects leave Engine.objects, so only live ones are counted.
int Count(string name) => Engine.objects.Count(o => o.name == name);

void Save(Level data, string what)
{
    SaveLoadSystem.instance.Save(1, data);
    Console.WriteLine($"{what}: {JsonUtility.ToJson(SaveLoadSystem.instance.Load(1))}");
}

/*
 * Spawns snow around the player and drifts it with the wind while snowing is on. Every spawned
 * flake is destroyed and forgotten when snowing stops or the particles setting is off.
 */
using System.Collections.Generic;
using UnityEngine;

public class Environment : MonoBehaviour
{
    public static Environment instance;

    [Header("Snow")]
    public bool snowing;
    public GameObject snowParticle;
    public Vector2 windDirection = Vector2.zero;
    public float snowParticleSpawnRate = 0.1f;
    private List<GameObject> snowParticles = new List<GameObject>();
    private float snowParticleSpawnTimer;


    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
    }

    private void Update()
    {
        if (!SettingsManager.instance.GetSettings().showParticles)
        {
            foreach (var particle in snowParticles)
            {
                Destroy(particle);
            }
            snowParticles.Clear();
            return;
        }

        if (snowing)
        {
            Vector2 playerPos = PlayerMovement.Instance.transform.position;

            snowParticleSpawnTimer += Time.deltaTime;
            // The timer resets to zero rather than carrying the remainder over, so at most one
            // flake spawns per frame: with 0.03 s frames and a 0.1 s rate, one spawns every fourth
            // frame.
            if (snowParticleSpawnTimer >= snowParticleSpawnRate)
            {
                snowParticleSpawnTimer = 0;
                // The spawn point is uniform within a 100 by 100 box centred on the player.
                GameObject particle = Instantiate(snowParticle, new Vector3(Random.Range(playerPos.x - 50, playerPos.x + 50), Random.Range(playerPos.y - 50, playerPos.y + 50), 0), Quaternion.identity);
                snowParticles.Add(particle);
            }

            // Drops flakes destroyed elsewhere, which Unity reports as null, before their
            // transforms are touched.
            snowParticles.RemoveAll(particle => particle == null);
            List<GameObject> copy = snowParticles;
            foreach (var particle in snowParticles)
            {
                // Each flake drifts at 1.5 times windDirection, in units per second.
                particle.transform.position += new Vector3(windDirection.x, windDirection.y, 0) * Time.deltaTime * 1.5f;
            }
            snowParticles = copy;
        }
        else
        {
            foreach (var particle in snowParticles)
            {
                Destroy(particle);
            }
            snowParticles.Clear();
        }
    }
}

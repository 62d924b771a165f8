/*
 * Runs a collapse sequence over a rectangular tile region and can undo it. Destruction snapshots
 * the ground, death and easy-death tilemaps into inactive clones, turns on camera shake and starts
 * the DestroyBlocks coroutine. That coroutine clears the region one row per half second from top
 * to bottom, swaps some removed tiles for StoneBrick or Spike prefabs, and lowers the death area
 * to the current row. PlayerDead stops the sweep, deletes the spawned prefabs, rebuilds the three
 * maps from the clones and returns the death area to the top. Destruction must run before
 * PlayerDead, because the clones exist only between the two calls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Tilemaps;

public class Earthquake : MonoBehaviour
{
    public static Earthquake instance;
    [SerializeField] private GameObject groundMap;
    [SerializeField] private GameObject deathMap;
    [SerializeField] private GameObject easyDeathMap;
    [SerializeField] private Vector2 topLeft;
    [SerializeField] private Vector2 bottomRight;
    [SerializeField] private float timeBetweenShakes = 0.1f;
    [SerializeField] private GameObject deathArea;

    GameObject cloneGround;
    GameObject cloneDeath;
    GameObject cloneEasyDeath;

    IEnumerator destroyBlocks;
    bool isEasyMode;

    List<GameObject> generatedBlocks = new();

    private void Awake()
    {
        // Only the first instance claims the singleton and creates the sweep iterator; keeping the
        // iterator lets PlayerDead stop this exact run.
        if (instance == null)
        {
            destroyBlocks = DestroyBlocks();
            instance = this;
        }
    }

    public void Destruction()
    {
        isEasyMode = SaveLoadSystem.instance.IsEasyMode();

        // Each clone keeps the original parent and stays inactive, so it holds the untouched
        // layout for the sweep to read and for PlayerDead to rebuild from.
        cloneGround = Instantiate(groundMap);
        cloneGround.transform.parent = groundMap.transform.parent;
        cloneDeath = Instantiate(deathMap);
        cloneDeath.transform.parent = deathMap.transform.parent;
        cloneEasyDeath = Instantiate(easyDeathMap);
        cloneEasyDeath.transform.parent = easyDeathMap.transform.parent;

        cloneGround.SetActive(false);
        cloneDeath.SetActive(false);
        cloneEasyDeath.SetActive(false);

        CameraMovement.instance.cameraShake = true;
        StartCoroutine(destroyBlocks);
    }

    public void PlayerDead()
    {
        CameraMovement.instance.cameraShake = false;

        foreach (var obj in generatedBlocks)
        {
            Destroy(obj);
        }
        generatedBlocks.Clear();

        StopCoroutine(destroyBlocks);
        // Starting a stopped IEnumerator again would resume where it left off, so a fresh one
        // makes the next Destruction begin again at the top row.
        destroyBlocks = DestroyBlocks();

        Destroy(groundMap);
        Destroy(deathMap);
        Destroy(easyDeathMap);

        deathMap = Instantiate(cloneDeath);
        groundMap = Instantiate(cloneGround);
        easyDeathMap = Instantiate(cloneEasyDeath);

        groundMap.transform.parent = cloneGround.transform.parent;
        deathMap.transform.parent = cloneDeath.transform.parent;
        easyDeathMap.transform.parent = cloneEasyDeath.transform.parent;

        deathMap.SetActive(true);
        groundMap.SetActive(true);
        easyDeathMap.SetActive(true);
        easyDeathMap.SetActive(!isEasyMode);

        // Instantiate appends (Clone) to names, so the original names are restored here.
        deathMap.name = "Death";
        groundMap.name = "Ground";
        easyDeathMap.name = "EasyDeath";

        Destroy(cloneDeath);
        Destroy(cloneGround);
        Destroy(cloneEasyDeath);

        deathArea.transform.position = new Vector3(deathArea.transform.position.x, topLeft.y, 0);
    }

    IEnumerator DestroyBlocks()
    {
        // Counts down over ground tiles across all rows of one sweep; every ninth cleared ground
        // tile (9th, 18th, ...) leaves a StoneBrick in its place.
        int leftBeforeGenerated = 9;
        print("Destroying blocks");
        // The top row is included and the bottom row excluded, and likewise the left column is in
        // and the right column out: topLeft (0, 5) with bottomRight (3, 2) visits rows 5, 4, 3 and
        // columns 0, 1, 2.
        for (int y = Mathf.RoundToInt(topLeft.y); y > bottomRight.y; y--)
        {
            for (int x = Mathf.RoundToInt(topLeft.x); x < bottomRight.x; x++)
            {
                print("Destroying block at (" + x + ", " + y + ")");
                Vector3Int pos = new Vector3Int(x, y, 0);
                // The inactive clone is read, so each cell is judged by the original layout.
                if (cloneGround.GetComponent<Tilemap>().GetTile(pos) != null)
                {
                    leftBeforeGenerated--;
                    groundMap.GetComponent<Tilemap>().SetTile(pos, null); 
                    if (leftBeforeGenerated == 0)
                    {
                        GameObject blockToGenerate = Instantiate(Resources.Load("Prefabs/StoneBrick")) as GameObject;
                        blockToGenerate.transform.position = new Vector3(x, y, 0);
                        generatedBlocks.Add(blockToGenerate);
                        leftBeforeGenerated = 9;
                    }
                }
                if (cloneDeath.GetComponent<Tilemap>().GetTile(pos) != null)
                {
                    deathMap.GetComponent<Tilemap>().SetTile(pos, null);
                    GameObject blockToGenerate = Instantiate(Resources.Load("Prefabs/Spike")) as GameObject;
                    blockToGenerate.transform.position = new Vector3(x, y, 0);
                    generatedBlocks.Add(blockToGenerate);
                }
                // Easy-death tiles turn into spikes only while that map is active.
                if (easyDeathMap.activeSelf && easyDeathMap.GetComponent<Tilemap>().GetTile(pos) != null)
                {
                    easyDeathMap.GetComponent<Tilemap>().SetTile(pos, null);
                    GameObject blockToGenerate = Instantiate(Resources.Load("Prefabs/Spike")) as GameObject;
                    blockToGenerate.transform.position = new Vector3(x, y, 0);
                    generatedBlocks.Add(blockToGenerate);
                }
            }

            deathArea.transform.position = new Vector3(deathArea.transform.position.x, y, 0);

            yield return new WaitForSeconds(.5f);
        }
    }
}

/*
 * When the player touches it, the checkpoint commits the collectables gathered since the last
 * checkpoint and becomes the player's checkpoint. Each frame it tints itself by whether it is the
 * current checkpoint, or stays fully transparent if marked invisible.
 */
using UnityEngine;

public class Checkpoint : MonoBehaviour
{
    [SerializeField] private bool isInvisible;

    private SpriteRenderer _spriteRenderer;

    private Color normalColor = new Color(255, 255, 255);
    private Color activatedColor = new Color(0, 255, 0);

    private void Awake()
    {
        _spriteRenderer = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        if(!isInvisible)
        {
            _spriteRenderer.color = PlayerMovement.Instance.checkpoint == (Vector2)transform.position ? activatedColor : normalColor;
        }
        else
        {
            _spriteRenderer.color = new Color(0, 0, 0, 0);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            // Pending collectables are marked collected and moved to collectedBeforeCheck; the
            // pending list is then emptied, so each one is moved only once.
            foreach (Collectable collectable in PlayerMovement.Instance.collectedAfterCheck)
            {
                collectable.SetCollected(true);
                PlayerMovement.Instance.collectedBeforeCheck.Add(collectable);
            }
            PlayerMovement.Instance.collectedAfterCheck.Clear();
            PlayerMovement.Instance.checkpoint = transform.position;
        }
    }
}

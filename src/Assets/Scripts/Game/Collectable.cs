/*
 * On contact with the player it marks itself collected and adds itself to the player's
 * collectedAfterCheck; SetCollected sets the flag and the matching sprite directly.
 */
using UnityEngine;

public class Collectable : MonoBehaviour
{
    [SerializeField] private Sprite collectedSprite;
    [SerializeField] private Sprite uncollectedSprite;
    [HideInInspector] public bool collected;

    private SpriteRenderer _spriteRenderer;

    private void Awake()
    {
        _spriteRenderer = GetComponent<SpriteRenderer>();
    }

    public void SetCollected(bool _collected = false)
    {
        // The renderer is fetched again so this also works when called before this object's Awake
        // has run, as LevelLoader's Awake may do.
        _spriteRenderer = GetComponent<SpriteRenderer>();
        collected = _collected;
        _spriteRenderer.sprite = collected ? collectedSprite : uncollectedSprite;
    }

    private void OnTriggerEnter2D(Collider2D other) 
    {  
        if (other.gameObject.CompareTag("Player"))
        {
            // Touching it again adds another entry to the list.
            PlayerMovement.Instance.collectedAfterCheck.Add(this);
            collected = true;
            _spriteRenderer.sprite = collectedSprite;
        }
    }
}

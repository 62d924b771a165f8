/*
 * Moves the camera each frame. Background color and field of view ease toward targetColor and fov.
 * Then the camera either auto-scrolls by speed, glides to moveToPos when an axis is locked, or
 * follows the player clamped to the min/max bounds, with locked axes held still and an optional
 * random shake. Z stays at -10 throughout.
 */
using UnityEngine;

public class CameraMovement : MonoBehaviour
{
    public static CameraMovement instance;

    [HideInInspector] public bool lockX;
    [HideInInspector] public bool lockY;
    public float max_x = 999999;
    public float max_y = 999999;
    public float min_x = -999999;
    public float min_y = -999999;
    [HideInInspector] public bool reachedTarget = true;
    [HideInInspector] public Vector3 moveToPos;
    [HideInInspector] public bool cameraShake;
    [HideInInspector] public bool lockToPlayer;
    [HideInInspector] public Color targetColor;
    [HideInInspector] public Color defaultColor;
    public float fov = 5;
    [HideInInspector] public bool autoScroll;
    [HideInInspector] public Vector2 autoScrollTarget;
    [HideInInspector] public Vector2 speed;

    Camera _camera;

    void Start()
    {
        _camera = GetComponent<Camera>();
        targetColor = _camera.backgroundColor;
        defaultColor = _camera.backgroundColor;

        // The first instance becomes the singleton; any later one destroys its own GameObject.
        if (instance == null)
        {
            instance = this;
        }
        if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    void Update()
    {
        // This is a fixed 10% step per frame, so after 10 frames about 35% (0.9^10) of the color
        // gap remains, whatever the frame time.
        _camera.backgroundColor = Color.Lerp(_camera.backgroundColor, targetColor, .1f);

        if (lockToPlayer)
        {
            transform.position = new Vector3(PlayerMovement.Instance.transform.position.x, PlayerMovement.Instance.transform.position.y, -10);
        }

        if (Mathf.RoundToInt(fov * 100) / 100 != Mathf.RoundToInt(_camera.fieldOfView * 100) / 100)
        {
            _camera.fieldOfView = Mathf.Lerp(_camera.fieldOfView, fov, .1f);
        }

        if (autoScroll)
        {
            transform.position = new Vector3(transform.position.x + speed.x * Time.deltaTime, transform.position.y + speed.y * Time.deltaTime, -10);
            // Auto-scroll skips the glide, the follow and the shake below.
            return;
        }

        if (lockY || lockX)
        {
            if (!reachedTarget && !lockToPlayer)
            {
                // The camera glides until it is within 0.2 units on both axes, then snaps and
                // carries on with the normal follow in the same frame. moveToPos has no effect
                // unless lockX or lockY is set.
                if (!(moveToPos.x - .2f < transform.position.x && transform.position.x < moveToPos.x + .2f && moveToPos.y - .2f < transform.position.y && transform.position.y < moveToPos.y + .2f))
                {
                    transform.position = Vector3.Lerp(transform.position, moveToPos, .2f);
                    return;
                }
                else
                {
                    print("Reached target");
                    transform.position = moveToPos;
                    reachedTarget = true;
                }
            }
        }

        if (lockToPlayer)
            return;

        Vector3 oldPos = transform.position;

        Vector3 target = PlayerMovement.Instance.transform.position;
        Vector3 pos = new Vector3(Mathf.Clamp(target.x, min_x, max_x), Mathf.Clamp(target.y, min_y, max_y), -10);

        transform.position = Vector3.Lerp(transform.position, pos, .15f);

        // Locked axes keep the position from before the follow lerp.
        if (lockX)
        {
            transform.position = new Vector3(oldPos.x, transform.position.y, -10);
        }

        if (lockY)
        {
            transform.position = new Vector3(transform.position.x, oldPos.y, -10);
        }

        if (cameraShake)
        {
            // The offset is up to 0.25 per axis, and the next frame lerps from the shaken
            // position.
            transform.position = new Vector3(transform.position.x + Random.Range(-0.25f, 0.25f), transform.position.y + Random.Range(-0.25f, 0.25f), -10);
        }
    }
}

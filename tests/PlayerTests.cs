/*
 * Plays a small level and checks through assertions how the game responds. The level comes from
 * Play.Start, frames are advanced with Play.Frames, and trigger hits are simulated by sending
 * OnTriggerEnter2D messages directly, with no real physics contact. The cases cover collecting
 * items, checkpoints, camera following and shaking, snow, and particles. Several cases share
 * singletons such as PlayerMovement.Instance and SettingsManager.instance, so each case starts by
 * calling Play.Start.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void CollectableIsCollectedByThePlayerOnly()
    {
        SmallLevel level = Play.Start();
        GameObject collectable = LevelLoader.instance.collectables[0];

        // A collider on a separate object named Rock enters first, so the collectable must ignore
        // colliders that are not the player's.
        collectable.SendMessage("OnTriggerEnter2D", new GameObject("Rock").AddComponent<Collider2D>());
        Assert.False(collectable.GetComponent<Collectable>().collected);

        collectable.SendMessage("OnTriggerEnter2D", level.player);
        Assert.True(collectable.GetComponent<Collectable>().collected);
        Assert.Equal("Collected", collectable.GetComponent<SpriteRenderer>().sprite.name);
        // The collected item should be the only entry in the list of items picked up since the
        // last checkpoint.
        Assert.Equal(collectable.GetComponent<Collectable>(), Assert.Single(PlayerMovement.Instance.collectedAfterCheck));
    }

    [Fact]
    public void CheckpointKeepsTheCollectablesAndShowsWhetherItIsActive()
    {
        SmallLevel level = Play.Start();
        SpriteRenderer sprite = level.checkpoint.GetComponent<SpriteRenderer>();
        Play.Frames(1);
        Assert.Equal(new Color(255, 255, 255), sprite.color);

        LevelLoader.instance.collectables[0].SendMessage("OnTriggerEnter2D", level.player);
        // An item is collected before the checkpoint is touched, so the checkpoint has an item to
        // carry over.
        level.checkpoint.gameObject.SendMessage("OnTriggerEnter2D", level.player);
        Play.Frames(1);

        Assert.Equal(new Vector2(5, 3), PlayerMovement.Instance.checkpoint);
        // Touching the checkpoint moves the item from collectedAfterCheck into
        // collectedBeforeCheck, leaving the first list empty.
        Assert.Empty(PlayerMovement.Instance.collectedAfterCheck);
        Assert.True(Assert.Single(PlayerMovement.Instance.collectedBeforeCheck).collected);
        Assert.Equal(new Color(0, 255, 0), sprite.color);

        // Making the checkpoint invisible overrides the active colour with fully transparent
        // black.
        Engine.Set(level.checkpoint, "isInvisible", true);
        Play.Frames(1);
        Assert.Equal(new Color(0, 0, 0, 0), sprite.color);
    }

    [Fact]
    public void CameraFollowsWithinBoundsLocksReachesItsTargetScrollsAndShakes()
    {
        SmallLevel level = Play.Start();
        CameraMovement camera = CameraMovement.instance;
        Transform view = level.camera.transform;
        camera.max_x = 4;
        camera.targetColor = new Color(1, 0, 0);
        camera.fov = 30;
        level.player.transform.position = new Vector3(10, 3, 0);
        Play.Frames(100);
        // The player stands at x 10, but max_x 4 caps the view at x 4, while y follows the player
        // to 3 and z stays at -10.
        Play.Near(new Vector3(4, 3, -10), view.position);
        Assert.Equal(0, level.camera.backgroundColor.g, 3);
        Assert.InRange(level.camera.fieldOfView, 30, 31);

        camera.lockX = true;
        // With lockX set, the view first travels to moveToPos and raises reachedTarget within 30
        // frames, then keeps x at 1 while y still follows the player to 8.
        camera.moveToPos = new Vector3(1, 1, -10);
        camera.reachedTarget = false;
        level.player.transform.position = new Vector3(-10, 8, 0);
        Play.Frames(30);
        Assert.True(camera.reachedTarget);
        Play.Frames(100);
        Play.Near(new Vector3(1, 8, -10), view.position);

        camera.autoScroll = true;
        camera.speed = new Vector2(2, 0);
        // The view is held at x 1, so speed 2 over the 0.5 step moves it to x 2.
        Play.Frames(1, 0.5f);
        Assert.Equal(2, view.position.x);

        camera.autoScroll = false;
        camera.lockX = false;
        camera.cameraShake = true;
        Vector3 still = view.position;
        // Putting the player at the view's position removes following from the result, so any
        // movement comes from the shake, which stays within 0.25 on x.
        level.player.transform.position = still;
        Play.Frames(1);
        Assert.NotEqual(still, view.position);
        Assert.InRange(view.position.x, still.x - 0.25f, still.x + 0.25f);
    }

    [Fact]
    public void SnowSpawnsAroundThePlayerDriftsAndStops()
    {
        SmallLevel level = Play.Start();
        Environment.instance.snowing = true;
        Play.Frames(1);
        Transform flake = Assert.Single(Play.Named("Snow(Clone)")).transform;
        Vector3 spawned = flake.position;
        Assert.InRange(spawned.x, -50, 50);
        Play.Frames(9);
        Assert.Equal(10, Play.Named("Snow(Clone)").Length);
        // Over nine more frames the first flake drifts along (1, -1) by 0.1 × 1.5 × 9 = 1.35 units
        // on each axis.
        Play.Near(spawned + new Vector3(1, -1, 0) * 0.1f * 1.5f * 9, flake.position);
        Vector3 drifted = flake.position;
        Object.Destroy(flake.gameObject);
        Play.Frames(1);
        Assert.Equal(drifted, flake.position);

        SettingsManager.instance.GetSettings().showParticles = false;
        Play.Frames(1);
        // Turning particles off removes the existing snow as well as stopping new flakes.
        Assert.Empty(Play.Named("Snow(Clone)"));

        SettingsManager.instance.GetSettings().showParticles = true;
        Play.Frames(3);
        Environment.instance.snowing = false;
        Play.Frames(1);
        Assert.Empty(Play.Named("Snow(Clone)"));
    }

    [Fact]
    public void ParticlesPlayWhereAskedUnlessTurnedOff()
    {
        Play.Start();
        ParticleSystem dasher = Play.Named("dasherParticles")[0].GetComponent<ParticleSystem>();
        ParticleSystem resetDash = Play.Named("resetDashParticles")[0].GetComponent<ParticleSystem>();

        Particles.instance.PlayParticle(ParticleType.Dasher, new Vector2(2, 3));
        Assert.True(dasher.isPlaying);
        Assert.Equal(new Vector3(2, 3, 0), dasher.transform.position);
        Assert.False(resetDash.isPlaying);

        SettingsManager.instance.GetSettings().showParticles = false;
        Particles.instance.PlayParticle(ParticleType.ResetDash);
        // With showParticles off, the call leaves the reset-dash effect stopped.
        Assert.False(resetDash.isPlaying);
    }
}

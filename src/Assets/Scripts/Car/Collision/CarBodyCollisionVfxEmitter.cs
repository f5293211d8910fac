/*
 * Shows sparks and a screeching sound while the car body scrapes something. On each collision
 * enter or stay at a speed of at least 0.5, it moves one pooled sparkle to the leftmost and one to
 * the rightmost contact point, feeds them the horizontal velocity and resumes the sound. Slower
 * contact or any exit zeroes emission and pauses the sound. The sound entity is created on first
 * play and afterwards only paused and resumed. CreateListeners must run before any collision,
 * because PlaySound uses the service and car entity it stores.
 */
using Entitas;
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class CarBodyCollisionVfxEmitter : MonoBehaviour, IEventListener
{
    private const string VfxSubPath = "VFX/Cars/VFX_Cars_Common_sparkles";

    private ContactPoint2D[] contacts;
    private VfxValueEffectorsController[] sparkles;
    private Rigidbody2D rb;
    private int collisions;
    private SoundService soundService;
    private SoundEntity soundEntity;
    private CarEntity carEntity;

    private void Awake()
    {
        // The contact buffer is reused each callback; GetContacts fills at most 16 points and
        // ignores the rest.
        contacts = new ContactPoint2D[16];
        // Index 0 follows the leftmost contact and index 1 the rightmost.
        sparkles = new VfxValueEffectorsController[2];
        for (int i = 0; i < sparkles.Length; i++)
        {
            GameObject go = AssetPaths.CreatePooledGameObject(string.Format("{0}{1}", "Prefabs/", VfxSubPath), transform);
            sparkles[i] = go.GetComponent<VfxValueEffectorsController>();
            sparkles[i].SetZeroEmission();
        }

        rb = GetComponent<Rigidbody2D>();
    }

    private void LateUpdate()
    {
        for (int i = 0; i < sparkles.Length; i++)
        {
            // World rotation is reset every frame so the sparkles stay upright while the car,
            // their parent, rotates.
            sparkles[i].transform.rotation = Quaternion.identity;
        }
    }

    private void OnDestroy()
    {
        foreach (VfxValueEffectorsController vfx in sparkles)
        {
            ObjectPoolHelper.ReturnToPool(vfx.gameObject);
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Counts bodies in contact: enter increments it and exit decrements it.
        collisions++;
        ProcessCollision(collision);
    }

    private void OnCollisionStay2D(Collision2D collision)
    {
        ProcessCollision(collision);
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        // Any exit silences all sparkles even when other contacts remain; the next stay callback
        // turns them back on.
        collisions--;

        foreach (VfxValueEffectorsController vfx in sparkles)
        {
            vfx.SetZeroEmission();
            PauseSound();
        }
    }

    private void PlaySound()
    {
        if (soundEntity == null)
        {
            soundEntity = soundService.PlaySoundCar("car_siren_destroyed_screeching", carEntity);

            return;
        }

        soundEntity.isSoundPause = false;
    }

    private void PauseSound()
    {
        if (soundEntity == null)
        {
            return;
        }

        soundEntity.isSoundPause = true;
    }

    private void ProcessCollision(Collision2D collision)
    {
        const float MIN_FORCE_MAGNITUDE = 0.5f;

        Vector2 velocity = rb.velocity;
        foreach (VfxValueEffectorsController vfx in sparkles)
        {
            // Squared values avoid a square root; a threshold of 0.5 compares against 0.25.
            bool active = collisions > 0 && velocity.sqrMagnitude >= MIN_FORCE_MAGNITUDE * MIN_FORCE_MAGNITUDE;
            if (!active)
            {
                vfx.SetZeroEmission();
                PauseSound();
            }
        }

        if (velocity.sqrMagnitude < MIN_FORCE_MAGNITUDE * MIN_FORCE_MAGNITUDE)
        {
            return;
        }

        Vector2 min = Vector2.zero;
        Vector2 max = Vector2.zero;
        // Index 0 seeds both extremes; contacts at x 1.2, -0.3 and 0.8 give min -0.3 and max 1.2.
        // With no contacts, both stay at the origin.
        int count = collision.GetContacts(contacts);
        for (int i = 0; i < count; i++)
        {
            if (i == 0 || contacts[i].point.x < min.x)
                min = contacts[i].point;

            if (i == 0 || contacts[i].point.x > max.x)
                max = contacts[i].point;
        }

        // The emitter's own z is kept so the sparkles stay on the car's depth plane.
        sparkles[0].transform.position = new Vector3(min.x, min.y, transform.position.z);
        sparkles[1].transform.position = new Vector3(max.x, max.y, transform.position.z);
        PlaySound();

        foreach (VfxValueEffectorsController vfx in sparkles)
        {
            // The signed horizontal velocity is passed, so direction reaches the effect as well as
            // speed.
            vfx.SetValue(rb.velocity.x);
        }
    }

    public void CreateListeners(IEntity entity)
    {
        soundService = Services.sharedInstance.SoundService;
        carEntity = (CarEntity)entity;
    }

    public void DestroyListeners()
    {
        // Dropping the reference makes the next PlaySound create a new sound entity.
        soundEntity = null;
    }
}

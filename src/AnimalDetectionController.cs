using UnityEngine;

/// <summary>
/// On each animal: takes the hits of the player's bullets and reports each one to
/// GameManager.CheckLevels, which reads lifeTime (<= 0 is a kill) and shotMode, and sets singleShot.
/// </summary>
public class AnimalDetectionController : MonoBehaviour
{
    public float lifeTime = 100f;
    public string shotMode;
    /// <summary>Once set, the animal takes no more hits.</summary>
    public bool singleShot;
    public GameManager gameManager;

    /// <summary>A bullet strikes this animal in zone ("HeadShot", "LegShot", "BodyShot").</summary>
    public void TakeHit(string zone, float damage)
    {
        if (singleShot || lifeTime <= 0f)
        {
            return;
        }
        shotMode = zone;
        lifeTime -= damage;
        gameManager.AnimalName = name;
        gameManager.ShotMode = zone;
        gameManager.Animal = gameObject;
        gameManager.CheckLevels();
    }
}

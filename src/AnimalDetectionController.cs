using UnityEngine;

/// <summary>
/// On each animal. GameManager.CheckLevels reads lifeTime (<= 0 is a kill) and shotMode, and sets
/// singleShot.
/// </summary>
public class AnimalDetectionController : MonoBehaviour
{
    public float lifeTime = 100f;
    public string shotMode;
    public bool singleShot;
}

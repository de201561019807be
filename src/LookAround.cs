using UnityEngine;
using UnityEngine.UI;
using CnControls;
public class LookAround : MonoBehaviour 
{
    public float rotationX = 0F;
    public GameObject temp;
    bool moveFlag;
    /// <summary>
    /// Caches the last active child as the animated body. If no child is active, temp stays unset
    /// and Update throws when it plays an animation.
    /// </summary>
    void Start()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).gameObject.activeSelf)
            {
                temp = transform.GetChild(i).gameObject;
            }
        }

    }

    void Update()
    {
        float upDown = CnInputManager.GetAxis("Vertical2");

        // Pitch speed comes from the "Aim" pref, in degrees a second at full stick; unset, it is 50.
        // The pitch is held within 80 degrees of level: past straight up or down, the angles read
        // back with yaw and roll turned by 180, and forcing roll to 0 would flip the view.
        rotationX = Mathf.Clamp(rotationX - upDown * Time.deltaTime * PlayerPrefs.GetFloat("Aim", 50f), -80f, 80f);
        transform.localEulerAngles = new Vector3(rotationX, transform.localEulerAngles.y, 0);

        Vector3 direction = new Vector3(CnInputManager.GetAxis("Horizontal"), CnInputManager.GetAxis("Vertical"), 0);

        if (direction.x < 0 || direction.x > 0 || direction.y < 0 || direction.y > 0)
        {
            temp.GetComponent<Animation>().Play("walk");
             moveFlag = true;
        }
        else if (moveFlag)
        {
            moveFlag = false;
            temp.GetComponent<Animation>().Play("idle");
        }
    }
}

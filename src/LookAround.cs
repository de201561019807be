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
        transform.Rotate(-upDown * Time.deltaTime * PlayerPrefs.GetFloat("Aim", 50f), 0, 0);
        // Roll is forced to 0 after each rotate so pitch does not slowly add up into tilt.
        transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, 0);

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

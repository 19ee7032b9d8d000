/*
 * Drives a level-select screen. Main loads three saved progress values from PlayerPrefs. Update
 * applies them every frame by toggling locked and unlocked GUI textures and level colliders, and
 * loads a scene when a mouse click's raycast hits one of the named level colliders. Update relies
 * on the levelReached fields having been filled first.
 */
using System;
using UnityEngine;

[Serializable]
public class TEST : MonoBehaviour
{
    public GUITexture level1Unlocked;
    public GUITexture level1Locked;
    public GUITexture level2Unlocked;
    public GUITexture level2Locked;
    public GUITexture level3Unlocked;
    public GUITexture level3Locked;
    public GameObject level1Collider;
    public GameObject level2Collider;
    public GameObject level3Collider;
    public int levelReached1;
    public int levelReached2;
    public int levelReached3;

    public virtual void Update()
    {
        // A value of 1 unlocks levels 1 and 2, and 0 unlocks only level 1; any other value changes
        // nothing this frame and keeps the last state.
        if (levelReached1 == 1)
        {
            level1Unlocked.enabled = true;
            level1Locked.enabled = false;
            level1Collider.active = true;
            level2Unlocked.enabled = true;
            level2Locked.enabled = false;
            level2Collider.active = true;
        }
        else
        {
            if (levelReached1 == 0)
            {
                level1Unlocked.enabled = true;
                level1Locked.enabled = false;
                level1Collider.active = true;
                level2Unlocked.enabled = false;
                level2Locked.enabled = true;
                level2Collider.active = false;
            }
        }
        // Level 3 follows levelReached2 alone: 2 unlocks it, 0 locks it, and other values leave it
        // as it was.
        if (levelReached2 == 2)
        {
            level3Unlocked.enabled = true;
            level3Locked.enabled = false;
            level3Collider.active = true;
        }
        else
        {
            if (levelReached2 == 0)
            {
                level3Unlocked.enabled = false;
                level3Locked.enabled = true;
                level3Collider.active = false;
            }
        }
        if (levelReached3 == 3)
        {
        }
        else
        {
            if (levelReached3 == 0)
            {
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();
            // The ray reaches 20 units; the name of the hit collider's GameObject picks the scene,
            // and other names do nothing.
            if (Physics.Raycast(ray, out hit, 20))
            {
                if (hit.collider.name == "Level1Collider")
                    Application.LoadLevel("level1");
                if (hit.collider.name == "Level2Collider")
                    Application.LoadLevel("level2");
                if (hit.collider.name == "Level3Collider")
                    Application.LoadLevel("level3");
            }
        }
    }

    public virtual void Main()
    {
        // Missing keys read as 0, which leaves only level 1 open.
        levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
        levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
        levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
    }
}

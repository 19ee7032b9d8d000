/*
 * Restores the saved body color and decal choice when the component starts. It reads ChosenColor
 * and savedDecal from PlayerPrefs, looks up four decal objects by name, paints vehicle01's shared
 * material with the chosen texture, and activates one decal while hiding the rest. An on-screen
 * button loads the menu scene.
 */
using System;
using UnityEngine;

[Serializable]
public class VehicleGraphics : MonoBehaviour
{
    public int ChosenColor;
    public Renderer vehicle01;
    public int savedDecal;
    public Texture2D[] textures;
    public GameObject decal01;
    public GameObject decal02;
    public GameObject decal03;
    public GameObject decal04;

    public virtual void Start()
    {
        ChosenColor = PlayerPrefs.GetInt("ChosenColor");
        savedDecal = PlayerPrefs.GetInt("savedDecal");
        // These lookups replace any references assigned in the Inspector. GameObject.Find locates
        // only active objects, so each named decal must be active in the scene when Start runs for
        // its field to be set.
        decal01 = GameObject.Find("Decal01");
        decal02 = GameObject.Find("Decal02");
        decal03 = GameObject.Find("Decal03");
        decal04 = GameObject.Find("Decal04");

        // ChosenColor 0 through 8 selects a texture; ChangeTexture ignores an index at or beyond
        // the array length.
        if (ChosenColor == 0)
            ChangeTexture(0);
        if (ChosenColor == 1)
            ChangeTexture(1);
        if (ChosenColor == 2)
            ChangeTexture(2);
        if (ChosenColor == 3)
            ChangeTexture(3);
        if (ChosenColor == 4)
            ChangeTexture(4);
        if (ChosenColor == 5)
            ChangeTexture(5);
        if (ChosenColor == 6)
            ChangeTexture(6);
        if (ChosenColor == 7)
            ChangeTexture(7);
        if (ChosenColor == 8)
            ChangeTexture(8);

        // savedDecal 0, the value of a missing key, shows decal01 just as 1 does, so a fresh save
        // gets the first decal; values outside 0 to 4 change nothing.
        if (savedDecal == 0)
        {
            decal01.SetActiveRecursively(true);
            decal02.SetActiveRecursively(false);
            decal03.SetActiveRecursively(false);
            decal04.SetActiveRecursively(false);
        }
        if (savedDecal == 1)
        {
            decal01.SetActiveRecursively(true);
            decal02.SetActiveRecursively(false);
            decal03.SetActiveRecursively(false);
            decal04.SetActiveRecursively(false);
        }
        if (savedDecal == 2)
        {
            decal01.SetActiveRecursively(false);
            decal02.SetActiveRecursively(true);
            decal03.SetActiveRecursively(false);
            decal04.SetActiveRecursively(false);
        }
        if (savedDecal == 3)
        {
            decal01.SetActiveRecursively(false);
            decal02.SetActiveRecursively(false);
            decal03.SetActiveRecursively(true);
            decal04.SetActiveRecursively(false);
        }
        if (savedDecal == 4)
        {
            decal01.SetActiveRecursively(false);
            decal02.SetActiveRecursively(false);
            decal03.SetActiveRecursively(false);
            decal04.SetActiveRecursively(true);
        }
    }

    public virtual void ChangeTexture(int colors)
    {
        if (colors >= this.textures.Length)
            return;
        vehicle01.renderer.sharedMaterial.mainTexture = this.textures[colors];
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(10f, 90f, 200f, 40f), "Load Color Select Level"))
            Application.LoadLevel("MenuScene");
    }

    public virtual void Main()
    {
    }
}

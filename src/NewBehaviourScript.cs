/*
 * Restores saved vehicle customization when the component starts, in edit mode too. It reads the
 * body color, rim color and decal indices from PlayerPrefs, paints the body and the two rim
 * renderers from one shared texture array, and shows one of five decal objects. The field deger
 * selects which renderers ChangeTexture writes to, so it is set before every call. The body pass
 * runs first and the rim pass second, and both draw from the same textures list.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class NewBehaviourScript : MonoBehaviour
{
    public int ChosenColor;
    public int savedDecal;
    public int jantDecal;
    public int jantRenk;
    public int deger;
    public Renderer vehicle04;
    public Renderer jantRenk01;
    public Renderer jantRenk02;
    public Texture2D[] textures;
    public GameObject decal01;
    public GameObject decal02;
    public GameObject decal03;
    public GameObject decal04;
    public GameObject decal05;

    public NewBehaviourScript()
    {
        this.savedDecal = 1;
        this.jantDecal = 1;
    }

    public virtual void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh save gives texture 0 for body
        // and rims. It also gives a savedDecal of 0, which replaces the constructor's default of 1
        // and matches no decal branch below, leaving the decals as placed in the scene.
        ChosenColor = PlayerPrefs.GetInt("ChosenColor");
        jantRenk = PlayerPrefs.GetInt("jantRenk");
        savedDecal = PlayerPrefs.GetInt("savedDecal");
        jantDecal = PlayerPrefs.GetInt("jantDecal");
        // Only ChosenColor values 0 through 8 trigger a change; any other value leaves the body
        // material as it is.
        if (ChosenColor == 0)
        {
            this.deger = 0;
            ChangeTexture(0);
        }
        if (ChosenColor == 1)
        {
            this.deger = 0;
            ChangeTexture(1);
        }
        if (ChosenColor == 2)
        {
            this.deger = 0;
            ChangeTexture(2);
        }
        if (ChosenColor == 3)
        {
            this.deger = 0;
            ChangeTexture(3);
        }
        if (ChosenColor == 4)
        {
            this.deger = 0;
            ChangeTexture(4);
        }
        if (ChosenColor == 5)
        {
            this.deger = 0;
            ChangeTexture(5);
        }
        if (ChosenColor == 6)
        {
            this.deger = 0;
            ChangeTexture(6);
        }
        if (ChosenColor == 7)
        {
            this.deger = 0;
            ChangeTexture(7);
        }
        if (ChosenColor == 8)
        {
            this.deger = 0;
            ChangeTexture(8);
        }
        // Setting deger to 1 redirects ChangeTexture to the two rim renderers; jantRenk uses the
        // same 0 through 8 range and the same texture array as the body.
        if (jantRenk == 0)
        {
            this.deger = 1;
            ChangeTexture(0);
        }
        if (jantRenk == 1)
        {
            this.deger = 1;
            ChangeTexture(1);
        }
        if (jantRenk == 2)
        {
            this.deger = 1;
            ChangeTexture(2);
        }
        if (jantRenk == 3)
        {
            this.deger = 1;
            ChangeTexture(3);
        }
        if (jantRenk == 4)
        {
            this.deger = 1;
            ChangeTexture(4);
        }
        if (jantRenk == 5)
        {
            this.deger = 1;
            ChangeTexture(5);
        }
        if (jantRenk == 6)
        {
            this.deger = 1;
            ChangeTexture(6);
        }
        if (jantRenk == 7)
        {
            this.deger = 1;
            ChangeTexture(7);
        }
        if (jantRenk == 8)
        {
            this.deger = 1;
            ChangeTexture(8);
        }
        // Each savedDecal value from 1 to 5 activates exactly one decal, with its children, and
        // deactivates the other four.
        if (savedDecal == 1)
        {
            decal01.SetActiveRecursively(true);
            decal02.SetActiveRecursively(false);
            decal03.SetActiveRecursively(false);
            decal04.SetActiveRecursively(false);
            decal05.SetActiveRecursively(false);
        }
        if (savedDecal == 2)
        {
            decal01.SetActiveRecursively(false);
            decal02.SetActiveRecursively(true);
            decal03.SetActiveRecursively(false);
            decal04.SetActiveRecursively(false);
            decal05.SetActiveRecursively(false);
        }
        if (savedDecal == 3)
        {
            decal01.SetActiveRecursively(false);
            decal02.SetActiveRecursively(false);
            decal03.SetActiveRecursively(true);
            decal04.SetActiveRecursively(false);
            decal05.SetActiveRecursively(false);
        }
        if (savedDecal == 4)
        {
            decal01.SetActiveRecursively(false);
            decal02.SetActiveRecursively(false);
            decal03.SetActiveRecursively(false);
            decal05.SetActiveRecursively(false);
            decal04.SetActiveRecursively(true);
        }
        if (savedDecal == 5)
        {
            decal01.SetActiveRecursively(false);
            decal02.SetActiveRecursively(false);
            decal03.SetActiveRecursively(false);
            decal05.SetActiveRecursively(true);
            decal04.SetActiveRecursively(false);
        }
    }

    public virtual void OnGUI()
    {
    }

    /// <summary>
    /// Writes the texture into sharedMaterial, so the change reaches every renderer using that
    /// material. Only the upper bound is checked: with five textures, index 8 returns without
    /// change. A deger other than 0 or 1 changes nothing.
    /// </summary>
    public virtual void ChangeTexture(int colors)
    {
        if (this.deger == 0)
        {
            if (colors >= this.textures.Length)
                return;
            vehicle04.renderer.sharedMaterial.mainTexture = this.textures[colors];
        }
        if (this.deger == 1)
        {
            if (colors >= this.textures.Length)
                return;
            jantRenk01.renderer.sharedMaterial.mainTexture = this.textures[colors];
            jantRenk02.renderer.sharedMaterial.mainTexture = this.textures[colors];
        }
    }

    public virtual void Main()
    {
    }
}

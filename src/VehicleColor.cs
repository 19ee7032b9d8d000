/*
 * Applies the saved body color when the component starts: the ChosenColor index from PlayerPrefs
 * picks an entry of textures for vehicle01's shared material. An on-screen button returns to the
 * menu scene.
 */
using System;
using UnityEngine;

[Serializable]
public class VehicleColor : MonoBehaviour
{
    public int ChosenColor;
    public Renderer vehicle01;
    public Texture2D[] textures;

    public virtual void Start()
    {
        ChosenColor = PlayerPrefs.GetInt("ChosenColor");
        // Indices 0 through 8 are applied; a missing key reads as 0, so the first texture is used.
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
    }

    public virtual void ChangeTexture(int colors)
    {
        // Guards only the upper bound of textures.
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

/*
 * Erases every PlayerPrefs key when the component starts, so the saved color, decal and level keys
 * read by the other scripts fall back to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class DeleteAllPrefs : MonoBehaviour
{
    public string Attention;

    public DeleteAllPrefs()
    {
        this.Attention = "";
    }

    public virtual void Start()
    {
        PlayerPrefs.DeleteAll();
    }

    public virtual void Main()
    {
    }
}

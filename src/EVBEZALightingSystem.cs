/*
 * Declares an empty component with no fields or behavior of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class EVBEZALightingSystem : MonoBehaviour
{
    public virtual void Main()
    {
    }
}

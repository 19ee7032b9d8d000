/*
 * Declares an empty component, marked to run in edit mode, with no behavior.
 */
using System;
using UnityEngine;

[Serializable]
[ExecuteInEditMode]
public class EVBEZAInitialize : MonoBehaviour
{
    public virtual void Main()
    {
    }
}

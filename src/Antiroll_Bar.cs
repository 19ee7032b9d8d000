/*
 * Applies an anti-roll force on each physics step. It measures how far the suspension of each of
 * two wheel colliders is extended, then pushes the Rigidbody on this object up or down at each
 * grounded wheel, in opposite directions, scaled by AntiRoll.
 */
using System;
using UnityEngine;

[Serializable]
public class Antiroll_Bar : MonoBehaviour
{
    public WheelCollider WheelL;
    public WheelCollider WheelR;
    public float AntiRoll;

    public Antiroll_Bar()
    {
        this.AntiRoll = 5000;
    }

    public virtual void Update()
    {
    }

    public virtual void FixedUpdate()
    {
        WheelHit hit = new WheelHit();
        // Travel is suspension extension as a fraction of suspensionDistance; a wheel off the
        // ground keeps 1 and counts as fully extended.
        float travelL = 1;
        float travelR = 1;

        bool groundedL = WheelL.GetGroundHit(out hit);
        if (groundedL)
            travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;

        bool groundedR = WheelR.GetGroundHit(out hit);
        if (groundedR)
            travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;

        // Example: travelL 0.3, travelR 0.7 and AntiRoll 5000 give -2000, so the left wheel point
        // gets 2000 along its up axis and the right gets 2000 downward.
        float antiRollForce = (travelL - travelR) * AntiRoll;

        if (groundedL)
            GetComponent<Rigidbody> ().AddForceAtPosition (WheelL.transform.up * -antiRollForce, WheelL.transform.position);
        if (groundedR)
            GetComponent<Rigidbody> ().AddForceAtPosition (WheelR.transform.up * antiRollForce, WheelR.transform.position);
    }

    public virtual void Main()
    {
    }
}

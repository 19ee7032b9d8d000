/*
 * Keeps a visible wheel mesh matched to its WheelCollider each frame. It places the mesh where the
 * suspension puts the wheel, turns it by steer angle plus accumulated spin, and spawns a slip
 * effect on heavy sideways slip.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Vehicle/WheelAlignment")]
public class WheelAlignment : MonoBehaviour
{
    public WheelCollider CorrespondingCollider;
    public GameObject SlipPrefab;
    private float RotationValue;


    // Update is called once per frame
    public virtual void Update()
    {
        RaycastHit rayHit = new RaycastHit();

        Vector3 wheelStartPosition = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center);

        // The ray runs down the collider's up axis for suspension length plus radius. On a hit,
        // the wheel center sits one radius above the ground; otherwise it hangs at full extension.
        if (Physics.Raycast(wheelStartPosition, -CorrespondingCollider.transform.up, out rayHit, CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius))
            transform.position = rayHit.point + CorrespondingCollider.transform.up * CorrespondingCollider.radius;
        else
            transform.position = wheelStartPosition - CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance;
        transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);

        // One rpm is 360 degrees per 60 seconds, hence the factor 6; at 100 rpm and a 0.02 s frame
        // the wheel turns 12 degrees.
        RotationValue += CorrespondingCollider.rpm * 6 * Time.deltaTime;

        WheelHit CorrespondingGroundHit = new WheelHit();
        CorrespondingCollider.GetGroundHit(out CorrespondingGroundHit);

        // A new SlipPrefab instance is created every frame the slip stays above 10.
        if (Mathf.Abs(CorrespondingGroundHit.sidewaysSlip) > 10)
        {
            if (SlipPrefab)
                GameObject.Instantiate(SlipPrefab, CorrespondingGroundHit.point, Quaternion.identity);
        }
    }

    public virtual void Main()
    {
    }
}

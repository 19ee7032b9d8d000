/*
 * Keeps a visible wheel matched to a WheelCollider every frame. It places the wheel on the ground
 * or at full suspension droop and turns it by steer angle and accumulated spin. It also spawns a
 * slip effect where sideways slip is high.
 */
using UnityEngine;

[System.Serializable]
public class WheelAlignScript : MonoBehaviour
{
	
	public WheelCollider CorrespondingCollider; 
	public GameObject SlipPrefab;

	 public float RotationValue = 0.0f; 
    
    
     //recieve wheel collider info at runtime, raycast it to find its position above ground
     public void Update()
     {	         
	  
         RaycastHit hit = new RaycastHit(); 
        
         Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint(CorrespondingCollider.center); 
         
          // The ray runs down the collider's local up axis for suspension travel plus radius. A
          // hit puts the wheel center one radius above the contact point.
          if ( Physics.Raycast (ColliderCenterPoint,-CorrespondingCollider.transform.up, out hit,CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius)) 
          { 
         	transform.position = hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius); 
             
          } 
          else
         {
             transform.position = ColliderCenterPoint - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);  
         } 
          
           transform.rotation = CorrespondingCollider.transform.rotation*Quaternion.Euler(RotationValue,CorrespondingCollider.steerAngle,0);   
         
          // 360/60 is integer division and equals 6, so rpm becomes degrees per second. At 100 rpm
          // and a 0.02 s frame, the wheel turns 100 * 6 * 0.02 = 12 degrees.
          RotationValue += CorrespondingCollider.rpm * (360/60) * Time.deltaTime; 
          
		  WheelHit CorrespondingGroundHit = new WheelHit();
		  CorrespondingCollider.GetGroundHit(out CorrespondingGroundHit);
		  
		  if(Mathf.Abs(CorrespondingGroundHit.sidewaysSlip) > 1.5f)
		  	{
				// A new instance is spawned on every frame the threshold is exceeded. The test on
				// SlipPrefab skips spawning when no prefab is assigned.
				if(SlipPrefab)
					Instantiate(SlipPrefab, CorrespondingGroundHit.point, Quaternion.identity);
			}		  
         
  
     } 
}

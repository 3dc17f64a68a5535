/*
 * Keeps a visible wheel matched to a WheelCollider each frame, setting position from a suspension
 * ray, rotation from steer angle plus accumulated spin, and spawning slip effects.
 */
using UnityEngine;


	[System.Serializable]
	public class WheelAlignment_Script1 : MonoBehaviour {
		
		public WheelCollider CorrespondingCollider;
		public GameObject SlipPrefab;
		float RotationValue=0.0f;
		
		// Update is called once per frame
		void Update () 
		{
			RaycastHit Hit=new RaycastHit();
			
			Vector3 ColliderCenterPoint = CorrespondingCollider.transform.TransformPoint( CorrespondingCollider.center );
			
			// On a hit the wheel sits one radius above the hit point; otherwise it hangs at full
			// suspension travel.
			if ( Physics.Raycast( ColliderCenterPoint, -CorrespondingCollider.transform.up, out Hit,
				CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius ) )
			{
					transform.position = Hit.point + (CorrespondingCollider.transform.up * CorrespondingCollider.radius);
			}
			else
			{
				transform.position = ColliderCenterPoint - (CorrespondingCollider.transform.up * CorrespondingCollider.suspensionDistance);
			}
			
			transform.rotation = CorrespondingCollider.transform.rotation * Quaternion.Euler( RotationValue, CorrespondingCollider.steerAngle, 0 );
			
			// 360 / 60 is exactly 6 in integer math, turning rpm into degrees per second: 100 rpm
			// at 60 frames a second adds 10 degrees per frame.
			RotationValue += CorrespondingCollider.rpm * ( 360 / 60 ) * Time.deltaTime;
			
			WheelHit CorrespondingGroundHit=new WheelHit();
			CorrespondingCollider.GetGroundHit( out CorrespondingGroundHit );
			
			if ( Mathf.Abs( CorrespondingGroundHit.sidewaysSlip ) > 2f )
			{
				if ( SlipPrefab )
				{
					Instantiate( SlipPrefab, CorrespondingGroundHit.point, Quaternion.identity );
				}
			}
		}
	}

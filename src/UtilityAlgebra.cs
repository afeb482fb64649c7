using UnityEngine;
public class UtilityAlgebra {

	/// <summary>
	/// le changement de valeur entre pCurrent et pNext ne pourra etre plsu grad que pMaxV
	/// </summary>
	public static float SmoothFloat(float pCurrent, float pNext, float pMaxV){
		return SmoothFloat(pCurrent, pNext, pMaxV, Time.deltaTime);
	}
	public static float SmoothFloat(float pCurrent, float pNext, float pMaxV, float pTimeDelta){
		float diff = pNext-pCurrent;
		// Largest allowed step this call; rate 10 with delta 0.02 gives 0.2.
		float diffMax = pMaxV*pTimeDelta;
		
		// Within reach it snaps to the target exactly, so it never overshoots.
		if(Mathf.Abs(diff)<diffMax){
			return pNext;
		}
		
		return pCurrent + (diffMax*Mathf.Sign(diff) );
		
	}
	
	
	/// <summary>
	/// le changement de valeur entre pCurrent et pNext ne pourra etre plsu grad que pMaxV
	/// </summary>
	public static Vector3 SmoothVector(Vector3 pCurrent, Vector3 pNext, float pMaxV){
		
		Vector3 diff = pNext-pCurrent;
		float diffMax = pMaxV*Time.deltaTime;
		
		if(diff.magnitude<diffMax){
			return pNext;
		}
		
		
		// Moves a fixed length toward the target: the rate times the frame delta.
		return (pCurrent + ( diffMax*diff.normalized ) );
	}	
	
	/// <summary>
	/// vecteur entre la projection du point sur le segment et le point; zero hors du segment
	/// </summary>
	public static Vector3 GetVectorToLine(Vector3 p_PointPos, Vector3 p_LinePos, Vector3 p_LineNormal){
		
		// k is the projection parameter: dot(P - L, N) / dot(N, N). N must be non-zero.
		float k = (p_PointPos[0]* p_LineNormal[0] + p_PointPos[1]* p_LineNormal[1] + p_PointPos[2]* p_LineNormal[2]
				  - p_LinePos[0]* p_LineNormal[0] - p_LinePos[1]* p_LineNormal[1] - p_LinePos[2]* p_LineNormal[2])/
			     (p_LineNormal[0]*p_LineNormal[0]+p_LineNormal[1]*p_LineNormal[1]+p_LineNormal[2]*p_LineNormal[2]);
		
		
		// N spans the segment from L to L + N; outside 0..1 the projection lies past an end.
		if(k > 1 || k < 0){
			return Vector3.zero;
		}
		
		return p_PointPos - (p_LinePos + p_LineNormal * k);
	}
}

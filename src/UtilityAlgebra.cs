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
	public static Vector3 GetVectorToLine(Vector3 pPointPos, Vector3 pLinePos, Vector3 pLineNormal){
		
		// k is the projection parameter: dot(P - L, N) / dot(N, N). N must be non-zero.
		float k = (pPointPos[0]* pLineNormal[0] + pPointPos[1]* pLineNormal[1] + pPointPos[2]* pLineNormal[2]
				  - pLinePos[0]* pLineNormal[0] - pLinePos[1]* pLineNormal[1] - pLinePos[2]* pLineNormal[2])/
			     (pLineNormal[0]*pLineNormal[0]+pLineNormal[1]*pLineNormal[1]+pLineNormal[2]*pLineNormal[2]);
		
		
		// N spans the segment from L to L + N; outside 0..1 the projection lies past an end.
		if(k > 1 || k < 0){
			return Vector3.zero;
		}
		
		return pPointPos - (pLinePos + pLineNormal * k);
	}
}

/*
 * Waits until its object has come to rest, then casts rays downward to place a set of randomly
 * scaled and rotated blood planes on the surfaces below, grows them over a few seconds and removes
 * itself. Update runs two phases, told apart by whether m_BloodPlanes is still null: a stillness
 * check that calls DrawBlood once, then per-frame growth of each plane.
 */
using UnityEngine;

public class BloodFlowScript : MonoBehaviour {

    GameObject[] m_BloodPlanes;
    /// <summary>
    /// Parallel to m_BloodPlanes. Slots whose raycast missed keep the default 0, so they never pass
    /// the growth check in Update and their null plane is never touched.
    /// </summary>
    float[] m_PlaneGrowth;

    Color m_BloodColor = new Color(0.75f, 0, 0);
    Vector2 m_BloodSpread = new Vector2(0.5f, 0.5f);
    int     m_BloodPlaneNum = 10;

    Vector3 m_oldPosition = Vector3.zero;
    float   m_dist = 10.0f;

    /// Scale  = scaling only along x and z
    public Vector2 BloodSpread {
        get { return m_BloodSpread; }
        set { m_BloodSpread = value; }
    }

    public int BloodPlaneNum {
        get { return m_BloodPlaneNum; }
        set { m_BloodPlaneNum = value; }
    }

    public void SetBloodColor(Color color) {
        color.r *= 0.75f;
        color.g *= 0.75f;
        color.b *= 0.75f;

        m_BloodColor = color;

        if (m_BloodPlanes != null) {
            foreach (GameObject go in m_BloodPlanes) {
                // Slots whose raycast missed are null and are skipped.
                if (go != null)
                    go.renderer.material.color = color;
            }
        }
    }

	private void DrawBlood () {
		m_BloodPlanes = new GameObject[m_BloodPlaneNum];
		m_PlaneGrowth = new float[m_BloodPlaneNum];

		for (int i = 0; i < m_BloodPlanes.Length; i ++) {
			// With the default spread of 0.5, each ray leans at most 0.625 units sideways per unit
			// down.
			Vector3 rayOffset = new Vector3(Random.Range(-1.25f, 1.25f) * m_BloodSpread.x, 0, Random.Range(-1.25f, 1.25f) * m_BloodSpread.y);
			
			RaycastHit hit;
			// Layer mask 1 limits hits to layer 0 within 100 units.
			if (Physics.Raycast(transform.position, Vector3.down + rayOffset, out hit, 100.0f, 1)) {
				Quaternion rot = Quaternion.FromToRotation(Vector3.up, hit.normal);
				GameObject bloodPlane = ((GameObject)Instantiate(Resources.Load("Effects/BloodSysPrefabs/BloodPlane"), hit.point + hit.normal * 0.05f, rot)); 

				Vector3 planeScale = bloodPlane.transform.localScale;
				planeScale.Scale(new Vector3(Random.Range(0.5f, 2.0f), Random.Range(0.5f, 2.0f), Random.Range(0.5f, 2.0f)));
				bloodPlane.transform.localScale = planeScale;
				bloodPlane.transform.RotateAround(hit.normal, Random.Range(0.0f, 360.0f));

				bloodPlane.renderer.material.color = m_BloodColor;
				
				m_BloodPlanes[i] = bloodPlane;
				m_PlaneGrowth[i] = 1.25f + Random.Range(-0.05f, 0.025f);
			}
		}
	}
	
	void Update () {
        if (m_BloodPlanes == null) {
            // Moving average of per-frame movement. Once the object is still, the starting value
            // 10 times 0.85^n drops below 0.001 after about 57 frames, and only then are the
            // planes drawn.
            m_dist = m_dist * 0.85f + ((m_oldPosition - transform.position).magnitude) * 0.15f;
            if (m_dist > 0.001f) {
                m_oldPosition = transform.position;
            } else {
                DrawBlood();
            }
        } else {
		    bool allPlanesGrown = true;
		
		    for (int i = 0; i < m_BloodPlanes.Length; i ++) {
			    if (m_PlaneGrowth[i] > 1.001f) {
				    allPlanesGrown = false;
				    GameObject bloodPlane = m_BloodPlanes[i];
				
                    bloodPlane.transform.localScale *= Mathf.Pow(m_PlaneGrowth[i], 5.0f * Time.deltaTime);
				    // Each second the factor shrinks by 0.99^5 ≈ 0.951, so a start of 1.25 reaches
				    // 1.001 after about 4.4 seconds.
				    m_PlaneGrowth[i] *= Mathf.Pow(0.99f, 5.0f * Time.deltaTime);
			    }
		    }
		
		    if (allPlanesGrown) {
			    // Removes only this component; the planes stay in the scene.
			    Destroy(this);
		    }
        }
	}
}

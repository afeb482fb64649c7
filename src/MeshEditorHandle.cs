using UnityEngine;
using System.Collections.Generic;



// This script must be attached to an object with MeshFilter to allow
// editing its mesh through gizmos.
public class MeshEditorHandle : MonoBehaviour
{
    // Server part
    private Dictionary<Vector3, List<int>> m_mergedVertices;

    // Client part
    private Matrix4x4 m_mergedVerticesMatrix = Matrix4x4.identity;

    // Server part
    // Get vertices with shared position ("merged")
    public Dictionary<Vector3, List<int>>.KeyCollection GetMergedVertices()
    {
        // If current storage was calculated from different mesh position, recalculate it first
        if ((m_mergedVertices == null) || (m_mergedVerticesMatrix != transform.localToWorldMatrix))
        {
            // Keys are world-space positions, so any change of the transform makes the cache
            // stale.
            RecalculateMergedVertices();
        }
        return m_mergedVertices.Keys;
    }

    // Server part
    public void RecalculateMergedVertices()
    {
        // One vertex position keeps array of indices of vertices in actual mesh
        m_mergedVertices = new Dictionary<Vector3, List<int>>();

        MeshFilter tMeshFilter = transform.GetComponent<MeshFilter>();

        // Save vertices to temp storage to do not recalculate transform.TransformPoint(pos) every time
        Vector3[] tVertices = tMeshFilter.sharedMesh.vertices;
        for (int i = 0; i < tVertices.Length; ++i)
        {
            // Vertices merge only when their transformed positions are exactly equal as dictionary
            // keys.
            Vector3 tPos = transform.TransformPoint(tVertices[i]);
            if (!m_mergedVertices.ContainsKey(tPos))
            {
                m_mergedVertices[tPos] = new List<int>();
            }
            m_mergedVertices[tPos].Add(i);
        }
    }

    // Server part
    public void SetMergedVertex(Vector3 oldPos, Vector3 newPos)
    {
        // 1) Correct position in m_mergedVertices
        List<int> tIndices = m_mergedVertices[oldPos];
        m_mergedVertices.Remove(oldPos);
        // If newPos is already a key, its index list is replaced by this one.
        m_mergedVertices[newPos] = tIndices;

        MeshFilter tMeshFilter = transform.GetComponent<MeshFilter>();

        // 2) Correct actual mesh vertices
        Vector3[] tVertices = tMeshFilter.sharedMesh.vertices;
        // The mesh stores local positions, so match and write in local space.
        Vector3 transformedOldPos = transform.InverseTransformPoint(oldPos);
        Vector3 transformedNewPos = transform.InverseTransformPoint(newPos);
        for (int i = 0; i < tVertices.Length; ++i)
        {
            // Matching is by distance, so every vertex within 0.0001 of the old position moves.
            if ((tVertices[i] - transformedOldPos).magnitude < 0.0001f)
            {
                tVertices[i] = transformedNewPos;
            }
        }

        // The vertices array is a copy and must be assigned back. Editing sharedMesh affects every
        // object using this mesh.
        tMeshFilter.sharedMesh.vertices = tVertices;
        tMeshFilter.sharedMesh.RecalculateBounds();
        tMeshFilter.sharedMesh.RecalculateNormals();
    }

    // Client part
    public void Start()
    {
        // The handle is for editor use only; at runtime it removes itself.
        Debug.LogWarning("MeshEditorHandle: remove this from scene! Object: " + gameObject.name);
        Destroy(this);
    }
}

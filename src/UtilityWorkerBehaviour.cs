/*
 * Creates GameObjects with numbered names that carry this component. Awake runs during
 * AddComponent and marks each object to persist across scene loads.
 */
using System;
using UnityEngine;

/// <summary>
/// Worker object that survives level loads
/// </summary>
public class UtilityWorkerBehaviour : MonoBehaviour
{
    private static int s_counter = 0;

    public static UtilityWorkerBehaviour GetWorker()
    {
        var go = new  GameObject("Worker Game Object "+s_counter);
        ++s_counter;
        return go.AddComponent<UtilityWorkerBehaviour>();
    }

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}

/*
 * In Awake it destroys only this component; Reset sets both flags back to false.
 */
using UnityEngine;

public class QualityController : MonoBehaviour
{
    public bool DESTROY_ON_MOBILE_LOW_QUALITY;
    public bool DESTROY_ON_MOBILE ;

    void Awake()
    {
        Destroy(this);
    }

    public void Reset()
    {
        DESTROY_ON_MOBILE_LOW_QUALITY = false;
        DESTROY_ON_MOBILE = false;
    }
}

// Stand-ins for Unity's Standard Assets image effects that UtilityQuality switches on and off.
// There is no renderer: each is a plain camera behaviour whose enabled flag is all there is.
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class GlowEffect : MonoBehaviour { }

[RequireComponent(typeof(Camera))]
public class SSAOEffect : MonoBehaviour { }

[RequireComponent(typeof(Camera))]
public class BloomAndLensFlares : MonoBehaviour { }

[RequireComponent(typeof(Camera))]
public class Vignetting : MonoBehaviour { }

[RequireComponent(typeof(Camera))]
public class AntialiasingAsPostEffect : MonoBehaviour { }

// Stand-in for the Standard Assets image effects Blur, ColorCorrectionCurves and Vignetting: plain
// behaviours that are only enabled or not; nothing is drawn.
using UnityEngine;

public class Blur : MonoBehaviour { }

public class ColorCorrectionCurves : MonoBehaviour { }

public class Vignetting : MonoBehaviour { }

// Stand-ins for the renderer's camera image effects that GameLogic.ChangeSceneEffect switches on
// and off. No renderer is here: each is a component with nothing but its enabled flag.
using UnityEngine;

public class WaterWaveScript : MonoBehaviour
{
}

public class BlurScript : MonoBehaviour
{
}

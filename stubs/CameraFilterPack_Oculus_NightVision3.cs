// Stand-in for the camera filter effect: there is no renderer here, so it does nothing.
public class CameraFilterPack_Oculus_NightVision3 : UnityEngine.MonoBehaviour
{
}

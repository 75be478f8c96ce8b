// Stand-ins for the vehicle asset (RCCCarControllerV2) and for the camera rig and the minimap that
// GamePlayController sends SelectedCamera and initMap to: no physics and no rendering; each
// keeps what it is told and says it on the output.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public bool steeringWheelControl;
    public bool reverse;
    public bool racePressed;

    void ToggleGear()
    {
        reverse = !reverse;
        Debug.Log(name + " gear: " + (reverse ? "reverse" : "forward"));
    }

    void RaceDidPressed()
    {
        racePressed = true;
        Debug.Log(name + " race pedal down");
    }

    void RaceDidUnPressed()
    {
        racePressed = false;
        Debug.Log(name + " race pedal up");
    }
}

public class CameraSelection : MonoBehaviour
{
    public Transform target;

    void SelectedCamera(Transform vehicle)
    {
        target = vehicle;
        Debug.Log("Camera follows " + vehicle.name + " at " + vehicle.position);
    }
}

public class MiniMap : MonoBehaviour
{
    public Transform target;

    void initMap(Transform vehicle)
    {
        target = vehicle;
        Debug.Log("Minimap tracks " + vehicle.name);
    }
}

/*
 * Each frame, maps this object's screen point in the camera tagged CamFromTag to a ray from the
 * camera tagged CamToTag and moves GO to where that ray meets the plane y = 0. GO copies this
 * object's rotation, optionally keeping only the yaw. The component switches itself off if either
 * camera or GO is missing.
 */
using UnityEngine;

public class ObjectSliderFromCameraToCamera : MonoBehaviour
{
    public string CamFromTag;
    public string CamToTag;
    public GameObject GO;

    Camera CamFrom;
    Camera CamTo;

    public bool UseYRotation = true;
    void Start()
    {
        GameObject goFrom = GameObject.FindGameObjectWithTag(CamFromTag);
        GameObject goTo = GameObject.FindGameObjectWithTag(CamToTag);
        if (goFrom && goTo)
        {
            CamFrom = goFrom.GetComponent<Camera>();
            CamTo = goTo.GetComponent<Camera>();
        }
        if (CamFrom == null || CamTo == null)
        {
            enabled = false;
        }
    }

    void LateUpdate()
    {
        if (GO == null)
        {
            enabled = false;
            return;
        }
        Vector3 pos = CamFrom.WorldToScreenPoint(transform.position);
        Ray ray = CamTo.ScreenPointToRay(pos);
        // This moves along the ray to height zero. With origin y 10 and direction y -0.5, the step
        // is -(10 / -0.5) = 20, giving 10 + 20 * -0.5 = 0.
        Vector3 groundPos = ray.origin - ray.direction * (ray.origin.y / ray.direction.y);
        GO.transform.position = groundPos;
        GO.transform.rotation = transform.rotation;
        if (UseYRotation)
        {
            GO.transform.rotation = Quaternion.Euler(0, GO.transform.rotation.eulerAngles.y, 0);
        }
    }
}

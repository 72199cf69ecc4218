/*
 * Once at start, projects this object's screen point in one tagged camera into the other tagged
 * camera and places a copy of PlaceObject where that ray hits a collider.
 */
using UnityEngine;

[AddComponentMenu("Game/Other/Raycast from camera to camera")]
public class RayCastFromCameraToCamera : MonoBehaviour
{
    public string CamFromTag;
    public string CamToTag;
    public GameObject PlaceObject;

    private Camera FindCam(string tag)
    {
        GameObject g = GameObject.FindGameObjectWithTag(tag);
        if (g == null)
            return null;

        return g.GetComponent<Camera>();
    }

    void Start()
    {
        Camera from = FindCam(CamFromTag);
        Camera to = FindCam(CamToTag);
        if (from == null || to == null)
        {
            // If either tag or its Camera component is missing, nothing is placed.
            return;
        }

        Vector3 pos = from.WorldToScreenPoint(transform.position);
        Ray ray = to.ScreenPointToRay(pos);
        RaycastHit hit;

        if (Physics.Raycast(ray, out hit, float.MaxValue))
        {
            Instantiate(PlaceObject, hit.point, Quaternion.identity);
        }
    }

    void Update()
    {
    }
}

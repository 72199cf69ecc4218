/*
 * Each frame after movement, places GO where the main camera's ray through this object's screen
 * point meets the plane y = 0. It can copy this object's rotation and can then keep only the yaw.
 */
using UnityEngine;

public class ObjectSlider : MonoBehaviour
{
    public GameObject GO;

    public bool UseRotation = false;
    public bool UseYRotation = true;
    void Start()
    {
    }

  public void LateUpdate()
{
    Ray rayfromcenter = Camera.main.ScreenPointToRay(Camera.main.WorldToScreenPoint(transform.position));
    
    Vector3 pos = rayfromcenter.origin - rayfromcenter.direction * (rayfromcenter.origin.y / rayfromcenter.direction.y);
    GO.transform.position = pos;
    if (UseRotation)
    {
        GO.transform.rotation = transform.rotation;
    }
    if (UseYRotation)
    {
        GO.transform.rotation = Quaternion.Euler(0, GO.transform.rotation.eulerAngles.y, 0);
    }
  }
}

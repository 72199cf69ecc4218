using UnityEngine;

/// <summary>
/// Drag hint from GetPos to DropPos, opened by Parent. It destroys itself once Done is set.
/// </summary>
public class UI_DragDropTutorial : MonoBehaviour
{
    public Transform DropPos;
    public Transform GetPos;
    public GameObject Parent;
    public bool Done;

    void Update()
    {
        if (Done)
            Destroy(gameObject);
    }
}

// Stand-in for the ads service: an empty component, as MainGUI only finds or adds it.
using UnityEngine;

public class AdsController : MonoBehaviour
{
}

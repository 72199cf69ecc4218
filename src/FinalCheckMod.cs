/*
 * Holds an Image and a Text; it has no behaviour of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class FinalCheckMod : MonoBehaviour 
{
    public Image Pic;
    public Text Description;
}

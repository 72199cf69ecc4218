// Stand-in for the Game Center plug-in: there is no Game Center here, so login() leaves the player signed out.
using UnityEngine;

public class GCManageer : MonoBehaviour
{
    public void login()
    {
    }
}

/*
 * Empty MonoBehaviour that mesh controller types derive from; the unit bases constrain T to it.
 */
using UnityEngine;

public class MeshControllerBase : MonoBehaviour
{

}

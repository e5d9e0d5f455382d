/*
 * An empty MonoBehaviour component that adds no fields or messages.
 */
using UnityEngine;

public class GunHanddle : MonoBehaviour
{
}

/*
 * An empty MonoBehaviour component with no fields or behaviour.
 */
using UnityEngine;

public class Text_Tags_with_TypeRiter_Effects : MonoBehaviour {
}

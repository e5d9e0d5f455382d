/*
 * Exposes the instance that last ran Awake through a static field, along with two inspector-set
 * Text references.
 */
using UnityEngine;
using UnityEngine.UI;

public class UiManager : MonoBehaviour
{
    public static UiManager Instance;
    [Header("__ Refrences __")]
    public Text hrefDetailText;
    public Text hrefText;

    void Awake()
    {
        Instance = this;
    }
    // Use this for initialization
    void Start()
    {

    }
}

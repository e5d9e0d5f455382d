using UnityEngine;

/// <summary>The gun script on the objects tagged "gun_used" / "gun_used2".</summary>
public class Gun : MonoBehaviour
{
    /// <summary>What the shot did: 0 no decisive shot yet, 1 a criminal was hit, 2 an innocent was hit, 4 all criminals dead.</summary>
    public static int Var1;
    public static int dummyVar;
    public static int HeadshotCounter;
    public static string InnocentName;
    public static bool Active;

    public bool Zooming;
}

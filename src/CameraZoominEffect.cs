/*
 * Slides this camera toward a scope point while the selected gun reports zooming, and back to
 * where it started otherwise, hiding MyScope by shrinking its scale to zero.
 */
using UnityEngine;

public class CameraZoominEffect : MonoBehaviour
{
    public GameObject[] MyGuns;
    public GameObject Gun;
    public GameObject Scope;
    public Vector3 Prev;
    public GameObject MyScope;
    void Start()
    {
        // PlayerPrefs "gun" is used as an index into MyGuns, so it must lie within the array.
        Gun = MyGuns[PlayerPrefs.GetInt("gun")];
        // Scope stays unset until MyFun finds it by tag, 0.1 s after Start.
        Invoke("MyFun",0.1f);
        Prev = this.transform.position;

    }

    // Update is called once per frame
    void Update()
    {
       

        if(Gun.GetComponent<Gun>().Zooming)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, Scope.transform.position, Time.deltaTime * 1.5f);
        }
        if(!Gun.GetComponent<Gun>().Zooming)
        {
            this.transform.position = Vector3.MoveTowards(this.transform.position, Prev, Time.deltaTime * 1f);
            MyScope.transform.localScale = Vector3.zero;

        }
        
        
    }
    void MyFun()
    {
        Scope = GameObject.FindGameObjectWithTag("WeltarexScope");
    }
}

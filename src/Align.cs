/*
 * Moves the second of two scene cubes so that one of its faces lines up with the matching face of
 * the first, using each cube's scale as its size. Start looks both cubes up by name and aligns
 * them once.
 */
using UnityEngine;

public class Align : MonoBehaviour {


	GameObject obj1;
	GameObject obj2;
	
	// Use this for initialization
	void Start () {
        obj1 = GameObject.Find("CubeTest1");
        obj2 = GameObject.Find("CubeTest2");
        AlignObj(obj1, obj2, "y");

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void AlignObj(GameObject oldobj, GameObject obj2, string xy)
    {
        Vector3 oldpos = obj1.transform.position;
        Vector3 newpos = obj2.transform.position;
        Vector3 oldscale = obj1.transform.localScale;
        Vector3 newscale = obj2.transform.localScale;
        // Example for x: the first cube is at x 0 with scale 4 and the second at x 3 with scale 2.
        // The second is to the right, so x becomes (4-2)/2 + 0 = 1, and both right faces sit at 2.
        switch (xy)
        {
            case "x":
                float x;
                if (newpos.x < oldpos.x)
                {
                    x = -(oldscale.x - newscale.x) / 2 + oldpos.x;
                }
                else
                {
                    x = (oldscale.x - newscale.x) / 2 + oldpos.x;
                }
                obj2.transform.position = new Vector3(x, newpos.y, newpos.z);

                break;
            // The y option works on the z coordinate, using the same formula as x.
            case "y":
                float z;
                if (newpos.z < oldpos.z)
                {
                    z = -(oldscale.z - newscale.z) / 2 + oldpos.z;
                }
                else
                {
                    z = (oldscale.z - newscale.z) / 2 + oldpos.z;
                }
                obj2.transform.position = new Vector3(newpos.x, newpos.y, z);
                break;
            default:
                break;
        }


    }
}

/*
 * Turns the object by its local x: within 0.05 of 6.896 its local rotation is reset to zero, and
 * within 0.05 of -6.896 it is set to 180 degrees about Y.
 */
using UnityEngine;

public class Yu : MonoBehaviour
{
	void Start ()
    {
		
	}
	
	void Update ()
    {
        if (Vector3.Distance(transform.localPosition, new Vector3(6.896f, transform.localPosition.y, transform.localPosition.z)) < 0.05f)
        {
            transform.localEulerAngles = new Vector3(0, 0, 0);
        }

        if (Vector3.Distance(transform.localPosition, new Vector3(-6.896f, transform.localPosition.y, transform.localPosition.z)) < 0.05f)
        {
            transform.localEulerAngles = new Vector3(0, 180f, 0);
        }
    }
}

/*
 * Destroys its game object timeOut seconds (default 1) after Awake, first detaching child
 * transforms if detachChildren is set so they are not destroyed with it.
 */
using UnityEngine;

[System.SerializableAttribute]
public class TimedObjectDestructor : MonoBehaviour
{
    public float timeOut;
    public bool detachChildren;

    public TimedObjectDestructor()
    {
        timeOut = 1.0f;
    }

    public virtual void Awake()
    {
        Invoke("DestroyNow", timeOut);
    }

    public virtual void DestroyNow()
    {
        if (detachChildren)
        {
            transform.DetachChildren();
        }
        DestroyObject(gameObject);
    }
}

/*
 * Subscribes once to a shared Vector3 subject; when a vector matching this object's local x and z
 * arrives, it emits a new vector one unit lower in x.
 */
using UnityEngine;
using UniRx;
public class TestCube : MonoBehaviour
{
    public Subject<Vector3> transmissionSubject;
    bool first=true;
    // Update is called once per frame
    void Update()
    {
        if(first)
        {
            if (transmissionSubject != null)
            {
                transmissionSubject.Where(
                    // イベントのフィルター
                    ev => ev.x == transform.localPosition.x&&ev.z==transform.localPosition.z
                ).Subscribe(
                    ev =>
                    {
                    transmissionSubject.OnNext(new Vector3(transform.localPosition.x-1f,0,transform.localPosition.z));
                    }
                ).AddTo(this);
            }
            // This is set even when the subject is still null, so a subject assigned later is
            // never subscribed.
            first=false;
        }

    }
}

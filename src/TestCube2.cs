/*
 * Spreads an Electrical event across cubes. Each cube subscribes on its first Update. When an
 * event's position matches the cube's local x and z, the cube turns red, adds itself to CubeList
 * and re-emits toward its four x/z neighbours. A coroutine later clears the busy flag and re-arms
 * subscription.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UniRx;
public class TestCube2 : MonoBehaviour
{
    public Subject<Electrical> transmissionSubject;
    bool first=true;
    [SerializeField]public bool isCheck;
    // Update is called once per frame
    void Update()
    {
        if (first)
        {
            if (transmissionSubject != null)
            {
                transmissionSubject.Where(
                    // イベントのフィルター
                    ev => ev.Position.x == transform.localPosition.x && ev.Position.z == transform.localPosition.z
                ).Subscribe(
                    ev =>
                        {
                            // Without this flag, neighbours would send the event back to this cube
                            // and the calls would recurse without end.
                            if (isCheck)
                            {
                                return;
                            }
                            isCheck = true;
                            StartCoroutine(ElectOff());
                            ev.CubeList.Add(this);
                            GetComponent<Renderer>().material.color=Color.red;
                            // ev is reused: its Position is reset from pos before each synchronous
                            // OnNext, so each neighbour sees one offset.
                            var pos = ev.Position;
                            ev.Position = pos + new Vector3(1, 0, 0);
                            transmissionSubject.OnNext(new Electrical(ev));
                            ev.Position = pos + new Vector3(-1, 0, 0);
                            transmissionSubject.OnNext(new Electrical(ev));
                            ev.Position = pos + new Vector3(0, 0, 1);
                            transmissionSubject.OnNext(new Electrical(ev));
                            ev.Position = pos + new Vector3(0, 0, -1);
                            transmissionSubject.OnNext(new Electrical(ev));
                            // ev.Position still holds the last offset, pos plus (0,0,-1), so this
                            // logs only when the handling cube sits at x 2, z 2.
                            if(ev.Position.x==2)
                            {
                                if(ev.Position.z==1)
                                {
                                    foreach(var cube in ev.CubeList)
                                    {
                                        Debug.Log(cube.transform.position);
                                    }
                                }
                            }
                        }
                ).AddTo(this);
            }
            first = false;
        }
    }
    IEnumerator ElectOff()
    {
        Debug.Log("消えるよ");
        yield return new WaitForSeconds(5);
        isCheck = false;
        first = true;
    }
}

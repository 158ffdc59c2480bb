using System.Collections.Generic;
using UnityEngine;
public class Electrical
{
    public Vector3 Position;
    // Every copy made during one spread shares this list.
    public List<TestCube2> CubeList;
    public Electrical(Vector3 position)
    {
        Position = position;
        CubeList = new List<TestCube2>();
    }
    public Electrical(Electrical other)
    {
        Position = other.Position;
        CubeList = other.CubeList;
    }
}

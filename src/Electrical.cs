using System.Collections.Generic;
using UnityEngine;
public class Electrical
{
    public Vector3 Position;
    // Every copy made during one spread shares this list.
    public List<TestCube2> _cubeList;
    public List<TestCube2> CubeList => _cubeList;
    public Electrical(Vector3 position)
    {
        Position = position;
        _cubeList = new List<TestCube2>();
    }
    public Electrical(Electrical other)
    {
        Position = other.Position;
        _cubeList = other._cubeList;
    }
}

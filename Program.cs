/*
 * Builds cubes from a text map in the file named by the first argument. The next two arguments
 * give the start cell. From that cell it sends a line signal, and every line signal is printed. It
 * also sends an electrical spread, printed as the cubes that spread reached. The spread is
 * repeated after sixty frames.
 */
using UnityEngine;
var line = new Subject<Vector3>();
var electricity = new Subject<Electrical>();
line.Subscribe(signal => Console.WriteLine("signal " + signal));
Program.Load(File.ReadAllLines(args[0]), line, electricity);
var start = new Vector3(float.Parse(args[1]), 0, float.Parse(args[2]));
line.OnNext(start);
Spread();
for (var i = 0; i < 60; i++)
    MonoBehaviour.Frame(0.1f);
Spread();

void Spread()
{
    // A fresh Electrical gives each spread its own empty CubeList.
    var ev = new Electrical(start);
    electricity.OnNext(ev);
    foreach (var cube in ev.CubeList)
        Console.WriteLine("reached " + cube.transform.position + " " + cube.GetComponent<Renderer>().material.color);
}

public partial class Program
{
    // Lays out the map and runs the first frame.
    public static void Load(string[] map, Subject<Vector3> line, Subject<Electrical> electricity)
    {
        for (var z = 0; z < map.Length; z++)
            for (var x = 0; x < map[z].Length; x++)
            {
                // Any character other than # or - leaves a gap with no cube.
                if (map[z][x] is not ('#' or '-'))
                    continue;
                var cube = new GameObject();
                cube.transform.localPosition = new Vector3(x, 0, z);
                if (map[z][x] == '#')
                    cube.AddComponent<TestCube2>().transmissionSubject = electricity;
                else
                    cube.AddComponent<TestCube>().transmissionSubject = line;
            }
        MonoBehaviour.Frame(0);
    }
}

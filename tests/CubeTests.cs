/*
 * Checks the cubes that Program.Load builds: a row relaying a line signal, an electrical spread's
 * order, colour and log, and a five-second mark. Send publishes a fresh Electrical and returns the
 * list the cubes filled.
 */
using System.Reactive.Subjects;
using UnityEngine;
using Xunit;
// One class: the stand-in engine's state is static.
public class CubeTests
{
    readonly Subject<Electrical> electricity = new();

    List<TestCube2> Send(float x, float z)
    {
        var ev = new Electrical(new Vector3(x, 0, z));
        electricity.OnNext(ev);
        return ev.CubeList;
    }

    [Fact]
    public void RowRelaysToTheFirstGap()
    {
        var line = new Subject<Vector3>();
        var carried = new List<float>();
        line.Subscribe(signal => carried.Add(signal.x));
        Program.Load(new[] { "--.---" }, line, electricity);
        line.OnNext(new Vector3(5, 0, 0));
        // Subscribed before the cubes exist, the recorder gets the sent 5 and each relay down to
        // the gap at 2, so the cubes at 0 and 1 never appear.
        Assert.Equal(new float[] { 5, 4, 3, 2 }, carried);
    }

    [Fact]
    public void SpreadIsDepthFirstAndLogged()
    {
        Program.Load(new[] { "#..#", "#.#.", "###." }, new Subject<Vector3>(), electricity);
        var stdout = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        var reached = Send(2, 2);
        Console.SetOut(stdout);
        var positions = reached.Select(cube => cube.transform.position);
        // The spread is depth first: from 22 it walks the left column down to 00 before taking 21,
        // and it never reaches the lone cube at 30.
        Assert.Equal("22 12 02 01 00 21", string.Join(" ", positions.Select(p => $"{p.x}{p.z}")));
        Assert.All(reached, cube => Assert.Equal(Color.red, cube.GetComponent<Renderer>().material.color));
        // Each reached cube must log its position once, in reach order, and nothing else may be
        // written except the removed fixed line.
        Assert.Equal(string.Concat(positions.Select(p => p + "\n")), output.ToString().Replace("消えるよ\n", ""));
    }

    [Fact]
    public void MarkClearsAfterFiveSeconds()
    {
        Program.Load(new[] { "##" }, new Subject<Vector3>(), electricity);
        var first = Send(0, 0);
        MonoBehaviour.Frame(4.9f);
        Assert.Empty(Send(0, 0));
        // The clock now stands 5.1 past the first spread, beyond the five-second mark.
        MonoBehaviour.Frame(0.2f);
        MonoBehaviour.Frame(0);
        Assert.Equal(first, Send(0, 0));
    }
}

/*
 * Runs one drawing pass against the stub host: a call with parameters must add a polyline and
 * write its extended data, and a later call with no parameters must hand the collected ids to
 * BuildRoad.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Calveren.Plugin;
using DrawMethod_TFBP1z;
using Xunit;

public class DrawMethodTests
{
    [Fact]
    public void DrawsTheSectionThenHandsTheRoadToTheHost()
    {
        var output = new StringWriter();
        // The stub host reports through Console, so redirecting it lets the test read what
        // AddXData and BuildRoad print.
        Console.SetOut(output);
        var d = new Dictionary<string, double> { ["W0"] = 2, ["x"] = 10 };
        foreach (var name in "H0 H1 PDH PDW PDW0 PH PTH PTW TH W1 y z 北偏角 右偏角".Split(' '))
        {
            d[name] = 0;
        }
        var ids = new List<ulong>();
        var (names, draw) = new DrawMethod_TFFZz().DrawMethod();
        draw(new Dictionary<string, string>(), d, ids);
        // Plines is static and keeps entries from earlier runs, so the vertex is found through the
        // id this run added to ids, not by index zero.
        Assert.Equal(new Point(10, 2, 0), CCreateObject.Plines[(int)ids[0]][0]);
        Assert.Contains($"{ids[0]} W0=2", output.ToString());
        // An empty parameter dictionary on the second call is the case expected to pass the
        // collected ids, one here, to BuildRoad.
        draw(new Dictionary<string, string>(), new Dictionary<string, double>(), ids);
        Assert.Contains("BuildRoad TFBP1z: 1 objects", output.ToString());
    }
}

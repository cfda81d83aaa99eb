// Stand-in for the CAD host, which is not rebuilt.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Calveren.Plugin;

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
    }

    public class Host
    {
        static void Main(string[] args)
        {
            var d = new Dictionary<string, double>();
            foreach (var arg in args)
            {
                var pair = arg.Split('=');
                d[pair[0]] = double.Parse(pair[1]);
            }
            new DrawMethod_TFBP1z.DrawMethod_TFFZz().DrawMethod().Item2(new Dictionary<string, string>(), d, new List<ulong>());
            foreach (var line in CCreateObject.Plines)
            {
                Console.WriteLine(string.Join(" ", line));
            }
        }
    }
}

namespace Calveren.Plugin
{
    public record struct Point(double X, double Y, double Z);

    public static class CCreateObject
    {
        public static List<Point[]> Plines = new();

        public static ulong CreatePline(ref Point first, int count, bool closed)
        {
            Plines.Add(MemoryMarshal.CreateSpan(ref first, count).ToArray());
            return (ulong)(Plines.Count - 1);
        }

        public static void ObjectTransform_Z(ulong id, double angle)
        {
            var pts = Plines[(int)id];
            double c = Math.Cos(angle), s = Math.Sin(angle);
            for (int i = 0; i < pts.Length; i++)
            {
                pts[i] = new Point(pts[i].X * c - pts[i].Y * s, pts[i].X * s + pts[i].Y * c, pts[i].Z);
            }
        }

        public static void ObjectMove(ulong id, Point from, Point to)
        {
            var pts = Plines[(int)id];
            for (int i = 0; i < pts.Length; i++)
            {
                pts[i] = new Point(pts[i].X + to.X - from.X, pts[i].Y + to.Y - from.Y, pts[i].Z + to.Z - from.Z);
            }
        }
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value)
        {
            Console.WriteLine($"{id} {key}={value}");
        }
    }

    public static class BuildRoadExtension
    {
        public static void BuildRoad(this MainFormWithIterface.IDrawMethod method, List<ulong> ids)
        {
            Console.WriteLine($"BuildRoad {method.DrawMethod().Item1[0]}: {ids.Count} objects");
        }
    }
}

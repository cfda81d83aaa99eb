/*
 * Registers a drawing routine under the key "TFBP1z" that draws one closed seven-vertex section
 * polyline from named dimensions. The polyline is rotated about Z, moved to (x, y, z) and tagged
 * with every input value, and its id is collected. A call with no numeric values instead passes
 * the collected ids to BuildRoad.
 */
using System;
using System.Collections.Generic;
using MainFormWithIterface;
using Calveren.Plugin;

namespace DrawMethod_TFBP1z
{
    public class DrawMethod_TFFZz : IDrawMethod
    {
        public (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            return
            ((new string[] { "TFBP1z" }, DrawSection));
        }

        private void DrawSection(Dictionary<string, string> s, Dictionary<string, double> d, List<ulong> tempIds)
        {
            if (d.Count == 0)
            {
                BuildRoadExtension.BuildRoad(this,tempIds);
                return;
            }
            // Every key read here must be present, or the indexer throws KeyNotFoundException.
            double H0 = d["H0"];
            double H1 = d["H1"];
            double PDH = d["PDH"];
            double PDW = d["PDW"];
            double PDW0 = d["PDW0"];
            double PH = d["PH"];
            double PTH = d["PTH"];
            double PTW = d["PTW"];
            double TH = d["TH"];
            double W0 = d["W0"];
            double W1 = d["W1"];
            double x = d["x"];
            double y = d["y"];
            double z = d["z"];
            double 北偏角 = d["北偏角"];
            // Only 右偏角 is converted from degrees to radians; 北偏角 is added unconverted.
            double 右偏角 = d["右偏角"]*Math.PI/180;

            // The profile lies in the XZ plane (y is 0), with negative x and z offsets.
            var pts = new Point[]
            {
                new Point(-W0, 0f, -H0),
                new Point(-PDW0, 0f, -(H0 + PH)),
                new Point(-(PDW0 + PDW), 0f, -(H1 + PDH + TH)),
                new Point(-(PDW0 + PDW + PTW), 0f, -(H1 + PDH + TH + PTH)),
                new Point(-(PDW0 + PDW + PTW), 0f, -(H1 + PDH + PTH)),
                new Point(-(PDW0 + PDW), 0f, -(H1 + PDH)),
                new Point(-W1, 0f, -H1)
            };
            var line = CCreateObject.CreatePline(ref pts[0], pts.Length, true);
            // When both angles are zero, the turn is −π/2.
            CCreateObject.ObjectTransform_Z(line, 北偏角 + 右偏角 - Math.PI / 2);
            // Moving after rotating keeps the rotation about the origin.
            CCreateObject.ObjectMove(line, new Point(0, 0, 0), new Point(x, y, z));
            
            foreach(var pair in s)
            {
                Tools.AddXData(line, pair.Key, pair.Value);
            }

            foreach (var pair in d)
            {
                // Numeric values are stored as text through ToString.
                Tools.AddXData(line, pair.Key, pair.Value.ToString());
            }


            tempIds.Add(line);

        }
    }
}

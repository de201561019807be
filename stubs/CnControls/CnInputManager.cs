// Stand-in for the CnControls touch joystick asset (no registry serves it): the on-screen sticks'
// axes, held by the example.
using System.Collections.Generic;

namespace CnControls
{
    public static class CnInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>What the on-screen sticks hold on that axis, 0 when untouched.</summary>
        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0f;
        }

        /// <summary>Holds a stick's axis at value until changed, as a thumb on the stick would.</summary>
        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }
    }
}

// Stand-in for the Touch Controls Kit on-screen controls: axis values of its touch controllers, set by the host.
using System.Collections.Generic;

namespace TouchControlsKit
{
    public static class InputManager
    {
        static readonly Dictionary<(string, string), float> axes = new Dictionary<(string, string), float>();

        /// <summary>The value the host set for this controller's axis; 0 otherwise.</summary>
        public static float GetAxis(string controllerName, string axisName)
        {
            return axes.TryGetValue((controllerName, axisName), out float v) ? v : 0f;
        }

        /// <summary>Host side: the axis value the touch controller reports until set again.</summary>
        public static void SetAxis(string controllerName, string axisName, float value)
        {
            axes[(controllerName, axisName)] = value;
        }

        /// <summary>For tests: every axis back to 0.</summary>
        public static void Reset() { axes.Clear(); }
    }
}

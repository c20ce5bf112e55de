// Stand-in for Control Freak's touch input (CFInput), an outside plug-in: its axes and buttons read
// UnityEngine.Input.
using UnityEngine;

public static class CFInput
{
    public static float GetAxis(string axisName) => Input.GetAxis(axisName);
    public static bool GetButton(string buttonName) => Input.GetButton(buttonName);
}

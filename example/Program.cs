// Plays the engine's part for JumpDistance; README.md says how to run it.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// An argument that is present must parse as a float or float.Parse throws; missing ones default to
// 90, 0.5 and 1.
float Arg(int i, float value) => args.Length > i ? float.Parse(args[i]) : value;
string F(float value) => value.ToString("0.###");

var go = new GameObject();
var jump = go.AddComponent<JumpDistance>();
jump.arrow = go.AddComponent<Image>();
jump.m_RotateDegrees = Arg(0, 90);
jump.m_RotateInterval = Arg(1, 0.5f);
jump.m_GrowInterval = Arg(2, 1);
jump.m_startColor = new Color(0, 1, 0, 1);
jump.m_maxColor = new Color(1, 0, 0, 1);
go.SendMessage("Start");
var calls = new Dictionary<string, Action> { ["direction"] = jump.SetDirection, ["power"] = jump.SetPower, ["hide"] = jump.Hide, ["reset"] = jump.Reset };
string line;
while ((line = Console.ReadLine()) != null)
{
    if (int.TryParse(line, out int steps))
    {
        // Runs that many 0.02-second steps, so 50 advances one second, and stops early once the
        // object is hidden.
        for (int i = 0; i < steps && go.activeSelf; i++)
        {
            Time.fixedDeltaTime = 0.02f;
            go.SendMessage("FixedUpdate");
        }
    }
    else if (calls.TryGetValue(line, out var call))
    {
        call();
    }
    // This is printed after every input line, blank ones included.
    var c = jump.arrow.color;
    Console.WriteLine($"trajectory {F(jump.GetTrajectory())} factor {F(jump.GetFactor())} colour {F(c.r)} {F(c.g)} {F(c.b)} {F(c.a)} {(go.activeSelf ? "shown" : "hidden")}");
}

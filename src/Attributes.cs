/*
 * Declares two enums of screen corners and edges, and a casthit struct pairing an index, distance
 * and name.
 */
using UnityEngine;

public enum Alignment
{
    None,
    LeftTop, RightTop, LeftBot, RightBot,
    MiddleTop, MiddleBot
}

public enum TouchPosition
{
    Top, Middle, Bottom, TopLeft, TopRight, MiddleLeft, MiddleRight, BottomLeft, BottomRight
}

struct casthit {
    public int index;
    public float distance;
    public string name;
}

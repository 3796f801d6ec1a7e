/*
 * Enumerates options for screen transitions: diamond and spiral direction, horizontal or vertical
 * sweep, starting corner or side, and in or out. Every enum except TransitionType also offers
 * Random.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public enum DiamondDirection
{
    Inward,
    Outward,
    Random
}
public enum SpiralDirection
{
    Clockwise,
    CounterClockwise,
    Random
}
public enum TransitionDirection
{
    Horizontal,
    Vertical,
    Random
}
public enum TransitionStartCorner
{
    TopLeft,
    TopRight,
    BottomLeft,
    BottomRight,
    Random
}
public enum TransitionStartSide
{
    Top,
    Left,
    Bottom,
    Right,
    Random
}
public enum TransitionType
{
    In,
    Out
}

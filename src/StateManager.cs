/*
 * Holds the current AoTang and ChengXing state objects in static fields shared across the program.
 */
using UnityEngine;
using Talmenix.Sugar;

public class StateManager
{
    public static AoTangState currentAoTangState;
    public static ChengXingState currentChengXingState;
}

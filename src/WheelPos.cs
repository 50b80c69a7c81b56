/*
 * Names four wheel positions: front and rear, each left and right.
 */
using UnityEngine;

public enum WheelPos
{
    FRONT_LEFT,
    FRONT_RIGHT,
    REAR_LEFT,
    REAR_RIGHT
}

using UnityEngine;

public class Utilities
{
    /// <summary>
    /// v turned anticlockwise by degrees, as a unit vector; callers scale it to the length they
    /// need.
    /// </summary>
    public static Vector2 Rotate(Vector2 v, float degrees)
    {
        float rad = degrees * Mathf.Deg2Rad;
        float cos = Mathf.Cos(rad);
        float sin = Mathf.Sin(rad);
        return new Vector2(v.x * cos - v.y * sin, v.x * sin + v.y * cos).normalized;
    }
}

/*
 * Reduces a size to its ratio using the greatest common divisor, so 1080 by 1920 gives 9 by 16.
 */
using UnityEngine;

public class AspectRatio
{
    public static Vector2 GetAspectRatio(int x, int y)
    {
        int d = Divisor(x, y);
        return new Vector2(x / d, y / d);
    }

    static int Divisor(int a, int b) => b == 0 ? a : Divisor(b, a % b);
}

using UnityEngine;

namespace ACCESS
{
  public static class AccessMathUtils
  {
    /// <summary>
    /// True when p lies inside triangle abc or on its edge; p is taken in the triangle's plane.
    /// </summary>
    public static bool PointInTriangle(Vector3 p, Vector3 a, Vector3 b, Vector3 c)
    {
      return SameSide(p, a, b, c) && SameSide(p, b, a, c) && SameSide(p, c, a, b);
    }

    static bool SameSide(Vector3 p1, Vector3 p2, Vector3 a, Vector3 b)
    {
      Vector3 cp1 = Vector3.Cross(b - a, p1 - a);
      Vector3 cp2 = Vector3.Cross(b - a, p2 - a);
      return Vector3.Dot(cp1, cp2) >= 0;
    }
  }
}

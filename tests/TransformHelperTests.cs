/*
 * Checks TransformHelper's geometry against worked values, then its hierarchy search and position
 * limits. The pure maths needs no game, while the limits are only known once the game and its
 * camera have started. Vectors are compared with a small tolerance.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TransformHelperTests
{
    private static void Near(Vector3 expected, Vector3 actual)
    {
        // The 1e-3 tolerance absorbs float rounding.
        Assert.True((expected - actual).magnitude < 1e-3f, $"{expected} != {actual}");
    }

    [Fact]
    public void GeometryFollowsTheComments()
    {
        Vector3 p0 = new Vector3(0, 0, 0), p1 = new Vector3(1, 2, 0), p2 = new Vector3(3, 2, 0), p3 = new Vector3(4, 0, 0);
        // At t = 0.5 a cubic Bezier weights the points 1, 3, 3, 1 over 8: here (0 + 3 + 9 + 4, 0 +
        // 6 + 6 + 0) / 8 = (2, 1.5, 0).
        Near((p0 + p1 * 3 + p2 * 3 + p3) * 0.125f, TransformHelper.BezierPoint(0.5f, p0, p1, p2, p3));

        // The three points are each 2 from (2, 0), so that is the centre and 2 the radius.
        Vector2 centre = TransformHelper.Circumcircle(new Vector2(0, 0), new Vector2(2, 2), new Vector2(4, 0), out double radius);
        Assert.Equal(2, radius, 3);
        Near(new Vector3(2, 0, 0), centre);

        List<int> list = new List<int> { 1, 2, 3 };
        int taken = TransformHelper.GetListRandomValueAndRemove(list);
        Assert.Equal(2, list.Count);
        Assert.DoesNotContain(taken, list);
        // An empty list gives 0 rather than throwing.
        Assert.Equal(0, TransformHelper.GetListRandomValueAndRemove(new List<int>()));

        Vector3 forward = new Vector3(0, 0, 1);
        // The signed angle about up is positive to the right of forward, negative to the left, and
        // -180 straight behind.
        Assert.Equal(90, TransformHelper.GetAngle(forward, new Vector3(1, 0, 0), Vector3.up), 3);
        Assert.Equal(-90, TransformHelper.GetAngle(forward, new Vector3(-1, 0, 0), Vector3.up), 3);
        Assert.Equal(-180, TransformHelper.GetAngle(forward, new Vector3(0, 0, -1), Vector3.up), 3);

        // By default the point turns about the vertical axis, so (1, 0, 0) by 90 degrees goes to
        // (0, 0, -1); with false it turns about z, to (0, 1, 0).
        Near(new Vector3(0, 0, -1), TransformHelper.GetRotPos(new Vector3(1, 0, 0), Vector3.zero, 90));
        Near(new Vector3(0, 1, 0), TransformHelper.GetRotPos(new Vector3(1, 0, 0), Vector3.zero, 90, false));
        // The height of (1, 5, 0) is ignored, giving a flat unit direction at right angles to it.
        Near(new Vector3(0, 0, 1), TransformHelper.GetVerticalDir(new Vector3(1, 5, 0)));
    }

    [Fact]
    public void HierarchySearchAndLimits()
    {
        // The limits come from the game's camera.
        Game.Start();
        GameObject root = new GameObject("HelperRoot");
        GameObject hidden = new GameObject("Some_Hidden_Child");
        hidden.transform.SetParent(new GameObject("Mid").transform);
        hidden.transform.parent.SetParent(root.transform);
        hidden.SetActive(false);
        // The search matches by substring, reaches inactive children and checks the root itself.
        Assert.Same(hidden.transform, TransformHelper.FindChildByRecursion(root.transform, "Hidden"));
        Assert.Same(root.transform, TransformHelper.FindChildByRecursion(root.transform, "Helper"));
        Assert.Null(TransformHelper.FindChildByRecursion(root.transform, "Nothing"));

        root.transform.position = new Vector3(-12, 3, 4);
        TransformHelper.LimitPos(root.transform);
        // When x is beyond 10 either way it is clamped to 10 with its sign, y becomes 0 and z
        // takes the sign of x; inside that range the position is untouched.
        Near(new Vector3(-10, 0, -1), root.transform.position);
        root.transform.position = new Vector3(12, 3, 4);
        TransformHelper.LimitPos(root.transform);
        Near(new Vector3(10, 0, 1), root.transform.position);
        root.transform.position = new Vector3(5, 3, 4);
        TransformHelper.LimitPos(root.transform);
        Near(new Vector3(5, 3, 4), root.transform.position);
        Object.Destroy(root);
    }
}

/*
 * Static helpers for Unity scenes: finding children by name fragment, converting between world,
 * screen and canvasMain coordinates, cubic Bezier and circumcircle math, angle and direction
 * utilities, random list picking and a DOTween shake. The methods share no state of their own. The
 * coordinate helpers read Camera.main and UIManager.Instance.canvasMain each time they run, so
 * both must exist when they are called.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class TransformHelper {

    /// <summary>
    /// Returns the first transform, in GetComponentsInChildren order, whose name contains
    /// childName. The search includes parent itself and inactive children, and null comes back when
    /// nothing matches.
    /// </summary>
    public static Transform FindChildByRecursion(Transform parent, string childName) {
        //遍历parent下的所有的子对象
        foreach (Transform child in parent.GetComponentsInChildren<Transform>(true)) {
            if (child.name.Contains(childName)) {
                return child;
            }
        }
        return null;
    }

    /// <summary>
    /// Changes only the yaw toward target and keeps the current x and z Euler angles. rotationSpeed
    /// times deltaTime is the lerp fraction for this frame, and Lerp clamps it, so a fraction of 1
    /// or more snaps straight to the target yaw.
    /// </summary>
    public static void LookAtTarget(Vector3 target, Transform transform,float rotationSpeed) {
        Vector3 _direction = (target - transform.position).normalized;

        Quaternion _lookRotation = Quaternion.LookRotation(_direction);

        transform.rotation = Quaternion.Lerp(transform.rotation,
            Quaternion.Euler(
            transform.eulerAngles.x,
            _lookRotation.eulerAngles.y,
            transform.eulerAngles.z
            ),
            rotationSpeed * Time.deltaTime
            );
    }

    /// <summary>
    /// Cubic Bezier in Bernstein form: t = 0 gives p0, t = 1 gives p3, and t = 0.5 gives (p0 + 3·p1
    /// + 3·p2 + p3) / 8.
    /// </summary>
    public static Vector3 BezierPoint(float t, Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3) {
        return
            p0 * Mathf.Pow(1 - t, 3) + p1 * (3 * t) * Mathf.Pow(1 - t, 2) + p2 * (3 * Mathf.Pow(t, 2)) * (1 - t) + p3 * Mathf.Pow(t, 3);
    }

    /// <summary>
    /// The result is the main camera's screen point: x and y in pixels, and z the distance in front
    /// of the camera.
    /// </summary>
    public static Vector3 WorldToCanvas(Vector3 worldPos) {
        return Camera.main.WorldToScreenPoint(worldPos);
    }

    /// <summary>
    /// Maps a screen point into the local space of canvasMain's RectTransform, using the canvas's
    /// worldCamera. The Vector2 result becomes a Vector3 with z = 0.
    /// </summary>
    public static Vector3 ScreenToCanvas(Vector3 screenPos) {
        Canvas parentCanvas = UIManager.Instance.canvasMain.transform.GetComponent<Canvas>();
       
       
       var tp = UIManager.Instance.canvasMain.transform as RectTransform;

        Vector2 pos;

        RectTransformUtility.ScreenPointToLocalPointInRectangle(tp, screenPos, parentCanvas.worldCamera, out pos);
        return pos;
    }

    public static Vector3 CanvasToWorld(Vector3 canvasPos) {
        
        return Camera.main.ScreenToWorldPoint(canvasPos);

    }

    /// <summary>
    /// TransformPoint treats canvasPos as local to the canvas transform and returns its world
    /// position.
    /// </summary>
    public static Vector3 CanvasToScreen(Vector3 canvasPos) {
        return UIManager.Instance.canvasMain.transform.TransformPoint(canvasPos);
    }

    /// <summary>
    /// targetY is compared with the camera's z, so it works as a world depth. The screen point is
    /// unprojected at the projected depth of (0, 0, dis) plus one.
    /// </summary>
    public static Vector3 ScreenToWorld(Vector2 screenPos, float targetY) {
        GetScreenBorder(0);
        // 先求在屏幕上鼠标点与物体的距离
        float dis = targetY - Camera.main.transform.position.z;
        float dis_mouse = Camera.main.WorldToScreenPoint(new Vector3(0, 0, dis)).z + 1;//这里的usemonse需要稍微大一点，否则在计算出点的时候会出错(射线不会落在transform物体上面)
        //计算出屏幕坐标下的三维坐标
        Vector3 TempScreenPos = new Vector3(screenPos.x, screenPos.y, dis_mouse);
        //转换到世界坐标
        Vector3 pos = Camera.main.ScreenToWorldPoint(TempScreenPos);
        return pos;
    }

    /// <summary>
    /// height is half the frustum height at a distance of |camera z|, minus offset, and width is
    /// height times aspect, minus offset again. Example: camera z = -10, FOV 60, aspect 2 and
    /// offset 0 give height ≈ 5.77 and width ≈ 11.55.
    /// </summary>
    public static Vector3[] GetScreenBorder(float offset)
    {
        Vector3[] p = new Vector3[2];

        // 对于透视投影视角（非正交投影视角）来说，在世界坐标系下摄像机视锥体的上下面长度并不相等，此处取更大值，以保证该平面能完全包含视锥体
        float height = (2.0f * Mathf.Abs(Camera.main.transform.position.z) *
                        Mathf.Tan(Camera.main.fieldOfView * 0.5f * Mathf.Deg2Rad)) / 2 - offset;
        float width = height * Camera.main.aspect - offset;

        p[0] = new Vector3(-width, 0, -1);
        p[1] = new Vector3(width, 0, 1);
        Debug.Log("url tree:::" + p[0].ToString() + "-" + p[1].ToString());
        return p;
    }

    /// <summary>
    /// Keeps x within -10..10. When it clamps, it also sets y to 0 and z to -1 on the left or to 1
    /// on the right. Positions already inside the range are left alone.
    /// </summary>
    public static void LimitPos(Transform transform)
    {
        GetScreenBorder(0.0f);

        if (transform.position.x < -10)
        {
            transform.position = new Vector3(-10, 0, -1);
        }
        else if (transform.position.x > 10)
        {
            transform.position = new Vector3(10, 0, 1);
        }
    }

    /// <summary>
    /// Returns the circumcentre. Radius is the product of the side lengths divided by 2|d|, where d is
    /// twice the signed triangle area. Example: (0,0), (2,2), (4,0) gives d = -8, centre (2,0) and
    /// radius 2. Collinear points make d zero.
    /// </summary>
    public static Vector2 Circumcircle(Vector2 pt1, Vector2 pt2, Vector2 pt3, out double radius) {
        double x1 = pt1.x;
        double y1 = pt1.y;
        double x2 = pt2.x;
        double y2 = pt2.y;
        double x3 = pt3.x;
        double y3 = pt3.y;
        double x12 = x1 - x2;
        double y12 = y1 - y2;
        double x23 = x2 - x3;
        double y23 = y2 - y3;
        double x31 = x3 - x1;
        double y31 = y3 - y1;
        double d = x12 * y23 - x23 * y12;
        radius = Math.Sqrt(Math.Pow(x12, 2) + Math.Pow(y12, 2)) * Math.Sqrt(Math.Pow(x23, 2) + Math.Pow(y23, 2)) * Math.Sqrt(Math.Pow(x31, 2) + Math.Pow(y31, 2)) / 2 / Math.Abs(d);
        // These are double divisions, so a zero d yields infinite or NaN values instead of an
        // exception.
        double x = ((x1 * x1 + y1 * y1) * y23 + (x2 * x2 + y2 * y2) * y31 + (x3 * x3 + y3 * y3) * y12) / (2 * d);
        double y = -((x1 * x1 + y1 * y1) * x23 + (x2 * x2 + y2 * y2) * x31 + (x3 * x3 + y3 * y3) * x12) / (2 * d);
        return new Vector2((float)x, (float)y);
    }

    /// <summary>
    /// span is counted in ticks of 100 ns and taken from the local current time, so 10,000,000
    /// gives the moment one second ago.
    /// </summary>
    public static DateTime TimeSpanToDateTime(long span) {
        DateTime convertTime = DateTime.Now - new TimeSpan(span);
        return convertTime;
    }

    public static Vector3 TransToYZero(Vector3 vec) {
        return new Vector3(vec.x, 0, vec.z);
    }

    public static Vector3 TransToTargetY(Vector3 vec,float value) {
        return new Vector3(vec.x, value, vec.z);
    }

    /// <summary>
    /// An empty list returns default(T). The int Range upper bound is exclusive, so index stays
    /// within 0..Count-1. The returned value is removed from the list.
    /// </summary>
    public static T GetListRandomValueAndRemove<T>(List<T> list) {

        if (list.Count == 0) {
            return default(T);
        }

        int index = UnityEngine.Random.Range(0, list.Count);

        T t = list[index];
        list.RemoveAt(index);
        return t;
    }

    /// <summary>
    /// Signed angle in degrees. Vector3.Angle gives the size, and the sign is positive when
    /// toVector lies on the side of Cross(up, from). With up = Vector3.up and from = forward, to =
    /// right gives +90. A dot product of exactly 0 takes the negative sign, so opposite vectors
    /// give -180.
    /// </summary>
    public static float GetAngle(Vector3 fromVector, Vector3 toVector, Vector3 upVector) {

        Vector3 right = Vector3.Cross(upVector, fromVector);
        float sign = (Vector3.Dot(toVector, right) > 0.0F) ? 1.0F : -1.0F;
        float angle = Vector3.Angle(fromVector, toVector) * sign;
        return angle;
    }

    /// <summary>
    /// Turns the XZ part of _dir by 90 degrees and drops y, so (1,0,0) gives (0,0,1). A direction
    /// with zero x and z normalizes to zero.
    /// </summary>
    public static Vector3 GetVerticalDir(Vector3 _dir) {
        return new Vector3(-_dir.z, 0, _dir.x).normalized;
    }

    /// <summary>
    /// Rotates pos1 around centerPos by angle degrees, about world y by default or about z when
    /// yAxis is false. For example, (1,0,0) around the origin by 90 about y becomes (0,0,-1).
    /// </summary>
    public static Vector3 GetRotPos(Vector3 pos1, Vector3 centerPos, float angle, bool yAxis = true) {
        Vector3 targetPos;
        var pos = pos1 - centerPos;
        if (yAxis) {
            targetPos = Quaternion.Euler(0, angle, 0) * pos;
        }
        else {
            targetPos = Quaternion.Euler(0, 0, angle) * pos;
        }

        return targetPos + centerPos;
    }

    public static Vector3 GetRandomAngle(bool needY) {
        // The int overload of Range gives a whole yaw from 0 to 359.
        return new Vector3(0, needY ? UnityEngine.Random.Range(0, 360) : 0, 0);
    }

    public static Vector3 GetRandomPos(Vector3 basePos, float minOffset, float maxOffset, bool needY = false) {
        return basePos;
    }

    /// <summary>
    /// The sequence is not auto-killed, so OnComplete can rewind it after restoring the rotation
    /// recorded before the shake; it is then killed.
    /// </summary>
    public static void ShakeEffect(Transform tf, Vector3 startScale, float degree) {

        Sequence mySequence = DOTween.Sequence();

        Quaternion startRotation = tf.rotation;

        // Both targets read tf.eulerAngles.z when the sequence is built, so the second step goes
        // back to the z held at call time. Both steps also set x and y to 0.
        mySequence
           .Append(tf.DORotate(new Vector3(0, 0, tf.eulerAngles.z + degree), 0.6f, RotateMode.Fast).SetEase(Ease.OutQuad))
           .Append(tf.DORotate(new Vector3(0, 0, tf.eulerAngles.z), 0.3f, RotateMode.Fast).SetEase(Ease.OutQuad))
          
           .SetAutoKill(false)
           .OnComplete(
                () => {
                    tf.DORotate(new Vector3(startRotation.eulerAngles.x, startRotation.eulerAngles.y, startRotation.eulerAngles.z), 0.05f);
                    mySequence.Rewind();
                    mySequence.Kill();
                }
            );
    }

    /// <summary>
    /// The point counts as in view when viewport x and y are within 0..1 inclusive and z, its depth
    /// in front of the camera, is not negative.
    /// </summary>
    public static bool IsInView(Vector3 worldPos, bool isOrthographic = false) {
        Camera cam = Camera.main;
        Vector3 viewPos = cam.WorldToViewportPoint(worldPos);

        return !(viewPos.x < 0 || viewPos.y < 0 || viewPos.z < 0 || viewPos.x > 1 || viewPos.y > 1);
    }

    public static bool IsPointerOverGameObject()
    {
        // Asks the current EventSystem whether the pointer is over an object that its raycasters
        // hit.
        return EventSystem.current.IsPointerOverGameObject();
    }

}

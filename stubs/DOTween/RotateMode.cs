// Stand-in for DOTween (DG.Tweening): the RotateMode enum.
namespace DG.Tweening
{
    /// <summary>How DORotate reaches its target angles.</summary>
    public enum RotateMode
    {
        /// <summary>Each Euler axis takes the shortest way (never more than 180 degrees).</summary>
        Fast = 0,
    }
}

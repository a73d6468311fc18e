/// <summary>
/// Four states, with none first and so the default value 0.
/// </summary>
public enum CurState
{
	none,
	wheel,
	holidTap,
	hitAllWheel
}

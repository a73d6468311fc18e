/// <summary>
/// The characters; the current bone gives profit and conveyor speed.
/// </summary>
public class CharacterManager
{
	private readonly CharacterBone m_curBone = new CharacterBone();

	public CharacterBone GetCurBone()
	{
		return m_curBone;
	}
}

/// <summary>
/// A character's bone: its profit and conveyor speed multipliers.
/// </summary>
public class CharacterBone
{
	public double Profit = 1.0;

	public double ConveyorSpeed = 1.0;
}

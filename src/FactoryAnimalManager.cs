/// <summary>
/// Puts the animals of the floors on screen.
/// </summary>
public class FactoryAnimalManager : Singleton<FactoryAnimalManager>
{
    public void UpdateAnimal(FloorInfo floorInfo)
    {
    }
}

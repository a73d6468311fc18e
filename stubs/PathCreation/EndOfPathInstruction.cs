// Stand-in for PathCreation (Path Creator plug-in): what a distance past either end of a path means.
namespace PathCreation
{
    public enum EndOfPathInstruction
    {
        /// <summary>Stay at the end (or at the start for negative distances).</summary>
        Stop,
    }
}

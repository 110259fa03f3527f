/// <summary>
/// The level picked on the level selection screen and the truck picked in the garage.
/// </summary>
public class selectedBikeData
{
	public static int levelToLoad;
	public static string selectedbike;
}

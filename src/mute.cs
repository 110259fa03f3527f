/// <summary>
/// Whether the player muted the sound on the settings screen.
/// </summary>
public class mute
{
	public static bool mute1;
}

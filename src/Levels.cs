/// <summary>
/// The level a scene should load next; the main menu button clears it.
/// </summary>
public static class Levels
{
	public static int LevelToLoad;
}

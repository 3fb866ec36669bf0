public class gameEnum
{
	/// <summary>
	/// PlayerPrefs key of the number of unlocked levels.
	/// </summary>
	public const string LevelsUnlocked = "LevelsUnlocked";
}

using UnityEngine;

public static class GameConstants
{
	/// <summary>
	/// Static fields live for the whole session across scene loads but are not saved between
	/// launches.
	/// </summary>
	public static bool animalPicked = false;
	public static bool soomlaInit = false;
	/// <summary>
	/// Overwritten by the setting buttons before the setting is used.
	/// </summary>
	public static int enviormentNo = 1;
}

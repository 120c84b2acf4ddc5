/// <summary>
/// Starts the monkey drum quake through cTable and stops it by clearing cTable.monkeyDrumQuake.
/// </summary>
public static class MonkeyDrum {

	public static void LaunchMonkeyDrum () {
		cTable.ActivateMonkeyDrumQuake();
	}

	public static void DeactivateMonkeyDrum () {
		cTable.monkeyDrumQuake = false;
	}
}

/// <summary>
/// Static state shared across scripts: the escape tag, level number, flags and silver count.
/// </summary>
public static class Constants {
	public const string TANK3D_TAG_ESCAPE_CHECKPOINT="EscapeCheckpoint";
	public static int Selected_Level=1;
	public static bool GuardKeyLevel, KeyEquipped, ColorChangedVariable;
	public static int Silver;
}

/// <summary>
/// A single static integer, shared program-wide and printed by the example's status line.
/// </summary>
public class percent
{
	public static int percentInt;
}

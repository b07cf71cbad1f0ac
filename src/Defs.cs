/// <summary>
/// Holds a constant scroll speed, which the tests multiply by Time.deltaTime.
/// </summary>
public class Defs {
	public const float TITLE_SCROLL_SPEED = 2;
}

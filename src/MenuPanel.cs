/// <summary>
/// Base of the menu panels shown by the menu states.
/// </summary>
public class MenuPanel
{
}

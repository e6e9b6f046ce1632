/// <summary>
/// GameControl's state; the game only ever runs.
/// </summary>
public enum gameState
{
	runing
}

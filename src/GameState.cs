/// <summary>
/// Enumerates the nine game states, from logo through intheGame and gameOver to creditos.
/// </summary>
public enum GameState
{
	logo,
	caratula,
	menu,
	intheGame,
	gameOver,
	continuar,
	fin,
	fin25,
	creditos
}

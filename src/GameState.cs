/// <summary>
/// Game phases; player controllers act on input only during ingame.
/// </summary>
public enum GameState
{
    menu, ingame, gameOver, felicitacion, credits
}

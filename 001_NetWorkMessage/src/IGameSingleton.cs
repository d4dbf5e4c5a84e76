/// <summary>
/// A game-long singleton that Game updates each frame and destroys when the game ends.
/// </summary>
public interface IGameSingleton
{
    void GameUpdate();

    void GameDestroy();
}

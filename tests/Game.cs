using Xunit;

// The game's state is one for the whole run, as in Unity: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    // A new run of the player on the scene, fed the typed lines.
    public static Player Play(string scene, params string[] lines)
    {
        var player = new Player(scene);
        // Lines run strictly in the given order, and each starts from the state the previous one
        // left.
        foreach (string line in lines) player.Do(line);
        return player;
    }
}

/// <summary>
/// A single public, changeable instance holds counters, flags and colour indexes; most counters
/// start at 1, colour and selection values at 0, and log_count at 2.
/// </summary>
public class GameManager
{
    /// <summary>
    /// The field is assignable, so setting it to a new GameManager restores every default at once.
    /// </summary>
    public static GameManager Instance = new GameManager();

    public int crack_count = 1;
    public int collision_count = 0;
    public int cement_count = 1;
    public int wall_count = 1;
    public bool cement = true;
    public int walls_color = 0;
    public int windows_color = 0;
    public bool selection_check = false;
    public int shed_counter = 1;
    public bool hammer = false;
    public int stand_color = 0;
    public int roof_color = 0;
    public int barrier_color = 0;
    public int piller_color = 0;
    public int shutter_color = 0;
    public int shed_item = 0;
    public int cutting_count = 1;
    public int log_count = 2;
    public int hammerCollider = 1;
    public int cow_count = 1;
}

// Stand-in for the SSTools toast plug-in (not the plug-in): a message shows on the game's screen, standard output.
public class SSTools
{
    public enum Position
    {
        bottom
    }

    public enum Time
    {
        threeSecond
    }

    public static void ShowMessage(string msg, Position position, Time time)
    {
        System.Console.WriteLine("[message] " + msg);
    }
}

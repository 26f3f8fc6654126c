/// <summary>
/// Holds one process-wide file name string that any code can read or replace.
/// </summary>
public static class GlobalVar
{
    private static string _filename;
    public static string filename
    {
        get { return _filename; }
        set { _filename = value; }
    }
}

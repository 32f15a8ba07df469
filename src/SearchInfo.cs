namespace MusicPlayer
{
    /// <summary>
    /// One cover search: the criteria, the chosen server (-1 = none, the proxy's own URL) and the page.
    /// </summary>
    public class SearchInfo
    {
        public string searchindex = "", keywords = "", title = "", artist = "", musiclabel = "",
            composer = "", orchestra = "", conductor = "";
        public int server = -1;
        public int page = 1;
    }
}

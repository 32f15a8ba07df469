// Stand-in for the Windows Media Player ActiveX control (AxWMPLib). Not the real player: it
// plays no sound. playItem raises Playing, and after the media's duration MediaEnded; then, as
// WMP does, it goes on to the next item of currentPlaylist when there is one.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;
        public _WMPOCXEvents_PlayStateChangeEvent(int newState) { this.newState = newState; }
    }

    public class _WMPOCXEvents_KeyDownEvent
    {
        public short nKeyCode;
        public _WMPOCXEvents_KeyDownEvent(short nKeyCode) { this.nKeyCode = nKeyCode; }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);
    public delegate void _WMPOCXEvents_KeyDownEventHandler(object sender, _WMPOCXEvents_KeyDownEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize, IWMPControls
    {
        private readonly Timer timer = new Timer();
        private MediaStore store;
        private WMPPlayState state = WMPPlayState.wmppsUndefined;

        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;
        public event _WMPOCXEvents_KeyDownEventHandler KeyDownEvent;

        public AxWindowsMediaPlayer()
        {
            currentPlaylist = new Playlist("");
            timer.Tick += (s, e) => ended();
            SetStyle(ControlStyles.Selectable, true);
        }

        public AxHost.State OcxState { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        public IWMPPlaylist currentPlaylist { get; set; }
        public IWMPMedia currentMedia { get; private set; }
        public IWMPControls Ctlcontrols { get { return this; } }
        public WMPPlayState playState { get { return state; } }
        /// <summary>
        /// Setting this only stores the flag and changes nothing on screen in this stub, unlike
        /// Windows Media Player, which switches video to full screen.
        /// </summary>
        public bool fullScreen { get; set; }

        private MediaStore library
        {
            get { if (store == null) store = new MediaStore(u => new Media(u)); return store; }
        }
        public IWMPPlaylistCollection playlistCollection { get { return library; } }
        public IWMPMediaCollection mediaCollection { get { return library; } }

        public IWMPMedia newMedia(string bstrURL) { return new Media(bstrURL); }

        /// <summary>
        /// Only Undefined, Playing, MediaEnded and Stopped ever occur in this stub, and Playing is
        /// set at once, whereas Windows Media Player also passes through states such as
        /// Transitioning before Playing.
        /// </summary>
        private void setstate(WMPPlayState s)
        {
            state = s;
            Invalidate();
            if (PlayStateChange != null)
                PlayStateChange(this, new _WMPOCXEvents_PlayStateChangeEvent((int)s));
        }

        private int indexofcurrent()
        {
            for (int i = currentPlaylist.count - 1; i >= 0; i--)
                if (ReferenceEquals(currentPlaylist[i], currentMedia))
                    return i;
            return -1;
        }

        public void playItem(IWMPMedia pIWMPMedia)
        {
            timer.Stop();
            currentMedia = pIWMPMedia;
            library.addurl(pIWMPMedia.sourceURL);
            library.save();
            timer.Interval = Math.Max(1, (int)(pIWMPMedia.duration * 1000));
            timer.Start();
            setstate(WMPPlayState.wmppsPlaying);
        }

        public void stop()
        {
            timer.Stop();
            setstate(WMPPlayState.wmppsStopped);
        }

        public void next()
        {
            int ix = indexofcurrent();
            if (ix + 1 < currentPlaylist.count) playItem(currentPlaylist[ix + 1]);
        }

        public void previous()
        {
            int ix = indexofcurrent();
            if (ix > 0) playItem(currentPlaylist[ix - 1]);
        }

        private void ended()
        {
            timer.Stop();
            setstate(WMPPlayState.wmppsMediaEnded);
            int ix = indexofcurrent();
            if (ix >= 0 && ix + 1 < currentPlaylist.count) playItem(currentPlaylist[ix + 1]);
            else setstate(WMPPlayState.wmppsStopped);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (KeyDownEvent != null)
                KeyDownEvent(this, new _WMPOCXEvents_KeyDownEvent((short)e.KeyCode));
        }

        protected override bool IsInputKey(Keys keyData) { return true; }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); Focus(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            string st = currentMedia == null ? "" : currentMedia.name + "  " + state.ToString().Substring(5);
            TextRenderer.DrawText(e.Graphics, st, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}

using System;

/// <summary>
/// The program's side of the visualization plug-in inside Media Player: the Now Playing window,
/// the plug-in's build dates, and the calls that answer for the Now Playing window.
/// </summary>
public unsafe struct mydllinterface
{
	public HWND__* hwndNowPlayingWindow;
	// the plug-in's compile date, compile time and source date
	public DateString sCompileDate;
	public DateString sCompileTime;
	public DateString sSourceDate;

	/// <summary>
	/// Fetches the Now Playing window into hwndNowPlayingWindow; 0 when there is one.
	/// </summary>
	public int mptr_GetHwndNowPlaying()
	{
		fixed (mydllinterface* p = &this)
			return Module1.GetNowPlayingWindow(p);
	}

	public bool mptr_IsMinimized()
	{
		return gloplugwmp.MediaPlayer.IsMinimized;
	}

	/// <summary>
	/// Asks the player to repaint the window hwnd when it is safe to draw.
	/// </summary>
	public bool mptr_IsSafeToDrawMP(int hwnd)
	{
		return gloplugwmp.MediaPlayer.RequestRepaint(new IntPtr(hwnd));
	}

	public bool mptr_IsAllocatedGraphicsInMediaPlayer()
	{
		return gloplugwmp.MediaPlayer.NowPlayingWindow != IntPtr.Zero;
	}
}

internal partial class Module1
{
	static Random randomChords = new Random();

	/// <summary>
	/// Copies the newest spectrum (2 x 1024 levels) into analyzer_buckets and the waveform into
	/// ad. Returns 0 for the same song, 1 for a new song, -1 when nothing is playing.
	/// </summary>
	internal static unsafe int GetSpectrum(mydllinterface* d, float* analyzer_buckets, float* ad)
	{
		return gloplugwmp.MediaPlayer.GetSpectrum(analyzer_buckets, ad);
	}

	/// <summary>
	/// Fetches the Now Playing window handle into hwndNowPlayingWindow; -1 when there is none.
	/// </summary>
	internal static unsafe int GetNowPlayingWindow(mydllinterface* d)
	{
		d->hwndNowPlayingWindow = (HWND__*)gloplugwmp.MediaPlayer.NowPlayingWindow.ToPointer();
		return d->hwndNowPlayingWindow == null ? -1 : 0;
	}

	/// <summary>
	/// Attaches GloPlug to the plug-in; the plug-in answers with its build dates.
	/// </summary>
	internal static unsafe int AttachPlugin(mydllinterface* d, HWND__* hwnd)
	{
		gloplugwmp.MediaPlayer.Attach();
		DateTime dt = gloplugwmp.MediaPlayer.BuildDate;
		SetDateString(&d->sCompileDate, dt.ToString("MMM dd yyyy"));
		SetDateString(&d->sCompileTime, dt.ToString("HH:mm:ss"));
		SetDateString(&d->sSourceDate, dt.ToString("MMM dd yyyy"));
		return 0;
	}

	/// <summary>
	/// The characters of a date string, up to its terminating NUL.
	/// </summary>
	internal static unsafe char[] DateStringChars(DateString* p)
	{
		int n = 0;
		while (n < 63 && p->s[n] != 0)
			n++;
		char[] result = new char[n];
		for (int i = 0; i < n; i++)
			result[i] = (char)p->s[i];
		return result;
	}

	/// <summary>
	/// Stores a date string, cut to 63 characters and NUL-terminated.
	/// </summary>
	internal static unsafe void SetDateString(DateString* p, string sDate)
	{
		int n = Math.Min(sDate.Length, 63);
		for (int i = 0; i < n; i++)
			p->s[i] = (sbyte)sDate[i];
		p->s[n] = 0;
	}

	/// <summary>
	/// Zeroes the per-pass totals, so every averaging pass starts from zero.
	/// </summary>
	internal static unsafe void StatsClearTotals(Statistics* stats)
	{
		stats->dTotal = 0;
		stats->dTotalB1 = 0;
		stats->d2Total = 0;
		stats->d2Total2 = 0;
		stats->d4Total = 0;
		stats->d4Total2 = 0;
	}

	/// <summary>
	/// Picks new chord start points for the circles, each within nPointX - nRadius ..
	/// nPointX + nRadius, for every line the Circles settings allow. They are held until the
	/// next sample-and-hold update.
	/// </summary>
	internal static unsafe void StatsPickChords(Statistics* stats, int nPointX, int nRadius)
	{
		for (int i = 0; i < 256; i++)
		{
			stats->gCirclesLow[i] = randomChords.Next(nPointX - nRadius, nPointX + nRadius + 1);
			stats->gCirclesMid[i] = randomChords.Next(nPointX - nRadius, nPointX + nRadius + 1);
			stats->gCirclesHi[i] = randomChords.Next(nPointX - nRadius, nPointX + nRadius + 1);
		}
	}
}

// STAND-IN for Windows Media Player with the gloplugwmp visualization selected. It plays the
// 16-bit PCM WAV files named in GLOPLUG_SONGS (separated by ':'), in order and looping, by the
// clock; for the current play position it computes each channel's 1024 frequency levels (0..255)
// with an FFT of the samples, and the waveform. Its "Now Playing" window shows the frames copied
// to it (a count and their size); copying the pixels themselves is the renderer's part.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace gloplugwmp
{
	public static class MediaPlayer
	{
		public const int Levels = 1024;

		static List<Song> songs;
		static int nStartTick;
		static int nLastSong = -1;
		static NowPlayingForm nowPlaying;

		/// <summary>
		/// GloPlug attaches: the song list is read from GLOPLUG_SONGS, the clock starts at the
		/// first song, and the Now Playing window is shown.
		/// </summary>
		public static void Attach()
		{
			songs = new List<Song>();
			string sList = Environment.GetEnvironmentVariable("GLOPLUG_SONGS") ?? "";
			foreach (string sPath in sList.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries))
			{
				Song song = Song.Read(sPath);
				if (song == null)
				{
					songs.Clear();
					break;
				}
				songs.Add(song);
			}
			nStartTick = Environment.TickCount;
			nLastSong = -1;
			if (nowPlaying == null || nowPlaying.IsDisposed)
			{
				nowPlaying = new NowPlayingForm();
				nowPlaying.Show();
			}
		}

		public static DateTime BuildDate
		{
			get { return File.GetLastWriteTime(typeof(MediaPlayer).Assembly.Location); }
		}

		/// <summary>
		/// Fills levels with both channels' 1024 frequency levels and wave with both channels'
		/// 1024 samples (0..255, 128 is silence) at the current play position. Returns 1 the first
		/// time a song is heard, 0 while it goes on, -1 when nothing plays.
		/// </summary>
		public static unsafe int GetSpectrum(float* levels, float* wave)
		{
			if (songs == null || songs.Count == 0)
				return -1;
			long nTotalMs = 0;
			foreach (Song s in songs)
				nTotalMs += s.nFrames * 1000 / s.nRate;
			long nMs = (uint)(Environment.TickCount - nStartTick) % Math.Max(1, nTotalMs);
			int nSong = 0;
			while (nSong < songs.Count - 1 && nMs >= songs[nSong].nFrames * 1000 / songs[nSong].nRate)
			{
				nMs -= songs[nSong].nFrames * 1000 / songs[nSong].nRate;
				nSong++;
			}
			songs[nSong].Analyze((int)(nMs * songs[nSong].nRate / 1000), levels, wave);
			if (nSong == nLastSong)
				return 0;
			nLastSong = nSong;
			return 1;
		}

		public static IntPtr NowPlayingWindow
		{
			get { return nowPlaying == null || nowPlaying.IsDisposed ? IntPtr.Zero : nowPlaying.Handle; }
		}

		public static bool IsMinimized
		{
			get { return nowPlaying != null && !nowPlaying.IsDisposed && nowPlaying.WindowState == FormWindowState.Minimized; }
		}

		public static Size NowPlayingSize
		{
			get { return nowPlaying == null || nowPlaying.IsDisposed ? Size.Empty : nowPlaying.ClientSize; }
		}

		public static int FramesReceived
		{
			get { return nowPlaying == null ? 0 : nowPlaying.nFrames; }
		}

		public static Size LastFrameSize
		{
			get { return nowPlaying == null ? Size.Empty : nowPlaying.sizeLastFrame; }
		}

		/// <summary>The player asks the visualization's window to paint its next frame.</summary>
		public static bool RequestRepaint(IntPtr hwnd)
		{
			Control c = Control.FromHandle(hwnd);
			if (c == null)
				return false;
			c.Invalidate();
			return true;
		}

		/// <summary>A frame of width by height was copied to the window hwnd.</summary>
		public static bool ReceiveFrame(IntPtr hwnd, int nWidth, int nHeight)
		{
			if (hwnd != NowPlayingWindow)
				return false;
			nowPlaying.Received(nWidth, nHeight);
			return true;
		}
	}

	/// <summary>One 16-bit PCM WAV file, as samples of -1..1 per channel.</summary>
	class Song
	{
		public int nRate;
		public long nFrames;
		float[][] channels;

		public static Song Read(string sPath)
		{
			try
			{
				using (BinaryReader r = new BinaryReader(File.OpenRead(sPath)))
				{
					if (new string(r.ReadChars(4)) != "RIFF")
						return null;
					r.ReadInt32();
					if (new string(r.ReadChars(4)) != "WAVE")
						return null;
					int nChannels = 0, nBits = 0;
					Song song = new Song();
					while (true)
					{
						string sChunk = new string(r.ReadChars(4));
						int nSize = r.ReadInt32();
						if (sChunk == "fmt ")
						{
							short nFormat = r.ReadInt16();
							nChannels = r.ReadInt16();
							song.nRate = r.ReadInt32();
							r.ReadInt32();
							r.ReadInt16();
							nBits = r.ReadInt16();
							r.ReadBytes(nSize - 16);
							if (nFormat != 1 || nBits != 16 || nChannels < 1)
								return null;
						}
						else if (sChunk == "data")
						{
							if (nChannels == 0)
								return null;
							song.nFrames = nSize / (2 * nChannels);
							if (song.nFrames == 0)
								return null;
							song.channels = new float[2][];
							song.channels[0] = new float[song.nFrames];
							song.channels[1] = nChannels > 1 ? new float[song.nFrames] : song.channels[0];
							for (long i = 0; i < song.nFrames; i++)
							{
								for (int c = 0; c < nChannels; c++)
								{
									float f = r.ReadInt16() / 32768f;
									if (c < 2)
										song.channels[c][i] = f;
								}
							}
							return song;
						}
						else
							r.ReadBytes(nSize + (nSize & 1));
					}
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Levels at frame nPos: a Hann-windowed FFT of the 2048 samples that start there, each
		/// bin's amplitude in dB mapped from -80..0 dB to 0..255.
		/// </summary>
		public unsafe void Analyze(int nPos, float* levels, float* wave)
		{
			const int N = 2 * MediaPlayer.Levels;
			for (int c = 0; c < 2; c++)
			{
				double[] re = new double[N];
				double[] im = new double[N];
				for (int i = 0; i < N; i++)
				{
					double s = channels[c][(nPos + i) % nFrames];
					re[i] = s * 0.5 * (1 - Math.Cos(2 * Math.PI * i / N));
					if (i < MediaPlayer.Levels)
						wave[c * MediaPlayer.Levels + i] = (float)Math.Round(128 + 127 * s);
				}
				Fft(re, im);
				for (int k = 0; k < MediaPlayer.Levels; k++)
				{
					// a full-scale sine through the Hann window gives an amplitude of N/4
					double dAmp = Math.Sqrt(re[k] * re[k] + im[k] * im[k]) / (N / 4);
					double dLevel = dAmp > 0 ? (20 * Math.Log10(dAmp) + 80) * 255 / 80 : 0;
					levels[c * MediaPlayer.Levels + k] = (float)Math.Round(Math.Max(0, Math.Min(255, dLevel)));
				}
			}
		}

		/// <summary>In-place radix-2 FFT; the length is a power of two.</summary>
		static void Fft(double[] re, double[] im)
		{
			int n = re.Length;
			for (int i = 1, j = 0; i < n; i++)
			{
				int bit = n >> 1;
				for (; (j & bit) != 0; bit >>= 1)
					j ^= bit;
				j ^= bit;
				if (i < j)
				{
					double t = re[i]; re[i] = re[j]; re[j] = t;
					t = im[i]; im[i] = im[j]; im[j] = t;
				}
			}
			for (int len = 2; len <= n; len <<= 1)
			{
				double ang = -2 * Math.PI / len;
				for (int i = 0; i < n; i += len)
				{
					for (int k = 0; k < len / 2; k++)
					{
						double wr = Math.Cos(ang * k), wi = Math.Sin(ang * k);
						int a = i + k, b = i + k + len / 2;
						double xr = re[b] * wr - im[b] * wi;
						double xi = re[b] * wi + im[b] * wr;
						re[b] = re[a] - xr; im[b] = im[a] - xi;
						re[a] += xr; im[a] += xi;
					}
				}
			}
		}
	}

	/// <summary>The player's Now Playing window: it counts the frames copied to it.</summary>
	class NowPlayingForm : Form
	{
		public int nFrames;
		public Size sizeLastFrame;
		Label label = new Label();

		public NowPlayingForm()
		{
			Text = "Now Playing";
			StartPosition = FormStartPosition.Manual;
			Location = new Point(860, 500);
			ClientSize = new Size(400, 300);
			label.Dock = DockStyle.Fill;
			label.Text = "No frames received";
			Controls.Add(label);
		}

		public void Received(int nWidth, int nHeight)
		{
			nFrames++;
			sizeLastFrame = new Size(nWidth, nHeight);
			label.Text = "Frames received: " + nFrames + ", last " + nWidth + " x " + nHeight;
		}
	}
}

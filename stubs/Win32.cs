// STAND-IN for the Windows API (user32/gdi32/kernel32) that GloPlug calls through Module1.
// Mono answers these imports with EntryPointNotFoundException, so each call is done here with
// System.Drawing and Environment where they can do the work. A renderer is not rebuilt: BitBlt
// copies no pixels, it hands the size of the copy to the window that receives it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>A window handle, used only through pointers.</summary>
public struct HWND__ { public int unused; }
/// <summary>A device context handle, used only through pointers.</summary>
public struct HDC__ { public int unused; }
/// <summary>A bitmap handle, used only through pointers.</summary>
public struct HBITMAP__ { public int unused; }

internal partial class Module1
{
	internal const int SRCCOPY = 0x00CC0020;

	// what each handle stands for; the tables also keep the objects alive while their handles are out
	static readonly Dictionary<IntPtr, Graphics> memoryDCs = new Dictionary<IntPtr, Graphics>();
	static readonly Dictionary<IntPtr, Bitmap> bitmaps = new Dictionary<IntPtr, Bitmap>();
	static readonly Dictionary<IntPtr, IntPtr> windowDCs = new Dictionary<IntPtr, IntPtr>();
	static readonly Dictionary<IntPtr, IntPtr> selected = new Dictionary<IntPtr, IntPtr>();
	static int nNextHandle = 0x100;

	internal static uint GetTickCount()
	{
		return (uint)Environment.TickCount;
	}

	/// <summary>
	/// A memory DC starts, as in GDI, with a 1 by 1 bitmap; its handle is a System.Drawing HDC, so
	/// Graphics.FromHdc draws on it. Its Graphics is not finalized: GDI+ refuses to dispose of it
	/// while the handle is out, and that refusal at exit would end the program.
	/// </summary>
	internal static unsafe HDC__* CreateCompatibleDC(HDC__* hdc)
	{
		Graphics g = Graphics.FromImage(new Bitmap(1, 1));
		IntPtr h = g.GetHdc();
		GC.SuppressFinalize(g);
		memoryDCs[h] = g;
		return (HDC__*)h.ToPointer();
	}

	internal static unsafe HBITMAP__* CreateCompatibleBitmap(HDC__* hdc, int nWidth, int nHeight)
	{
		IntPtr h = new IntPtr(nNextHandle++);
		bitmaps[h] = new Bitmap(nWidth, nHeight);
		return (HBITMAP__*)h.ToPointer();
	}

	/// <summary>Selects an object into a DC and returns the object it replaces.</summary>
	internal static unsafe void* SelectObject(HDC__* hdc, void* hObject)
	{
		IntPtr old;
		selected.TryGetValue(new IntPtr(hdc), out old);
		selected[new IntPtr(hdc)] = new IntPtr(hObject);
		return old.ToPointer();
	}

	internal static unsafe Rectangle GetClientRect(HWND__* hWnd)
	{
		Control c = Control.FromHandle(new IntPtr(hWnd));
		return c == null ? Rectangle.Empty : c.ClientRectangle;
	}

	internal static unsafe HDC__* GetDC(HWND__* hWnd)
	{
		IntPtr h = new IntPtr(nNextHandle++);
		windowDCs[h] = new IntPtr(hWnd);
		return (HDC__*)h.ToPointer();
	}

	internal static unsafe int ReleaseDC(HWND__* hWnd, HDC__* hdc)
	{
		return windowDCs.Remove(new IntPtr(hdc)) ? 1 : 0;
	}

	/// <summary>
	/// Copies a block of pixels to a window DC: the window is told the size of what it received.
	/// Returns 0 when the destination is not a window DC.
	/// </summary>
	internal static unsafe int BitBlt(HDC__* hdcDest, int x, int y, int cx, int cy, HDC__* hdcSrc, int x1, int y1, int rop)
	{
		IntPtr hWnd;
		if (!windowDCs.TryGetValue(new IntPtr(hdcDest), out hWnd))
			return 0;
		return gloplugwmp.MediaPlayer.ReceiveFrame(hWnd, cx, cy) ? 1 : 0;
	}
}

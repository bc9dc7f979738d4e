using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace WindLDR.ScreenEntityManager
{
	/// <summary>
	/// Draws RTF onto any Graphics through one shared hidden RichTextBox. Calls are marshalled to
	/// that control's thread.
	/// </summary>
	public static class Graphics_DrawRtfText
	{
		public static void RichTBDraw(Graphics graphics, Rectangle layoutArea)
		{
			// A window control may only be touched on the thread that created it, so calls from
			// other threads are sent there by Invoke.
			if (rtfDrawer.InvokeRequired)
			{
				RichTBDrawCallback d = new RichTBDrawCallback(RichTBDraw);
				rtfDrawer.Invoke(d, new object[] { graphics, layoutArea });
				return;
			}

			rtfDrawer.Draw(graphics, layoutArea);
		}

		private static void SetText(string text)
		{
			if (rtfDrawer.InvokeRequired)
			{
				RichTBSetTextCallback d = new RichTBSetTextCallback(SetText);
				rtfDrawer.Invoke(d, new object[] { text });
				return;
			}

			rtfDrawer.Text = text;
		}

		private static void SetRTF(string rtf)
		{
			if (rtfDrawer.InvokeRequired)
			{
				RichTBSetTextCallback d = new RichTBSetTextCallback(SetRTF);
				rtfDrawer.Invoke(d, new object[] { rtf });
				return;
			}

			rtfDrawer.Rtf = rtf;
		}

		public static void DrawRtfText(Graphics graphics, string rtf, Rectangle layoutArea)
		{
			// Setting the content and drawing it run together on the control's thread, so calls
			// from other threads cannot interleave between them.
			if (rtfDrawer.InvokeRequired)
			{
				SetTextCallback d = new SetTextCallback(DrawRtfText);
				rtfDrawer.Invoke(d, new object[] { graphics, rtf, layoutArea });
				return;
			}

			// Fall back to plain text when the content is not valid RTF
			try
			{
				// Text that is not valid RTF makes the Rtf setter throw, so it is shown as plain
				// text instead.
				SetRTF(rtf);
			}
			catch (Exception)
			{
				SetRTF(null);
				SetText(rtf);
			}

			RichTBDraw(graphics, layoutArea);
		}

		public static void SetBackColor(Color color)
		{
			// Marshalled to the control's thread like the other members.
			if (rtfDrawer.InvokeRequired)
			{
				rtfDrawer.Invoke(new Action<Color>(SetBackColor), new object[] { color });
				return;
			}

			rtfDrawer.BackColor = color;
		}

		private delegate void SetTextCallback(Graphics graphics, string rtf, Rectangle layoutArea);
		private delegate void RichTBSetTextCallback(string text);
		private delegate void RichTBDrawCallback(Graphics graphics, Rectangle layoutArea);

		static RichTextBoxDrawer rtfDrawer = new RichTextBoxDrawer();

		private class RichTextBoxDrawer : RichTextBox
		{
			protected override CreateParams CreateParams
			{
				get
				{
					CreateParams cp = base.CreateParams;
					// Uses the RichEdit 5.0 window class when msftedit.dll loads, and the default
					// RichTextBox class when it does not.
					if (SafeNativeMethods.LoadLibrary("msftedit.dll") != IntPtr.Zero)
					{
						cp.ClassName = "RICHEDIT50W";
					}
					return cp;
				}
			}

			public void Draw(Graphics graphics, Rectangle layoutArea)
			{
				lock (simulationLock)
				{
					// EM_FORMATRANGE takes twips (1440 per inch). At 96 DPI each pixel is 15
					// twips, so a 100-pixel width becomes 1500.
					double inchScaleX = anInch / graphics.DpiX;
					double inchScaleY = anInch / graphics.DpiY;
					SafeNativeMethods.RECT rcPage;
					rcPage.Top = (int)(layoutArea.Top * inchScaleY);
					rcPage.Bottom = (int)(layoutArea.Bottom * inchScaleY);
					rcPage.Left = (int)(layoutArea.Left * inchScaleX);
					rcPage.Right = (int)(layoutArea.Right * inchScaleX);

					// The HDC must be released before the Graphics is used again. An exception
					// from SendMessage would skip both the free and the release below.
					IntPtr hdc = graphics.GetHdc();

					SafeNativeMethods.FORMATRANGE fmtRange;
					// From character 0 to -1 covers the whole document.
					fmtRange.chrg.cpMax = -1;		//Indicate character from to character to 
					fmtRange.chrg.cpMin = 0;
					fmtRange.hdc = hdc;                    //Use the same DC for measuring and rendering
					fmtRange.hdcTarget = hdc;              //Point at printer hDC
					fmtRange.rc = rcPage;                  //Indicate the area on page to print
					fmtRange.rcPage = rcPage;              //Indicate size of page

					IntPtr res = IntPtr.Zero;

					// A wParam of 1 renders the text. A wParam of 0 would only measure it.
					IntPtr wpar = new IntPtr(1);
					IntPtr lpar = IntPtr.Zero;

					// The struct is copied to unmanaged memory because the message carries a
					// pointer to it. The memory is freed straight after the synchronous send.
					lpar = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmtRange));
					Marshal.StructureToPtr(fmtRange, lpar, false);

					SafeNativeMethods.SendMessage(Handle, SafeNativeMethods.EM_FORMATRANGE, wpar, lpar);

					Marshal.FreeCoTaskMem(lpar);

					graphics.ReleaseHdc(hdc);
				}
			}

			private const double anInch = 1440.0;
			private object simulationLock = new object();
		}

		/// <summary>   
		/// Provides constants and method to invoke unmanaged code.  
		/// </summary>  
		private static class SafeNativeMethods
		{
			// Used to perform Windows messaging.  
			public const int WM_USER = 0x0400;

			// The EM_FORMATRANGE message requests that the control   
			// use the target device associated for formatting or rendering.  
			// The wParam value specifies whether the control renders or   
			// calculates and the lParam value a pointer to a structure   
			// indicating the target device and how to layout the page.  
			public const int EM_FORMATRANGE = WM_USER + 57; // 0x0439  

			// Structure used by the EM_FORMATRANGE message.  
			[StructLayout(LayoutKind.Sequential)]
			public struct CHARRANGE
			{
				public int cpMin;   // First character of range (0 for start of doc)  
				public int cpMax;   // Last character of range (-1 for end of doc)  
			}

			// Structure used by the EM_FORMATRANGE message.  
			[StructLayout(LayoutKind.Sequential)]
			public struct FORMATRANGE
			{
				public IntPtr hdc;            // Display context to render to  
				public IntPtr hdcTarget;      // Display context to use for layout  
				public RECT rc;               // Area to render to (in twips)  
				public RECT rcPage;           // Area on display (in twips)  
				public CHARRANGE chrg;    // Range of text to shown  
			}

			// Structure used to indicate a rectangular area such as   
			// an area in which text is rendered.  
			[StructLayout(LayoutKind.Sequential)]
			public struct RECT
			{
				public int Left;
				public int Top;
				public int Right;
				public int Bottom;
			}

			// Performs a message on an unmanaged window.  
			[DllImport("USER32.dll")]
			public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

			[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
			public static extern IntPtr LoadLibrary(string lpFileName);

			// Extended window style for a transparent window.  
			public const int WS_EX_TRANSPARENT = 32;
		}
	}
}

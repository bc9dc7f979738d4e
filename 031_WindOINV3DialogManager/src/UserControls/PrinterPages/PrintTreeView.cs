using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindOINV3.DialogManager.UserControls.PrinterPages{
	//
	// Disable the default click behavior on double-click for Tree node
	//
	public class PrintTreeView:TreeView {

		//
		// Windows constant
		//
		private const int WM_LBUTTONDBLCLK = 0x0203;

		//
		// Construcor
		//
		public PrintTreeView() :
			base() {
			InitializeComponent();
		}

		//
		// Overrides windows message
		//
		protected override void WndProc(ref Message m) {
			// Swallowing the double-click before base.WndProc keeps it from the native tree, so
			// double-clicking a node no longer expands or collapses it.
			if (m.Msg == WM_LBUTTONDBLCLK) {
				// Don't do anything
				m.Result = IntPtr.Zero;
				return;
			}

			// All other messages, including single clicks, get normal handling.
			base.WndProc(ref m);
		}

		//
		// Designer Object
		//
		private IContainer components;
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			//
			// PrintTreeView
			//
	
		}
	}
}

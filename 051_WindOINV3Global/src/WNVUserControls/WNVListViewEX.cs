/*
 * List view whose message loop passes custom-draw notifications to the base control only while a
 * WM_PAINT message is being handled. Custom-draw notifications that arrive at other times are
 * dropped, and all other messages pass through unchanged.
 */
using System;
using DevComponents.DotNetBar.Controls;

namespace WindOINV3.Global.WNVUserControls
{
    /// <summary>
    /// 加強原本的ListViewEx功能
    /// </summary>
    public class WNVListViewEX : ListViewEx
    {
        /// <summary>
        /// True only while the base class handles WM_PAINT; the custom-draw branch reads it.
        /// </summary>
        private bool isInWmPaintMsg = false;

        private System.ComponentModel.IContainer components;

        // 自定義 Windows 消息中 WM_PAINT 類型的處理, 使 paint 的工作只能在 WM_PAINT 中處理
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case 0x000F: //WM_PAINT 的值, Paint 工作必須移到 WM_PAINT 消息內去處理
                    isInWmPaintMsg = true;
                    base.WndProc(ref m);
                    isInWmPaintMsg = false;
                    break;

                case 0x204E: // 0x204E 是 WM_REFLECT + WM_NOTIFY 的值.
                    // The lParam of a reflected notify points to an NMHDR header, which is copied
                    // into the struct below so its code can be read.
                    NMHDR nm_hdr = (NMHDR)m.GetLParam(typeof(NMHDR));
                    if (nm_hdr.code == -12)// -12 = NM_CUSTOMDRAW 的值
                    {
                        if (isInWmPaintMsg) // 必須 是NM_CUSTOMDRAW 的消息在 WM_PAINT 中才可放行繼續處理, 否則預設不處理即可
                            base.WndProc(ref m);

                    }
                    else
                        base.WndProc(ref m);
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }
        /// <summary>
        /// Field order and types follow the Windows NMHDR header so GetLParam can copy it from
        /// unmanaged memory.
        /// </summary>
        private struct NMHDR
        {
            public IntPtr hwndFrom;
            public IntPtr idFrom;
            public int code; // NM_ code
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

        }
    }
}

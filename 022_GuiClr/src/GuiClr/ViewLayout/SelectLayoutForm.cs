/*
 * Shows a form where the user picks a view layout by digit key or input action, reports the chosen
 * index through the Layout event, then fades out. ProcessInput, OnKeyPress and OnKeyDown all lead
 * to either SetLayout_ or FadeOut. An index at or above m_maxLayouts is ignored. Cancel, Escape,
 * and losing focus while m_bShowing is false fade the form out without a choice. DrawLayout_ and
 * DrawString_ render a thumbnail with an outlined caption beneath it.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using GuiClr.Base.Forms;
using Microsoft.VisualC;
using System.Windows.Forms;
using System.Drawing;


namespace GuiClr.ViewLayout
{
	public class SelectLayoutForm : AlphaForm, IInputActionHandler
	{
		/// <summary>
		/// Backing delegate for the Layout event; it is null while no handler is attached.
		/// </summary>
		private UInt8Handler Layout_;

		private uint m_maxLayouts;

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool ProcessInput(InputAction_t action)
		{
			if (action == InputAction_t.IA_Cancel)
			{
				base.FadeOut(true);
				return true;
			}
			// Casting to uint wraps action values below 1 to huge numbers, so this one check
			// accepts only values 1 to 10.
			uint offset = (uint)((int)action - 1);
			if (offset <= 9u)
			{
				// Rotates the range so value 2 gives index 0, value 10 gives 8, and value 1 gives
				// 9.
				uint index = (uint)((int)action + 8) % 10u;
				if (index < this.m_maxLayouts)
				{
					this.SetLayout_((byte)index);
				}
			}
			// Every action is reported as handled, even one that selects nothing.
			return true;
		}

		protected override void OnLostFocus(EventArgs e)
		{
			if (!this.m_bShowing)
			{
				base.FadeOut(true);
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			sbyte keyChar = (sbyte)e.KeyChar;
			// Adding 208 in a byte maps '0' to '9' (48 to 57) onto 0 to 9, so only digit keys
			// pass.
			if ((byte)(keyChar + 208) <= 9u)
			{
				// '1' (49) gives 10 % 10 = 0, '9' gives 8 and '0' gives 9, so the digit row
				// selects layouts in key order.
				uint index = (uint)((keyChar - 39) % 10);
				if (index < this.m_maxLayouts)
				{
					this.SetLayout_((byte)index);
					e.Handled = true;
				}
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyData == Keys.Escape)
			{
				base.FadeOut(true);
				e.Handled = true;
			}
		}

		private unsafe void DrawLayout_(Graphics pGraphics, boost.ko* pLayout, string pString, Font pFont, StringFormat pFormat, ref Rectangle rect)
		{
			Bitmap bitmap = ThumbnailGenerator.Create(Module1.tbp(pLayout));
			// Centers the thumbnail horizontally: a 100-wide rect and a 60-wide bitmap put the
			// left edge 20 past rect.Left, and the top sits 5 pixels down.
			int left = rect.Left + (rect.Width - bitmap.Width) / 2;
			int top = rect.Top + 5;
			Rectangle srcRect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
			Rectangle destRect = new Rectangle(left, top, bitmap.Width, bitmap.Height);
			pGraphics.DrawImage(bitmap, destRect, srcRect, GraphicsUnit.Pixel);
			double bottom = (float)rect.Bottom;
			// The caption area spans the full width, from the bitmap's bottom edge to the rect's
			// bottom.
			RectangleF textRect = new RectangleF((float)rect.Left, (float)((double)(float)bitmap.Height + (double)(float)top), (float)rect.Width, (float)(bottom - (float)(bitmap.Height + top)));
			this.DrawString_(pGraphics, pString, pFont, pFormat, ref textRect);
		}

		private void DrawString_(Graphics pGraphics, string pString, Font pFont, StringFormat pFormat, ref RectangleF rect)
		{
			// Draws black copies offset one pixel diagonally in all four directions, then white at
			// the original spot, giving an outlined caption; the shifts cancel out, so rect ends
			// unchanged for the caller.
			rect.X = rect.X - 1f;
			rect.Y = rect.Y - 1f;
			pGraphics.DrawString(pString, pFont, Brushes.Black, rect, pFormat);
			rect.X = rect.X + 2f;
			pGraphics.DrawString(pString, pFont, Brushes.Black, rect, pFormat);
			rect.Y = rect.Y + 2f;
			pGraphics.DrawString(pString, pFont, Brushes.Black, rect, pFormat);
			rect.X = rect.X - 2f;
			pGraphics.DrawString(pString, pFont, Brushes.Black, rect, pFormat);
			rect.X = rect.X + 1f;
			rect.Y = rect.Y - 1f;
			pGraphics.DrawString(pString, pFont, Brushes.White, rect, pFormat);
		}

		private void SetLayout_(byte index)
		{
			// Handlers receive the index before FadeOut is called.
			this.raise_Layout(index);
			base.FadeOut(true);
		}

		public event UInt8Handler Layout
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.Layout_ = (UInt8Handler)Delegate.Combine(this.Layout_, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.Layout_ = (UInt8Handler)Delegate.Remove(this.Layout_, value);
			}
		}

		[SpecialName]
		protected void raise_Layout(byte value0)
		{
			// Copying to a local makes the null check and the call use the same delegate, even if
			// a handler is removed in between.
			UInt8Handler layout_ = this.Layout_;
			if (layout_ != null)
			{
				layout_(value0);
			}
		}
	}
}

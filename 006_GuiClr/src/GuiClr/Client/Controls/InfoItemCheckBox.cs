/*
 * A check box that serves as a setup-page control, giving out an info-item name and a parameter
 * proxy, and owns a native object through a CheckBoxNativeRef. GetInfoItemName returns that native
 * pointer recast as a packed value. Both the dispose and finalizer paths release the native
 * object.
 */
using System;
using Permission_t = GuiClr.App.Permission_t;
using System.Windows.Forms;
using If;
using NativeHandles;

namespace GuiClr.Client.Controls
{
	public unsafe partial class InfoItemCheckBox : CheckBox, ISetupPageControl
	{
		private bool m_bIgnoreCheckChange;

		private IInfoItemParameterProxy m_pProxy;

		private readonly CheckBoxNativeRef m_pNativeImpl;

		private void OnDispose_()
		{
		}

		public virtual std.PackedValue* GetInfoItemName()
		{
			return (std.PackedValue*)this.m_pNativeImpl.op_MemberSelection();
		}

		public virtual IInfoItemParameterProxy GetProxy()
		{
			return this.m_pProxy;
		}

		private void OnFinalize_()
		{
			this.m_pNativeImpl.Dispose();
		}

		/// <summary>
		/// Enables the box without reading the permission pointer.
		/// </summary>
		private void CheckFlags_(Permission_t* permission)
		{
			base.Enabled = true;
		}

		private LinkListNativeImpl* NativeImpl { get { return this.m_pNativeImpl.GetRef(); } }

		/// <summary>
		/// Disposing releases the base control and then the native part. The finalizer path releases
		/// only the native part.
		/// </summary>
		protected override void Dispose(bool b)
		{
			if (b)
			{
				try
				{
					// The finally below still frees the native part if the base dispose throws.
					base.Dispose(true);
				}
				finally
				{
					this.m_pNativeImpl.Dispose();
				}
				return;
			}
			try
			{
				this.OnFinalize_();
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}

	public class FloatMappedValueInfoItemCheckBox : InfoItemCheckBox
	{
		public FloatMappedValueInfoItemCheckBox(float checkedValue, float uncheckedValue) : base(checkedValue, uncheckedValue)
		{
		}
	}
}

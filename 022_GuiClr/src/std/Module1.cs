/*
 * Connects native strings, times and reference-counted view controllers to the WinForms bookmark
 * windows. The native string structs are sized blocks whose copy and destroy operations forward to
 * Module1, and StringOps decodes their bytes into managed strings through a scratch buffer.
 * Holders add a reference to a BookmarkVC when one is assigned and release it on Clear or Dispose,
 * and the controller disposes itself once its count falls to zero or below. BookmarkForm and
 * BookmarkPopup each keep such a holder along with holders of native objects, and release all of
 * them right after the base form during teardown. BookmarkPopup draws itself into a bitmap bubble
 * anchored at a screen point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Net.Mail;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualC;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NativeHandles;

namespace std
{
	/// <summary>
	/// Size = 40 pads the layout to forty bytes even though only one long is declared, so the
	/// managed struct takes as much memory as the native object whose pointer is passed to the
	/// Module1 helpers.
	/// </summary>
	[MiscellaneousBits(64), UnsafeValueType, NativeCppClass, DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 40)]
	public struct NativeUtf8String
	{
		private long m_data;

		/// <summary>
		/// Copy-assignment and destruction pass both pointers unchanged to Module1, and the struct
		/// holds no managed state of its own.
		/// </summary>
		[SpecialName]
		public unsafe static void AssignFrom(NativeUtf8String* e, NativeUtf8String* m)
		{
			Module1.ruy(e, m);
		}

		[SpecialName]
		public unsafe static void Destroy(NativeUtf8String* e)
		{
			Module1.ruz(e);
		}

		[MiscellaneousBits(65), NativeCppClass, CLSCompliant(false), DebugInfoInPDB, StructLayout(LayoutKind.Sequential, Size = 8)]
		public struct _Size_type_nosscl
		{
			private long m_data;
		}
	}

	[MiscellaneousBits(64), DebugInfoInPDB, NativeCppClass]
	internal struct NativeHandle
	{
		[SpecialName]
		public unsafe static void AssignFrom(NativeHandle* e, NativeHandle* m)
		{
			Module1.AssignAdPointer(e, m);
		}
	}
}

namespace NativeHandles
{
	internal class StringOps
	{
		/// <summary>
		/// Module1.tir supplies the byte count and Module1.rva the first byte, and a scratch buffer
		/// from Module1.twf receives the decoded characters.
		/// </summary>
		public unsafe static string StdStringToSystemString(std.NativeUtf8String* utf8String)
		{
			string result = null;
			// UTF-8 never yields more characters than bytes, so the length plus two always has
			// room for the decoded text. At two bytes per char, a 10-byte string gives a charCount
			// of 12 and a request of 24 bytes.
			int charCount = (int)Module1.tir(utf8String) + 2;
			ulong byteCount;
			// A negative charCount, from a length that overflows int, converts to a ulong above
			// long.MaxValue, so the request becomes ulong.MaxValue.
			if ((ulong)charCount <= long.MaxValue)
			{
				byteCount = (ulong)charCount * 2uL;
			}
			else
			{
				byteCount = ulong.MaxValue;
			}
			char* buffer = (char*)Module1.twf(byteCount);
			try
			{
				// Any exception thrown while decoding, such as one for a buffer too small for the
				// output, makes the result an empty string.
				int chars = Encoding.UTF8.GetChars((byte*)Module1.rva(utf8String), (int)Module1.tir(utf8String), buffer, charCount);
				result = new string(buffer, 0, chars);
			}
			catch (Exception)
			{
				return string.Empty;
			}
			// The buffer goes to Module1.rvb only after new string has copied the characters out
			// of it.
			Module1.rvb((void*)buffer);
			return result;
		}

		/// <summary>
		/// Uses the same steps as StdStringToSystemString, but decodes the bytes with
		/// Encoding.Default, whose code page depends on the runtime and the system settings.
		/// </summary>
		public unsafe static string LocalStdStringToSystemString(std.NativeUtf8String* localString)
		{
			string result = null;
			int charCount = (int)Module1.tir(localString) + 2;
			ulong byteCount;
			if ((ulong)charCount <= long.MaxValue)
			{
				byteCount = (ulong)charCount * 2uL;
			}
			else
			{
				byteCount = ulong.MaxValue;
			}
			char* buffer = (char*)Module1.twf(byteCount);
			try
			{
				int chars = Encoding.Default.GetChars((byte*)Module1.rva(localString), (int)Module1.tir(localString), buffer, charCount);
				result = new string(buffer, 0, chars);
			}
			catch (Exception)
			{
				return string.Empty;
			}
			Module1.rvb((void*)ptr);
			return result;
		}

		/// <summary>
		/// new string(char*) copies characters up to the first null character, so the pointer from
		/// Module1.twe must point at null-terminated text.
		/// </summary>
		public unsafe static string StdWStringToSystemString(std.NativeWideString* stdString)
		{
			return new string(Module1.twe(stdString));
		}

		/// <summary>
		/// MailAddress parsing decides the result: null, empty or malformed input throws inside the
		/// constructor and yields false. A display name followed by an address in angle brackets
		/// also parses, so such input returns true.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsProperEmailString(string pEmailString)
		{
			try
			{
				new MailAddress(pEmailString);
			}
			catch (Exception)
			{
				return false;
			}
			return true;
		}

		private StringOps()
		{
		}
	}
}

namespace NativeHandles
{
	/// <summary>
	/// Keeps registered singletons on a stack, so Shutdown tears them down in the reverse order of
	/// registration.
	/// </summary>
	internal class SingletonManager : IDisposable
	{
		private static SingletonManager s_pInstance;

		private bool m_bShutdown;

		private readonly Stack<ISingleton> m_singletons;

		/// <summary>
		/// Creates the manager on the first call and returns that same object on every later call.
		/// </summary>
		public static SingletonManager Instance()
		{
			if (SingletonManager.s_pInstance == null)
			{
				SingletonManager.s_pInstance = new SingletonManager();
			}
			return SingletonManager.s_pInstance;
		}

		/// <summary>
		/// Null arguments are dropped, and so is every registration while m_bShutdown is true. A
		/// duplicate is pushed again, so Shutdown would dispose it twice.
		/// </summary>
		public void RegisterSingleton(ISingleton pSingleton)
		{
			if (!this.m_bShutdown && pSingleton != null)
			{
				this.m_singletons.Push(pSingleton);
			}
		}

		/// <summary>
		/// Pops until the stack is empty, so registering A and then B disposes B first. Entries
		/// that do not implement IDisposable are removed and nothing else is done with them. A
		/// second call does nothing unless more singletons were registered in between.
		/// </summary>
		public void Shutdown()
		{
			if (this.m_singletons.Count > 0)
			{
				do
				{
					ISingleton singleton = this.m_singletons.Pop();
					if (singleton != null)
					{
						IDisposable disposable = singleton as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
				}
				while (this.m_singletons.Count > 0);
			}
		}

		private SingletonManager()
		{
			this.m_bShutdown = false;
			this.m_singletons = new Stack<ISingleton>();
		}

		static SingletonManager()
		{
		}

		~SingletonManager()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// Neither path runs Shutdown, so disposing the manager leaves the registered singletons on
		/// the stack.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	internal partial class LocalizationHelper : IDisposable
	{
		private unsafe Formatter* m_pFormatter;

		/// <summary>
		/// Passes the argument to the formatter through Module1.tuq and returns the same helper, so
		/// arguments are applied left to right in helper % a % b.
		/// </summary>
		public unsafe static LocalizationHelper operator %(LocalizationHelper pThis, std.NativeUtf8String* arg)
		{
			Module1.tuq((boost.Chunk02*)pThis.m_pFormatter, arg);
			return pThis;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace NativeHandles
{
	internal class Localization
	{
		public unsafe static LocalizationHelper GetString(std.NativeUtf8String* key)
		{
			return new LocalizationHelper(key);
		}

		public Localization()
		{
		}
	}

	/// <summary>
	/// Holds one counted reference to a BookmarkVC. The count rises when a controller is assigned
	/// and falls on Clear, reassignment or disposal, and the controller disposes itself once the
	/// count reaches zero.
	/// </summary>
	internal class BookmarkVcHolder : IDisposable
	{
		private GuiClr.Timeline.BookmarkVC m_pVC;

		/// <summary>
		/// Holds the same object as m_pVC, typed as IViewControlBase. Clear and op_Assign release
		/// the reference through this field.
		/// </summary>
		private IViewControlBase m_pIVC;

		public BookmarkVcHolder(GuiClr.Timeline.BookmarkVC pVC)
		{
			this.Assign_(pVC);
		}

		/// <summary>
		/// Creates an empty holder, for which op_MemberSelection returns null.
		/// </summary>
		public BookmarkVcHolder()
		{
		}

		/// <summary>
		/// Because the finalizer also ends in Clear, a holder that was never disposed still
		/// releases its reference, on the finalizer thread.
		/// </summary>
		~BookmarkVcHolder()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// The new target is referenced before the old one is released, so assigning a holder its
		/// own controller never drops the count to zero. If the other holder is empty, this one
		/// becomes empty and the old reference is released.
		/// </summary>
		[SpecialName]
		public BookmarkVcHolder op_Assign(BookmarkVcHolder other)
		{
			IViewControlBase previous = this.m_pIVC;
			this.Assign_(other.m_pVC);
			// Assign_ leaves the fields unchanged when the controller is null, so they are emptied
			// here explicitly.
			if (other.m_pVC == null)
			{
				this.m_pVC = null;
				this.m_pIVC = null;
			}
			// When a holder is assigned to itself, a count of 1 becomes 2 after Assign_ and
			// returns to 1 here.
			if (previous != null)
			{
				previous.DecreaseRefCount();
			}
			return this;
		}

		/// <summary>
		/// Does nothing on an empty holder. Otherwise it releases the one reference and empties
		/// both fields, so a second Clear does nothing. With two holders sharing one controller,
		/// the count falls from 2 to 1 and the controller stays alive.
		/// </summary>
		public void Clear()
		{
			if (this.m_pVC != null)
			{
				IViewControlBase viewControl = this.m_pIVC;
				if (viewControl != null)
				{
					viewControl.DecreaseRefCount();
					this.m_pIVC = null;
					this.m_pVC = null;
				}
			}
		}

		/// <summary>
		/// Returns the controller without changing its count, or null when the holder is empty.
		/// </summary>
		[SpecialName]
		public GuiClr.Timeline.BookmarkVC op_MemberSelection()
		{
			return this.m_pVC;
		}

		/// <summary>
		/// Ignores null. For a non-null controller it overwrites both fields without releasing the
		/// old reference, which op_Assign releases itself.
		/// </summary>
		private void Assign_(GuiClr.Timeline.BookmarkVC pVC)
		{
			if (pVC != null)
			{
				this.m_pVC = pVC;
				this.m_pIVC = pVC;
				((IViewControlBase)pVC).IncreaseRefCount();
			}
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			this.Clear();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	internal partial class BookmarkFormNativeHolder : IDisposable
	{
		private unsafe GuiClr.Timeline.BookmarkFormNativeImpl* pNative;

		private unsafe IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		~BookmarkFormNativeHolder()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// Returns the held pointer as it is. The holder keeps ownership, so the pointer must not
		/// be used after the holder is disposed.
		/// </summary>
		public unsafe GuiClr.Timeline.BookmarkFormNativeImpl* GetRef()
		{
			return this.pNative;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			this.Clear();
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace GuiClr.Timeline
{
	internal partial class BookmarkForm : GuiClr.App.MainWindowChildForm
	{
		private readonly Label m_nameLabel;

		private readonly TextBox m_name;

		private readonly Label m_deviceLabel;

		private readonly GuiClr.DeviceTree.DeviceTree m_deviceTree;

		private readonly GuiClr.Base.Controls.TimeRangePicker m_timeRange;

		private readonly Label m_descriptionLabel;

		private readonly TextBox m_description;

		private readonly CheckBox m_protectedCheckBox;

		private readonly GuiClr.Base.Controls.Spinner m_spinner;

		private readonly GuiClr.Base.Controls.Label m_spinnerLabel;

		private readonly Button m_okButton;

		private readonly Button m_cancelButton;

		private readonly BookmarkVcHolder m_pVC;

		private bool m_bPopulating;

		private bool m_bCancelOnClose;

		private readonly BookmarkFormNativeHolder m_pNativeImpl;

		/// <summary>
		/// Unsubscribes from both controller events before the controls are cleared, so no late
		/// EditingBookmarkChanged or CommitResult reaches the form during teardown. m_pVC must
		/// still hold a controller, because op_MemberSelection returns null for an empty holder.
		/// </summary>
		private void Destruct_()
		{
			this.m_pVC.op_MemberSelection().EditingBookmarkChanged -= new VoidHandler(this.OnEditingBookmarkChanged_);
			this.m_pVC.op_MemberSelection().CommitResult -= new ErrorHandler(this.OnCommitResult_);
			base.Controls.Clear();
		}

		private void OnCancelClick_(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Refills the form each time the controller reports a change to the editing bookmark.
		/// </summary>
		private void OnEditingBookmarkChanged_()
		{
			this.PopulateFromBookmark_();
		}

		/// <summary>
		/// While committing, every input and both buttons are disabled and the spinner and its
		/// label are shown. Passing false enables the input again and hides the spinner.
		/// </summary>
		private void SetCommitting_([MarshalAs(UnmanagedType.U1)] bool committing)
		{
			this.m_nameLabel.Enabled = !committing;
			this.m_name.Enabled = !committing;
			this.m_deviceLabel.Enabled = !committing;
			((Control)this.m_deviceTree).Enabled = !committing;
			((Control)this.m_timeRange).Enabled = !committing;
			this.m_descriptionLabel.Enabled = !committing;
			this.m_description.Enabled = !committing;
			this.m_protectedCheckBox.Enabled = !committing;
			this.m_description.Enabled = !committing;
			this.m_okButton.Enabled = !committing;
			this.m_cancelButton.Enabled = !committing;
			((Control)this.m_spinner).Visible = committing;
			((Control)this.m_spinnerLabel).Visible = committing;
		}

		/// <summary>
		/// Only valid until Dispose releases m_pNativeImpl.
		/// </summary>
		private unsafe BookmarkFormNativeImpl* NativeImpl
		{
			get
			{
				return this.m_pNativeImpl.GetRef();
			}
		}

		/// <summary>
		/// Destruct_ unhooks the events and the base form disposes. Then every held object is
		/// disposed in reverse order of declaration, the native holder and the controller holder
		/// first. The finally block keeps these releases running even if Destruct_ throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.Destruct_();
				}
				finally
				{
					base.Dispose(true);
					((IDisposable)this.m_pNativeImpl).Dispose();
					((IDisposable)this.m_pVC).Dispose();
					((IDisposable)this.m_cancelButton).Dispose();
					((IDisposable)this.m_okButton).Dispose();
					((IDisposable)this.m_spinnerLabel).Dispose();
					((IDisposable)this.m_spinner).Dispose();
					((IDisposable)this.m_protectedCheckBox).Dispose();
					((IDisposable)this.m_description).Dispose();
					((IDisposable)this.m_descriptionLabel).Dispose();
					((IDisposable)this.m_timeRange).Dispose();
					((IDisposable)this.m_deviceTree).Dispose();
					((IDisposable)this.m_deviceLabel).Dispose();
					((IDisposable)this.m_name).Dispose();
					((IDisposable)this.m_nameLabel).Dispose();
				}
			}
			else
			{
				// On the finalizer path only the base form is released, and the holders run their
				// own finalizers.
				base.Dispose(false);
			}
		}
	}
}

namespace NativeHandles
{
	internal class ViewControlSync
	{
		public static Control SyncObject
		{
			get
			{
				return GuiClr.Base.Helpers.ControlHelper.SyncObject;
			}
		}

		static ViewControlSync()
		{
		}

		public ViewControlSync()
		{
		}
	}

	internal abstract partial class ViewControlBase : IViewControlBase, IDisposable
	{
		/// <summary>
		/// Set by Initialize from the result of CreateModel_ and deleted by Dispose. It is null
		/// before Initialize and after disposal.
		/// </summary>
		protected unsafe boost.NativeModel* m_pModel;

		private unsafe std.NativeCallbackList* m_pCbList;

		/// <summary>
		/// Changed only through Interlocked, so holders on different threads can add and release
		/// references without a lock.
		/// </summary>
		private int m_refCount;

		/// <summary>
		/// AttachCbs_ and Initialize_ run only after m_pModel is set, so overrides of both can use
		/// the model. The value Initialize_ returns is discarded.
		/// </summary>
		public unsafe void Initialize()
		{
			// Eight bytes are allocated and handed to CreateModel_. If the allocation yields null,
			// CreateModel_ is skipped and the model stays null.
			boost.NativeModel* pHolder = (boost.NativeModel*)Module1.@new(8uL);
			bool created = false;
			boost.NativeModel* model;
			try
			{
				if (pHolder != null)
				{
					model = this.CreateModel_(pHolder);
				}
				else
				{
					model = null;
				}
				created = true;
			}
			finally
			{
				// created becomes true only after CreateModel_ returns. If CreateModel_ throws,
				// the storage is deleted here and the exception still propagates, and on success
				// the storage is not deleted.
				if (!created)
				{
					Module1.delete((void*)pHolder);
				}
			}
			this.m_pModel = model;
			this.AttachCbs_();
			this.Initialize_();
		}

		/// <summary>
		/// Returns the count after the increment, so a controller at 0 goes to 1 when its first
		/// holder takes it.
		/// </summary>
		public virtual int IncreaseRefCount()
		{
			return Interlocked.Increment(ref this.m_refCount);
		}

		/// <summary>
		/// One holder releasing takes the count from 1 to 0, and Dispose runs. With two holders,
		/// the first release only brings the count down to 1.
		/// </summary>
		public virtual void DecreaseRefCount()
		{
			if (Interlocked.Decrement(ref this.m_refCount) <= 0 && this != null)
			{
				((IDisposable)this).Dispose();
			}
		}

		protected virtual int Initialize_()
		{
			return 0;
		}

		protected virtual void OnDetach_()
		{
		}

		protected abstract unsafe boost.NativeModel* CreateModel_(boost.NativeModel* pHolder);

		protected abstract void AttachCbs_();

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Both paths detach the callbacks and free the model storage that Initialize allocated.
		/// </summary>
		protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
		    // OnDetach_ runs on every call. Setting m_pModel to null afterwards means a repeated
		    // Dispose never deletes the model twice.
		    OnDetach_();
		    if (m_pModel != null)
		    {
		        Module1.delete(m_pModel);
		        m_pModel = null;
		    }
		}
	}
}

namespace GuiClr.Timeline
{
	internal class BookmarkVC : ViewControlBase
	{
		/// <summary>
		/// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
		/// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
		/// </summary>
		protected override unsafe boost.NativeModel* CreateModel_(boost.NativeModel* p0)
		{
		    return p0;
		}

		protected override void AttachCbs_()
		{
		}

		/// <summary>
		/// Construction alone creates no model; m_pModel stays null until the inherited Initialize
		/// is called.
		/// </summary>
		public BookmarkVC()
		{
		}

		private void Destruct_()
		{
		}

		[SpecialName]
		protected void raise_ViewedRangeChanged()
		{
			// Copying the delegate to a local before the null check means a handler removed on
			// another thread in between cannot leave a null to invoke.
			VoidHandler handler = this.ViewedRangeChangedEvent;
			if (handler != null)
			{
				handler();
			}
		}

		[SpecialName]
		protected void raise_EditingBookmarkChanged()
		{
			VoidHandler handler = this.EditingBookmarkChangedEvent;
			if (handler != null)
			{
				handler();
			}
		}

		/// <summary>
		/// Passes the result code unchanged to every subscriber, and nothing happens when there is
		/// none.
		/// </summary>
		[SpecialName]
		protected void raise_CommitResult(int value0)
		{
			ErrorHandler handler = this.CommitResultEvent;
			if (handler != null)
			{
				handler(value0);
			}
		}

		/// <summary>
		/// Both paths run Destruct_ and then the base Dispose with the same flag, so callbacks are
		/// detached and the model is deleted even on the finalizer path.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.Destruct_();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		private VoidHandler ViewedRangeChangedEvent;

		private VoidHandler EditingBookmarkChangedEvent;

		private ErrorHandler CommitResultEvent;

		public event VoidHandler ViewedRangeChanged
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot
			// overwrite each other's changes to the delegate field.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.ViewedRangeChangedEvent = (VoidHandler)Delegate.Combine(this.ViewedRangeChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.ViewedRangeChangedEvent = (VoidHandler)Delegate.Remove(this.ViewedRangeChangedEvent, value);
			}
		}

		public event VoidHandler EditingBookmarkChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.EditingBookmarkChangedEvent = (VoidHandler)Delegate.Combine(this.EditingBookmarkChangedEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.EditingBookmarkChangedEvent = (VoidHandler)Delegate.Remove(this.EditingBookmarkChangedEvent, value);
			}
		}

		public event ErrorHandler CommitResult
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.CommitResultEvent = (ErrorHandler)Delegate.Combine(this.CommitResultEvent, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.CommitResultEvent = (ErrorHandler)Delegate.Remove(this.CommitResultEvent, value);
			}
		}
	}
}

namespace NativeHandles
{
	internal partial class DateTimeOps
	{
		public unsafe static DateTime SysTimeToSystemDateTime(Eagle.SysTime* sysTime)
		{
			return DateTimeOps.SysTimeToSystemDateTime(sysTime, true);
		}

		public unsafe static TimeSpan SysTimeToSystemTimeSpan(Eagle.SysTime* sysTime)
		{
			// Dividing by 100 treats the value as nanoseconds, since one tick is 100 ns: 1,500
			// becomes 15 ticks. Integer division drops the remainder, so 199 gives 1 tick.
			long ticks = Module1.trw(sysTime) / 100L;
			return new TimeSpan(ticks);
		}

		public unsafe static Eagle.SysTime* SystemTimeSpanToSysTime(Eagle.SysTime* pSysTime, ref TimeSpan timeSpan)
		{
			// This reverses SysTimeToSystemTimeSpan: 15 ticks are written through Module1.rvw as
			// 1,500, and the pointer passed in is returned. In an unchecked context, spans over
			// long.MaxValue / 100 ticks (about 292 years) wrap around.
			long value = timeSpan.Ticks * 100L;
			Module1.rvw(pSysTime, value);
			return pSysTime;
		}

		public static void InitDate(DateTimePicker picker)
		{
			// Shows the current moment as an abbreviated day name followed by year-month-day, and
			// the day name follows the current culture.
			DateTime value = DateTime.Now;
			picker.Value = value;
			picker.Format = DateTimePickerFormat.Custom;
			picker.CustomFormat = "ddd yyyy-MM-dd";
		}

		public static void InitDate(DateTimePicker picker, DateTime date)
		{
			picker.Value = date;
			picker.Format = DateTimePickerFormat.Custom;
			picker.CustomFormat = "ddd yyyy-MM-dd";
		}

		public static void InitTime(DateTimePicker picker)
		{
			DateTime value = DateTime.Now;
			picker.Value = value;
			// ShowUpDown swaps the drop-down calendar for spin buttons. hh shows hours 01 to 12
			// and tt adds the AM/PM designator.
			picker.ShowUpDown = true;
			picker.Format = DateTimePickerFormat.Custom;
			picker.CustomFormat = "hh:mm:ss tt";
		}

		public static void InitTime(DateTimePicker picker, DateTime time)
		{
			picker.Value = time;
			picker.ShowUpDown = true;
			picker.Format = DateTimePickerFormat.Custom;
			picker.CustomFormat = "hh:mm:ss tt";
		}

		private DateTimeOps()
		{
		}
	}
}

namespace std
{
	/// <summary>
	/// Uses the same padded forty-byte layout as NativeUtf8String, with assignment and destruction
	/// forwarded to Module1.rxd and Module1.rwb.
	/// </summary>
	[MiscellaneousBits(64), UnsafeValueType, DebugInfoInPDB, NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 40)]
	internal struct NativeWideString
	{
		private long m_data;

		[SpecialName]
		public unsafe static void AssignFrom(NativeWideString* e, NativeWideString* m)
		{
			Module1.rxd(e, m);
		}

		[SpecialName]
		public unsafe static void Destroy(NativeWideString* e)
		{
			Module1.rwb(e);
		}
	}
}

namespace CmnSys
{
}

namespace Eagle
{
}

namespace boost
{
	[StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB]
	internal struct NativeSmartPointer
	{
		private long m_data;

		[SpecialName]
		public unsafe static void Destroy(NativeSmartPointer* e)
		{
			Module1.rvz(e);
		}
	}
}

namespace Eagle
{
	/// <summary>
	/// Declares no fields, so Size = 16 alone reserves the bytes that the Module1 copy and destroy
	/// helpers work on.
	/// </summary>
	[CLSCompliant(false), StructLayout(LayoutKind.Sequential, Size = 16), MiscellaneousBits(64), NativeCppClass, DebugInfoInPDB, UnsafeValueType]
	public struct UniqueId
	{
		[SpecialName]
		public unsafe static void AssignFrom(UniqueId* e, UniqueId* m)
		{
			Module1.sag(e, m);
		}

		[SpecialName]
		public unsafe static void Destroy(UniqueId* e)
		{
			Module1.sah(e);
		}
	}
}

namespace NativeHandles
{
	internal partial class BookmarkNativeHolder : IDisposable
	{
		private unsafe boost.BoostControlBlock* pNative;

		private unsafe IAutoNativePtrDeleter* m_pDeleter;

		/// <summary>
		/// Frees the held native object and its deleter once; later calls find nothing to free.
		/// </summary>
		private unsafe void Clear()
		{
			Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
		}

		~BookmarkNativeHolder()
		{
			this.Dispose(false);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			this.Clear();
		}

		/// <summary>
		/// BookmarkPopup reads the bookmark through this pointer, which is only valid until the
		/// holder is disposed.
		/// </summary>
		public unsafe boost.BoostControlBlock* GetRef()
		{
			return this.pNative;
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace GuiClr.Timeline
{
	internal class BookmarkPopup : GuiClr.Base.Forms.AlphaForm
	{
		private readonly GuiClr.Base.Helpers.LabelRenderer m_infoLabel;

		private readonly GuiClr.Base.Controls.WindowlessButton m_exportButton;

		private readonly GuiClr.Base.Controls.WindowlessButton m_editButton;

		private readonly GuiClr.Base.Controls.WindowlessButton m_removeButton;

		private readonly GuiClr.Base.Controls.CaptionButton m_closeButton;

		private int m_rectHeight;

		private Point m_anchorPoint;

		private readonly BookmarkNativeHolder m_pBookmark;

		private bool m_bCloseOnLostFocus;

		private readonly BookmarkVcHolder m_pVC;

		/// <summary>
		/// DoPaint_ takes the place of normal painting; it draws into a bitmap and calls
		/// base.OnPaint itself.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			this.DoPaint_();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			if (!this.m_bShowing && this.m_bCloseOnLostFocus)
			{
				base.FadeOut(true);
			}
		}

		private void Destruct_()
		{
		}

		private void DoPaint_()
		{
			// The bubble is Module1.bpy wide and m_rectHeight + Module1.bri tall, centred on the
			// anchor with its bottom edge on it. For example, anchor (500, 400), bpy 200, bri 20
			// and m_rectHeight 100 give X 400, Y 280 and a size of 200 by 120.
			Rectangle br = new Rectangle(this.m_anchorPoint.X - Module1.bpy / 2, this.m_anchorPoint.Y - Module1.bri - this.m_rectHeight, Module1.bpy, this.m_rectHeight + Module1.bri);
			Screen screen = Screen.FromPoint(this.m_anchorPoint);
			if (screen != null)
			{
				Rectangle workingArea = screen.WorkingArea;
				// Clamps only horizontally. The right-edge check comes second, so a bubble wider
				// than the working area ends flush with its right edge and overhangs on the left.
				if (br.Left < workingArea.Left)
				{
					br.X = workingArea.Left;
				}
				if (br.Right > workingArea.Right)
				{
					br.X = workingArea.Right - br.Width;
				}
			}
			Point location = new Point(br.X, br.Y);
			base.Location = location;
			// Converts the anchor into bitmap coordinates. In the example above it becomes (100,
			// 120), the bottom centre, unless clamping moved the bubble.
			Point anchorPoint = new Point(this.m_anchorPoint.X - br.X, this.m_anchorPoint.Y - br.Y);
			Bitmap bitmap = new Bitmap(br.Width, br.Height);
			// The body is inset two pixels from the top and sides, and the strip of about bri
			// pixels below it reaches down to the anchor.
			Rectangle contentRect = new Rectangle(2, 2, Module1.bpy - 4, this.m_rectHeight - 4);
			GraphicsPath graphicsPath = GuiClr.Base.Helpers.DrawHelper.CreateBubble(ref contentRect, ref anchorPoint, 30f);
			Graphics graphics = Graphics.FromImage(bitmap);
			graphics.PageUnit = GraphicsUnit.Pixel;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
			graphics.FillPath(SystemBrushes.Window, graphicsPath);
			graphics.DrawPath(SystemPens.ControlDarkDark, graphicsPath);
			this.m_infoLabel.Draw(graphics);
			Rectangle clientRectangle = base.ClientRectangle;
			// base.OnPaint gets the bitmap's Graphics, so child drawing and Paint handlers land on
			// the bitmap. That Graphics is disposed before SetBitmap receives the finished image.
			base.OnPaint(new PaintEventArgs(graphics, clientRectangle));
			if (graphics != null)
			{
				((IDisposable)graphics).Dispose();
			}
			base.SetBitmap(bitmap);
		}

		private void OnCloseClick_(object sender, EventArgs e)
		{
			base.FadeOut(true);
		}

		/// <summary>
		/// Does nothing when Module1.rxn returns true for the bookmark. Otherwise it opens a normal
		/// export panel on the main window with three values read from the bookmark through
		/// Module1, then fades the popup out.
		/// </summary>
		private unsafe void OnExportClick_()
		{
			if (!Module1.rxn(this.Bookmark))
			{
				GuiClr.Panels.ExportMode_t useVisibleRange = GuiClr.Panels.ExportMode_t.NormalExport;
				var selectedDevices = Module1.rze(Module1.ryo(Module1.rwd(this.Bookmark)));
				var startTime = Module1.ryg(Module1.rwd(this.Bookmark));
				var endTime = Module1.ryi(Module1.rwd(this.Bookmark));
				var mainWindow = GuiClr.ViewWindow.GuiManager.Instance.MainWindow;
				mainWindow.CreateNewExportPanel(useVisibleRange, selectedDevices, startTime, endTime);
				base.FadeOut(true);
			}
		}

		private unsafe boost.BoostControlBlock* Bookmark
		{
			get
			{
				return this.m_pBookmark.GetRef();
			}
		}

		/// <summary>
		/// The base form is disposed first, then every held object in reverse order of declaration.
		/// On the finalizer path only the base form is released.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					this.Destruct_();
				}
				finally
				{
					base.Dispose(true);
					((IDisposable)this.m_pVC).Dispose();
					((IDisposable)this.m_pBookmark).Dispose();
					((IDisposable)this.m_closeButton).Dispose();
					((IDisposable)this.m_removeButton).Dispose();
					((IDisposable)this.m_editButton).Dispose();
					((IDisposable)this.m_exportButton).Dispose();
					((IDisposable)this.m_infoLabel).Dispose();
				}
			}
			else
			{
				try
				{
					this.Destruct_();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}

/*
 * Stores one door access event as an immutable record. The constructor takes the door and user
 * ids, names, time, card number, details text and whether access was granted, and the virtual
 * getters return these values unchanged. Dispose follows the standard pattern, with routing
 * through OnDispose and OnFinalize. The file also defines four 8-byte handle structs whose copy
 * and free operations forward to Module1.CopyGcHandle and Module1.FreeGcHandle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
public class DoorEventInfo : IDoorEventInfo, IDisposable
{
#region Native Methods
	private void OnDispose()
	{
	}

	private void OnFinalize()
	{
	}

#endregion

#region C# Methods

	/// <summary>
	/// Sends true to OnDispose and false to OnFinalize. The method is virtual so that derived
	/// classes can add their own teardown and then call this one.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			OnDispose();
		}
		else
		{
			OnFinalize();
		}
	}

#endregion

#region Interface Methods
	public void Dispose()
	{
		Dispose(true);
		// Stops the GC from finalizing after an explicit Dispose, so teardown does not also run on
		// the finalizer path.
		GC.SuppressFinalize(this);
	}

	public virtual AccessControlGid UserId
	{
		get
		{
			return m_userId;
		}
	}

	public virtual AccessControlGid DoorId
	{
		get
		{
			return m_doorId;
		}
	}

	public virtual string FirstName
	{
		get
		{
			return m_firstName;
		}
	}

	public virtual string LastName
	{
		get
		{
			return m_lastName;
		}
	}

	public virtual DateTime DateTime
	{
		get
		{
			return m_dateTime;
		}
	}

	public virtual string EventDetails
	{
		get
		{
			return m_eventDetails;
		}
	}

	public virtual string CardNumber
	{
		get
		{
			return m_cardNumber;
		}
	}

	public virtual bool WasAccessGranted
	{
		get
		{
			return m_wasAccessGranted;
		}
	}
#endregion

#region C# Methods

	/// <summary>
	/// The parameters start with doorId and then userId, which is the reverse of the field order,
	/// so callers must not swap the first two arguments.
	/// </summary>
	public DoorEventInfo(AccessControlGid doorId, AccessControlGid userId, string firstName, string lastName, System.DateTime dateTime, string cardNumber, string eventDetails, bool wasAccessGranted)
	{
		m_userId = userId;
		m_doorId = doorId;
		m_firstName = firstName;
		m_lastName = lastName;
		// Stored as given, with no time-zone conversion.
		m_dateTime = dateTime;
		m_cardNumber = cardNumber;
		m_eventDetails = eventDetails;
		m_wasAccessGranted = wasAccessGranted;
	}
#endregion
#region Private Data
	AccessControlGid m_userId;
	AccessControlGid m_doorId;
	string m_firstName;
	string m_lastName;
	DateTime m_dateTime;
	string m_cardNumber;
	string m_eventDetails;
	bool m_wasAccessGranted;
#endregion
}
}

/// <summary>
/// An 8-byte handle slot. Copies and frees go through Module1 using pointers to this struct, not
/// through plain assignment.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
internal struct RefClassGcHandle
{
	[SpecialName]
	public static unsafe void CopyFrom(RefClassGcHandle* target, RefClassGcHandle* source)
	{
		Module1.CopyGcHandle(target, source);
	}

	[SpecialName]
	public static unsafe void Free(RefClassGcHandle* handle)
	{
		Module1.FreeGcHandle(handle);
	}

#region Private Data
	private long m_handle;
#endregion
}

/// <summary>
/// Same 8-byte handle layout and Module1 forwarding as RefClassGcHandle, typed for the view-open
/// result.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
internal struct ViewOpenResultGcHandle
{
	[SpecialName]
	public static unsafe void CopyFrom(ViewOpenResultGcHandle* target, ViewOpenResultGcHandle* source)
	{
		Module1.CopyGcHandle(target, source);
	}

	[SpecialName]
	public static unsafe void Free(ViewOpenResultGcHandle* handle)
	{
		Module1.FreeGcHandle(handle);
	}

#region Private Data
	private long m_handle;
#endregion
}

/// <summary>
/// Same 8-byte handle layout and Module1 forwarding, typed for the view-revert result.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=8), NativeCppClass]
internal struct ViewRevertResultGcHandle
{
	[SpecialName]
	public static unsafe void CopyFrom(ViewRevertResultGcHandle* target, ViewRevertResultGcHandle* source)
	{
		Module1.CopyGcHandle(target, source);
	}

	[SpecialName]
	public static unsafe void Free(ViewRevertResultGcHandle* handle)
	{
		Module1.FreeGcHandle(handle);
	}

#region Private Data
	private long m_handle;
#endregion
}

/// <summary>
/// Same 8-byte handle layout and Module1 forwarding, typed for the view request.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8), NativeCppClass]
internal struct InteropViewRequestGcHandle
{
	[SpecialName]
	public static unsafe void CopyFrom(InteropViewRequestGcHandle* target, InteropViewRequestGcHandle* source)
	{
		Module1.CopyGcHandle(target, source);
	}

	[SpecialName]
	public static unsafe void Free(InteropViewRequestGcHandle* handle)
	{
		Module1.FreeGcHandle(handle);
	}

#region Private Data
	private long m_handle;
#endregion
}

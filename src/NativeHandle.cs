/// <summary>
/// Owns one reference to a native handle and returns it through ReleaseRef on Dispose or
/// finalization.
/// </summary>
public class NativeHandle : System.IDisposable
{
	private unsafe NativeHandleStruct* m_ptr;
	public unsafe NativeHandle(NativeHandleStruct* ptr)
	{
		m_ptr = ptr;
	}

	// Destructor.
	~NativeHandle()
	{
		Dispose(false);
	}

	private unsafe void DisposeNonManaged()
	{
		NativeMethods.ReleaseRef(m_ptr);
		m_ptr = null;
	}
	private unsafe void DisposeManaged()
	{
		NativeMethods.ReleaseRef(m_ptr);
		m_ptr = null;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public unsafe NativeHandleStruct* op_MemberSelection()
	{
		return m_ptr;
	}
	/// <summary>
	/// Returns the raw pointer without adding a reference; after disposal it is null.
	/// </summary>
	public unsafe NativeHandleStruct* Unwrap()
	{
		return m_ptr;
	}
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose(bool disposing)
    {
		// Both branches release the same single reference, then clear m_ptr so the released
		// pointer is no longer handed out.
		if(disposing)
		{
			// Call the appropriate methods to clean up.
			// If disposing is called directly (not from finalizer
			// thread) then it is OK to manipulate managed objects
			// directly.
			NativeMethods.ReleaseRef(m_ptr);
			m_ptr = null;
		}
		else
		{
			// Call the appropriate methods to clean up.
			// If disposing is called by the finalizer thread
			// then it is NOT OK to manipulate managed objects
			// directly; in this case it is better just to
			// dereference the reference and hope that the
			// garbage collector will really get rid of it.
			NativeMethods.ReleaseRef(m_ptr);
			m_ptr = null;
		}
    }

	public void Dispose()
	{
		
		Dispose(true);
		// The reference is already released, so the finalizer must not release it again.
		System.GC.SuppressFinalize(this);
	}
}

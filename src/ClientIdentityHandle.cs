using System;

/// <summary>
/// RAII class which will release the native object on destruction. 
/// </summary>
public class ClientIdentityHandle : IDisposable
{
	/// <summary>
	/// Cleared to null once released, so Get and op_MemberSelection then return null.
	/// </summary>
	private unsafe eka.NativeClientIdentity* m_ptr;

	public unsafe ClientIdentityHandle(eka.NativeClientIdentity* ptr)
	{
		this.m_ptr = ptr;

	} // end of ctor

 
    private void DisposeManaged()
    {
	DisposeNonManaged();
    } // end of DisposeManaged()
    
    private unsafe void DisposeNonManaged()
    {
		// The null check keeps Module1.ScalarDeletingDestructor from running after the pointer is cleared.
		if (m_ptr != null) { Module1.ScalarDeletingDestructor(m_ptr, 1); }
        m_ptr = default(eka.NativeClientIdentity*) ;

    } // end of DisposeNonManaged()

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe eka.NativeClientIdentity* op_MemberSelection()
	{
		return this.m_ptr;

	} // end of op_MemberSelection()
	
	
	
	/// <summary>
	/// Ownership stays with the handle. Do not use the pointer after Dispose.
	/// </summary>
	public unsafe eka.NativeClientIdentity* Get()
	{
		return this.m_ptr;

	} // end of Get()
	
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual unsafe void Dispose(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// Both paths do the same. Because the pointer is cleared, a repeated Dispose passes null
		// to Module1.ReleaseClientIdentity.
		if (disposing)
		{
				Module1.ReleaseClientIdentity(m_ptr);
				m_ptr = default(eka.NativeClientIdentity*);


		} // end of if (disposing)

		else
		{
			Module1.ReleaseClientIdentity(m_ptr);
			m_ptr = default(eka.NativeClientIdentity*);

		} // end of if-else

	} // end of Dispose(bool)

	// Public implementation of Dispose pattern callable by consumers.
	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	} // end of Dispose()



} // end of class ClientIdentityHandle

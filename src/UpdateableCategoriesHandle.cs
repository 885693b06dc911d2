using System;

/// <summary>
/// RAII class which will release the native object on destruction. 
/// </summary>
public class UpdateableCategoriesHandle : IDisposable
{
	private unsafe eka.NativeUpdateableCategories* m_ptr;

	/// <summary>
	/// The handle keeps the pointer and hands it to Module1.ReleaseUpdateableCategories on disposal.
	/// </summary>
	public unsafe UpdateableCategoriesHandle(eka.NativeUpdateableCategories* ptr)
	{
		this.m_ptr = ptr;

	} // end of ctor

 
    private unsafe void DisposeManaged()
    {
        Module1.ReleaseUpdateableCategories(m_ptr);
        m_ptr = default(eka.NativeUpdateableCategories*) ;

    } // end of DisposeManaged()
    
    private unsafe void DisposeNonManaged()
    {
        Module1.ReleaseUpdateableCategories(m_ptr);
        m_ptr = default(eka.NativeUpdateableCategories*) ;

    } // end of DisposeNonManaged()

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe eka.NativeUpdateableCategories* op_MemberSelection()
	{
		return this.m_ptr;

	} // end of op_MemberSelection()
	
	
	
	/// <summary>
	/// Same pointer as op_MemberSelection. The handle keeps ownership, so this returns null after
	/// Dispose.
	/// </summary>
	public unsafe eka.NativeUpdateableCategories* Get()
	{
		return this.m_ptr;

	} // end of Get()
	
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual unsafe void Dispose(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// Both paths do the same. Because the pointer is cleared, a second Dispose passes null to
		// Module1.ReleaseUpdateableCategories.
		if (disposing)
		{
				Module1.ReleaseUpdateableCategories(m_ptr);
				m_ptr = default(eka.NativeUpdateableCategories*);


		} // end of if (disposing)

		else
		{
			Module1.ReleaseUpdateableCategories(m_ptr);
			m_ptr = default(eka.NativeUpdateableCategories*);

		} // end of if-else

	} // end of Dispose(bool)

	// Public implementation of Dispose pattern callable by consumers.
	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	} // end of Dispose()



} // end of class UpdateableCategoriesHandle

using System;

/// <summary>
/// RAII class which will release the native object on destruction. 
/// </summary>
public class ProductStatisticsHandle : IDisposable
{
	private unsafe eka.NativeProductStatistics* m_ptr;

	/// <summary>
	/// The pointer is kept until disposal, when it goes to Module1.ReleaseProductStatistics.
	/// </summary>
	public unsafe ProductStatisticsHandle(eka.NativeProductStatistics* ptr)
	{
		this.m_ptr = ptr;

	} // end of ctor

 
    private unsafe void DisposeManaged()
    {
        Module1.ReleaseProductStatistics(m_ptr);
        m_ptr = default(eka.NativeProductStatistics*) ;

    } // end of DisposeManaged()
    
    private unsafe void DisposeNonManaged()
    {
        Module1.ReleaseProductStatistics(m_ptr);
        m_ptr = default(eka.NativeProductStatistics*) ;

    } // end of DisposeNonManaged()

	public unsafe eka.NativeProductStatistics* Get()
	{
		return this.m_ptr;

	} // end of Get()
	
    /// <summary>
    /// Returns the same pointer as Get without giving up ownership. It is null after Dispose.
    /// </summary>
    public unsafe eka.NativeProductStatistics* Unwrap()
    {
        return this.m_ptr;
    }
	
	[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	protected virtual unsafe void Dispose(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
	{
		// Both paths do the same. A repeated Dispose passes null to Module1.ReleaseProductStatistics because the
		// pointer was cleared.
		if (disposing)
		{
				Module1.ReleaseProductStatistics(m_ptr);
				m_ptr = default(eka.NativeProductStatistics*);


		} // end of if (disposing)

		else
		{
			Module1.ReleaseProductStatistics(m_ptr);
			m_ptr = default(eka.NativeProductStatistics*);

		} // end of if-else

	} // end of Dispose(bool)

	// Public implementation of Dispose pattern callable by consumers.
	public void Dispose()
	{
		Dispose(true);
		System.GC.SuppressFinalize(this);
	} // end of Dispose()



} // end of class ProductStatisticsHandle

using System;

namespace Welmeren
{
	/// <summary>
	/// Turns successive cumulative time samples into a load percentage spread over all cores.
	/// </summary>
	public class CLoadCalculator
	{
		#region Constructor - Destructor
		
		/// <summary>
		/// Creates a new instance of the <c>CLoadCalculator</c> class.
		/// </summary>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		/// </remarks>
	    public CLoadCalculator(int p_CoreCount)
	    {
	    	// initialize members
	    	_CoreCount = p_CoreCount;
	    	_LoadPercentage = 0;
			_LastSystemTime = 0;
			_SystemTime = 0;
			_LastProcessorTime = 0;
			_ProcessorTime = 0;
	    }
	    
		#endregion

		#region Private Members
		
		private int _CoreCount;
		private double _LastSystemTime;
		private double _SystemTime;
		private double _LastProcessorTime;
		private double _ProcessorTime;
		private int _LoadPercentage;
		
		#endregion

		#region Public Methods
		
		/// <summary>
		/// Push timing information to the load calculator.
		/// </summary>
		/// <param name="p_SystemTime">The system time.</param>
		/// <param name="p_ProcessorTime">The processor time.</param>
		/// <remarks>
		/// Revision history
		/// 01/01/2008	First version.
		/// </remarks>
		public void TimeSample(double p_SystemTime, double p_ProcessorTime)
		{
			// A sample with the same system time as the last stored one is ignored, which avoids a
			// zero time interval.
			if (p_SystemTime != _SystemTime)
			{
				// store times
				_LastSystemTime = _SystemTime;
				_LastProcessorTime = _ProcessorTime;
				
				// set new times
				_SystemTime = p_SystemTime;
				_ProcessorTime = p_ProcessorTime;
				
				// calculate load and store it
				Calculate();
			}
		}

		#endregion

		#region Public Properties

		public int LoadPercentage {get {return _LoadPercentage;}}
		
		#endregion

		#region Private Methods
		
		private void Calculate()
		{
			// Any time still at zero means two valid samples are not yet stored, so the previous
			// percentage is kept.
			if(_SystemTime == 0 || _LastSystemTime == 0 || _ProcessorTime == 0 || _LastProcessorTime == 0) {return;}
			
			try
			{
				// calculate load in percentage
				_LoadPercentage = Convert.ToInt32(Math.Round(100.0 * (_ProcessorTime - _LastProcessorTime) / (_SystemTime - _LastSystemTime) / _CoreCount, 0));
			}
			catch(Exception ex)
			{
				// A zero core count gives a division result that Convert.ToInt32 rejects. The
				// error is only logged and the old value is kept.
				Console.WriteLine(ex.Message);
			}
		}
		
		#endregion
	}
}

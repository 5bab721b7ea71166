/*
 * Holds a start and end value with a cached absolute length scaled by 1000, which is recomputed
 * whenever either endpoint changes. When limit checking is on, the setters validate each new value
 * against a min and max limit and then raise PropertyChanged with the property's name. Both limits
 * start at zero, so with checking on, every nonzero assignment throws until
 * ChangeMinVariationLimit and ChangeMaxVariationLimit widen them. The constructor stores its
 * values without any check.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace Calrito.Controls
{
	/// <summary>
	/// This class is used to store temperature or temperature difference values
	/// </summary>
	[TypeConverter(typeof(DataRangeConverter))] 
	public class DataRange
	{
		
		#region VARIABLES

		private float m_startRange = 0.0f;
		private float m_endRange = 0.0f ;
		/// <summary>
		/// Cached as abs(end - start) * 1000 and rebuilt only by UpdateIntervalLength1000, so every
		/// write to the endpoints must call it.
		/// </summary>
		private double m_intervalLength1000; 
		/// <summary>
		/// These limits are read only by the property setters when m_checkLimits is true. They
		/// default to zero until the Change methods set them.
		/// </summary>
		private float m_minRangeValue = 0.0f;
		private float m_maxRangeValue = 0.0f;
		private bool m_checkLimits = true;

		#endregion


		#region CONSTRUCTORS
        
		/// <summary>
		/// Create a variation range having a start and 
		/// end variation value
		/// </summary>
		/// <param name="startRange">Start variation value</param>
		/// <param name="endRange">End variation value</param>
		public DataRange(float startRange, float endRange, bool checkLimits)
		{			
			m_startRange = startRange;
			m_endRange = endRange;
			m_checkLimits = checkLimits;

			// The constructor writes the fields directly instead of going through the setters, so
			// the cache is built here and no limits are applied.
			UpdateIntervalLength1000();
		}

        /// <summary>
        /// Create a variation range having a start and 
        /// end variation value
        /// </summary>
        /// <param name="minimumValue">Start variation value</param>
        /// <param name="maximumValue">End variation value</param>
        public DataRange(float minimumValue, float maximumValue)
            : this(minimumValue,maximumValue, true)
        {						
        }

		#endregion


        #region PROPERTY CHANGED EVENT

        /// <summary>
        /// This backing delegate is invoked directly by the setters. It is null while nothing is
        /// subscribed.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler _propertyChangedEvent;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add{ _propertyChangedEvent += value; }
            remove { _propertyChangedEvent -= value; }
        }

        #endregion

        
        #region PROPERTIES

        /// <summary>
        /// Get or set the start variation range value
        /// </summary>
        public float StartingValue
        {
            get { return m_startRange; }

            set
            {
                // The allowed range is inclusive: a value equal to the min or max limit passes.
                if (m_checkLimits)
                {

                    if (value > m_maxRangeValue)
                    {
                        throw new ApplicationException("The starting point of the variation range must be \r\n                        between the min and max scale value!");
                    }

                    if (value < m_minRangeValue)
                    {
                        throw new ApplicationException("The ending point of the variation range must be \r\n                        between the min and max scale value!");
                    }

                    
                }


                m_startRange = value;
                // The cache is refreshed before the event fires, so handlers that read
                // IntervalLength1000 see the new length.
                UpdateIntervalLength1000();
                
                if (_propertyChangedEvent != null)
                {
                    _propertyChangedEvent(this, new PropertyChangedEventArgs("StartingValue"));
                }
            }
        }

        /// <summary>
        /// Get or set the end variation range value
        /// </summary>
        public float EndingValue
        {
            get { return m_endRange; }

            set
            {
                if (m_checkLimits)
                {

                    if (value > m_maxRangeValue)
                    {
                        throw new ApplicationException("The starting point of the variation range must be \r\n                        between the min and max scale value!");
                    }

                    if (value < m_minRangeValue)
                    {
                        throw new ApplicationException("The ending point of the variation range must be \r\n                        between the min and max scale value!");
                    }

                    
                }

                m_endRange = value;
                UpdateIntervalLength1000();

                if (_propertyChangedEvent != null)
                {
                    _propertyChangedEvent(this, new PropertyChangedEventArgs("EndingValue"));
                }
            }
        }

        public double IntervalLength1000
        {
            get
            {
                return m_intervalLength1000;
            }
        }

        public double IntervalLength
        {
            get
            {
                // The order of the endpoints does not matter: start 2.5 and end 1.0 give 1.5. The
                // subtraction runs in float and is widened to double on return.
                return Math.Abs(this.m_endRange - this.m_startRange);
            }
        }

        private void UpdateIntervalLength1000()
        {
            // Start 1.0 and end 1.25 give 250. The product is computed in float and only then
            // stored as a double.
            m_intervalLength1000 = (Math.Abs(this.m_endRange - this.m_startRange) * 1000);
        }

		#endregion


        #region OVERRIDES

        public override string ToString()
        {
            return "DataRange";
        }

        #endregion



        /// <summary>
        /// Only the limit is stored: the current start and end values are not revalidated against
        /// it, and no PropertyChanged event is raised.
        /// </summary>
        public void ChangeMinVariationLimit(float minValue)
        {
            m_minRangeValue = minValue;
        }

        public void ChangeMaxVariationLimit(float maxValue)
        {
            m_maxRangeValue = maxValue;
        }

	}
}

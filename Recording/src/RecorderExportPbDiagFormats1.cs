/*
 * Two serializable enums that number the service types, one for FDL services and one for DP
 * services. Each runs from a MIN_NUMBER of 0 to a MAX_NUMBER one past its last service, so those
 * two bound any range check or per-service table. DP also has No_Dp_SERVICE = 255, which lies
 * outside that range.
 */
using System;

namespace Recording
{
	[Serializable]
	public enum FDL_ServiceType
	{
		/// <summary>
		/// Services run from 1 to 20, so a table indexed 0 to MAX_NUMBER - 1 has 21 slots, with
		/// slot 0 unused.
		/// </summary>
		Fdl_SERVICE_MIN_NUMBER			= 0,
		//Service provided by DLL 
		Fdl_SERVICE_TYPE_CLOCK_VALUE	=  1,
		Fdl_SERVICE_TYPE_TIME_EVENT		=  2,
		
		//Service provided by HW
		Fdl_SERVICE_TYPE_SDA_LOW		=	3,
		Fdl_SERVICE_TYPE_SDN_LOW		=	4,
		Fdl_SERVICE_TYPE_SDA_HIGH		=	5,
		Fdl_SERVICE_TYPE_SDN_HIGH		=	6,
		Fdl_SERVICE_TYPE_SRD_MULTICAST	=	7,
		Fdl_SERVICE_TYPE_FDL_STATUS		=	8,
		Fdl_SERVICE_TYPE_SRD_LOW		=	9,
		Fdl_SERVICE_TYPE_SRD_HIGH		=	10,
		Fdl_SERVICE_TYPE_REQUEST_IDENT	=	11,
		Fdl_SERVICE_TYPE_ACK_OK			=	12,
		Fdl_SERVICE_TYPE_DL				=	13,
		Fdl_SERVICE_TYPE_DH				=	14,
		
		Fdl_SERVICE_TYPE_ACK_NEG_UE		=	15,
		Fdl_SERVICE_TYPE_ACK_NEG_RR		=	16,
		Fdl_SERVICE_TYPE_ACK_NEG_RS		=	17,
		Fdl_SERVICE_TYPE_NR				=	18,
		Fdl_SERVICE_TYPE_RDL			=	19,
		Fdl_SERVICE_TYPE_RDH			=	20,
		/// <summary>
		/// One past the last FDL service, 20.
		/// </summary>
		Fdl_SERVICE_MAX_NUMBER			=	21
	}//Fdl_ServiceType;
	
	[Serializable]
	public enum DP_ServiceType{
		Dp_SERVICE_MIN_NUMBER			= 0,
		Dp_SERVICE_TYPE_DATA_EXCHANGE	= 1,
		Dp_SERVICE_TYPE_CHECK_CONFIG	= 2,
		/// <summary>
		/// Listed before SET_PARAMETERS 3 but numerically after it; apart from this swap, values 1
		/// to 42 each appear once.
		/// </summary>
		Dp_SERVICE_TYPE_SET_EXTENDED_PARAMETERS = 4,
		Dp_SERVICE_TYPE_SET_PARAMETERS	= 3,
		Dp_SERVICE_TYPE_DIAGNOSIS	 	= 5,
		Dp_SERVICE_TYPE_GLOBAL_CONTROL 	= 6,
		Dp_SERVICE_TYPE_TIME_EVENT	 	= 7,
		Dp_SERVICE_TYPE_CLOCK_VALUE	 	= 8,
		Dp_SERVICE_TYPE_GET_MASTER_DIAG	= 9,

		Dp_SERVICE_TYPE_START_SEQEUNCE	= 10,
		Dp_SERVICE_TYPE_DOWNLOAD	 	= 11,
		Dp_SERVICE_TYPE_UPLOAD		 	= 12,
		Dp_SERVICE_TYPE_END_SEQUENCE	= 13,
		Dp_SERVICE_TYPE_ACT_PARAM_BROADCAST = 14,
		Dp_SERVICE_TYPE_ACT_PARAM	 	= 15,
		Dp_SERVICE_TYPE_GET_CONFIG	 	= 16,
		Dp_SERVICE_TYPE_READ_INPUT	 	= 17,
		Dp_SERVICE_TYPE_READ_OUTPUT	 	= 18,
		Dp_SERVICE_TYPE_SET_SLAVE_ADDRESS= 19,
		
		Dp_SERVICE_TYPE_C1_POLL			= 20,
		Dp_SERVICE_TYPE_C1_READ			= 21,
		Dp_SERVICE_TYPE_C1_WRITE		= 22,
		Dp_SERVICE_TYPE_C1_ALARM_ACKNOWLEDGE	= 23,
		Dp_SERVICE_TYPE_C2_RESOURCE_MANAGEMENT 	= 24,
		Dp_SERVICE_TYPE_C2_INITIATE		= 25,
		Dp_SERVICE_TYPE_C2_ABORT		= 26,
		Dp_SERVICE_TYPE_C2_IDLE			= 27,
		Dp_SERVICE_TYPE_C2_POLL			= 28,
		Dp_SERVICE_TYPE_C2_READ			= 29,
		
		Dp_SERVICE_TYPE_C2_WRITE		= 30,
		Dp_SERVICE_TYPE_C2_DATA_TRANSPORT = 31,
		Dp_SERVICE_TYPE_C2_INITIATE_LOAD= 32,
		Dp_SERVICE_TYPE_C2_PUSH			= 33,
		Dp_SERVICE_TYPE_C2_PULL			= 34,
		Dp_SERVICE_TYPE_C2_TERMINATE_LOAD= 35,
		Dp_SERVICE_TYPE_C2_START		= 36,
		Dp_SERVICE_TYPE_C2_STOP			= 37,
		Dp_SERVICE_TYPE_C2_RESUME		= 38,
		Dp_SERVICE_TYPE_C2_RESET		= 39,
		
		Dp_SERVICE_TYPE_C2_CALL			= 40,
		Dp_SERVICE_TYPE_C2_GET_FI_STATE	= 41,
		Dp_SERVICE_TYPE_MM_POLL			= 42,
		/// <summary>
		/// One past the last DP service, 42.
		/// </summary>
		Dp_SERVICE_MAX_NUMBER = 43,

		/// <summary>
		/// 255 is above MAX_NUMBER, so a check against the MIN..MAX range rejects it.
		/// </summary>
		No_Dp_SERVICE = 255
    }
}

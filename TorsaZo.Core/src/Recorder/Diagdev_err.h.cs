/*
 * Error codes from the diagnosis device and its driver, mixing small positive driver codes, base
 * values at 0x100, 0x200 and 0x300, and two negative timeouts.
 */
namespace TorsaZo.Core.Recorder
{
	public enum DIAGDEV_ERR
	{
        DRIVER_RECEIVE_BUFFER_OVERFLOW          = 0x01,
        DRIVER_SERVICE_STATE_CONFLICT           = 0x03,
        DRIVER_FATAL_ERROR                      = 0x04,
        DRIVER_DEVICE_NOT_AVAILABLE             = 0x05,
        DRIVER_DEVICE_NOT_ACKNOWLEDGE           = 0x06,
        DRIVER_READ_FRAMES_FAILED               = 0x07,
        DRIVER_READ_FRAMES_TIMEOUT              = 0x08,
        /// <summary>
        /// 0x104 equals BCPB_ERR_BASE plus 4.
        /// </summary>
        NO_BAUDRATE_FOUND                       = 0x104,
        BCPB_ERR_BASE                           = 0x100,
        BCPN_ERR_BASE                           = 0x200,
        BCFILE_ERR_BASE                         = 0x300,
        DEVICE_FRAME_OVERFLOW                   = 0x20,
        /// <summary>
        /// Same value, -0x25, as REC_ERR_TIMEOUT in RecErrorDescription.
        /// </summary>
        REC_ERR_TIMEOUT				            = -0x25,
        SANA_MEASUREMENT_TIMEOUT		        = -0x02
	}
}

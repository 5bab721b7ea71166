/*
 * Bus component role; NOT_SET is zero, MASTER 1 and SLAVE 2.
 */
using System.Xml.Serialization;

namespace TorsaZo.Core.Recorder
{
    public enum COMPONENT_TYPE
    {
        NOT_SET = 0,
        MASTER,
        SLAVE
    }
}

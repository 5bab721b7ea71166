using System;
using System.Runtime.InteropServices;

namespace Recording
{
    /// <summary>
    /// object of the network stored in a BC-700: network, segment
    /// </summary>
    public class CDevObject
    {
        public E_DevObjType eType;
        public int idObj;
        public int idParent;
        public string sName;
    }
}

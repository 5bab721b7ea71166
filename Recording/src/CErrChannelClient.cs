using System;

namespace Recording
{
    /// <summary>
    /// A client registered for the error notifications of a channel.
    /// </summary>
    public class CErrChannelClient
    {
        public ErrorNotificationCallback m_pErrChannel;
        public int uiClientId;
    }
}

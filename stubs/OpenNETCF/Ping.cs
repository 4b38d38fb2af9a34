// Stand-in for OpenNETCF.Net.NetworkInformation.Ping/PingReply (OpenNETCF Smart Device Framework),
// handing on to System.Net.NetworkInformation.Ping.
using System.Net.NetworkInformation;

namespace OpenNETCF.Net.NetworkInformation
{
    public class Ping
    {
        public PingReply Send(string hostNameOrAddress, int timeout)
        {
            using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
                return new PingReply(ping.Send(hostNameOrAddress, timeout));
        }
    }

    public class PingReply
    {
        private readonly System.Net.NetworkInformation.PingReply reply;

        internal PingReply(System.Net.NetworkInformation.PingReply reply)
        {
            this.reply = reply;
        }

        public IPStatus Status { get { return reply.Status; } }

        public long RoundtripTime { get { return reply.RoundtripTime; } }
    }
}

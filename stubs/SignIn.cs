// Stand-in for the sign-in that a secure channel does on Windows: Mono's channels authenticate
// nobody. A caller names itself with CallContext.LogicalSetData("user", name), and each incoming
// call runs under a GenericPrincipal of that name, or of "" when the call carries none.
using System.Runtime.Remoting.Contexts;
using System.Runtime.Remoting.Messaging;
using System.Security.Principal;
using System.Threading;

namespace Stubs
{
    public class SignIn : IDynamicProperty, IContributeDynamicSink, IDynamicMessageSink
    {
        public string Name
        {
            get { return "SignIn"; }
        }

        public IDynamicMessageSink GetDynamicSink()
        {
            return this;
        }

        // Sets the principal of the call about to run on the server.
        public void ProcessMessageStart(IMessage reqMsg, bool bCliSide, bool bAsync)
        {
            if (bCliSide)
                return;
            string name = ((IMethodMessage)reqMsg).LogicalCallContext.GetData("user") as string;
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(name ?? ""), new string[0]);
        }

        public void ProcessMessageFinish(IMessage replyMsg, bool bCliSide, bool bAsync)
        {
        }
    }
}

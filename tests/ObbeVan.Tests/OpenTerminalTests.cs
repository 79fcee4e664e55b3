using ObbeVan;
using RentaTia;
using Xunit;

namespace ObbeVan.Tests
{
    public class OpenTerminalTests
    {
        [Fact]
        public void RegisterWithoutCallbackIsRefused()
        {
            Resurs resurs = new Resurs();
            Assert.Equal((int)RegisterPPTerminalReturnValues.NOT_DEFINED, resurs.RegisterTerminal("dev", 0, 0, ""));
            Assert.Equal("*** Callback not registered ***", resurs.GetLastMessage(CBKMessageType.LogAsWarning));
        }
    }
}

/*
 * Checks the server slot that Azure.InternalClient picks from the carrier name, that a global
 * Azure.Slot overrides it, and the IsDebug rule for carrier names.
 */
using AzureRemoteService;
using Xunit;

namespace DraviZa.Tests
{
	public class EndpointTests
	{
		private static Azure.SLOT SlotOf(string carrier) => new Azure.InternalClient("", carrier, "").ClientSlot;

		[Fact]
		public void CarrierChoosesServer()
		{
			Assert.Equal(TestServer.EndPoint, Azure.PRODUCTION_END_POINT);
			// Spaces around the carrier name do not change its slot.
			Assert.Equal(Azure.SLOT.BETA, SlotOf(" coral "));
			Assert.Equal(Azure.SLOT.ALPHAC, SlotOf("JaneDoe"));
			Assert.Equal(Azure.SLOT.PRODUCTION, SlotOf("PMLTEST"));
			Assert.Equal(Azure.SLOT.ALPHA_TRW, SlotOf("testcarrier"));
			Assert.Equal(Azure.SLOT.ALPHA_TRW, SlotOf("CarrierTest"));
			Assert.Equal(Azure.SLOT.PRODUCTION, SlotOf("Standard"));
		}

		[Fact]
		public void GlobalSlotWins()
		{
			Azure.Slot = Azure.SLOT.BETA;
			try
			{
				Assert.Equal(Azure.SLOT.BETA, SlotOf("Standard"));
			}
			finally
			{
				// Restored in finally so that a failure still leaves other tests on PRODUCTION.
				Azure.Slot = Azure.SLOT.PRODUCTION;
			}
		}

		[Fact]
		public void DebugCarrierStartsWithTestAndIsLonger()
		{
			Assert.True("TestCarrier".IsDebug());
			Assert.True(@"a/b\testX".IsDebug());
			// Test alone is not a debug carrier, and CarrierTest is not one either, although its
			// slot is ALPHA_TRW.
			Assert.False("Test".IsDebug());
			Assert.False("CarrierTest".IsDebug());
		}
	}
}

/*
 * Checks that the FXV and QnX unit configuration factories, each given a network object whose
 * network type is CC-Link, create their own CC-Link parts business service.
 */
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.FXVBizServices;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using syroBex.Navigator.FXVUnitConfig.Data.Factory;
using syroBex.Navigator.QnXUnitConfig.Data.Factory;
using Xunit;

namespace Navigator.Tests
{
    public class BizServiceFactoryTests
    {
        [Fact]
        public void CCLinkNetworkObjectGetsTheCCLinkService()
        {
            // The FXV object is also marked as an MT network object; the QnX one below sets only
            // the network type.
            var fxv = new SCNetworkBase { ObjectType = ObjectType.MTNetwork, NetworkType = NetworkType.ECC_LINK };
            var qnx = new SCNetworkBase { NetworkType = NetworkType.ECC_LINK };

            Assert.IsType<FXVPartsCCLink>(new FXVUnitConfigBizServiceFactory().CreatePartsBizService(fxv));
            Assert.IsType<QnXPartsCCLink>(new QnXUnitConfigBizServiceFactory().CreatePartsBizService(qnx));
        }
    }
}

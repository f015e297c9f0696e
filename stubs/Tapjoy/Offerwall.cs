// Plain stand-in for the ad offerwall's library. The code imports its namespace but calls none of
// it: the free-ticket entry stays hidden (cfg.MyConfig.TAPJOY_ENABLE is false), so no offerwall
// exists here. This class only gives the namespace a home.
namespace Tapjoy
{
    public static class Offerwall
    {
    }
}

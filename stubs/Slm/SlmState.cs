// Stand-in for the licence library: no licence server is reached here, so the licence is always refused.
namespace Slm
{
  internal static class SlmState
  {
    public static int InitCode { get; } = -1;
  }
}

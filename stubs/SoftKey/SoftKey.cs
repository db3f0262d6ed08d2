// Stand-in for the USB licence dongle and its vendor class SoftKey (a device that cannot be had here).
// It always refuses: no key is ever found, so every check returns the dongle's "key not found" code.
namespace WeightSysDB
{
    public class SoftKey
    {
        private const int KeyNotFound = -92;

        public int CheckKeyByFindort_2() { return KeyNotFound; }

        public int CheckKeyByEncstring() { return KeyNotFound; }

        public int CheckKeyByReadEprom() { return KeyNotFound; }
    }
}

/*
 * Tests one bit of a 16-bit value; IsSet(5, 2) is true.
 */
namespace GetDocText.Doc {
    public class BitUtils {
        protected BitUtils() {
        }
        public static bool IsSet(ushort target, byte bit) {
            return ((target & (1 << bit)) > 0);
        }
    }
}

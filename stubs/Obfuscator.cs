// Stand-in for in-app purchasing's Obfuscator, a billing service that is not rebuilt.
// It decodes nothing: it hands back a copy of the bytes as they were given.
namespace UnityEngine.Purchasing.Security {
	public static class Obfuscator {
		public static byte[] DeObfuscate (byte[] data, int[] order, int key) {
			return (byte[])data.Clone();
		}
	}
}

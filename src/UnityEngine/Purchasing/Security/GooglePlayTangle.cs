using UnityEngine.Purchasing.Security;
using System;

namespace UnityEngine.Purchasing.Security
{
    public class GooglePlayTangle
    {
        public GooglePlayTangle ()
        { }

        public static byte[] Data () {
            // Unscrambled on every call, so no field holds the plain key.
            return Obfuscator.DeObfuscate(data, order, key);
        }
        
        private static byte[] data = System.Convert.FromBase64String("UExBQ0VIT0xERVJfR09PR0xFX1BMQVlfS0VZ");
        private static int[] order = new int[] { 0 };
        private static int key = 218;
    }
}

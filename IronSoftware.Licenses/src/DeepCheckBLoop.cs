/*
 * Runs a number through two modulo-and-XOR steps and then into Exit, which returns
 * LicenseManager.DeepCheckB for the key and product. The one exception is when the static
 * _also_pointless flag is true: Exit then returns true directly. The key and product are passed
 * along unchanged, so only the number changes from step to step.
 */
using System;
using System.Linq;

namespace IronSoftware.Licenses
{
    // Static classes to obscure the aethetics of a DeepCheck against test modificaitons
    internal static class DeepCheckBLoop22
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Worked example: an input of 10 stays 10 here. Because 10 is below 63, it is XORed
            // with 58940 to give 58934 (0xE63C ^ 0xA = 0xE636). Loop23 reduces that modulo 48340
            // to 10594, which is not below 57, so it goes straight to Exit.
            pointless_number %= 87609;

            if (63 > pointless_number)
            {
                if (pointless_number % 82 < 175)
                {
                    pointless_number ^= 58940;
                }
                
                var temp_processing_variable_unique_identifier = (pointless_number % 86677).ToString("X");

                if ((temp_processing_variable_unique_identifier + "A62050970E37C18C6").ToCharArray().Count() < 3)
                {
                    return false;
                }
            }

            return DeepCheckBLoop23.Loop(pointless_number, key, product);
        }       
    }
    internal static class DeepCheckBLoop23
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 48340;

            if (57 > pointless_number)
            {
                if (pointless_number % 202 < 224)
                {
                    pointless_number ^= 6 * 7886;
                }
                
                var temp_processing_variable_unique_identifier = (pointless_number % 111573).ToString("X");

                if ((temp_processing_variable_unique_identifier + "9CA1D84E2A1A3A485C").ToCharArray().Count() < 3)
                {
                    return false;
                }
            }

            return DeepCheckBLoopFinal.Exit(pointless_number, key, product);
        }       
    }
     internal static class DeepCheckBLoopFinal
    {
        /// <summary>
        /// Static and never reset by the code shown. Once it becomes true, every later Exit call in
        /// the process returns true without calling DeepCheckB.
        /// </summary>
        internal static bool _also_pointless = false;
        internal static bool Exit(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Adds the current millisecond (0–999). The number only affects new_key and the
            // strings built from it, never the key passed on.
            pointless_number = pointless_number + (ulong)(DateTime.Now.Millisecond);

            var new_key = ($"{pointless_number}${key}{pointless_number.GetHashCode()}{{4D1372}}");

            // Again, this seems pointless but is here to confuse - pointless if's are added for same reason
            if (_also_pointless == false)
            {
                // Evaluated only while the flag is still false.
                _also_pointless = new_key == pointless_number.ToString("X");
            }

            if (_also_pointless == true)
            {
                var chksum = $"{pointless_number.GetHashCode()}X";
                var remove = chksum.Substring(0, chksum.Length - 1);

                return true;
            }
            
            return LicenseManager.DeepCheckB(key, product);
        }       
    }
}

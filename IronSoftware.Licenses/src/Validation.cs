/*
 * Finishes a key check by passing a number, the key, the product and an out message through
 * ValidateBLoop28 to ValidateBLoop43 and then to ValidateBLoopFinal.Exit. Each stage reduces the
 * number by its own modulus, may XOR it, and forwards everything to the next stage. A stage's
 * failure branch needs a string count below 3, which its appended literal already exceeds, so
 * every call reaches Exit. Exit returns the result and message of LicenseManager.ValidateB unless
 * the static flag _also_pointless is already true, in which case it returns true. The number never
 * decides the outcome; key and product pass down unchanged.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Babel.Licensing;
using IronSoftware.Internal;
using IronSoftware.Licenses;
using IronSoftware.Licenses.Common;
using Newtonsoft.Json;

#nullable enable

namespace IronSoftware.Licenses
{
    /// <summary>
    /// First stage here. Unlike the online stages it returns a bool and an out message. Every path
    /// either assigns message itself or passes the out parameter down, which meets C#'s
    /// definite-assignment rule.
    /// </summary>
    internal static class ValidateBLoop28
    {
        /// <summary>
        /// Returns whatever the rest of the chain returns; key and product are never read here,
        /// only forwarded.
        /// </summary>
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // For example, 50000 becomes 50000 % 46198 = 3802, which passes the 6953 threshold
                // below.
                pointless_number %= 46198;
                if(pointless_number < 6953)
                {
                    for(int i61=0 ; i61<1 ; i61++)
                    {
                        // 3802 % 270 = 22, not below 10, so 3802 would be forwarded unchanged. 270
                        // itself leaves remainder 0 and would be XORed with 1929.
                        if(pointless_number % 270 < 10)
                        {
                            for(int i69=0 ; i69<1 ; i69++)
                            {
                                pointless_number = pointless_number ^ 1929;
                            }
                        }
                        int hash=(pointless_number % 1097).ToString("X").GetHashCode();
                        // As in the online stages, the appended literal already has more than two
                        // characters, so the count is never below 3 and the failure branch is
                        // never entered.
                        if((hash.ToString() + "8F41A1").ToArray().Count() < 3)
                        {
                            for(int i95=0 ; i95<1 ; i95++)
                            {
                                // The failure branch sets message to ERROR, then the number, then
                                // the literal text, and returns false without reaching
                                // LicenseManager.ValidateB.
                                message = $"ERROR{pointless_number}" + "{1151}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   // Hands the out parameter down, so message is assigned by whichever stage ends
                   // the chain.
                   return ValidateBLoop29.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop29
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                pointless_number %= 104162;
                if(pointless_number < 5811)
                {
                    for(int i28=0 ; i28<1 ; i28++)
                    {
                        // For example, 1022 passes both tests (1022 % 1022 = 0) and becomes 1022 ^
                        // 2928 = 2190.
                        if(pointless_number % 1022 < 9)
                        {
                            for(int i72=0 ; i72<1 ; i72++)
                            {
                                pointless_number = pointless_number ^ 2928;
                            }
                        }
                        int hash=(pointless_number % 280).ToString("X").GetHashCode();
                        if((hash.ToString() + "D74FB1").ToArray().Count() < 3)
                        {
                            for(int i127=0 ; i127<1 ; i127++)
                            {
                                message = $"ERROR{pointless_number}" + "{2761}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   // Forwards the value, key, product and out message to the next stage.
                   return ValidateBLoop30.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop30
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                pointless_number %= 45702;
                if(pointless_number < 2928)
                {
                    for(int i12=0 ; i12<1 ; i12++)
                    {
                        // 1090 is unchanged by the reduction, is under 2928, leaves remainder 0 by
                        // 1090, and becomes 1090 ^ 5072 = 6034.
                        if(pointless_number % 1090 < 6)
                        {
                            for(int i28=0 ; i28<1 ; i28++)
                            {
                                pointless_number = pointless_number ^ 5072;
                            }
                        }
                        int hash=(pointless_number % 450).ToString("X").GetHashCode();
                        if((hash.ToString() + "E20E1").ToArray().Count() < 3)
                        {
                            for(int i82=0 ; i82<1 ; i82++)
                            {
                                message = $"ERROR{pointless_number}" + "{4401}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop31.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop31
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 25000 % 20303 = 4697, which is below 7198. Then 4697 % 1152 = 89, so there is no
                // XOR.
                pointless_number %= 20303;
                if(pointless_number < 7198)
                {
                    for(int i46=0 ; i46<1 ; i46++)
                    {
                        if(pointless_number % 1152 < 12)
                        {
                            for(int i88=0 ; i88<1 ; i88++)
                            {
                                pointless_number = pointless_number ^ 923;
                            }
                        }
                        int hash=(pointless_number % 767).ToString("X").GetHashCode();
                        if((hash.ToString() + "3C3F21").ToArray().Count() < 3)
                        {
                            for(int i163=0 ; i163<1 ; i163++)
                            {
                                message = $"ERROR{pointless_number}" + "{32B1}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop32.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop32
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                pointless_number %= 48780;
                if(pointless_number < 10882)
                {
                    for(int i9=0 ; i9<1 ; i9++)
                    {
                        // A remainder by 31 under 9 covers 9 of every 31 values, far more than in
                        // other stages. For example, 62 leaves 0 and becomes 62 ^ 4884 = 4906.
                        if(pointless_number % 31 < 9)
                        {
                            for(int i32=0 ; i32<1 ; i32++)
                            {
                                pointless_number = pointless_number ^ 4884;
                            }
                        }
                        int hash=(pointless_number % 496).ToString("X").GetHashCode();
                        if((hash.ToString() + "362971").ToArray().Count() < 3)
                        {
                            for(int i203=0 ; i203<1 ; i203++)
                            {
                                message = $"ERROR{pointless_number}" + "{A31}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop33.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop33
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                pointless_number %= 29868;
                if(pointless_number < 11899)
                {
                    for(int i7=0 ; i7<1 ; i7++)
                    {
                        // 284 leaves remainder 0 and becomes 284 ^ 3318 = 3562.
                        if(pointless_number % 284 < 11)
                        {
                            for(int i101=0 ; i101<1 ; i101++)
                            {
                                pointless_number = pointless_number ^ 3318;
                            }
                        }
                        int hash=(pointless_number % 742).ToString("X").GetHashCode();
                        if((hash.ToString() + "731D41").ToArray().Count() < 3)
                        {
                            for(int i216=0 ; i216<1 ; i216++)
                            {
                                message = $"ERROR{pointless_number}" + "{101}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop34.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop34
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // After this reduction the value is at most 3642, so the 5277 test below always
                // holds and every input enters the block.
                pointless_number %= 3643;
                if(pointless_number < 5277)
                {
                    for(int i6=0 ; i6<1 ; i6++)
                    {
                        // 377 leaves remainder 0 and becomes 377 ^ 205 = 436.
                        if(pointless_number % 377 < 6)
                        {
                            for(int i29=0 ; i29<1 ; i29++)
                            {
                                pointless_number = pointless_number ^ 205;
                            }
                        }
                        int hash=(pointless_number % 425).ToString("X").GetHashCode();
                        if((hash.ToString() + "CBBDC1").ToArray().Count() < 3)
                        {
                            for(int i78=0 ; i78<1 ; i78++)
                            {
                                message = $"ERROR{pointless_number}" + "{91}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop35.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop35
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 4000 stays 4000 and is under 4048. Then 4000 % 764 = 180, so it passes through
                // unchanged.
                pointless_number %= 63696;
                if(pointless_number < 4048)
                {
                    for(int i49=0 ; i49<1 ; i49++)
                    {
                        if(pointless_number % 764 < 8)
                        {
                            for(int i61=0 ; i61<1 ; i61++)
                            {
                                pointless_number = pointless_number ^ 11893;
                            }
                        }
                        int hash=(pointless_number % 636).ToString("X").GetHashCode();
                        if((hash.ToString() + "2D4BD1").ToArray().Count() < 3)
                        {
                            for(int i105=0 ; i105<1 ; i105++)
                            {
                                message = $"ERROR{pointless_number}" + "{10A1}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop36.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop36
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                pointless_number %= 33212;
                if(pointless_number < 2033)
                {
                    for(int i23=0 ; i23<1 ; i23++)
                    {
                        // 654 = 2 × 327 leaves remainder 0 and becomes 654 ^ 2519 = 2905.
                        if(pointless_number % 327 < 5)
                        {
                            for(int i30=0 ; i30<1 ; i30++)
                            {
                                pointless_number = pointless_number ^ 2519;
                            }
                        }
                        // Modulus 29 gives hex text of one or two characters; for example, 28
                        // gives 1C.
                        int hash=(pointless_number % 29).ToString("X").GetHashCode();
                        if((hash.ToString() + "23BF11").ToArray().Count() < 3)
                        {
                            for(int i95=0 ; i95<1 ; i95++)
                            {
                                message = $"ERROR{pointless_number}" + "{49D1}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop37.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop37
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // Reduced values are at most 6895, below 9258, so the block always runs. For
                // example, 10000 becomes 3104, and 3104 % 186 = 128, so there is no XOR.
                pointless_number %= 6896;
                if(pointless_number < 9258)
                {
                    for(int i30=0 ; i30<1 ; i30++)
                    {
                        if(pointless_number % 186 < 6)
                        {
                            for(int i48=0 ; i48<1 ; i48++)
                            {
                                pointless_number = pointless_number ^ 1700;
                            }
                        }
                        int hash=(pointless_number % 174).ToString("X").GetHashCode();
                        if((hash.ToString() + "B98291").ToArray().Count() < 3)
                        {
                            for(int i91=0 ; i91<1 ; i91++)
                            {
                                message = $"ERROR{pointless_number}" + "{2AB1}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop38.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop38
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 30000 % 24412 = 5588, which is below 11362. Then 5588 % 1149 = 992, so there is
                // no XOR.
                pointless_number %= 24412;
                if(pointless_number < 11362)
                {
                    for(int i24=0 ; i24<1 ; i24++)
                    {
                        if(pointless_number % 1149 < 9)
                        {
                            for(int i49=0 ; i49<1 ; i49++)
                            {
                                pointless_number = pointless_number ^ 3979;
                            }
                        }
                        int hash=(pointless_number % 986).ToString("X").GetHashCode();
                        if((hash.ToString() + "C13551").ToArray().Count() < 3)
                        {
                            for(int i178=0 ; i178<1 ; i178++)
                            {
                                message = $"ERROR{pointless_number}" + "{3C1}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop39.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop39
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                pointless_number %= 24624;
                // Only 202 of the 24624 possible remainders enter the block.
                if(pointless_number < 202)
                {
                    for(int i13=0 ; i13<1 ; i13++)
                    {
                        // Values that get here are under 202 and so under 227, which makes the
                        // remainder the value itself. Only 0 and 1 are XORed, giving 9709 and
                        // 9708.
                        if(pointless_number % 227 < 2)
                        {
                            for(int i28=0 ; i28<1 ; i28++)
                            {
                                pointless_number = pointless_number ^ 9709;
                            }
                        }
                        int hash=(pointless_number % 745).ToString("X").GetHashCode();
                        if((hash.ToString() + "32AED1").ToArray().Count() < 3)
                        {
                            for(int i97=0 ; i97<1 ; i97++)
                            {
                                message = $"ERROR{pointless_number}" + "{3731}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop40.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop40
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                pointless_number %= 100282;
                // Values that pass are 0 to 151, all below 787, so only 0, 1 and 2 are XORed: to
                // 4221, 4220 and 4223.
                if(pointless_number < 152)
                {
                    for(int i76=0 ; i76<1 ; i76++)
                    {
                        if(pointless_number % 787 < 3)
                        {
                            for(int i86=0 ; i86<1 ; i86++)
                            {
                                pointless_number = pointless_number ^ 4221;
                            }
                        }
                        int hash=(pointless_number % 38).ToString("X").GetHashCode();
                        if((hash.ToString() + "F19AD1").ToArray().Count() < 3)
                        {
                            for(int i105=0 ; i105<1 ; i105++)
                            {
                                message = $"ERROR{pointless_number}" + "{91}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop41.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop41
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                pointless_number %= 37997;
                if(pointless_number < 4184)
                {
                    for(int i33=0 ; i33<1 ; i33++)
                    {
                        // 842 = 2 × 421 leaves remainder 0 and is XORed with 2438.
                        if(pointless_number % 421 < 4)
                        {
                            for(int i86=0 ; i86<1 ; i86++)
                            {
                                pointless_number = pointless_number ^ 2438;
                            }
                        }
                        int hash=(pointless_number % 289).ToString("X").GetHashCode();
                        if((hash.ToString() + "103CB31").ToArray().Count() < 3)
                        {
                            for(int i118=0 ; i118<1 ; i118++)
                            {
                                message = $"ERROR{pointless_number}" + "{1CA1}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop42.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop42
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                pointless_number %= 87272;
                if(pointless_number < 738)
                {
                    for(int i48=0 ; i48<1 ; i48++)
                    {
                        // Values under 738 with remainder 0 or 1 by 464 are 0, 1, 464 and 465;
                        // only these are XORed with 7272.
                        if(pointless_number % 464 < 2)
                        {
                            for(int i77=0 ; i77<1 ; i77++)
                            {
                                pointless_number = pointless_number ^ 7272;
                            }
                        }
                        int hash=(pointless_number % 618).ToString("X").GetHashCode();
                        if((hash.ToString() + "10B49F1").ToArray().Count() < 3)
                        {
                            for(int i109=0 ; i109<1 ; i109++)
                            {
                                message = $"ERROR{pointless_number}" + "{2361}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   return ValidateBLoop43.Loop(pointless_number, key, product, out message);
        }
    }
    internal static class ValidateBLoop43
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            for(int i=0 ; i<1 ; i++)
            {
                pointless_number %= 63934;
                if(pointless_number < 2666)
                {
                    for(int i19=0 ; i19<1 ; i19++)
                    {
                        // 388 = 2 × 194 leaves remainder 0 and is XORed with 10368.
                        if(pointless_number % 194 < 4)
                        {
                            for(int i41=0 ; i41<1 ; i41++)
                            {
                                pointless_number = pointless_number ^ 10368;
                            }
                        }
                        int hash=(pointless_number % 65).ToString("X").GetHashCode();
                        if((hash.ToString() + "358971").ToArray().Count() < 3)
                        {
                            for(int i108=0 ; i108<1 ; i108++)
                            {
                                message = $"ERROR{pointless_number}" + "{2241}";
                                message.Substring(0,message.Length-1);
                                return false;
                            }
                        }
                    }
                }
            }
                   // Last numbered stage: the value, key, product and out message go to Exit,
                   // which decides the result.
                   return ValidateBLoopFinal.Exit(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Ends the chain. It either returns true because of the shared flag or defers to
    /// LicenseManager.ValidateB for both the result and the message.
    /// </summary>
    internal static class ValidateBLoopFinal
    {
        /// <summary>
        /// Static, so it is shared by every call and thread in the process. Nothing here resets it,
        /// so once it is true every later Exit call takes the early true branch.
        /// </summary>
        internal static bool _also_pointless = false;
        internal static bool Exit(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            // Adds the current millisecond, 0 to 999, so the number differs between calls. A value
            // forwarded by ValidateBLoop43 is below 63934 and then XORed with a constant under
            // 16384, so it stays below 65536 and the addition cannot wrap.
            pointless_number += (ulong)DateTime.Now.Millisecond;
            // Builds text from the number, a dollar sign, the key, the product's ToString() output
            // and a brace-wrapped literal. The last piece is not interpolated, so its braces stay
            // in the text.
            var test = pointless_number.ToString() + $"${key}{product}" + "{6C5132}";
            // The comparison runs only while the flag is false, so a true flag is never cleared
            // here.
            if(!_also_pointless)
            {
                // Hex formatting yields only the digits 0 to 9 and A to F, while test contains a
                // dollar sign and braces. This comparison is therefore always false and cannot set
                // the flag.
                _also_pointless = test == pointless_number.ToString("X");
            }
            // Taken only when the flag was already true on entry.
            if(_also_pointless)
            {
                // Returns true with message set to the product's text plus a fixed suffix, without
                // calling LicenseManager.ValidateB.
                message = $"{product}" + "7F7DC1"; ; message.Substring(0,message.Length-1); return true;
            }
            // The usual outcome: both the bool and message come straight from
            // LicenseManager.ValidateB for the key and product the chain was given.
            return LicenseManager.ValidateB(key, product, out message);
        }
    }
}

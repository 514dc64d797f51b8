/*
 * Carries a number through a chain of static classes. Each class reduces the number modulo its own
 * constant, XORs small results with a fixed value, and builds a hex string. It then forwards the
 * number, key and product to the next class, ending in DeepCheckALoopFinal.Exit. Exit adds the
 * current millisecond, consults the static flag _also_pointless, and either returns true or calls
 * LicenseManager.DeepCheckA with the same key and product. No class here reads key or product
 * before Exit.
 */
using System;
using System.Linq;

namespace IronSoftware.Licenses
{
    /// <summary>
    /// Only results below 36 are inspected. Such values are also under 74, so value % 74 is the
    /// value itself and always below 231, which means every inspected value is XORed with 35374.
    /// Traced: 10 becomes 35364. DeepCheckALoop16 reduces that to 35364 % 24479 = 10885, and
    /// DeepCheckALoop18 to 10885 % 3233 = 1186. 1186 is above every later bound and reaches Exit
    /// unchanged.
    /// </summary>
    internal static class DeepCheckALoop15
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 7201;
            if (pointless_number < 36)
            {
                if (pointless_number % 74 < 231)
                {
                    pointless_number = pointless_number ^ 35374;
                }

                string local_value = (pointless_number % 118662).ToString("X");
                // The hex text has at least one character and the literal has 18, so the count is
                // at least 19 and is never under 3.
                if ((local_value + "B233AFB5CD9715D2B1")
                        .ToArray().Count() < 3)
                {                    
                    return false;
                }
            }
            return DeepCheckALoop16.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckALoop16
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 24479;
            if (pointless_number < 73)
            {
                // Inspected values are below 73, so value % 156 is the value itself. Only 0 to 61
                // are XORed with 24715; 62 to 72 pass through unchanged.
                if (pointless_number % 156 < 62)
                {
                    pointless_number = pointless_number ^ 24715;
                }

                string local_value = (pointless_number % 30111).ToString("X");
                if ((local_value + "9D9AF0345BCD7C252D")
                        .ToArray().Count() < 3)
                {                    
                    return false;
                }
            }
            return DeepCheckALoop17.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// As in DeepCheckALoop15, inspected values (below 72) are under 98, so each one is XORed with
    /// 39390. Links 18 to 23 follow the same pattern, since each bound is below its XOR threshold.
    /// </summary>
    internal static class DeepCheckALoop17
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 48767;
            if (pointless_number < 72)
            {
                if (pointless_number % 98 < 113)
                {
                    pointless_number = pointless_number ^ 39390;
                }

                string local_value = (pointless_number % 90300).ToString("X");
                if ((local_value + "4AB605540F78859D1C")
                        .ToArray().Count() < 3)
                {                    
                    return false;
                }
            }
            return DeepCheckALoop18.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckALoop18
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 3233;
            if (pointless_number < 103)
            {
                if (pointless_number % 92 < 144)
                {
                    pointless_number = pointless_number ^ 43397;
                }

                string local_value = (pointless_number % 94426).ToString("X");
                if ((local_value + "150CC390AC049C117B")
                        .ToArray().Count() < 3)
                {                    
                    return false;
                }
            }
            return DeepCheckALoop19.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckALoop19
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 83909;
            if (pointless_number < 103)
            {
                if (pointless_number % 338 < 137)
                {
                    pointless_number = pointless_number ^ 14743;
                }

                string local_value = (pointless_number % 95926).ToString("X");
                if ((local_value + "1D201F86E78F2586FB")
                        .ToArray().Count() < 3)
                {                    
                    return false;
                }
            }
            return DeepCheckALoop20.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckALoop20
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 66882;
            if (pointless_number < 32)
            {
                if (pointless_number % 134 < 48)
                {
                    pointless_number = pointless_number ^ 114853;
                }

                string local_value = (pointless_number % 52260).ToString("X");
                if ((local_value + "7562394228B249C28E")
                        .ToArray().Count() < 3)
                {                    
                    return false;
                }
            }
            return DeepCheckALoop21.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckALoop21
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 110078;
            if (pointless_number < 74)
            {
                if (pointless_number % 311 < 107)
                {
                    pointless_number = pointless_number ^ 72962;
                }

                string local_value = (pointless_number % 103228).ToString("X");
                if ((local_value + "2DCCD6AF3E4F1BCC29")
                        .ToArray().Count() < 3)
                {                    
                    return false;
                }
            }
            return DeepCheckALoop22.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckALoop22
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 111790;
            if (pointless_number < 75)
            {
                if (pointless_number % 78 < 156)
                {
                    pointless_number = pointless_number ^ 18530;
                }

                string local_value = (pointless_number % 52477).ToString("X");
                if ((local_value + "4C18D6234BCD554AF7")
                        .ToArray().Count() < 3)
                {                    
                    return false;
                }
            }
            return DeepCheckALoop23.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckALoop23
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 87463;
            if (pointless_number < 100)
            {
                if (pointless_number % 154 < 114)
                {
                    pointless_number = pointless_number ^ 40007;
                }

                string local_value = (pointless_number % 73613).ToString("X");
                if ((local_value + "63026BA436D83168B8")
                        .ToArray().Count() < 3)
                {                    
                    return false;
                }
            }
            return DeepCheckALoopFinal.Exit(pointless_number, key, product);
        }
    }
    internal static class DeepCheckALoopFinal
    {        
        /// <summary>
        /// Static, so it is shared by every call in the process. Once it is true it stays true, and
        /// each later Exit returns true without calling DeepCheckA.
        /// </summary>
        internal static bool _also_pointless = false;
        internal static bool Exit(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Adds 0 to 999 taken from the local clock, so the same incoming number can produce
            // different values on different calls.
            pointless_number += (ulong)DateTime.Now.Millisecond;
            // The interpolation puts a literal $ before the key and turns the doubled braces into
            // {40D3C2}. With 1186, 0 ms and key K, the text starts 1186$K.
            string pointlessSequence = pointless_number.ToString() + $"${key}{pointless_number.GetHashCode()}{{40D3C2}}";
            if (!_also_pointless)
            {
                // The hex form of a ulong holds only 0-9 and A-F, while pointlessSequence always
                // contains '$', so this comparison yields false and the flag keeps its value.
                _also_pointless = pointlessSequence == pointless_number.ToString("X");
            }

            if (_also_pointless)
            {
                string pointless_value = string.Format("{0}X", pointless_number.GetHashCode());
                pointless_value.Substring(0, pointless_value.Length - 1);
                return true;
            }

            // Calls back into LicenseManager.DeepCheckA with the original key and product, so that
            // call's result is what the whole chain returns.
            return LicenseManager.DeepCheckA(key, product);
        }
    }
}

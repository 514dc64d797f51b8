using System;
using System.Linq;
using IronSoftware.Exceptions;
using IronSoftware.Internal;

namespace IronSoftware.Licenses
{
    internal static class DeepCheckA
    {
        /// <summary>
        /// Every failure in the deep-check chain, of any exception type, reaches callers only as a
        /// LicensingException naming the product. A null message becomes an empty string, and
        /// surrounding whitespace is trimmed.
        /// </summary>
        public static bool Check(string key, ILicensedProduct product)
        {
            try
            {
                // This seed decides which branches fire along the chain. 5981538 % 116215 = 54573,
                // then 54573 % 52345 = 2228 at the fourth step. The value 2228 stays unchanged
                // through later moduli and never falls below any threshold up to 116, so
                // DeepCheckALoop15 receives 2228. Changing the seed can route it into the XOR
                // branches instead.
                ulong pointless_number = 5981538;
                // The boolean result of the last step in the chain is returned unchanged through
                // every step back to here.
                return DeepCheckALoop1.Loop(pointless_number, key, product);
            }
            catch (Exception e)
            {
                throw new LicensingException(product, (e.Message??"").Trim());
            }
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop1
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // After this step the value lies in 0..116214, and each later modulus narrows the
            // range again.
            pointless_number %= 116215;

            if (pointless_number < 23)
            {
                if (pointless_number % 331 < 33)
                {
                    pointless_number ^= 28139;
                }

                string pointless = (pointless_number % 92906).ToString("X");

                // The concatenation holds at least the 18 characters of the literal, so the count
                // is never below 3.
                if (pointless.ToArray().Concat("5CA4DB98A7E12C1BD3".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop2.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop2
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 68883;

            if (pointless_number < 85)
            {
                // Any value below 85 leaves a remainder below 29, so this test always holds once
                // the outer test does.
                if (pointless_number % 29 < 144)
                {
                    pointless_number ^= 44846;
                }

                string pointless = (pointless_number % 82693).ToString("X");

                if (pointless.ToArray().Concat("5824FEA57BB97CEBE3".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop3.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop3
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 68938;

            if (pointless_number < 99)
            {
                if (pointless_number % 22 < 30)
                {
                    pointless_number ^= 76065;
                }

                string pointless = (pointless_number % 78399).ToString("X");

                if (pointless.ToArray().Concat("9611E72A99C844B2A1".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop4.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop4
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 52345;

            if (pointless_number < 108)
            {
                // Inside this branch the value is below 108, so its remainder by 226 is also below
                // 108 and this test always holds.
                if (pointless_number % 226 < 186)
                {
                    pointless_number ^= 24401;
                }

                string pointless = (pointless_number % 31388).ToString("X");

                if (pointless.ToArray().Concat("481FC884B38D1451B0".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop5.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop5
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // With the seed above, the value arriving here is 2228, which is already below 43729
            // and passes through unchanged.
            pointless_number %= 43729;

            if (pointless_number < 21)
            {
                if (pointless_number % 87 < 203)
                {
                    pointless_number ^= 54851;
                }

                string pointless = (pointless_number % 104452).ToString("X");

                if (pointless.ToArray().Concat("A376A7259C74B6673".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop6.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop6
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 94968;

            if (pointless_number < 27)
            {
                if (pointless_number % 256 < 63)
                {
                    pointless_number ^= 45882;
                }

                string pointless = (pointless_number % 76853).ToString("X");

                if (pointless.ToArray().Concat("5CCFBC5F6E641DB112".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop7.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop7
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 58406;

            if (pointless_number < 99)
            {
                if (pointless_number % 174 < 77)
                {
                    pointless_number ^= 41216;
                }

                string pointless = (pointless_number % 123417).ToString("X");

                if (pointless.ToArray().Concat("47C7511107ECB0D095".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop8.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop8
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 75818;

            // A value below 94 always has a remainder by 165 below 187, so the XOR runs whenever
            // this outer branch is entered.
            if (pointless_number < 94)
            {
                if (pointless_number % 165 < 187)
                {
                    pointless_number ^= 28053;
                }

                string pointless = (pointless_number % 80526).ToString("X");

                if (pointless.ToArray().Concat("68B7861946EE955478".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop9.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop9
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 57186;

            if (pointless_number < 86)
            {
                if (pointless_number % 126 < 44)
                {
                    pointless_number ^= 30345;
                }

                string pointless = (pointless_number % 51200).ToString("X");

                if (pointless.ToArray().Concat("6B24DFB66A1114EDA".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop10.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop10
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 81099;

            if (pointless_number < 27)
            {
                if (pointless_number % 178 < 7)
                {
                    pointless_number ^= 36737;
                }

                string pointless = (pointless_number % 84733).ToString("X");

                if (pointless.ToArray().Concat("11C7E3AE2AADABE70E".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop11.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop11
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 79445;

            if (pointless_number < 13)
            {
                if (pointless_number % 262 < 54)
                {
                    pointless_number ^= 59614;
                }

                string pointless = (pointless_number % 43598).ToString("X");

                if (pointless.ToArray().Concat("A7BD56351FE155D854".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop12.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop12
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 76916;

            if (pointless_number < 116)
            {
                if (pointless_number % 314 < 21)
                {
                    pointless_number ^= 87144;
                }

                string pointless = (pointless_number % 29175).ToString("X");

                if (pointless.ToArray().Concat("997FE7A09209D2333".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop13.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop13
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 104009;

            if (pointless_number < 41)
            {
                if (pointless_number % 193 < 19)
                {
                    pointless_number ^= 92725;
                }

                string pointless = (pointless_number % 33687).ToString("X");

                if (pointless.ToArray().Concat("A94B4A8C4002B1D80A".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            return DeepCheckALoop14.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class DeepCheckALoop14
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 57797;

            // Below 75, the remainder by 159 is always under 181, so the XOR always applies inside
            // this branch.
            if (pointless_number < 75)
            {
                if (pointless_number % 159 < 181)
                {
                    pointless_number ^= 86881;
                }

                string pointless = (pointless_number % 36305).ToString("X");

                if (pointless.ToArray().Concat("887ACDAFA25F1713A9".ToArray()).Count() < 3)
                {
                    return false; // Pointless code that ends up never executed.
                }
            }

            // Every step forwards the possibly modified number, so each later modulus and
            // threshold depends on all earlier steps.
            return DeepCheckALoop15.Loop(pointless_number, key, product);
        }
    }
}

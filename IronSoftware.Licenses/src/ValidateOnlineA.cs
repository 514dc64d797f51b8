namespace IronSoftware.Licenses
{
    using System;
    using System.Linq;
    using IronSoftware.Exceptions;
    using IronSoftware.Internal;

    // PART A
    // Broken into multi-functions and classes to confuse hackers

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop16
    {
        /// <summary>
        /// Each step in this chain reduces the number by its own modulus, may XOR it, and then
        /// forwards it with the key and product unchanged. The order of the steps sets the final
        /// number but never changes the key or the product.
        /// </summary>
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // The modulus limits the value to 0..77172, so the branch test below works on that
            // range.
            pointless_number %= 77173;

            if (pointless_number < 11580)
            {
                if (pointless_number % 266 < 6)
                {
                    pointless_number ^= 7720;
                }

                int pointless = (pointless_number % 233).ToString("X").GetHashCode();

                // The concatenation always contains the six characters of the literal, so the
                // count is at least 6 and this test never holds.
                if (pointless.ToString().ToArray().Concat("B353A1".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            // Every call that gets past the test above reaches this forward, so the key and
            // product always travel on to the next step.
            ValidateOnlineALoop17.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop17
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 72319;

            if (pointless_number < 3066)
            {
                if (pointless_number % 558 < 7)
                {
                    pointless_number ^= 1724;
                }

                int pointless = (pointless_number % 1141).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("658F91".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop18.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop18
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 19006;

            if (pointless_number < 7101)
            {
                if (pointless_number % 580 < 10)
                {
                    pointless_number ^= 3910;
                }

                int pointless = (pointless_number % 290).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("596521".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop19.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop19
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // After this modulus the value is at most 6523, so the test below against 12120 always
            // holds. The body runs on every call.
            pointless_number %= 6524;

            // This branch runs for every input, but it only changes the number and never blocks
            // the forward below.
            if (pointless_number < 12120)
            {
                if (pointless_number % 470 < 6)
                {
                    pointless_number ^= 2946;
                }

                int pointless = (pointless_number % 798).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("536961".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop20.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop20
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 14582;

            if (pointless_number < 11441)
            {
                if (pointless_number % 990 < 7)
                {
                    pointless_number ^= 225;
                }

                int pointless = (pointless_number % 349).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("B931F1".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop21.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop21
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 30777;

            if (pointless_number < 2765)
            {
                if (pointless_number % 488 < 3)
                {
                    pointless_number ^= 6641;
                }

                int pointless = (pointless_number % 222).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("BCDE81".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop22.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop22
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 8589;

            // Only values 0..47 enter here. All of them are below 243, so the remainder test
            // reduces to the value being below 9.
            if (pointless_number < 48)
            {
                if (pointless_number % 243 < 9)
                {
                    pointless_number ^= 4960;
                }

                int pointless = (pointless_number % 339).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("5545F1".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop23.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop23
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 52427;

            if (pointless_number < 10566)
            {
                if (pointless_number % 744 < 5)
                {
                    pointless_number ^= 11693;
                }

                int pointless = (pointless_number % 494).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("AAF361".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop24.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop24
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // This modulus is larger than many earlier ones, so a value already below 118057
            // passes through unchanged.
            pointless_number %= 118057;

            if (pointless_number < 10307)
            {
                if (pointless_number % 1208 < 6)
                {
                    pointless_number ^= 6640;
                }

                int pointless = (pointless_number % 394).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("8BB431".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop25.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop25
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 39690;

            if (pointless_number < 8020)
            {
                if (pointless_number % 79 < 3)
                {
                    pointless_number ^= 8007;
                }

                int pointless = (pointless_number % 881).ToString("X").GetHashCode();

                // This literal has seven characters, so the count is at least 7.
                if (pointless.ToString().ToArray().Concat("10E3DD1".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop26.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop26
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 43372;

            if (pointless_number < 919)
            {
                if (pointless_number % 750 < 10)
                {
                    pointless_number ^= 690;
                }

                int pointless = (pointless_number % 817).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("125B9C1".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop27.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop27
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 120732;

            if (pointless_number < 2271)
            {
                if (pointless_number % 949 < 11)
                {
                    pointless_number ^= 4642;
                }

                int pointless = (pointless_number % 1216).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("CF2641".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop28.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop28
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 8754;

            if (pointless_number < 2465)
            {
                // An XOR can push the value above this step's modulus. The next step's modulus
                // brings it back into range.
                if (pointless_number % 229 < 2)
                {
                    pointless_number ^= 10877;
                }

                int pointless = (pointless_number % 60).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("578831".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop29.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop29
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 48021;

            if (pointless_number < 5132)
            {
                if (pointless_number % 949 < 2)
                {
                    pointless_number ^= 10612;
                }

                int pointless = (pointless_number % 203).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("DF77B1".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop30.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop30
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 43728;

            if (pointless_number < 1643)
            {
                if (pointless_number % 661 < 10)
                {
                    pointless_number ^= 6862;
                }

                int pointless = (pointless_number % 467).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("15E901".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop31.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop31
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 96485;

            if (pointless_number < 12284)
            {
                if (pointless_number % 628 < 11)
                {
                    pointless_number ^= 9087;
                }

                int pointless = (pointless_number % 721).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("1244031".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop32.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop32
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 80371;

            if (pointless_number < 2601)
            {
                if (pointless_number % 679 < 3)
                {
                    pointless_number ^= 4042;
                }

                int pointless = (pointless_number % 948).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("4ADB11".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop33.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop33
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 55563;

            if (pointless_number < 10842)
            {
                if (pointless_number % 64 < 10)
                {
                    pointless_number ^= 8301;
                }

                int pointless = (pointless_number % 749).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("11F7921".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop34.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop34
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 81317;

            if (pointless_number < 10351)
            {
                if (pointless_number % 962 < 4)
                {
                    pointless_number ^= 6203;
                }

                int pointless = (pointless_number % 289).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("BA52E1".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop35.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop35
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Values here lie in 0..6280.
            pointless_number %= 6281;

            if (pointless_number < 2882)
            {
                if (pointless_number % 105 < 11)
                {
                    pointless_number ^= 7568;
                }

                int pointless = (pointless_number % 759).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("567081".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop36.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop36
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 25251;

            if (pointless_number < 8353)
            {
                if (pointless_number % 223 < 3)
                {
                    pointless_number ^= 5664;
                }

                int pointless = (pointless_number % 386).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("DC7241".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop37.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop37
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 25319;

            if (pointless_number < 2699)
            {
                if (pointless_number % 1035 < 7)
                {
                    pointless_number ^= 4820;
                }

                int pointless = (pointless_number % 609).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("10E1631".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop38.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop38
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 31452;

            if (pointless_number < 5979)
            {
                if (pointless_number % 1217 < 11)
                {
                    pointless_number ^= 9496;
                }

                int pointless = (pointless_number % 137).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("24B3F1".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop39.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop39
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 19330;

            if (pointless_number < 9000)
            {
                if (pointless_number % 859 < 4)
                {
                    pointless_number ^= 4369;
                }

                int pointless = (pointless_number % 435).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("B34681".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop40.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop40
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 120644;

            if (pointless_number < 5754)
            {
                if (pointless_number % 423 < 9)
                {
                    pointless_number ^= 1904;
                }

                int pointless = (pointless_number % 1176).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("495861".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop41.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop41
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 24901;

            if (pointless_number < 10750)
            {
                if (pointless_number % 769 < 4)
                {
                    pointless_number ^= 3667;
                }

                int pointless = (pointless_number % 276).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("877F41".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop42.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop42
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 76527;

            if (pointless_number < 11611)
            {
                if (pointless_number % 820 < 3)
                {
                    pointless_number ^= 9108;
                }

                int pointless = (pointless_number % 881).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("EDD0A1".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            ValidateOnlineALoop43.Loop(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoop43
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number %= 92475;

            if (pointless_number < 1211)
            {
                if (pointless_number % 1156 < 11)
                {
                    pointless_number ^= 6286;
                }

                int pointless = (pointless_number % 205).ToString("X").GetHashCode();

                if (pointless.ToString().ToArray().Concat("E5381".ToArray()).Count() < 3)
                {
                    return; // Pointless code that ends up never executed.
                }
            }

            // The chain ends in the Exit step, which is the only place that calls the online
            // validation.
            ValidateOnlineALoopFinal.Exit(pointless_number, key, product);
        }
    }

    /// <summary>
    /// A paranoid prevention of sending too many server requests.
    /// </summary>
    internal static class ValidateOnlineALoopFinal
    {
        /// <summary>
        /// This flag is static and shared by all callers and threads. Once it is set to true, every
        /// later Exit returns without validating.
        /// </summary>
        internal static bool _also_pointless;

        internal static void Exit(ulong pointless_number, string key, ILicensedProduct product)
        {
            // The current millisecond, 0..999, is added. For example, an incoming 500 at 250 ms
            // becomes 750, so the string below varies between calls.
            pointless_number += (uint)DateTime.Now.Millisecond;
            // The result always contains a "$" and the trailing braces.
            string treasure = pointless_number.ToString() + "$" + key + "{B0D945}";

            if (!_also_pointless)
            {
                // The flag is only evaluated while it is still false, so a true value is never
                // reset here. A hex rendering of the number has no "$", so this comparison is
                // false whenever the string above is built with it.
                _also_pointless = treasure == pointless_number.ToString("X");
            }

            if (_also_pointless)
            {
                return;
            }

            // The call is reached whenever the flag is false. Exceptions from it are not caught in
            // this chain and reach the caller.
            LicenseManager.ValidateOnlineA(key, product);
        }
    }
}

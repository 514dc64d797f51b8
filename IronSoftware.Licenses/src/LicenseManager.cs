/*
 * Two chains of small static classes hand a running unsigned number, a license key and a product
 * from one class to the next. The online chain begins at ValidateOnlineBLoop24 with a number
 * chosen by its caller and ends in ValidateOnlineBLoopFinal.Exit, which calls
 * LicenseManager.ValidateOnlineB unless a shared static flag is set. DeepCheckB.Check seeds its
 * own chain with a fixed number, returns the bool produced from DeepCheckBLoop22 onward, and turns
 * any exception into a LicensingException. Each step reduces the number by a modulus, may XOR it
 * when it falls in a small band, and tests the length of a string built from it. Every such string
 * carries a fixed suffix of at least five characters, so the early exits are not taken and key and
 * product reach the end unchanged.
 */
using System;
using System.Linq;

namespace IronSoftware.Licenses
{
    /// <summary>
    /// First link of the online chain; it keeps no state of its own, and its only effect is to
    /// reduce the number and pass it on with key and product.
    /// </summary>
    internal static class ValidateOnlineBLoop24
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Bounds the value below 9486 before the band test; for example 20000 becomes 20000 -
            // 2*9486 = 1028.
            pointless_number = pointless_number % 9486;
            // Only reduced values 0 to 6216 enter the block; any larger value goes straight to
            // ValidateOnlineBLoop25 as reduced.
            if (pointless_number < 6217)
            {
                // Remainders 0, 1 or 2 select the XOR. For example 331 gives remainder 0 and
                // becomes 331 ^ 8438 = 8637, and that larger value is what the next class reduces.
                if (pointless_number % 331 < 3)
                {
                    pointless_number = pointless_number ^ (ulong)8438;
                }
                // The remainder by 489 is written in hexadecimal and hashed; below, only the
                // printed length of that hash matters.
                var s = (pointless_number % 489).ToString("X").GetHashCode();
                // The hash prints at least one character and the suffix adds six, so the count is
                // at least seven and this return is not taken.
                if (($"{s}8E9A61").ToArray().Count() < 3)
                    return;
            }
            // Passes the possibly XOR-ed value, so in the example above ValidateOnlineBLoop25
            // receives 8637 rather than 331.
            ValidateOnlineBLoop25.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop25
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Continuing the example, 8637 is below 105369 and stays 8637, which is also inside
            // the band below 9376.
            pointless_number = pointless_number % 105369;
            if (pointless_number < 9376)
            {
                // 8637 % 1196 = 8637 - 7*1196 = 265, not below 8, so 8637 is passed on without the
                // XOR with 5869.
                if (pointless_number % 1196 < 8)
                {
                    pointless_number = pointless_number ^ (ulong)5869;
                }
                var s = (pointless_number % 1197).ToString("X").GetHashCode();
                // Same length rule as before: six suffix characters plus the printed hash always
                // reach three, so ValidateOnlineBLoop26 is always called.
                if (($"{s}79FEB1").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop26.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop26
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // With 8637 the modulus leaves the value unchanged, and it falls in the band below
            // 11756.
            pointless_number = pointless_number % 60118;
            if (pointless_number < 11756)
            {
                // 8637 % 1234 = 8637 - 6*1234 = 1233, not under 10, so the XOR with 109 is skipped
                // for this value.
                if (pointless_number % 1234 < 10)
                {
                    pointless_number = pointless_number ^ (ulong)109;
                }
                var s = (pointless_number % 167).ToString("X").GetHashCode();
                // Six suffix characters again keep the count well above two.
                if (($"{s}D38FF1").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop27.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop27
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // A much larger modulus than the band, so only values that reduce below 2764 run the
            // block.
            pointless_number = pointless_number % 100270;
            if (pointless_number < 2764)
            {
                // Within the band, remainders under 7 pick the XOR; for 668 the remainder is 0 and
                // the value becomes 668 ^ 1816 = 1412.
                if (pointless_number % 334 < 7)
                {
                    pointless_number = pointless_number ^ (ulong)1816;
                }
                var s = (pointless_number % 280).ToString("X").GetHashCode();
                // The suffix here is five characters, so the count is at least six and the chain
                // still continues.
                if (($"{s}6D181").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop28.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop28
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 98185;
            // The band below 1411 is narrow compared with the modulus 98185.
            if (pointless_number < 1411)
            {
                // Inside the band only 0 to 4 and 1196 to 1200 have a remainder under 5, so only
                // those ten values are XOR-ed with 5373.
                if (pointless_number % 1196 < 5)
                {
                    pointless_number = pointless_number ^ (ulong)5373;
                }
                var s = (pointless_number % 857).ToString("X").GetHashCode();
                // The printed hash plus six suffix characters keeps this return unused.
                if (($"{s}7ADB91").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop29.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop29
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 58127;
            // Band values below 4736 can be XOR-ed only when their remainder by 1195 is under 4.
            if (pointless_number < 4736)
            {
                // Inside the band that means 0 to 3, 1195 to 1198, 2390 to 2393 and 3585 to 3588.
                if (pointless_number % 1195 < 4)
                {
                    pointless_number = pointless_number ^ (ulong)12210;
                }
                var s = (pointless_number % 367).ToString("X").GetHashCode();
                if (($"{s}AA08B1").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop30.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop30
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // For example an input of 70000 reduces to 70000 - 66765 = 3235, which is inside the
            // band below 6939.
            pointless_number = pointless_number % 66765;
            if (pointless_number < 6939)
            {
                // 3235 % 875 = 3235 - 3*875 = 610, not under 2, so 3235 goes on without the XOR
                // with 12255.
                if (pointless_number % 875 < 2)
                {
                    pointless_number = pointless_number ^ (ulong)12255;
                }
                var s = (pointless_number % 146).ToString("X").GetHashCode();
                if (($"{s}93EC41").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop31.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop31
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Values are bounded below 89962; the band covers those below 9131.
            pointless_number = pointless_number % 89962;
            if (pointless_number < 9131)
            {
                // Remainders under 9 out of every 300 values pick the XOR with 5848.
                if (pointless_number % 300 < 9)
                {
                    pointless_number = pointless_number ^ (ulong)5848;
                }
                var s = (pointless_number % 894).ToString("X").GetHashCode();
                // Six suffix characters plus the printed hash keep the count above two.
                if (($"{s}4F0E01").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop32.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop32
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // The band below 12322 covers about a third of the range left by modulus 34543.
            pointless_number = pointless_number % 34543;
            if (pointless_number < 12322)
            {
                // Remainders under 7 out of every 770 values pick the XOR with 2112.
                if (pointless_number % 770 < 7)
                {
                    pointless_number = pointless_number ^ (ulong)2112;
                }
                var s = (pointless_number % 557).ToString("X").GetHashCode();
                if (($"{s}116211").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop33.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop33
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Values are bounded below 79658 and enter the block when below 12343.
            pointless_number = pointless_number % 79658;
            if (pointless_number < 12343)
            {
                // Only remainders 0 and 1 out of every 296 values pick the XOR with 3443.
                if (pointless_number % 296 < 2)
                {
                    pointless_number = pointless_number ^ (ulong)3443;
                }
                var s = (pointless_number % 1220).ToString("X").GetHashCode();
                // This suffix is five characters, so the count is at least six.
                if (($"{s}4D161").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop34.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop34
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 70206;
            // The band below 390 is the narrowest in the online chain.
            if (pointless_number < 390)
            {
                // Every band value is below 593, so only 0 and 1 themselves are XOR-ed with 10318.
                if (pointless_number % 593 < 2)
                {
                    pointless_number = pointless_number ^ (ulong)10318;
                }
                var s = (pointless_number % 171).ToString("X").GetHashCode();
                if (($"{s}511291").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop35.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop35
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Values are bounded below 81691 and enter the block when below 6927.
            pointless_number = pointless_number % 81691;
            if (pointless_number < 6927)
            {
                // Remainders under 3 out of every 510 values pick the XOR with 1355.
                if (pointless_number % 510 < 3)
                {
                    pointless_number = pointless_number ^ (ulong)1355;
                }
                var s = (pointless_number % 646).ToString("X").GetHashCode();
                if (($"{s}13E541").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop36.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop36
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Values are bounded below 46241 and enter the block when below 8970.
            pointless_number = pointless_number % 46241;
            if (pointless_number < 8970)
            {
                // Remainders under 12 out of every 805 values pick the XOR with 11973.
                if (pointless_number % 805 < 12)
                {
                    pointless_number = pointless_number ^ (ulong)11973;
                }
                var s = (pointless_number % 181).ToString("X").GetHashCode();
                if (($"{s}391101").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop37.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop37
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Values are bounded below 47589 and enter the block when below 4254.
            pointless_number = pointless_number % 47589;
            if (pointless_number < 4254)
            {
                // Remainders under 10 out of every 883 values pick the XOR with 10429.
                if (pointless_number % 883 < 10)
                {
                    pointless_number = pointless_number ^ (ulong)10429;
                }
                var s = (pointless_number % 626).ToString("X").GetHashCode();
                // The suffix has seven characters, so the count is at least eight.
                if (($"{s}10B8681").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop38.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop38
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 69411;
            if (pointless_number < 5796)
            {
                // Remainders under 9 out of every 59 values match, so roughly one band value in
                // seven is XOR-ed with 1495.
                if (pointless_number % 59 < 9)
                {
                    pointless_number = pointless_number ^ (ulong)1495;
                }
                var s = (pointless_number % 587).ToString("X").GetHashCode();
                if (($"{s}2FCDD1").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop39.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop39
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Values are bounded below 87424 and enter the block when below 9412.
            pointless_number = pointless_number % 87424;
            if (pointless_number < 9412)
            {
                // Remainders under 9 out of every 828 values pick the XOR with 7296.
                if (pointless_number % 828 < 9)
                {
                    pointless_number = pointless_number ^ (ulong)7296;
                }
                var s = (pointless_number % 1215).ToString("X").GetHashCode();
                if (($"{s}B8A381").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop40.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop40
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 53958;
            // Values are bounded below 53958 and enter the block when below 2600.
            if (pointless_number < 2600)
            {
                // Inside the band the matching values are 0, 1, 473, 474, 946, 947, 1419, 1420,
                // 1892, 1893, 2365 and 2366.
                if (pointless_number % 473 < 2)
                {
                    pointless_number = pointless_number ^ (ulong)11443;
                }
                var s = (pointless_number % 1213).ToString("X").GetHashCode();
                if (($"{s}50DBC1").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop41.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop41
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 33733;
            // Values are bounded below 33733 and enter the block when below 7245.
            if (pointless_number < 7245)
            {
                // Remainders under 5 out of every 99 values pick the XOR with 10500.
                if (pointless_number % 99 < 5)
                {
                    pointless_number = pointless_number ^ (ulong)10500;
                }
                var s = (pointless_number % 1010).ToString("X").GetHashCode();
                if (($"{s}36BA01").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop42.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop42
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 84812;
            // Values are bounded below 84812 and enter the block when below 9440.
            if (pointless_number < 9440)
            {
                // Remainders under 12 out of every 250 values pick the XOR with 7754.
                if (pointless_number % 250 < 12)
                {
                    pointless_number = pointless_number ^ (ulong)7754;
                }
                var s = (pointless_number % 461).ToString("X").GetHashCode();
                if (($"{s}1DB671").ToArray().Count() < 3)
                    return;
            }
            ValidateOnlineBLoop43.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop43
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Last reduction before Exit: a value below 11314, or after the XOR with 601 a value
            // below 16384.
            pointless_number = pointless_number % 11314;
            if (pointless_number < 4518)
            {
                // Remainders under 12 out of every 544 values in the band below 4518 pick the XOR.
                if (pointless_number % 544 < 12)
                {
                    pointless_number = pointless_number ^ (ulong)601;
                }
                var s = (pointless_number % 1109).ToString("X").GetHashCode();
                if (($"{s}C71251").ToArray().Count() < 3)
                    return;
            }
            // Ends the online chain in Exit instead of another Loop class, passing key and product
            // unchanged.
            ValidateOnlineBLoopFinal.Exit(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoopFinal
    {
        /// <summary>
        /// Process-wide flag shared by every call to Exit. While it is false, each completed chain
        /// calls ValidateOnlineB; once true, those calls are skipped.
        /// </summary>
        internal static bool _also_pointless = false;

        internal static void Exit(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Adds the current millisecond, 0 to 999, so the same input gives different numbers on
            // different calls. From ValidateOnlineBLoop43 the sum stays far below ulong limits.
            pointless_number += (ulong)(DateTime.Now.Millisecond);
            // The doubled braces print literal braces, so a number 1500 and key K give
            // "1500$K{B3F76A}".
            var s = ($"{pointless_number}${key}{{B3F76A}}");
            // The hexadecimal form holds only digits and A to F, while s always contains a dollar
            // sign and braces, so the comparison is false and the flag stays false. Since it is
            // only assigned while false, a true flag is never reset here.
            if (!_also_pointless)
                _also_pointless = s == pointless_number.ToString("X");
            // A true flag ends the chain without the online call.
            if (_also_pointless)
                return;
            // Reached while the flag is false, with the same key and product the caller passed to
            // ValidateOnlineBLoop24.
            LicenseManager.ValidateOnlineB(key, product);
        }
    }
    internal static class DeepCheckB
    {
        /// <summary>
        /// Returns the bool from the chain. No DeepCheckBLoop class shown returns true itself, and
        /// their false returns are not reached, so the answer comes from DeepCheckBLoop22 onward.
        /// </summary>
        public static bool Check(string key, ILicensedProduct product)
        {
            try
            {
                // Fixed seed, traced: DeepCheckBLoop1 reduces it to 9432, DeepCheckBLoop3 to 1626,
                // and 1626 passes every later band test unchanged up to DeepCheckBLoop22.
                ulong pointless_number = 12122136;
                return DeepCheckBLoop1.Loop(pointless_number, key, product);
            }
            catch (Exception ex)
            {
                // Any exception from the chain, a LicensingException thrown deeper included, is
                // replaced by a new one for this product with the trimmed message. A null message
                // becomes an empty string.
                throw new IronSoftware.Exceptions.LicensingException(product, (ex.Message ?? "").Trim());
            }
        }
    }
    internal static class DeepCheckBLoop1
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // 12122136 - 288*42058 = 9432, which is the value this class keeps for the fixed seed.
            pointless_number = pointless_number % 42058;
            // 9432 is not below 54, so the block is skipped for the fixed seed.
            if (pointless_number < 54L)
            {
                // A remainder by 63 is at most 62, below 134, so every value that enters the block
                // is XOR-ed with 117087.
                if (pointless_number % 63 < 134)
                {
                    pointless_number = pointless_number ^ (ulong)117087;
                }
                var s = (pointless_number % 16550).ToString("X");
                // The hexadecimal text has at least one character and the suffix eighteen, so the
                // count is at least nineteen and false is not returned.
                if (($"{s}3E18328D3A77AB4FA0").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop2.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop2
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // 9432 stays 9432 here and is not below 81.
            pointless_number = pointless_number % 66758;
            if (pointless_number < 81L)
            {
                if (pointless_number % 108 < 206)
                {
                    // Every band value is below 108, so its remainder is itself and always under
                    // 206, and it is XOR-ed with 119490.
                    pointless_number = pointless_number ^ (ulong)119490;
                }
                var s = (pointless_number % 50002).ToString("X");
                if (($"{s}327FD97A1047B6512B").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop3.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop3
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // 9432 - 2*3903 = 1626; from here on the fixed seed carries 1626.
            pointless_number = pointless_number % 3903;
            // 1626 is not below 122, so the block is skipped.
            if (pointless_number < 122L)
            {
                if (pointless_number % 167 < 152)
                {
                    pointless_number = pointless_number ^ (ulong)118882;
                }
                var s = (pointless_number % 76227).ToString("X");
                if (($"{s}60CE92407BBB9DA4F5").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop4.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop4
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // 1626 stays 1626 here and is not below 20.
            pointless_number = pointless_number % 120049;
            if (pointless_number < 20L)
            {
                // Band values 0 to 19 are all under 21 and so all take the XOR with 74605.
                if (pointless_number % 304 < 21)
                {
                    pointless_number = pointless_number ^ (ulong)74605;
                }
                var s = (pointless_number % 38157).ToString("X");
                if (($"{s}70EAE08CEE7BAD99C3").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop5.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop5
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 89171;
            // 1626 stays 1626 here and is not below 39.
            if (pointless_number < 39L)
            {
                // A remainder by 90 is under 130 for every value, so any band value is XOR-ed.
                if (pointless_number % 90 < 130)
                {
                    pointless_number = pointless_number ^ (ulong)53354;
                }
                var s = (pointless_number % 54947).ToString("X");
                // This suffix is seventeen characters, so the count is at least eighteen.
                if (($"{s}DABED1448898C29B7").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop6.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop6
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 103474;
            // 1626 stays 1626 here and is not below 35.
            if (pointless_number < 35L)
            {
                // Of the band values 0 to 34, only 0 to 9 have a remainder under 10 and are
                // XOR-ed.
                if (pointless_number % 144 < 10)
                {
                    pointless_number = pointless_number ^ (ulong)88663;
                }
                var s = (pointless_number % 48725).ToString("X");
                if (($"{s}AD87FD787014B46603").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop7.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop7
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 66012;
            // 1626 stays 1626 here and is not below 87.
            if (pointless_number < 87L)
            {
                // Band values 0 to 86 are all their own remainder by 150 and all below 126, so
                // each one is XOR-ed.
                if (pointless_number % 150 < 126)
                {
                    pointless_number = pointless_number ^ (ulong)6716;
                }
                var s = (pointless_number % 74446).ToString("X");
                if (($"{s}3604F848F1927FA7EF").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop8.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop8
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // 1626 is below 6219 and stays 1626; it is not below 60.
            pointless_number = pointless_number % 6219;
            if (pointless_number < 60L)
            {
                // A remainder by 18 is at most 17, so every band value is XOR-ed with 34288.
                if (pointless_number % 18 < 229)
                {
                    pointless_number = pointless_number ^ (ulong)34288;
                }
                var s = (pointless_number % 26282).ToString("X");
                if (($"{s}58A2A26B079A4B018E").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop9.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop9
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 94840;
            // 1626 is not below 63, so the block is skipped.
            if (pointless_number < 63L)
            {
                // Only band values 0 to 6 have a remainder by 200 under 7 and are XOR-ed.
                if (pointless_number % 200 < 7)
                {
                    pointless_number = pointless_number ^ (ulong)70834;
                }
                var s = (pointless_number % 105478).ToString("X");
                if (($"{s}A1B8A3842D6A197A12").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop10.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop10
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 57561;
            // 1626 is not below 112, so the block is skipped.
            if (pointless_number < 112L)
            {
                // Band values 0 to 111 are all under 114, so each one is XOR-ed with 19178.
                if (pointless_number % 130 < 114)
                {
                    pointless_number = pointless_number ^ (ulong)19178;
                }
                var s = (pointless_number % 118397).ToString("X");
                if (($"{s}3FEE371115CAEA28D").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop11.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop11
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 66102;
            // 1626 is not below 29, so the block is skipped.
            if (pointless_number < 29L)
            {
                // A remainder by 77 is always under 148, so every band value is XOR-ed.
                if (pointless_number % 77 < 148)
                {
                    pointless_number = pointless_number ^ (ulong)32558;
                }
                var s = (pointless_number % 5117).ToString("X");
                if (($"{s}8E0E7164BA97DD60C").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop12.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop12
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 93364;
            // 1626 is not below 104, so the block is skipped.
            if (pointless_number < 104L)
            {
                // Of band values 0 to 103, only 0 to 43 are XOR-ed with 69207.
                if (pointless_number % 322 < 44)
                {
                    pointless_number = pointless_number ^ (ulong)69207;
                }
                var s = (pointless_number % 17880).ToString("X");
                if (($"{s}B94CB8230CE92111F3").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop13.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop13
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 51816;
            // 1626 is not below 66, so the block is skipped.
            if (pointless_number < 66L)
            {
                // A remainder by 46 is always under 132, so every band value is XOR-ed.
                if (pointless_number % 46 < 132)
                {
                    pointless_number = pointless_number ^ (ulong)82659;
                }
                var s = (pointless_number % 42742).ToString("X");
                if (($"{s}57176F9D4FE55A6584").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop14.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop14
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 42782;
            // 1626 is not below 73, so the block is skipped.
            if (pointless_number < 73L)
            {
                // Of band values 0 to 72, only 0 to 15 are XOR-ed with 78710.
                if (pointless_number % 104 < 16)
                {
                    pointless_number = pointless_number ^ (ulong)78710;
                }
                var s = (pointless_number % 22999).ToString("X");
                if (($"{s}191E38B34B184CF664").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop15.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop15
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 26964;
            // 1626 is not below 24, so the block is skipped.
            if (pointless_number < 24L)
            {
                // A remainder by 80 is always under 123, so every band value is XOR-ed.
                if (pointless_number % 80 < 123)
                {
                    pointless_number = pointless_number ^ (ulong)32387;
                }
                var s = (pointless_number % 66682).ToString("X");
                if (($"{s}21A53A196C93A3D00A").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop16.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop16
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 27103;
            // 1626 is not below 40, so the block is skipped.
            if (pointless_number < 40L)
            {
                // Band values 0 to 39 are all under 50, so each one is XOR-ed with 60610.
                if (pointless_number % 127 < 50)
                {
                    pointless_number = pointless_number ^ (ulong)60610;
                }
                var s = (pointless_number % 119450).ToString("X");
                if (($"{s}91F142AFB8CB703C39").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop17.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop17
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 124265;
            // 1626 is not below 117, so the block is skipped.
            if (pointless_number < 117L)
            {
                // A remainder by 175 is always under 199, so every band value is XOR-ed.
                if (pointless_number % 175 < 199)
                {
                    pointless_number = pointless_number ^ (ulong)20409;
                }
                var s = (pointless_number % 51958).ToString("X");
                if (($"{s}67FB7F50972D5930CD").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop18.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop18
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 51067;
            // 1626 is not below 86, so the block is skipped.
            if (pointless_number < 86L)
            {
                // A remainder by 76 is always under 174, so every band value is XOR-ed.
                if (pointless_number % 76 < 174)
                {
                    pointless_number = pointless_number ^ (ulong)6283;
                }
                var s = (pointless_number % 74068).ToString("X");
                if (($"{s}88B626933BF4E7ABE").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop19.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop19
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 123926;
            // 1626 is not below 109, so the block is skipped.
            if (pointless_number < 109L)
            {
                // A remainder by 87 is always under 132, so every band value is XOR-ed.
                if (pointless_number % 87 < 132)
                {
                    pointless_number = pointless_number ^ (ulong)47087;
                }
                var s = (pointless_number % 65854).ToString("X");
                if (($"{s}5772C030D2106C8FC0").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop20.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop20
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 18685;
            // 1626 is not below 25, so the block is skipped.
            if (pointless_number < 25L)
            {
                // A remainder by 33 is always under 74, so every band value is XOR-ed.
                if (pointless_number % 33 < 74)
                {
                    pointless_number = pointless_number ^ (ulong)34536;
                }
                var s = (pointless_number % 85933).ToString("X");
                if (($"{s}6D2DB81DBAB718052").ToArray().Count() < 3)
                    return false;
            }
            return DeepCheckBLoop21.Loop(pointless_number, key, product);
        }
    }
    internal static class DeepCheckBLoop21
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = pointless_number % 117378;
            // 1626 is not below 51, so the block is skipped.
            if (pointless_number < 51L)
            {
                // Band values 0 to 50 are all under 183, so each one is XOR-ed with 119398.
                if (pointless_number % 326 < 183)
                {
                    pointless_number = pointless_number ^ (ulong)119398;
                }
                var s = (pointless_number % 102536).ToString("X");
                if (($"{s}BA3B2928B7A573EC7").ToArray().Count() < 3)
                    return false;
            }
            // For the fixed seed, DeepCheckBLoop22 receives 1626, and its result becomes the
            // result of DeepCheckB.Check.
            return DeepCheckBLoop22.Loop(pointless_number, key, product);
        }
    }
}

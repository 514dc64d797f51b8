/*
 * Checks a license key for a product by passing a fixed seed number through a chain of static
 * classes. Each class reduces the number modulo its own constant and may XOR it, then builds a
 * hash string. It then hands the number, key and product to the next class. If a class took its
 * false branch, it would set message to an ERROR text holding the current number. No class shown
 * here reads key or product; they are passed on unchanged to ValidateBLoop28. ValidateMethodA is
 * the entry point and turns any exception from the chain into a LicensingException.
 */
using System;
using System.Linq;

namespace IronSoftware.Licenses
{
    internal static class LicenseApiB
    {
        /// <summary>
        /// Returns the verdict from the end of the chain. The out message is whatever the link that
        /// ends the chain assigns, because every link forwards it by reference.
        /// </summary>
        public static bool ValidateMethodA(string key, ILicensedProduct product, out string message)
        {
            // Must be assigned before the try block, because the catch block reads message and C#
            // requires it to be definitely assigned there.
            message = "";
            
            try
            {
                // Seed for the chain. Traced: ValidateBLoop1 takes 1751587478 % 110481 = 21704,
                // which is not below 10088, so it passes on unchanged. ValidateBLoop2 keeps 21704
                // % 24725 = 21704. ValidateBLoop3 reduces it to 21704 % 250 = 204, and 204 then
                // reaches ValidateBLoop28 with no XOR applied.
                ulong pointless_number = 1751587478;
                // message is an out parameter passed by reference through every link, so a value
                // written by any later link is what both the caller and the catch block see.
                return ValidateBLoop1.Loop(pointless_number, key, product, out message);
            }
            catch (Exception ex)
            {
                // Any exception from the chain is rethrown as a LicensingException for product,
                // carrying only the original Message text. When message is still empty, the text
                // would start with two newlines, and Trim removes them.
                throw new Exceptions.LicensingException(product, $"{message}\n\n{ex.Message}".Trim());
            }
        }
    }
    /// <summary>
    /// First link: the number is reduced modulo 110481, and only results below 10088 are inspected.
    /// Larger results, such as the 21704 from the ValidateMethodA seed, go straight to
    /// ValidateBLoop2.
    /// </summary>
    internal static class ValidateBLoop1
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 110481;
            if (pointless_number < 10088)
            {
                // Values whose remainder modulo 1217 is under 12 are XORed with 4565. For example,
                // 1220 gives 1220 % 1217 = 3 and becomes 1220 ^ 4565 = 5393.
                if (pointless_number % 1217 < 12)
                {
                    pointless_number = pointless_number ^ 4565;
                }

                // The hex text of the value modulo 307 is hashed. On runtimes with randomized
                // string hashing, such as .NET Core, this integer can differ from one process to
                // the next.
                var local_variable = (pointless_number % 307).ToString("X").GetHashCode();
                // An int always prints as at least one character and the appended literal has six,
                // so the count here is at least 7 and is never under 3.
                if ((local_variable.ToString() + "3E10F1")
                        .ToArray().Count() < 3)
                {
                    // Doubled braces in the interpolated string produce literal braces, so a value
                    // of 5 gives ERROR5{47A1}.
                    message = $"ERROR{pointless_number}{{47A1}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            // The next link receives the reduced, possibly XORed value rather than the seed, so
            // each link's constants act on the previous link's output.
            return ValidateBLoop2.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Second link: modulus 24725, with inspection only below 2871. The traced 21704 is above that
    /// bound and passes on as 21704.
    /// </summary>
    internal static class ValidateBLoop2
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 24725;
            if (pointless_number < 2871)
            {
                // Values here are below 2871. Those with a remainder under 5 modulo 181, such as
                // 181 to 185, are XORed with 2229.
                if (pointless_number % 181 < 5)
                {
                    pointless_number = pointless_number ^ 2229;
                }

                var local_variable = (pointless_number % 769).ToString("X").GetHashCode();
                // The integer text plus the six-character literal is at least 7 characters long,
                // so the comparison with 3 is false.
                if ((local_variable.ToString() + "538391")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{BB1}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop3.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Third link: taking modulo 250 leaves at most 249, so the test against 10527 always holds and
    /// every value is inspected. Traced: 21704 % 250 = 204, and 204 % 45 = 24 is not under 12, so
    /// 204 is not XORed.
    /// </summary>
    internal static class ValidateBLoop3
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 250;
            if (pointless_number < 10527)
            {
                if (pointless_number % 45 < 12)
                {
                    pointless_number = pointless_number ^ 9785;
                }

                // For the traced 204, the hashed text comes from 204 % 907 = 204, which is CC in
                // hex.
                var local_variable = (pointless_number % 907).ToString("X").GetHashCode();
                // The literal is seven characters, so the count is at least 8.
                if ((local_variable.ToString() + "120A9A1")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{4841}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop4.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Fourth link: 204 % 69215 stays 204 and is below 11957, so it is inspected. Because 204 % 469
    /// = 204 is not under 4, there is no XOR.
    /// </summary>
    internal static class ValidateBLoop4
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 69215;
            if (pointless_number < 11957)
            {
                if (pointless_number % 469 < 4)
                {
                    pointless_number = pointless_number ^ 3733;
                }

                // 204 % 1131 is 204, so the hashed hex text is again CC.
                var local_variable = (pointless_number % 1131).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "D46EE1")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{2BB1}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop5.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Fifth link: only values below 1522 are inspected. 204 qualifies, but 204 % 315 = 204 is not
    /// under 2.
    /// </summary>
    internal static class ValidateBLoop5
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 110869;
            if (pointless_number < 1522)
            {
                if (pointless_number % 315 < 2)
                {
                    pointless_number = pointless_number ^ 7216;
                }

                // 204 % 248 is 204, giving hex CC.
                var local_variable = (pointless_number % 248).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "58FEB1")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{44C1}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop6.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Sixth link. This modulus and every one after it, down to the smallest, 3649, exceeds 204.
    /// Each later XOR threshold is 12 or less. So the traced value stays 204 through every
    /// remaining link in this chain.
    /// </summary>
    internal static class ValidateBLoop6
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 26820;
            if (pointless_number < 5802)
            {
                if (pointless_number % 1221 < 4)
                {
                    pointless_number = pointless_number ^ 6644;
                }

                // 204 % 559 is 204, so the hashed text is CC.
                var local_variable = (pointless_number % 559).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "498621")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{4161}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop7.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Seventh link: modulus 5486 and bound 5473 are close, so only results 5473 to 5485 skip
    /// inspection.
    /// </summary>
    internal static class ValidateBLoop7
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 5486;
            if (pointless_number < 5473)
            {
                // Only values whose remainder modulo 653 is 0 or 1, such as 0, 1, 653 and 654, are
                // XORed with 2828.
                if (pointless_number % 653 < 2)
                {
                    pointless_number = pointless_number ^ 2828;
                }

                var local_variable = (pointless_number % 495).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "6E651")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{BC1}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop8.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Eighth link: only values below 496 are inspected, which the traced 204 is.
    /// </summary>
    internal static class ValidateBLoop8
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 105043;
            if (pointless_number < 496)
            {
                // Inspected values are below 496 and therefore below 540, so value % 540 is the
                // value itself and only 0 to 5 are XORed with 10751.
                if (pointless_number % 540 < 6)
                {
                    pointless_number = pointless_number ^ 10751;
                }

                var local_variable = (pointless_number % 1180).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "BDCFC1")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{1511}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop9.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Ninth link: modulus 64373 and bound 7085. For 204, 204 % 544 = 204 is not under 2, so there
    /// is no XOR.
    /// </summary>
    internal static class ValidateBLoop9
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 64373;
            if (pointless_number < 7085)
            {
                if (pointless_number % 544 < 2)
                {
                    pointless_number = pointless_number ^ 4621;
                }

                // 204 % 271 is 204, hex CC.
                var local_variable = (pointless_number % 271).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "A9CD81")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{3D21}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop10.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Tenth link: only values below 1673 are inspected. A value is XORed with 9291 only if its
    /// remainder modulo 897 is under 5, such as 897 to 901.
    /// </summary>
    internal static class ValidateBLoop10
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 68502;
            if (pointless_number < 1673)
            {
                if (pointless_number % 897 < 5)
                {
                    pointless_number = pointless_number ^ 9291;
                }

                var local_variable = (pointless_number % 908).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "79A521")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{801}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop11.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Eleventh link: values below 6462 are inspected. Those with remainder under 11 modulo 247 are
    /// XORed with 4893.
    /// </summary>
    internal static class ValidateBLoop11
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 89192;
            if (pointless_number < 6462)
            {
                if (pointless_number % 247 < 11)
                {
                    pointless_number = pointless_number ^ 4893;
                }

                var local_variable = (pointless_number % 837).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "664F61")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{25D1}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop12.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Twelfth link: modulus 12368, bound 1239.
    /// </summary>
    internal static class ValidateBLoop12
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 12368;
            if (pointless_number < 1239)
            {
                if (pointless_number % 258 < 7)
                {
                    pointless_number = pointless_number ^ 9451;
                }

                // Inspected values are below 1239, so only 1097 to 1238 wrap modulo 1097. For
                // example, 1100 hashes the hex text of 3.
                var local_variable = (pointless_number % 1097).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "8C541")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{1351}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop13.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Thirteenth link: modulus 103032, bound 8804.
    /// </summary>
    internal static class ValidateBLoop13
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 103032;
            if (pointless_number < 8804)
            {
                if (pointless_number % 868 < 12)
                {
                    // XOR with 203 keeps small values small. For example, 5 has remainder 5 modulo
                    // 868 and becomes 5 ^ 203 = 206.
                    pointless_number = pointless_number ^ 203;
                }

                var local_variable = (pointless_number % 232).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "8FCE91")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{3F01}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop14.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Fourteenth link: values below 8991 whose remainder modulo 584 is under 3 are XORed with
    /// 8363. The traced 204 is not among them.
    /// </summary>
    internal static class ValidateBLoop14
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 108016;
            if (pointless_number < 8991)
            {
                if (pointless_number % 584 < 3)
                {
                    pointless_number = pointless_number ^ 8363;
                }

                var local_variable = (pointless_number % 858).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "77D0F1")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{861}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop15.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Fifteenth link: values below 4096 are inspected. The XOR constant 9451 is the same one
    /// ValidateBLoop12 uses.
    /// </summary>
    internal static class ValidateBLoop15
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 78138;
            if (pointless_number < 4096)
            {
                if (pointless_number % 838 < 5)
                {
                    pointless_number = pointless_number ^ 9451;
                }

                var local_variable = (pointless_number % 950).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "106AD21")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{4001}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop16.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Sixteenth link: most results of modulo 28574 are inspected, since the bound is 11670.
    /// </summary>
    internal static class ValidateBLoop16
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 28574;
            if (pointless_number < 11670)
            {
                if (pointless_number % 1181 < 5)
                {
                    pointless_number = pointless_number ^ 150;
                }

                // Modulo 31 yields 0 to 30. For the traced value, 204 % 31 = 18, which is 12 in
                // hex.
                var local_variable = (pointless_number % 31).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "A5701")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{3251}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop17.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Seventeenth link: modulus 13105, bound 5846. Values with remainder 0 or 1 modulo 603 are
    /// XORed with 483.
    /// </summary>
    internal static class ValidateBLoop17
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 13105;
            if (pointless_number < 5846)
            {
                if (pointless_number % 603 < 2)
                {
                    pointless_number = pointless_number ^ 483;
                }

                var local_variable = (pointless_number % 543).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "1A5EA1")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{28C1}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop18.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Eighteenth link: modulus 5194 leaves only 4627 to 5193 uninspected.
    /// </summary>
    internal static class ValidateBLoop18
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 5194;
            if (pointless_number < 4627)
            {
                // Values with a remainder under 9 modulo 1215, such as 1215 to 1223, are XORed
                // with 2618.
                if (pointless_number % 1215 < 9)
                {
                    pointless_number = pointless_number ^ 2618;
                }

                var local_variable = (pointless_number % 306).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "F40D11")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{1E91}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop19.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Nineteenth link: only values below 1228 are inspected. Those with remainder under 6 modulo
    /// 1125 are XORed with 2695.
    /// </summary>
    internal static class ValidateBLoop19
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 86323;
            if (pointless_number < 1228)
            {
                if (pointless_number % 1125 < 6)
                {
                    pointless_number = pointless_number ^ 2695;
                }

                var local_variable = (pointless_number % 835).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "918F71")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{471}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop20.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Twentieth link: modulus 102941 and bound 10686. Values with remainder 0 or 1 modulo 905 are
    /// XORed with 2866.
    /// </summary>
    internal static class ValidateBLoop20
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 102941;
            if (pointless_number < 10686)
            {
                if (pointless_number % 905 < 2)
                {
                    pointless_number = pointless_number ^ 2866;
                }

                // 204 % 255 is 204, hex CC.
                var local_variable = (pointless_number % 255).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "F294D1")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{4101}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop21.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Twenty-first link: modulus 85640 and bound 10050. Values with remainder under 4 modulo 1219
    /// are XORed with 2625.
    /// </summary>
    internal static class ValidateBLoop21
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 85640;
            if (pointless_number < 10050)
            {
                if (pointless_number % 1219 < 4)
                {
                    pointless_number = pointless_number ^ 2625;
                }

                var local_variable = (pointless_number % 444).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "14E111")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{E91}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop22.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Twenty-second link: modulus 30064 and bound 1792.
    /// </summary>
    internal static class ValidateBLoop22
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 30064;
            if (pointless_number < 1792)
            {
                if (pointless_number % 378 < 6)
                {
                    // Uses the same XOR constant, 9785, as ValidateBLoop3, here for values whose
                    // remainder modulo 378 is under 6.
                    pointless_number = pointless_number ^ 9785;
                }

                var local_variable = (pointless_number % 260).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "BAD091")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{4B11}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop23.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Twenty-third link: modulus 15846 and bound 6880. Values with remainder under 12 modulo 710
    /// are XORed with 1393.
    /// </summary>
    internal static class ValidateBLoop23
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 15846;
            if (pointless_number < 6880)
            {
                if (pointless_number % 710 < 12)
                {
                    pointless_number = pointless_number ^ 1393;
                }

                var local_variable = (pointless_number % 736).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "836831")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{2071}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop24.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Twenty-fourth link: modulus 121758 and bound 5308. Values with remainder under 3 modulo 255
    /// are XORed with 8770.
    /// </summary>
    internal static class ValidateBLoop24
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 121758;
            if (pointless_number < 5308)
            {
                if (pointless_number % 255 < 3)
                {
                    pointless_number = pointless_number ^ 8770;
                }

                // 204 % 23 = 20, which is 14 in hex.
                var local_variable = (pointless_number % 23).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "5A0CE1")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{3FC1}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop25.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Twenty-fifth link: values below 1644 are inspected. Those with remainder under 6 modulo 1203
    /// are XORed with 3232.
    /// </summary>
    internal static class ValidateBLoop25
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 69478;
            if (pointless_number < 1644)
            {
                if (pointless_number % 1203 < 6)
                {
                    pointless_number = pointless_number ^ 3232;
                }

                var local_variable = (pointless_number % 751).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "37E601")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{19D1}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop26.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Twenty-sixth link: modulo 3649 yields at most 3648, so the test against 8907 always holds
    /// and every value is inspected.
    /// </summary>
    internal static class ValidateBLoop26
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 3649;
            if (pointless_number < 8907)
            {
                // Values with remainder 0 or 1 modulo 236 are XORed with 4653. The traced 204 is
                // not.
                if (pointless_number % 236 < 2)
                {
                    pointless_number = pointless_number ^ 4653;
                }

                var local_variable = (pointless_number % 120).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "4F4F41")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{2F91}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateBLoop27.Loop(pointless_number, key, product, out message);
        }
    }
    /// <summary>
    /// Twenty-seventh link: modulus 29660 and bound 9262. Values with remainder under 9 modulo 1164
    /// are XORed with 7814.
    /// </summary>
    internal static class ValidateBLoop27
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            pointless_number = pointless_number % 29660;
            if (pointless_number < 9262)
            {
                if (pointless_number % 1164 < 9)
                {
                    pointless_number = pointless_number ^ 7814;
                }

                var local_variable = (pointless_number % 1101).ToString("X").GetHashCode();
                if ((local_variable.ToString() + "DC77F1")
                        .ToArray().Count() < 3)
                {
                    message = $"ERROR{pointless_number}{{721}}";
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            // For the ValidateMethodA seed, 204 is forwarded to ValidateBLoop28 with the untouched
            // key, product and message.
            return ValidateBLoop28.Loop(pointless_number, key, product, out message);
        }
    }
}

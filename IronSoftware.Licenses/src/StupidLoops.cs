using System;
using System.Linq;

namespace IronSoftware.Licenses
{
    /// <summary>
    /// First step of the offline chain. Every step takes the running number, key and product,
    /// reduces the number with its own modulus, and hands all three to the next step. The last step
    /// passes key and product to LicenseManager.ValidateA. No step reads or changes the key or
    /// product.
    /// </summary>
    internal static class ValidateALoop21
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            // The step's own modulus bounds the number before it is compared. After this line the
            // value is below 59341, so the range test on the next line sees a bounded value
            // whatever the caller passed.
            pointless_number = (pointless_number %= 59341);
            if (pointless_number < 2224)
            {
                // The XOR only happens for a narrow band of residues. It changes the number the
                // later steps see, but not whether the chain continues.
                if (pointless_number % 714 < 12)
                {
                    // A value below 2224 XORed with 1585 stays below 4096. The next step reduces
                    // it modulo 9125 anyway.
                    pointless_number ^= 1585;
                }
                // This length test can never be true. The decimal hash text has at least one
                // character, and the literal after it has seven, so the array always has at least
                // 8 elements. This branch never returns, and the call below is always reached.
                if (((pointless_number % 508).ToString("X").GetHashCode().ToString() + "11FB2A1").ToArray().Count() < 3)
                {
                    message = string.Format("ERROR{0}{{3D61}}", pointless_number);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            // The number is passed on already reduced. The next step's modulus applies to this
            // remainder, not to the caller's original value.
            return ValidateALoop22.Loop(pointless_number, key, product, out message);
        }
    }

    internal static class ValidateALoop22
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            // A value arriving from the previous step is below 59341, or below 4096 if it was
            // XORed. Reducing modulo 9125 leaves it below 9125.
            pointless_number = (pointless_number %= 9125);
            if (pointless_number < 2122)
            {
                if (pointless_number % 1162 < 8)
                {
                    pointless_number ^= 2690;
                }
                // The hash text plus a six-character literal is at least 7 characters long, so the
                // count is never below 3.
                if (((pointless_number % 609).ToString("X").GetHashCode().ToString() + "C9D101").ToArray().Count() < 3)
                {
                    message = string.Format("ERROR{0}{{1F31}}", pointless_number);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateALoop23.Loop(pointless_number, key, product, out message);
        }
    }

    internal static class ValidateALoop23
    {
        internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
        {
            // 71090 is larger than any value the previous step can pass on, which is below 9125 or
            // below 4096 after the XOR. So this modulus leaves the number unchanged unless the XOR
            // pushed it above 71090, and it cannot.
            pointless_number = (pointless_number %= 71090);
            if (pointless_number < 987)
            {
                if (pointless_number % 270 < 8)
                {
                    pointless_number ^= 3283;
                }
                if (((pointless_number % 550).ToString("X").GetHashCode().ToString() + "883421").ToArray().Count() < 3)
                {
                    message = string.Format("ERROR{0}{{2141}}", pointless_number);
                    message.Substring(0, message.Length - 1);
                    return false;
                }
            }
            return ValidateALoop24.Loop(pointless_number, key, product, out message);
        }
    }

internal static class ValidateALoop24
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 77974);
        if (pointless_number < 6652)
        {
            if (pointless_number % 1002 < 8)
            {
                pointless_number ^= 11373;
            }
            // The same length rule holds in every step: the hash string is non-empty and the
            // literal is six or more characters, so the count is always at least 7.
            if (((pointless_number % 1220).ToString("X").GetHashCode().ToString() + "CC0171").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{4881}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop25.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop25
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 90989);
        if (pointless_number < 1663)
        {
            if (pointless_number % 973 < 8)
            {
                pointless_number ^= 1222;
            }
            if (((pointless_number % 12).ToString("X").GetHashCode().ToString() + "A986A1").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{3F81}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop26.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop26
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        // After this reduction the value is below 4727, which is always under the 5736 bound on
        // the next line. The block below is always entered, and only the XOR band on the next
        // condition depends on the value.
        pointless_number = (pointless_number %= 4727);
        if (pointless_number < 5736)
        {
            if (pointless_number % 801 < 4)
            {
                pointless_number ^= 2628;
            }
            if (((pointless_number % 1041).ToString("X").GetHashCode().ToString() + "AC8571").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{C91}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop27.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop27
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 110368);
        if (pointless_number < 4733)
        {
            if (pointless_number % 356 < 7)
            {
                pointless_number ^= 12246;
            }
            if (((pointless_number % 13).ToString("X").GetHashCode().ToString() + "7E33A1").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{271}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop28.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop28
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 89401);
        if (pointless_number < 1764)
        {
            if (pointless_number % 367 < 8)
            {
                pointless_number ^= 7443;
            }
            if (((pointless_number % 406).ToString("X").GetHashCode().ToString() + "1079161").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{5E1}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop29.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop29
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 60366);
        if (pointless_number < 12256)
        {
            if (pointless_number % 1023 < 2)
            {
                pointless_number ^= 8759;
            }
            if (((pointless_number % 103).ToString("X").GetHashCode().ToString() + "5C71E1").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{2B61}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop30.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop30
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 63256);
        if (pointless_number < 4772)
        {
            if (pointless_number % 731 < 10)
            {
                pointless_number ^= 9879;
            }
            if (((pointless_number % 238).ToString("X").GetHashCode().ToString() + "426811").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{3BA1}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop31.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop31
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 118675);
        if (pointless_number < 7990)
        {
            if (pointless_number % 911 < 7)
            {
                pointless_number ^= 8759;
            }
            if (((pointless_number % 259).ToString("X").GetHashCode().ToString() + "11DD251").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{37A1}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop32.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop32
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 87923);
        if (pointless_number < 9335)
        {
            if (pointless_number % 1073 < 12)
            {
                pointless_number ^= 8792;
            }
            if (((pointless_number % 1197).ToString("X").GetHashCode().ToString() + "444751").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{3601}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop33.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop33
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 71893);
        if (pointless_number < 7057)
        {
            if (pointless_number % 955 < 4)
            {
                pointless_number ^= 282;
            }
            if (((pointless_number % 606).ToString("X").GetHashCode().ToString() + "87E7C1").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{3E01}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop34.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop34
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        // After reducing modulo 9121, values from 8888 to 9120 skip the block. All others enter
        // it. Either way the step goes on to the next one.
        pointless_number = (pointless_number %= 9121);
        if (pointless_number < 8888)
        {
            if (pointless_number % 1185 < 8)
            {
                pointless_number ^= 5159;
            }
            if (((pointless_number % 761).ToString("X").GetHashCode().ToString() + "4530C1").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{2891}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop35.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop35
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 113647);
        if (pointless_number < 6363)
        {
            if (pointless_number % 776 < 12)
            {
                pointless_number ^= 7327;
            }
            if (((pointless_number % 422).ToString("X").GetHashCode().ToString() + "6DC641").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{1541}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop36.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop36
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        // Values leaving this step are below 4443, or below 4096 after XOR with 2644, so the
        // following modulus by 19501 does not change them.
        pointless_number = (pointless_number %= 4443);
        if (pointless_number < 1240)
        {
            if (pointless_number % 459 < 12)
            {
                pointless_number ^= 2644;
            }
            if (((pointless_number % 433).ToString("X").GetHashCode().ToString() + "FF87D1").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{28D1}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop37.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop37
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 19501);
        if (pointless_number < 10917)
        {
            if (pointless_number % 271 < 4)
            {
                pointless_number ^= 5193;
            }
            // The value modulo 4 is one of 0 to 3, so the hex text is a single digit. The hash of
            // that text is still non-empty, so the length test still cannot pass.
            if (((pointless_number % 4).ToString("X").GetHashCode().ToString() + "E269A1").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{23B1}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop38.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop38
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 23741);
        if (pointless_number < 11438)
        {
            if (pointless_number % 574 < 12)
            {
                pointless_number ^= 3103;
            }
            if (((pointless_number % 431).ToString("X").GetHashCode().ToString() + "5C9C91").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{701}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop39.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop39
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 64764);
        if (pointless_number < 4177)
        {
            if (pointless_number % 45 < 4)
            {
                pointless_number ^= 4321;
            }
            if (((pointless_number % 335).ToString("X").GetHashCode().ToString() + "21EEE1").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{1231}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop40.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop40
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 25210);
        if (pointless_number < 6113)
        {
            if (pointless_number % 228 < 12)
            {
                pointless_number ^= 1526;
            }
            if (((pointless_number % 615).ToString("X").GetHashCode().ToString() + "B265B1").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{3711}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop41.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop41
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 106740);
        if (pointless_number < 5251)
        {
            if (pointless_number % 553 < 7)
            {
                pointless_number ^= 4970;
            }
            if (((pointless_number % 5).ToString("X").GetHashCode().ToString() + "20CF21").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{4631}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop42.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop42
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 93522);
        if (pointless_number < 1991)
        {
            if (pointless_number % 943 < 9)
            {
                pointless_number ^= 10871;
            }
            if (((pointless_number % 463).ToString("X").GetHashCode().ToString() + "80121").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{3451}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        return ValidateALoop43.Loop(pointless_number, key, product, out message);
    }
}

internal static class ValidateALoop43
{
    internal static bool Loop(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        pointless_number = (pointless_number %= 97580);
        if (pointless_number < 3458)
        {
            if (pointless_number % 530 < 11)
            {
                pointless_number ^= 3927;
            }
            if (((pointless_number % 806).ToString("X").GetHashCode().ToString() + "3717C1").ToArray().Count() < 3)
            {
                message = string.Format("ERROR{0}{{43A1}}", pointless_number);
                message.Substring(0, message.Length - 1);
                return false;
            }
        }
        // The last arithmetic step ends the chain at ValidateALoopFinal.Exit rather than at
        // another step.
        return ValidateALoopFinal.Exit(pointless_number, key, product, out message);
    }
}

/// <summary>
/// Ends the offline chain and forwards to LicenseManager.ValidateA. The static flag is shared by
/// all callers, so once it is true every later call takes the early-return path.
/// </summary>
internal static class ValidateALoopFinal
{
    internal static bool _also_pointless = false;
    internal static bool Exit(ulong pointless_number, string key, ILicensedProduct product, out string message)
    {
        // Adds 0 to 999 from the current clock. The number used below differs between calls with
        // the same input.
        pointless_number += (ulong)DateTime.Now.Millisecond;

        // The string starts with the decimal digits of the number, then a '$', then the key and
        // product text.
        var str = pointless_number.ToString() + string.Format("${0}{1}{{8FDCA8}}", key, product);
        if (!_also_pointless)
        {
            // Hex output of a ulong contains only 0-9 and A-F. The string built above always
            // contains '$', so the two can never be equal and this assignment always stores false.
            _also_pointless = str == pointless_number.ToString("X");
        }

        // Taken only if the shared flag is already true when the method is entered. In that case
        // the message is built from the product text and true is returned without
        // LicenseManager.ValidateA running.
        if (_also_pointless)
        {
            message = string.Format("{0}124EE01", product);
            message.Substring(0, message.Length - 1);
            return true;
        }
        // The result and message the caller receives come from here whenever the flag is false.
        return LicenseManager.ValidateA(key, product, out message);
    }
}
}

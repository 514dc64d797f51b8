using System.Linq;

namespace IronSoftware.Licenses
{
    /// <summary>
    /// Entry to the online chain. It returns nothing, so callers cannot observe anything from these
    /// steps. Work only happens through whatever the end of the chain calls.
    /// </summary>
    internal static class LicensesApiOnlineA
    {
        public static void ValidateOnlineA(string key, ILicensedProduct product)
        {
            // The start value is fixed, so the online chain always follows the same path. 52266955
            // % 114245 = 56990, which is not below 10102, so the first step skips its block.
            ulong pointless_number = 52266955;
            ValidateOnlineALoop1.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop1
    {
        /// <summary>
        /// Each online step has the same shape as the offline steps but returns void. An early
        /// return here would silently end the chain before the later steps run.
        /// </summary>
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = (pointless_number %= 114245);
            if (pointless_number < 10102)
            {
                if (pointless_number % 1032 < 5)
                {
                    pointless_number ^= 8526;
                }
                // The hash text is non-empty and the literal has six characters, so the count is
                // at least 7 and this return is never taken.
                if (((pointless_number % 404).ToString("X").GetHashCode().ToString() + "DE1CD1").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop2.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop2
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // With the fixed start, 56990 % 15410 = 10760. That is not below 10196, so the block
            // is skipped.
            pointless_number = (pointless_number %= 15410);
            if (pointless_number < 10196)
            {
                if (pointless_number % 1116 < 10)
                {
                    pointless_number ^= 8499;
                }
                if (((pointless_number % 639).ToString("X").GetHashCode().ToString() + "444071").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop3.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop3
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // With the fixed start, the value stays 10760 here and in the next two steps, since
            // 10760 is below 14472, 57822 and 25417. It also fails each of their range tests.
            pointless_number = (pointless_number %= 14472);
            if (pointless_number < 5421)
            {
                if (pointless_number % 234 < 7)
                {
                    pointless_number ^= 5516;
                }
                if (((pointless_number % 438).ToString("X").GetHashCode().ToString() + "F6C931").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop4.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop4
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = (pointless_number %= 57822);
            if (pointless_number < 6165)
            {
                if (pointless_number % 164 < 11)
                {
                    pointless_number ^= 904;
                }
                if (((pointless_number % 883).ToString("X").GetHashCode().ToString() + "7833B1").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop5.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop5
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = (pointless_number %= 25417);
            if (pointless_number < 2974)
            {
                if (pointless_number % 695 < 10)
                {
                    pointless_number ^= 5205;
                }
                if (((pointless_number % 1198).ToString("X").GetHashCode().ToString() + "371841").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop6.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop6
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // With the fixed start, 10760 is below both 12333 and 11380, so this is the first
            // online step that enters its block. 10760 % 1010 = 660, so no XOR happens, and 10760
            // % 169 = 113 is formatted as hex "71".
            pointless_number = (pointless_number %= 12333);
            if (pointless_number < 11380)
            {
                if (pointless_number % 1010 < 2)
                {
                    pointless_number ^= 4167;
                }
                if (((pointless_number % 169).ToString("X").GetHashCode().ToString() + "4BA6C1").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop7.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop7
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // With the fixed start, the value is still 10760. That is not below 9638, so the block
            // is skipped.
            pointless_number = (pointless_number %= 24797);
            if (pointless_number < 9638)
            {
                if (pointless_number % 19 < 8)
                {
                    pointless_number ^= 11199;
                }
                if (((pointless_number % 792).ToString("X").GetHashCode().ToString() + "3BFBE1").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop8.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop8
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = (pointless_number %= 27106);
            if (pointless_number < 12293)
            {
                if (pointless_number % 464 < 5)
                {
                    pointless_number ^= 7700;
                }
                if (((pointless_number % 244).ToString("X").GetHashCode().ToString() + "8886D1").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop9.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop9
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = (pointless_number %= 39376);
            if (pointless_number < 8688)
            {
                if (pointless_number % 618 < 8)
                {
                    pointless_number ^= 7506;
                }
                if (((pointless_number % 418).ToString("X").GetHashCode().ToString() + "11281C1").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop10.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop10
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = (pointless_number %= 72228);
            if (pointless_number < 4214)
            {
                if (pointless_number % 19 < 4)
                {
                    pointless_number ^= 6702;
                }
                // The literal has five characters, so with the non-empty hash text the count is at
                // least 6 and the return is still never taken.
                if (((pointless_number % 55).ToString("X").GetHashCode().ToString() + "52CC1").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop11.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop11
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = (pointless_number %= 63864);
            if (pointless_number < 4577)
            {
                if (pointless_number % 540 < 3)
                {
                    pointless_number ^= 2721;
                }
                if (((pointless_number % 702).ToString("X").GetHashCode().ToString() + "4FE961").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop12.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop12
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = (pointless_number %= 88720);
            if (pointless_number < 1457)
            {
                if (pointless_number % 312 < 3)
                {
                    pointless_number ^= 917;
                }
                if (((pointless_number % 248).ToString("X").GetHashCode().ToString() + "126A2B1").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop13.Loop(pointless_number, key, product);
        }
    }

    internal static class ValidateOnlineALoop13
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = (pointless_number %= 30255);
            if (pointless_number < 2314)
            {
                if (pointless_number % 542 < 10)
                {
                    pointless_number ^= 9636;
                }
                if (((pointless_number % 890).ToString("X").GetHashCode().ToString() + "E94971").ToArray().Count() < 3)
                {
                    return;
                }
            }
            ValidateOnlineALoop14.Loop(pointless_number, key, product);
        }
    }

	internal static class ValidateOnlineALoop14
	{
		internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
		{
			pointless_number = (pointless_number %= 26919);
			if (pointless_number < 3924)
			{
				if (pointless_number % 563 < 10)
				{
					pointless_number ^= 9825;
				}
				if (((pointless_number % 410).ToString("X").GetHashCode().ToString() + "B7F411").ToArray().Count() < 3)
				{
					return;
				}
			}
			ValidateOnlineALoop15.Loop(pointless_number, key, product);
		}
	}

    internal static class ValidateOnlineALoop15
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            pointless_number = (pointless_number %= 54248);
            if (pointless_number < 12343)
            {
                if (pointless_number % 402 < 6)
                {
                    pointless_number ^= 7448;
                }
                if (((pointless_number % 226).ToString("X").GetHashCode().ToString() + "D1C7D1").ToArray().Count() < 3)
                {
                    return;
                }
            }
			// The chain continues to the next numbered step. The online path only ends where a
			// step stops forwarding.
			ValidateOnlineALoop16.Loop(pointless_number, key, product);
        }
    }
}

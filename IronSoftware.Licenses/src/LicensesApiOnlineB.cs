/*
 * Starts an online license check by running a fixed seed, 1362609667, through a chain of static
 * stages, handing the key and product along unchanged. Each stage reduces the number by its own
 * modulus. If the result is under the stage threshold, the stage may XOR it and then runs a length
 * test that could end the chain; either way it then calls the next numbered stage. No stage in
 * this file reads the key or product, so the only effect of the chain is the call it finally makes
 * with them. From the seed, the number reaches ValidateOnlineBLoop24 as 430.
 */
using System;
using System.Linq;
using Babel.Licensing;
using IronSoftware.Internal;
using IronSoftware.Licenses.Common;
using Newtonsoft.Json;

#nullable enable

namespace IronSoftware.Licenses
{
    /// <summary>
    /// Entry point of the chain. It holds only the starting value, and every later stage gets the
    /// number, key and product as arguments, so the stages share no state.
    /// </summary>
    internal static class LicensesApiOnlineB
    {
        /// <summary>
        /// Returns nothing and throws nothing itself; the whole effect of the call is whatever the
        /// last stage does with key and product. Neither argument is checked for null here or in
        /// any stage of this file, so null values travel down unchanged.
        /// </summary>
        public static void ValidateOnlineA(string key, ILicensedProduct product)
        {
            // The chain is fully determined by this seed. The first stage reduces it to 1362609667
            // % 15473 = 10868. A different seed would change which inner blocks run and what value
            // is passed on.
            ulong pointless_number = 1362609667;
            ValidateOnlineBLoop1.Loop(pointless_number, key, product);

        }
    }
    /// <summary>
    /// First of the stages that all share one shape: reduce the number by a stage modulus; if the
    /// result is under a stage threshold, optionally XOR it and run a length test that could end
    /// the chain; then forward to the next numbered stage.
    /// </summary>
    internal static class ValidateOnlineBLoop1
    {
        /// <summary>
        /// key and product are never read here; they exist only to be handed to
        /// ValidateOnlineBLoop2, so their values cannot influence which branch runs.
        /// </summary>
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            // Runs exactly once. A return inside this or any nested single-pass loop leaves Loop
            // entirely and skips the forward call at the end; falling out of the loops reaches
            // that call.
            for(int i=0 ; i<1 ; i++)
            {
                // Keeps the value in 0 to 15472 before any comparison. A ulong modulo by a nonzero
                // literal cannot throw or overflow.
                pointless_number %= 15473;
                // On the seed path the value is 10868, which is not below 6223, so the whole block
                // is skipped and 10868 goes to the next stage unchanged.
                if(pointless_number < 6223)
                {
                    for(int i64=0 ; i64<1 ; i64++)
                    {
                        // Only values whose remainder by 639 is 0 to 3 are changed. For example,
                        // 639 passes the threshold, leaves remainder 0 and becomes 639 ^ 2075 =
                        // 2660.
                        if(pointless_number % 639 < 4)
                        {
                            for(int i68=0 ; i68<1 ; i68++)
                            {
                                // The XOR result is what gets forwarded. It may exceed this
                                // stage's modulus, which does not matter because the next stage
                                // reduces it again.
                                pointless_number = pointless_number ^ 2075;
                            }
                        }
                        // Formats the reduced number as uppercase hex and hashes that text. String
                        // hash codes can differ between processes on .NET Core, but only the
                        // length of the hash's decimal form is used next.
                        int hash=(pointless_number % 138).ToString("X").GetHashCode();
                        // The appended literal alone has more than two characters and the hash
                        // text has at least one, so Count() is never below 3 and this branch never
                        // takes the early return.
                        if((hash.ToString() + "113D461").ToArray().Count() < 3)
                        {
                            for(int i124=0 ; i124<1 ; i124++)
                            {
                                // Would leave Loop without calling the next stage, ending the
                                // chain for this call.
                                return;
                            }
                        }
                    }
                }
            }
                    // Forwards the possibly XORed value, which is the only number the next stage
                    // sees.
                    ValidateOnlineBLoop2.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// Second stage. On the seed path it receives 10868, the first value in the chain to pass a
    /// stage threshold.
    /// </summary>
    internal static class ValidateOnlineBLoop2
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 is below 41902, so the reduction leaves it unchanged.
                pointless_number %= 41902;
                // 10868 < 12139 holds, so on the seed path this block runs.
                if(pointless_number < 12139)
                {
                    for(int i19=0 ; i19<1 ; i19++)
                    {
                        // 10868 % 576 is 500, so there is no XOR here. A value such as 11520,
                        // whose remainder is 0, would be XORed with 10505.
                        if(pointless_number % 576 < 6)
                        {
                            for(int i65=0 ; i65<1 ; i65++)
                            {
                                pointless_number = pointless_number ^ 10505;
                            }
                        }
                        // With 10868 this hashes the hex text of 10868 % 1180 = 248, which is F8.
                        int hash=(pointless_number % 1180).ToString("X").GetHashCode();
                        // As in the first stage, the literal's length keeps the count at 3 or
                        // more, so this never returns early.
                        if((hash.ToString() + "2BCE21").ToArray().Count() < 3)
                        {
                            for(int i247=0 ; i247<1 ; i247++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    // On the seed path, passes 10868 on unchanged.
                    ValidateOnlineBLoop3.Loop(pointless_number, key, product);
        }
    }
    /// <summary>
    /// Receives 10868 on the seed path.
    /// </summary>
    internal static class ValidateOnlineBLoop3
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 % 99721 is still 10868, which fails the test below against 4453, so the
                // block is skipped.
                pointless_number %= 99721;
                if(pointless_number < 4453)
                {
                    for(int i12=0 ; i12<1 ; i12++)
                    {
                        if(pointless_number % 897 < 4)
                        {
                            for(int i64=0 ; i64<1 ; i64++)
                            {
                                pointless_number = pointless_number ^ 1566;
                            }
                        }
                        int hash=(pointless_number % 165).ToString("X").GetHashCode();
                        if((hash.ToString() + "5BF591").ToArray().Count() < 3)
                        {
                            for(int i156=0 ; i156<1 ; i156++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    // Forwards 10868 to ValidateOnlineBLoop4.
                    ValidateOnlineBLoop4.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop4
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 stays 10868 and is not below 2149, so the block is skipped and the value
                // moves on untouched.
                pointless_number %= 14509;
                if(pointless_number < 2149)
                {
                    for(int i28=0 ; i28<1 ; i28++)
                    {
                        // The window is small, remainders 0 to 2 by 724, so only values 0 to 2,
                        // 724 to 726 and 1448 to 1450 under the threshold get XORed.
                        if(pointless_number % 724 < 3)
                        {
                            for(int i54=0 ; i54<1 ; i54++)
                            {
                                pointless_number = pointless_number ^ 10785;
                            }
                        }
                        int hash=(pointless_number % 761).ToString("X").GetHashCode();
                        if((hash.ToString() + "31FC71").ToArray().Count() < 3)
                        {
                            for(int i169=0 ; i169<1 ; i169++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop5.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop5
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // Seed path: 10868 % 31573 = 10868, not below 1971, so nothing changes here.
                pointless_number %= 31573;
                if(pointless_number < 1971)
                {
                    for(int i31=0 ; i31<1 ; i31++)
                    {
                        // Remainders 0 to 8 by 1102 are XORed; among values under 1971 that means
                        // 0 to 8 and 1102 to 1110.
                        if(pointless_number % 1102 < 9)
                        {
                            for(int i77=0 ; i77<1 ; i77++)
                            {
                                pointless_number = pointless_number ^ 9512;
                            }
                        }
                        int hash=(pointless_number % 736).ToString("X").GetHashCode();
                        if((hash.ToString() + "DE5B21").ToArray().Count() < 3)
                        {
                            for(int i180=0 ; i180<1 ; i180++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop6.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop6
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 passes through unchanged; the threshold of 2345 is far below it.
                pointless_number %= 107487;
                if(pointless_number < 2345)
                {
                    for(int i19=0 ; i19<1 ; i19++)
                    {
                        if(pointless_number % 1041 < 4)
                        {
                            for(int i86=0 ; i86<1 ; i86++)
                            {
                                pointless_number = pointless_number ^ 11498;
                            }
                        }
                        int hash=(pointless_number % 815).ToString("X").GetHashCode();
                        if((hash.ToString() + "314D71").ToArray().Count() < 3)
                        {
                            for(int i234=0 ; i234<1 ; i234++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    // Forwards 10868 on the seed path.
                    ValidateOnlineBLoop7.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop7
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 % 112524 = 10868, which is below 12306, so the block runs on the seed
                // path.
                pointless_number %= 112524;
                if(pointless_number < 12306)
                {
                    for(int i17=0 ; i17<1 ; i17++)
                    {
                        // 10868 % 171 = 95, outside 0 to 5, so the value is not XORed.
                        if(pointless_number % 171 < 6)
                        {
                            for(int i46=0 ; i46<1 ; i46++)
                            {
                                pointless_number = pointless_number ^ 2371;
                            }
                        }
                        // 10868 % 52 is exactly 0, so the hashed text is 0. The count test below
                        // still cannot pass.
                        int hash=(pointless_number % 52).ToString("X").GetHashCode();
                        if((hash.ToString() + "995D1").ToArray().Count() < 3)
                        {
                            for(int i103=0 ; i103<1 ; i103++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop8.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop8
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // Seed path: 10868 is not below 5587, so the block is skipped.
                pointless_number %= 85348;
                if(pointless_number < 5587)
                {
                    for(int i19=0 ; i19<1 ; i19++)
                    {
                        if(pointless_number % 266 < 6)
                        {
                            for(int i39=0 ; i39<1 ; i39++)
                            {
                                pointless_number = pointless_number ^ 3625;
                            }
                        }
                        int hash=(pointless_number % 401).ToString("X").GetHashCode();
                        if((hash.ToString() + "254D1").ToArray().Count() < 3)
                        {
                            for(int i97=0 ; i97<1 ; i97++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop9.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop9
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 % 40745 = 10868, which is below 11491, so the block runs.
                pointless_number %= 40745;
                if(pointless_number < 11491)
                {
                    for(int i11=0 ; i11<1 ; i11++)
                    {
                        // 10868 % 113 = 20, outside 0 to 4, so there is no XOR.
                        if(pointless_number % 113 < 5)
                        {
                            for(int i70=0 ; i70<1 ; i70++)
                            {
                                pointless_number = pointless_number ^ 6055;
                            }
                        }
                        // Hashes 2B5, the hex form of 10868 % 925 = 693.
                        int hash=(pointless_number % 925).ToString("X").GetHashCode();
                        if((hash.ToString() + "18FE91").ToArray().Count() < 3)
                        {
                            for(int i167=0 ; i167<1 ; i167++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop10.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop10
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 is not below 7085, so the block is skipped and the value is unchanged.
                pointless_number %= 101684;
                if(pointless_number < 7085)
                {
                    for(int i16=0 ; i16<1 ; i16++)
                    {
                        // Only remainders 0 and 1 by 857 are XORed: values 0, 1, 857, 858, 1714,
                        // 1715 and so on up to the threshold.
                        if(pointless_number % 857 < 2)
                        {
                            for(int i48=0 ; i48<1 ; i48++)
                            {
                                pointless_number = pointless_number ^ 4489;
                            }
                        }
                        int hash=(pointless_number % 493).ToString("X").GetHashCode();
                        if((hash.ToString() + "117EE31").ToArray().Count() < 3)
                        {
                            for(int i148=0 ; i148<1 ; i148++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop11.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop11
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 % 21088 = 10868, just under the threshold of 10906, so the block runs.
                pointless_number %= 21088;
                if(pointless_number < 10906)
                {
                    for(int i9=0 ; i9<1 ; i9++)
                    {
                        // 10868 % 33 = 11, not below 4, so there is no XOR.
                        if(pointless_number % 33 < 4)
                        {
                            for(int i42=0 ; i42<1 ; i42++)
                            {
                                pointless_number = pointless_number ^ 5776;
                            }
                        }
                        // Hashes 84, the hex form of 10868 % 176 = 132.
                        int hash=(pointless_number % 176).ToString("X").GetHashCode();
                        if((hash.ToString() + "3D8E81").ToArray().Count() < 3)
                        {
                            for(int i76=0 ; i76<1 ; i76++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop12.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop12
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 is not below 5537, so the block is skipped.
                pointless_number %= 21871;
                if(pointless_number < 5537)
                {
                    for(int i49=0 ; i49<1 ; i49++)
                    {
                        if(pointless_number % 940 < 9)
                        {
                            for(int i68=0 ; i68<1 ; i68++)
                            {
                                pointless_number = pointless_number ^ 7164;
                            }
                        }
                        int hash=(pointless_number % 167).ToString("X").GetHashCode();
                        if((hash.ToString() + "A89A61").ToArray().Count() < 3)
                        {
                            for(int i158=0 ; i158<1 ; i158++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop13.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop13
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 is not below 8363, so the block is skipped.
                pointless_number %= 87296;
                if(pointless_number < 8363)
                {
                    for(int i13=0 ; i13<1 ; i13++)
                    {
                        if(pointless_number % 288 < 7)
                        {
                            for(int i21=0 ; i21<1 ; i21++)
                            {
                                pointless_number = pointless_number ^ 3384;
                            }
                        }
                        int hash=(pointless_number % 902).ToString("X").GetHashCode();
                        if((hash.ToString() + "A17E91").ToArray().Count() < 3)
                        {
                            for(int i84=0 ; i84<1 ; i84++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop14.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop14
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 is not below 9290, so the block is skipped.
                pointless_number %= 31980;
                if(pointless_number < 9290)
                {
                    for(int i35=0 ; i35<1 ; i35++)
                    {
                        if(pointless_number % 1127 < 6)
                        {
                            for(int i68=0 ; i68<1 ; i68++)
                            {
                                pointless_number = pointless_number ^ 11230;
                            }
                        }
                        int hash=(pointless_number % 101).ToString("X").GetHashCode();
                        if((hash.ToString() + "1A3B21").ToArray().Count() < 3)
                        {
                            for(int i145=0 ; i145<1 ; i145++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop15.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop15
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 is not below 5476, so the value moves on untouched.
                pointless_number %= 52219;
                if(pointless_number < 5476)
                {
                    for(int i10=0 ; i10<1 ; i10++)
                    {
                        if(pointless_number % 352 < 11)
                        {
                            for(int i25=0 ; i25<1 ; i25++)
                            {
                                pointless_number = pointless_number ^ 7885;
                            }
                        }
                        int hash=(pointless_number % 118).ToString("X").GetHashCode();
                        if((hash.ToString() + "9B7D41").ToArray().Count() < 3)
                        {
                            for(int i44=0 ; i44<1 ; i44++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop16.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop16
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 is not below 2337, so the block is skipped.
                pointless_number %= 70261;
                if(pointless_number < 2337)
                {
                    for(int i23=0 ; i23<1 ; i23++)
                    {
                        if(pointless_number % 320 < 11)
                        {
                            for(int i32=0 ; i32<1 ; i32++)
                            {
                                pointless_number = pointless_number ^ 2271;
                            }
                        }
                        int hash=(pointless_number % 981).ToString("X").GetHashCode();
                        if((hash.ToString() + "2DAB81").ToArray().Count() < 3)
                        {
                            for(int i96=0 ; i96<1 ; i96++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop17.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop17
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 is not below 4072, so the block is skipped.
                pointless_number %= 59548;
                if(pointless_number < 4072)
                {
                    for(int i21=0 ; i21<1 ; i21++)
                    {
                        if(pointless_number % 757 < 12)
                        {
                            for(int i65=0 ; i65<1 ; i65++)
                            {
                                pointless_number = pointless_number ^ 7664;
                            }
                        }
                        int hash=(pointless_number % 636).ToString("X").GetHashCode();
                        if((hash.ToString() + "22D051").ToArray().Count() < 3)
                        {
                            for(int i204=0 ; i204<1 ; i204++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop18.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop18
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 10868 is not below 5696, so the block is skipped.
                pointless_number %= 110678;
                if(pointless_number < 5696)
                {
                    for(int i57=0 ; i57<1 ; i57++)
                    {
                        if(pointless_number % 746 < 2)
                        {
                            for(int i75=0 ; i75<1 ; i75++)
                            {
                                pointless_number = pointless_number ^ 8219;
                            }
                        }
                        int hash=(pointless_number % 486).ToString("X").GetHashCode();
                        if((hash.ToString() + "1105E11").ToArray().Count() < 3)
                        {
                            for(int i89=0 ; i89<1 ; i89++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop19.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop19
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 16164 is larger than 10868, so the value is unchanged, and it is not below 1389.
                // It is forwarded as is, and the next stage is the first on this path to shrink
                // it.
                pointless_number %= 16164;
                if(pointless_number < 1389)
                {
                    for(int i52=0 ; i52<1 ; i52++)
                    {
                        if(pointless_number % 932 < 8)
                        {
                            for(int i54=0 ; i54<1 ; i54++)
                            {
                                pointless_number = pointless_number ^ 760;
                            }
                        }
                        int hash=(pointless_number % 146).ToString("X").GetHashCode();
                        if((hash.ToString() + "E14A51").ToArray().Count() < 3)
                        {
                            for(int i86=0 ; i86<1 ; i86++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop20.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop20
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // The first reduction on the seed path that changes the value: 10868 % 614 = 430,
                // since 614 × 17 = 10438.
                pointless_number %= 614;
                // After the reduction the value is at most 613, so this test always holds and the
                // block runs for every input.
                if(pointless_number < 5880)
                {
                    for(int i54=0 ; i54<1 ; i54++)
                    {
                        // 430 % 1054 is 430, not below 12, so there is no XOR. Because the value
                        // is under 614, only 0 to 11 are ever XORed here; for example, 0 becomes
                        // 498.
                        if(pointless_number % 1054 < 12)
                        {
                            for(int i68=0 ; i68<1 ; i68++)
                            {
                                pointless_number = pointless_number ^ 498;
                            }
                        }
                        // 430 % 55 = 45, hashed as the text 2D.
                        int hash=(pointless_number % 55).ToString("X").GetHashCode();
                        if((hash.ToString() + "2937F1").ToArray().Count() < 3)
                        {
                            for(int i160=0 ; i160<1 ; i160++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop21.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop21
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // Receives 430 on the seed path. It is below both 60260 and 12029, so the block
                // runs with 430.
                pointless_number %= 60260;
                if(pointless_number < 12029)
                {
                    for(int i20=0 ; i20<1 ; i20++)
                    {
                        // Only remainders 0 and 1 by 804 are XORed; 430 is neither.
                        if(pointless_number % 804 < 2)
                        {
                            for(int i53=0 ; i53<1 ; i53++)
                            {
                                pointless_number = pointless_number ^ 11541;
                            }
                        }
                        // 430 % 475 = 430, whose hex text is 1AE.
                        int hash=(pointless_number % 475).ToString("X").GetHashCode();
                        if((hash.ToString() + "E803C1").ToArray().Count() < 3)
                        {
                            for(int i225=0 ; i225<1 ; i225++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop22.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop22
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 430 stays 430 and is below 3707, so the block runs.
                pointless_number %= 52185;
                if(pointless_number < 3707)
                {
                    for(int i53=0 ; i53<1 ; i53++)
                    {
                        // 430 % 656 = 430, so there is no XOR.
                        if(pointless_number % 656 < 5)
                        {
                            for(int i83=0 ; i83<1 ; i83++)
                            {
                                pointless_number = pointless_number ^ 6940;
                            }
                        }
                        int hash=(pointless_number % 1188).ToString("X").GetHashCode();
                        if((hash.ToString() + "9D44F1").ToArray().Count() < 3)
                        {
                            for(int i242=0 ; i242<1 ; i242++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    ValidateOnlineBLoop23.Loop(pointless_number, key, product);
        }
    }
    internal static class ValidateOnlineBLoop23
    {
        internal static void Loop(ulong pointless_number, string key, ILicensedProduct product)
        {
            for(int i=0 ; i<1 ; i++)
            {
                // 430 again passes both the reduction and the 8407 threshold.
                pointless_number %= 121251;
                if(pointless_number < 8407)
                {
                    for(int i53=0 ; i53<1 ; i53++)
                    {
                        // 430 % 913 = 430, which is not below 12, so it is not XORed.
                        if(pointless_number % 913 < 12)
                        {
                            for(int i69=0 ; i69<1 ; i69++)
                            {
                                pointless_number = pointless_number ^ 8624;
                            }
                        }
                        int hash=(pointless_number % 745).ToString("X").GetHashCode();
                        if((hash.ToString() + "82E671").ToArray().Count() < 3)
                        {
                            for(int i161=0 ; i161<1 ; i161++)
                            {
                                return;
                            }
                        }
                    }
                }
            }
                    // On the seed path, hands 430 and the untouched key and product to
                    // ValidateOnlineBLoop24.
                    ValidateOnlineBLoop24.Loop(pointless_number, key, product);
        }
    }
}
